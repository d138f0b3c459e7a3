/*
 * Edits a StartStopSlider through a mode list and two numeric boxes, filled from the slider when
 * the form is built. Only OK copies the values back; Cancel leaves the slider as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>
    /// Edits the interpolation of a StartStopSlider: the mode, the transition point (percent of
    /// the effect the move takes) and the oscillation frequency. OK writes them to the slider.
    /// </summary>
    public class FormIntRangeModeCustomize : Form
    {
        readonly StartStopSlider _slider;
        readonly ComboBox _comboBoxMode;
        readonly NumericUpDown _numericTransition;
        readonly NumericUpDown _numericFrequency;

        public FormIntRangeModeCustomize(StartStopSlider slider)
        {
            _slider = slider;
            Text = "Customize";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 150);

            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, RowCount = 3, AutoSize = true, Padding = new Padding(8) };
            _comboBoxMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            // Lists every IntRangeMode value; if the slider's mode isn't among them, nothing is
            // selected.
            _comboBoxMode.Items.AddRange(Array.ConvertAll((IntRangeMode[])Enum.GetValues(typeof(IntRangeMode)), m => (object)m));
            _comboBoxMode.SelectedItem = slider.Mode;
            // The slider stores a fraction, shown as a whole percent: 0.25 shows as 25. Finer
            // values are rounded, so 0.333 shows as 33 and is written back as 0.33 on OK.
            _numericTransition = new NumericUpDown { Minimum = 0, Maximum = 100, Value = (decimal)Math.Round(slider.TransitionPoint * 100) };
            // The frequency is clamped to the box's 0 to 100 range, e.g. 150 shows as 100, and OK
            // writes that clamped value back.
            _numericFrequency = new NumericUpDown { Minimum = 0, Maximum = 100, DecimalPlaces = 2, Increment = 0.25m,
                Value = (decimal)Math.Min(100, Math.Max(0, slider.OscillationFrequency)) };
            table.Controls.Add(new Label { Text = "Mode", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(_comboBoxMode, 1, 0);
            table.Controls.Add(new Label { Text = "Transition (%)", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(_numericTransition, 1, 1);
            table.Controls.Add(new Label { Text = "Frequency", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(_numericFrequency, 1, 2);

            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(132, 115) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(214, 115) };
            buttonOk.Click += ButtonOk_Click;
            Controls.Add(table);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // The mode changes only when an IntRangeMode is selected. The transition and frequency
            // are written on every OK, even when unchanged.
            if (_comboBoxMode.SelectedItem is IntRangeMode mode)
                _slider.Mode = mode;
            // Percent back to a fraction: 40 becomes 0.4.
            _slider.TransitionPoint = (double)_numericTransition.Value / 100.0;
            _slider.OscillationFrequency = (double)_numericFrequency.Value;
        }
    }
}
