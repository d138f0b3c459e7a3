/*
 * Binds a labelled NumericUpDown to a ParmDecimal both ways. The constructor adds the label cell
 * and builds the editor from the parameter's range, precision, value and enabled state. It then
 * subscribes so that edits flow to the parameter and parameter changes flow back, until
 * DisconnectEvents or Dispose unhooks them.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>A label and a NumericUpDown bound both ways to a ParmDecimal.</summary>
    public class ParmDecimalUI : ParmBase, IDisposable
    {
        readonly ParmDecimal _parameter;
        readonly NumericUpDown _numeric;

        public ParmDecimalUI(TableLayoutPanel tableLayoutPanel, ParmDecimal parm)
        {
            _parameter = parm;
            AddLabel(tableLayoutPanel, parm.Label);
            // Minimum and Maximum are set before Value in the initializer, so the value is checked
            // against the parameter's range rather than the control's default one. Increment is
            // one step in the last shown decimal place, e.g. DecimalPlaces 2 gives 10^-2 = 0.01.
            _numeric = new NumericUpDown
            {
                Minimum = parm.Minimum,
                Maximum = parm.Maximum,
                DecimalPlaces = parm.DecimalPlaces,
                Increment = (decimal)Math.Pow(10, -parm.DecimalPlaces),
                Value = parm.Value,
                Enabled = parm.IsEnabled,
                Anchor = AnchorStyles.Left
            };
            tableLayoutPanel.Controls.Add(_numeric);

            _numeric.ValueChanged += _numeric_ValueChanged;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }

        public override void DisconnectEvents()
        {
            _numeric.ValueChanged -= _numeric_ValueChanged;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }

        private void _numeric_ValueChanged(object sender, EventArgs e) => _parameter.Value = _numeric.Value;

        /// <summary>
        /// Setting Value to the number it already holds raises no ValueChanged, so the round trip
        /// through _numeric_ValueChanged ends there.
        /// </summary>
        private void _parameter_ValueChanged(object sender, EventArgs e) => _numeric.Value = _parameter.Value;

        private void _parameter_IsEnabledChanged(object sender, EventArgs e) => _numeric.Enabled = _parameter.IsEnabled;

        public void Dispose()
        {
            DisconnectEvents();
            _numeric.Dispose();
        }
    }
}
