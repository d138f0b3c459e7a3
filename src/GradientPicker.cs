/*
 * Lets the user pick either one solid colour or a two-colour horizontal gradient, previews it in
 * cPanelColors, and keeps a list of saved colours or transitions from SeqSettings in step with the
 * current choice. rbVertical being checked means gradient mode. In that mode EndColor returns the
 * stored end colour; otherwise it mirrors StartColor. Buttons change the colours, clear the list
 * selection and invalidate the preview, which repaints through cPanelColors_Paint. A mode change
 * runs rbVertical_CheckedChanged, then SetSolid, then UpdateComboLists, which refills the list and
 * reselects the matching entry with the selection handler detached, so only a user's pick in the
 * list copies colours into the picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using ZenriVel.DotNetShared;
using System.Linq;
using ZenriVel.Sequence;
using SkiaSharp;

using ZenriVel.CommonControls;

namespace ZenriVel.Sequencer
{
    /// <summary>
    /// This is the module to select solid or gradient colors for effects
    /// </summary>
    public sealed partial class GradientPicker : UserControl
    {
        /// <summary>
        /// One shared generator, so repeated randomize clicks draw successive values instead of
        /// reseeding each time.
        /// </summary>
        private readonly Random random = new Random();

        private Color _StartColor;
        /// <summary>
        /// Keeps the last end colour even in solid mode, so switching back to gradient mode brings
        /// that end colour back.
        /// </summary>
        private Color _EndColor;

        public GradientPicker()
        {
            // Set before InitializeComponent so the child controls created there inherit this
            // font, except those that set their own, such as btnAddToPallette and lbxColorList.
            Font = SystemFonts.MessageBoxFont;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The mode's controls, label and favourites list are set up when the picker is first shown.
            SetSolid(rbVertical.Checked);
        }

        /// <summary>
        /// The start/end colors of this gradient
        /// </summary>
        public Color StartColor
        {
            get => _StartColor;
            private set => _StartColor = value;
        }

        /// <summary>
        /// In solid mode the end colour always equals the start colour, so the preview and callers
        /// see a single colour without _EndColor being overwritten.
        /// </summary>
        public Color EndColor
        {
            get => rbVertical.Checked ? _EndColor : StartColor;
            private set => _EndColor = value;
        }

        /// <summary>
        /// Set whether the transparent buttons are enabled
        /// </summary>
        public bool TransparencyEnabled
        {
            get => btnStartTransparent.Enabled;
            set
            {
                btnStartTransparent.Enabled = value;
                // The end transparency button also requires btnEndColor to be enabled, which
                // SetSolid allows only in gradient mode.
                btnEndTransparent.Enabled = btnEndColor.Enabled & value;
            }
        }

        /// <summary>
        /// Set the color of this pattern up
        /// </summary>
        /// <param name="newStartColor">The start color of the gradient</param>
        /// <param name="newEndColor">The end color of the gradient</param>
        public void SetColors(Color newStartColor, Color newEndColor)
        {
            StartColor = newStartColor;
            EndColor = newEndColor;

            // A pair whose RGB values match counts as solid, which decides the mode the picker
            // should be in.
            var solid = ColorUtils.RgbMatch(newStartColor.ToSKColor(), newEndColor.ToSKColor());
            // When the mode already fits, only the list selection needs updating; otherwise
            // changing rbVertical runs rbVertical_CheckedChanged, which refreshes controls, list
            // and preview.
            if (rbHorizontal.Checked == solid)
            {
                // The selection handler is detached, as in UpdateComboLists, so the matched list
                // item does not overwrite the given colours.
                lbxColorList.SelectedIndexChanged -= lbxSelectedItems_SelectedIndexChanged;
                FindItemInComboBox();
                lbxColorList.SelectedIndexChanged += lbxSelectedItems_SelectedIndexChanged;
            }
            else
            {
                rbVertical.Checked = !solid;
            }
        }

        /// <summary>
        /// The random button for start color
        /// </summary>
        private void btnRandomStart_Click(object sender, EventArgs e)
        {
            // The selection handler returns early on -1, so clearing the selection here leaves the
            // colours alone before the new one is set.
            lbxColorList.SelectedIndex = -1;
            StartColor = HSV.Hue2Color(random.NextDouble()).ToColor();
            cPanelColors.Invalidate();
        }

        /// <summary>
        /// the color picker for start color
        /// </summary>
        private void switchColorFromList1_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialogWithTitle { Color = StartColor, FullOpen = true })
            {
                // Cancelling the dialog leaves the colour and the list selection unchanged.
                if (cd.ShowDialog() != DialogResult.OK) return;
                lbxColorList.SelectedIndex = -1;
                StartColor = cd.Color;
                cPanelColors.Invalidate();
            }
        }

        /// <summary>
        /// Clear the start color
        /// </summary>
        private void btnClearStart_Click(object sender, EventArgs e)
        {
            // Both colours become the end colour, so SetColors finds a solid pair and switches the
            // picker to solid mode.
            SetColors(EndColor, EndColor); // nothing should be transparent when one is
        }

        /// <summary>
        /// Swap the colors
        /// </summary>
        private void btnSetHorizontal_Click(object sender, EventArgs e)
        {
            // Only enabled in gradient mode, so EndColor here is the stored end colour and the
            // swap is real.
            lbxColorList.SelectedIndex = -1;

            var t = EndColor;
            var t2 = StartColor;

            StartColor = t;
            EndColor = t2;

            cPanelColors.Invalidate();
        }

        /// <summary>
        /// Clear the end color
        /// </summary>
        private void btnClearEnd_Click(object sender, EventArgs e)
        {
            SetColors(StartColor, StartColor); // nothing should be transparent when one is
        }

        /// <summary>
        /// The color picker for end color
        /// </summary>
        private void switchColorFromList2_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialogWithTitle {Color = EndColor, FullOpen = true})
            {
                if (cd.ShowDialog() != DialogResult.OK) return;
                lbxColorList.SelectedIndex = -1;
                EndColor = cd.Color;
                cPanelColors.Invalidate();
            }
        }
        /// <summary>
        /// The randomize for both colors
        /// </summary>
        private void btnRandomEnd_Click(object sender, EventArgs e)
        {
            lbxColorList.SelectedIndex = -1;
            var newStart = random.NextDouble();
            // The end value is the start value plus 0.5, wrapped into the 0 to 1 range; for
            // example 0.8 gives 1.3 % 1 = 0.3.
            var newEnd = (newStart + .5) % 1;
            StartColor = HSV.Hue2Color(newStart).ToColor();
            EndColor = HSV.Hue2Color(newEnd).ToColor();
            cPanelColors.Invalidate();
        }

        /// <summary>
        /// The randomize for end color
        /// </summary>
        private void btnSetVertical_Click(object sender, EventArgs e)
        {
            lbxColorList.SelectedIndex = -1;
            EndColor = HSV.Hue2Color(random.NextDouble()).ToColor();
            cPanelColors.Invalidate();
        }

        /// <summary>
        /// Draw the colors on the gradient control
        /// </summary>
        private void cPanelColors_Paint(object sender, PaintEventArgs e)
        {
            // In solid mode EndColor equals StartColor, so the gradient brush paints one flat
            // colour; transparent colours let the panel's tile background show through.
            using (var b = new LinearGradientBrush(cPanelColors.ClientRectangle, StartColor, EndColor,
                LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(b, cPanelColors.ClientRectangle);
            }
        }

        /// <summary>
        /// Enable or disable the gradient controls
        /// </summary>
        private void SetSolid(bool gradient)
        {
            // The parameter is true for gradient mode, which enables the controls that only make
            // sense with a separate end colour.
            btnRandomEnd.Enabled = gradient;
            btnSetVertical.Enabled = gradient;
            btnSetHorizontal.Enabled = gradient;
            btnClearStart.Enabled = gradient;
            btnClearEnd.Enabled = gradient;
            btnEndColor.Enabled = gradient;
            // The end transparency button follows the start one, which carries the
            // TransparencyEnabled setting.
            btnEndTransparent.Enabled = btnStartTransparent.Enabled & gradient;

            lblPalletteCounter.Text = gradient ? "Colors Transitions" : "Solid Colors";
            // The list must be refilled because each mode shows a different kind of entry.
            UpdateComboLists();
        }

        private void rbVertical_CheckedChanged(object sender, EventArgs e)
        {
            SetSolid(rbVertical.Checked);
            // CheckedChanged also fires when rbVertical is unchecked from code, so the other
            // button is set here to keep exactly one checked.
            rbHorizontal.Checked = !rbVertical.Checked;
            cPanelColors.Invalidate();
        }

        private void UpdateComboLists()
        {
            // Detached while the list is cleared and refilled so that selection changes made here
            // do not copy list colours into the picker.
            lbxColorList.SelectedIndexChanged -= lbxSelectedItems_SelectedIndexChanged;
            lbxColorList.SuspendLayout();
            lbxColorList.Items.Clear();

            // Read once and captured by the filters below; without transparency only fully opaque
            // entries are listed.
            var t = TransparencyEnabled;

            object[] z;

            if (rbVertical.Checked)
            {
                z = SeqSettings.Instance.ColorTransitions.TransitionList.Where(x => t || x.IsOpaque).OfType<object>().ToArray();
            }
            else
            {
                z = SeqSettings.Instance.ColorTransitions.ColorList.Where(x => t || x.Alpha == 255).OfType<object>().ToArray();
            }


            lbxColorList.Items.AddRange(z);

            // Reselects the entry matching the current colours, or none.
            FindItemInComboBox();
            lbxColorList.ResumeLayout();
            lbxColorList.SelectedIndexChanged += lbxSelectedItems_SelectedIndexChanged;
        }

        private void FindItemInComboBox()
        {
            var start = StartColor.ToSKColor();
            var end = EndColor.ToSKColor();

            if (rbVertical.Checked)
            {
                var found = false;
                int i;
                for (i = 0; i < lbxColorList.Items.Count; i++)
                {
                    // Takes the first transition whose start and end both match by RGB; if none
                    // matches, the loop ends with i equal to the item count and found stays false.
                    if (lbxColorList.Items[i] is ColorTransitionCollection.ColorTransition c &&
                        ColorUtils.RgbMatch(c.StartColor, start) && ColorUtils.RgbMatch(c.EndColor, end))
                    {
                        found = true;
                        break;
                    }
                }

                lbxColorList.SelectedIndex = found ? i : -1;
            }
            else
            {
                bool found = false;
                int i;
                for (i = 0; i < lbxColorList.Items.Count; i++)
                {
                    // In solid mode the list holds only SKColor values, as filled by
                    // UpdateComboLists, so the cast holds; only the start colour is compared.
                    if (ColorUtils.RgbMatch((SKColor) lbxColorList.Items[i], start))
                    {
                        found = true;
                        break;
                    }
                }

                lbxColorList.SelectedIndex = found ? i : -1;
            }
        }

        private void lbxColorList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An empty list can still request a draw with index -1.
            if (e.Index < 0) return;

            var item = lbxColorList.Items[e.Index];

            void DrawBorderAroundTransparentImage(Rectangle b)
            {
                // Tiles the whole item area so transparent colours show against a checker pattern.
                using (var t = new TextureBrush(Properties.Resources.TransparentBackgroundTile))
                {
                    e.Graphics.FillRectangle(t, e.Bounds);
                }
            }

            // Inset by one pixel on each side, so bounds of 0,0,150,15 give 1,1,148,13, leaving
            // room for the selection outline.
            var b = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);

            if (item is ColorTransitionCollection.ColorTransition c2)
            {
                // The tile is drawn only when either end is partly transparent.
                if (c2.StartColor.Alpha < 255 || c2.EndColor.Alpha < 255)
                {
                    DrawBorderAroundTransparentImage(e.Bounds);
                }
                using var b3 = new LinearGradientBrush(e.Bounds, c2.StartColor.ToColor(), c2.EndColor.ToColor(),
                    LinearGradientMode.Horizontal);
                e.Graphics.FillRectangle(b3, b);
            }
            else
            {
                var c3 = (SKColor) item;
                if (c3.Alpha < 255)
                {
                    DrawBorderAroundTransparentImage(e.Bounds);
                }

                using var b2 = new SolidBrush(c3.ToColor());
                e.Graphics.FillRectangle(b2, b);
            }

            // A dashed black outline marks the selected entry.
            if (e.State.HasFlag(DrawItemState.Selected))
            {
                using var p = new Pen(Color.Black, 2);
                p.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(p, b);
            }
            else
            {
                // Unselected items are outlined in the control's background colour, which paints
                // over any outline left from an earlier selection.
                using var p = new Pen(BackColor, 2);
                e.Graphics.DrawRectangle(p, b);
            }
        }

        /// <summary>
        /// Add the current colors to the pallette
        /// </summary>
        private void btnAddToPallette_Click(object sender, EventArgs e)
        {
            // Gradient mode saves the pair; solid mode saves only the start colour.
            if (rbVertical.Checked)
            {
                SeqSettings.Instance.ColorTransitions.AddTransition(StartColor.ToSKColor(), EndColor.ToSKColor());
            }
            else
            {
                SeqSettings.Instance.ColorTransitions.AddColor(StartColor.ToSKColor());
            }

            // Refilling also reselects the entry for the current colours.
            UpdateComboLists();
        }

        private void btnDeleteFromPallette_Click(object sender, EventArgs e)
        {
            // With nothing selected a message is shown and nothing is deleted; the list is still
            // refilled below.
            if (lbxColorList.SelectedIndex < 0)
            {
                CommonControls.FlexibleMessageBox.Show(ParentForm,
                    "Please select a color from the list to delete.", "Can't Delete Color");
            }
            else
            {
                // The list may hide partly transparent entries, so the selected item's index is
                // looked up in the full palette.
                var colors = SeqSettings.Instance.ColorTransitions;
                if (rbVertical.Checked)
                {
                    colors.DeleteTransition(colors.TransitionList.IndexOf((ColorTransitionCollection.ColorTransition)lbxColorList.SelectedItem));
                }
                else
                {
                    colors.DeleteColor(colors.ColorList.IndexOf((SKColor)lbxColorList.SelectedItem));
                }

            }

            UpdateComboLists();
        }


        private void lbxSelectedItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection keeps the current colours.
            if (lbxColorList.SelectedIndex < 0) return;
            var selectedItem = lbxColorList.SelectedItem;

            if (selectedItem is ColorTransitionCollection.ColorTransition c)
            {
                StartColor = c.StartColor.ToColor();
                EndColor = c.EndColor.ToColor();
            }
            else if (selectedItem is SKColor o)
            {
                // A solid entry sets only the start colour; EndColor follows it through its getter
                // while solid mode is active.
                StartColor = o.ToColor();
            }

            cPanelColors.Invalidate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Color.Transparent has zero alpha, so the preview shows the tile background at that
            // end.
            StartColor = Color.Transparent;
            cPanelColors.Invalidate();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Only reachable in gradient mode, because SetSolid disables this button otherwise.
            EndColor = Color.Transparent;
            cPanelColors.Invalidate();
        }
    }
}
