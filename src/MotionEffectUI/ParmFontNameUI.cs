using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>A label and a list of the installed font families bound both ways to a ParmFontName.</summary>
    public class ParmFontNameUI : ParmBase, IDisposable
    {
        readonly ParmFontName _parameter;
        readonly ComboBox _comboBox;

        public ParmFontNameUI(TableLayoutPanel tableLayoutPanel, ParmFontName parm)
        {
            _parameter = parm;
            AddLabel(tableLayoutPanel, parm.Label);
            _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = parm.IsEnabled, Dock = DockStyle.Fill };
            _comboBox.Items.AddRange(FontFamily.Families.Select(f => (object)f.Name).ToArray());
            if (!string.IsNullOrEmpty(parm.Value) && !_comboBox.Items.Contains(parm.Value))
                _comboBox.Items.Insert(0, parm.Value);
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
