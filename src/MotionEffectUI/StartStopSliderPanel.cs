/*
 * Holds a start and an end fraction between 0 and 1 and draws them as triangle handles on a
 * horizontal track inset by one handle size at each side. Init and SetPercentages clamp and
 * repaint without raising ValueChanged. A left press picks the nearer handle, and mouse moves
 * until the button is released drag it and raise ValueChanged. When locked, the end handle and
 * range bar are hidden and GetPercentages reports the start for both, while the stored end is
 * kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>
    /// The track of a StartStopSlider: a start handle and an end handle on a 0..1 scale, dragged
    /// with the mouse. When locked only the start handle is shown and the end follows it.
    /// ValueChanged is raised for changes made by the user.
    /// </summary>
    public class StartStopSliderPanel : Control
    {
        const int HandleSize = 10;
        double _start;
        double _end = 1.0;
        bool _isLocked;
        bool _draggingEnd;
        bool _dragging;

        public StartStopSliderPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
            TabStop = true;
        }

        public event EventHandler ValueChanged;

        [DefaultValue(null)]
        public string StartLabel { get; set; }

        [DefaultValue(null)]
        public string EndLabel { get; set; }

        [DefaultValue(false)]
        public bool IsLocked
        {
            get => _isLocked;
            set
            {
                // Only the flag and the drawing change; neither fraction moves and no ValueChanged
                // is raised.
                _isLocked = value;
                Invalidate();
            }
        }

        public void Init(bool locked, double startFraction, double endFraction)
        {
            _isLocked = locked;
            SetPercentages(startFraction, endFraction);
        }

        /// <summary>The handle positions as fractions 0..1; locked, the end equals the start.</summary>
        public void GetPercentages(out double start, out double end)
        {
            start = _start;
            end = _isLocked ? _start : _end;
        }

        public void SetPercentages(double start, double end)
        {
            _start = Clamp(start);
            _end = Clamp(end);
            Invalidate();
        }

        /// <summary>
        /// NaN becomes 0, and anything else is limited to 0..1, e.g. -0.3 gives 0 and 1.7 gives 1.
        /// </summary>
        static double Clamp(double value) => double.IsNaN(value) ? 0 : Math.Min(1.0, Math.Max(0.0, value));

        int TrackLeft => HandleSize;
        int TrackWidth => Math.Max(1, ClientSize.Width - 2 * HandleSize);
        /// <summary>
        /// X and Fraction convert between fractions and pixels. With a 220-pixel client width the
        /// track starts at 10 and is 200 wide, so X(0.25) = 60, and Fraction(0) = -0.05 is clamped
        /// to 0.
        /// </summary>
        int X(double fraction) => TrackLeft + (int)Math.Round(fraction * TrackWidth);
        double Fraction(int x) => Clamp((x - TrackLeft) / (double)TrackWidth);

        /// <summary>
        /// Masking with KeyCode drops modifiers, so Left and Right, with or without Shift or Ctrl,
        /// go to this control instead of moving focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) is Keys.Left or Keys.Right || base.IsInputKey(keyData);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
                return;
            // The end is dragged only when unlocked and strictly nearer. With start 0.2 and end
            // 0.8 on a 200-pixel track (X 50 and 170), a press at 110 is 60 from each and takes
            // the start, while a press at 111 takes the end. Coinciding handles always give the
            // start.
            _draggingEnd = !_isLocked && Math.Abs(e.X - X(_end)) < Math.Abs(e.X - X(_start));
            _dragging = true;
            MoveHandle(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
                MoveHandle(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        void MoveHandle(int x)
        {
            var f = Fraction(x);
            // A move that maps to the handle's current fraction, such as one past the track's end
            // while the handle already sits there, returns early and raises no ValueChanged.
            if (_draggingEnd ? f == _end : f == _start)
                return;
            if (_draggingEnd)
                _end = f;
            else
                _start = f;
            Invalidate();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repainting on focus changes draws or erases the focus rectangle at the end of
            // OnPaint.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var midY = ClientSize.Height / 2;
            var enabled = Enabled;
            using (var track = new Pen(enabled ? SystemColors.ControlDark : SystemColors.GrayText, 3))
                g.DrawLine(track, TrackLeft, midY, TrackLeft + TrackWidth, midY);

            if (!_isLocked)
            {
                using var range = new Pen(enabled ? Color.SteelBlue : SystemColors.GrayText, 3);
                g.DrawLine(range, X(_start), midY, X(_end), midY);
                // The end handle is drawn before the start handle, so the start lies on top when
                // they overlap.
                DrawHandle(g, X(_end), midY, enabled ? Color.Firebrick : SystemColors.GrayText, false);
            }

            DrawHandle(g, X(_start), midY, enabled ? Color.ForestGreen : SystemColors.GrayText, true);

            using (var textBrush = new SolidBrush(enabled ? ForeColor : SystemColors.GrayText))
            {
                if (!string.IsNullOrEmpty(StartLabel))
                    g.DrawString(StartLabel, Font, textBrush, 0, 0);
                if (!string.IsNullOrEmpty(EndLabel))
                {
                    var size = g.MeasureString(EndLabel, Font);
                    // The end label is right-aligned by subtracting its measured width from the
                    // client width.
                    g.DrawString(EndLabel, Font, textBrush, ClientSize.Width - size.Width, 0);
                }
            }

            if (Focused)
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
        }

        static void DrawHandle(Graphics g, int x, int midY, Color color, bool pointsDown)
        {
            var h = HandleSize;
            // Tips sit on the track, with the start handle's base a handle size above it and the
            // end's below. For example, x=60 and midY=20 pointing down give (60,20), (55,10) and
            // (65,10).
            var baseY = pointsDown ? midY - h : midY + h;
            var points = new[] { new Point(x, midY), new Point(x - h / 2, baseY), new Point(x + h / 2, baseY) };
            using var brush = new SolidBrush(color);
            g.FillPolygon(brush, points);
        }
    }
}
