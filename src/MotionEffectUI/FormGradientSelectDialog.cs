/*
 * Hosts a GradientPicker that fills the form above an OK and Cancel strip. Callers seed it with
 * SetColors, show it, and read StartColor and EndColor after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>Picks a solid colour or a start and end colour with the GradientPicker, whose favourites are the colour favourites.</summary>
    public class FormGradientSelectDialog : Form
    {
        readonly GradientPicker _picker = new GradientPicker { Dock = DockStyle.Fill };

        public FormGradientSelectDialog()
        {
            Text = "Select Colors";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            // The height adds 36 for the button strip, so the picker keeps its own size.
            ClientSize = new Size(_picker.Width, _picker.Height + 36);

            // Right-to-left flow puts Cancel, added first, at the right edge with OK to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOk });
            Controls.AddRange(new Control[] { _picker, buttons });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public Color StartColor => _picker.StartColor;

        public Color EndColor => _picker.EndColor;

        /// <summary>
        /// Call before showing the dialog so the picker starts from the current colours.
        /// </summary>
        public void SetColors(Color startColor, Color endColor) => _picker.SetColors(startColor, endColor);
    }
}
