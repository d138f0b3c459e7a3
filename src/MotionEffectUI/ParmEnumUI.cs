/*
 * Binds a labelled drop-down list to a text parameter both ways. The public constructor lists a
 * ParmEnum's own values, while the protected one lets a subclass supply any item list. After the
 * label and list are added and the current value is selected, handlers carry selections to the
 * parameter and parameter changes back to the list, until DisconnectEvents or Dispose removes
 * them.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>A label and a drop-down list bound both ways to a ParmEnum (or, for a subclass, to another text parameter).</summary>
    public class ParmEnumUI : ParmBase, IDisposable
    {
        readonly EffectParm<string> _parameter;
        readonly ComboBox _comboBox;

        public ParmEnumUI(TableLayoutPanel tableLayoutPanel, ParmEnum parm)
            : this(tableLayoutPanel, parm, parm.Values)
        {
        }

        /// <summary>The list holds <paramref name="items"/>.</summary>
        protected ParmEnumUI(TableLayoutPanel tableLayoutPanel, EffectParm<string> parm, object[] items)
        {
            _parameter = parm;
            AddLabel(tableLayoutPanel, parm.Label);
            // DropDownList lets the user pick only from the items, never type free text.
            _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = parm.IsEnabled, Dock = DockStyle.Fill };
            _comboBox.Items.AddRange(items);
            // A value not among the items leaves the list with no selection; this happens before
            // the handlers are attached, so it writes nothing back to the parameter.
            _comboBox.SelectedItem = parm.Value;
            tableLayoutPanel.Controls.Add(_comboBox);

            _comboBox.SelectedIndexChanged += _comboBox_SelectedIndexChanged;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }

        public override void DisconnectEvents()
        {
            _comboBox.SelectedIndexChanged -= _comboBox_SelectedIndexChanged;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }

        private void _comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a string selection is written, so an empty selection (null) never sets the
            // parameter.
            if (_comboBox.SelectedItem is string s)
                _parameter.Value = s;
        }

        private void _parameter_ValueChanged(object sender, EventArgs e) => _comboBox.SelectedItem = _parameter.Value;

        private void _parameter_IsEnabledChanged(object sender, EventArgs e) => _comboBox.Enabled = _parameter.IsEnabled;

        public void Dispose()
        {
            DisconnectEvents();
            _comboBox.Dispose();
        }
    }
}
