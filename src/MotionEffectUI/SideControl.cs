/*
 * Draws a square inset half an edge band from each side of the control and keeps one flag per
 * edge. A left click toggles the edge nearest the pointer if it lies within the band, repaints
 * through the property setter and raises SideChanged. Setting the properties in code repaints
 * without raising it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>
    /// A square whose four edges can be switched on and off by clicking near them; selected
    /// edges are drawn thick. SideChanged is raised for each click that toggles an edge.
    /// </summary>
    public class SideControl : Control
    {
        const int EdgeBand = 10;
        bool _left, _right, _top, _bottom;

        public SideControl()
        {
            // Painting is done only in OnPaint, double-buffered, and the whole control is redrawn
            // on resize because Square depends on the client size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(48, 48);
            Margin = new Padding(3);
        }

        public event EventHandler SideChanged;

        public bool LeftSelected { get => _left; set { _left = value; Invalidate(); } }
        public bool RightSelected { get => _right; set { _right = value; Invalidate(); } }
        public bool TopSelected { get => _top; set { _top = value; Invalidate(); } }
        public bool BottomSelected { get => _bottom; set { _bottom = value; Invalidate(); } }

        /// <summary>
        /// With the default 48×48 size the square starts at (5,5) with width and height 38, so its
        /// right and bottom edges lie at 43.
        /// </summary>
        Rectangle Square => new Rectangle(EdgeBand / 2, EdgeBand / 2, Math.Max(1, ClientSize.Width - EdgeBand), Math.Max(1, ClientSize.Height - EdgeBand));

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            var r = Square;
            // The nearest edge to the click is toggled.
            var distances = new[] { Math.Abs(e.X - r.Left), Math.Abs(e.Y - r.Top), Math.Abs(e.X - r.Right), Math.Abs(e.Y - r.Bottom) };
            // Ties go to the first match in left, top, right, bottom order: a click at (5,5) is 0
            // from both left and top and toggles left.
            var nearest = Array.IndexOf(distances, Math.Min(Math.Min(distances[0], distances[1]), Math.Min(distances[2], distances[3])));
            // Example at 48×48: a click at (8,20) gives distances 3, 15, 35 and 23 and toggles
            // left; the centre (24,24) is 19 from every edge and toggles nothing.
            if (distances[nearest] > EdgeBand)
                return;
            switch (nearest)
            {
                case 0: LeftSelected = !LeftSelected; break;
                case 1: TopSelected = !TopSelected; break;
                case 2: RightSelected = !RightSelected; break;
                default: BottomSelected = !BottomSelected; break;
            }

            SideChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var r = Square;
            var on = Enabled ? Color.SteelBlue : SystemColors.GrayText;
            using var thin = new Pen(SystemColors.ControlDark, 1);
            // Selected edges use the 4-pixel pen, drawn gray while the control is disabled;
            // unselected edges use the 1-pixel pen.
            using var thick = new Pen(on, 4);
            g.DrawLine(_left ? thick : thin, r.Left, r.Top, r.Left, r.Bottom);
            g.DrawLine(_top ? thick : thin, r.Left, r.Top, r.Right, r.Top);
            g.DrawLine(_right ? thick : thin, r.Right, r.Top, r.Right, r.Bottom);
            g.DrawLine(_bottom ? thick : thin, r.Left, r.Bottom, r.Right, r.Bottom);
        }
    }
}
