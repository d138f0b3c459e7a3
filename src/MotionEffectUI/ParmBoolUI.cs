/*
 * Keeps a check box and a ParmBool in step both ways. The constructor copies the parameter's
 * label, value and enabled state into the box. It then links the box's change event to the
 * parameter, and the parameter's value and enabled events back to the box, until DisconnectEvents
 * or Dispose removes the links.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>A check box (text = parameter label) bound both ways to a ParmBool.</summary>
    public class ParmBoolUI : ParmBase, IDisposable
    {
        readonly ParmBool _parameter;
        readonly CheckBox _checkBox;

        public ParmBoolUI(TableLayoutPanel tableLayoutPanel, ParmBool parm)
        {
            _parameter = parm;
            _checkBox = new CheckBox { Text = parm.Label, AutoSize = true, Checked = parm.Value, Enabled = parm.IsEnabled };
            tableLayoutPanel.Controls.Add(_checkBox);
            // The box spans both columns because its own text serves as the label, so no separate
            // label cell is added.
            tableLayoutPanel.SetColumnSpan(_checkBox, 2);

            // Handlers are attached only after the initial state is set, so building the box
            // writes nothing back to the parameter.
            _checkBox.CheckedChanged += _checkBox_CheckedChanged;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }

        public override void DisconnectEvents()
        {
            _checkBox.CheckedChanged -= _checkBox_CheckedChanged;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }

        private void _checkBox_CheckedChanged(object sender, EventArgs e) => _parameter.Value = _checkBox.Checked;

        private void _parameter_ValueChanged(object sender, EventArgs e) => _checkBox.Checked = _parameter.Value;

        private void _parameter_IsEnabledChanged(object sender, EventArgs e) => _checkBox.Enabled = _parameter.IsEnabled;

        public void Dispose()
        {
            DisconnectEvents();
            _checkBox.Dispose();
        }
    }
}
