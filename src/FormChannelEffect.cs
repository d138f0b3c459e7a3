namespace ZenriVel.Sequencer;

using Microsoft.Extensions.DependencyInjection;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>Effect and start/end intensity of a channel event.</summary>
public partial class FormChannelEffect : CommonControls.FormFixedDialog
{
    private static readonly ChannelEffectEnum[] Effects = { ChannelEffectEnum.On, ChannelEffectEnum.Shimmer, ChannelEffectEnum.Twinkle, ChannelEffectEnum.DMX };

    private static readonly string[] EffectNames = { "On", "Shimmer", "Twinkle", "DMX" };

    public FormChannelEffect()
    {
        InitializeComponent();
        ShowEffectNames(comboBoxEffect);
        // DMX is offered only where the activation supports DMX intensity, as on the tool strip.
        bool dmx = Global.Services.GetRequiredService<ILORActivation>().SupportsDMXIntensity;
        foreach (var effect in Effects.Where(e => dmx || e != ChannelEffectEnum.DMX))
        {
            comboBoxEffect.Items.Add(effect);
        }

        // The spinners take the row's range: DMX levels 0-255, the others 0-MaxIntensity percent.
        comboBoxEffect.SelectedIndexChanged += (_, _) => numericUpDownStart.Maximum = numericUpDownEnd.Maximum =
            Effect == ChannelEffectEnum.DMX ? 255 : Sequence.SequenceClass.MaxIntensity;
        comboBoxEffect.SelectedIndex = 0;
        checkBoxChangeIntensity.CheckedChanged += (_, _) => numericUpDownStart.Enabled = numericUpDownEnd.Enabled = ChangeIntensity;
    }

    /// <summary>Lists the effects by the tool strip's names (Mono names an aliased value by another of its names: Intensity, SHIMMER).</summary>
    internal static void ShowEffectNames(ComboBox comboBox)
    {
        comboBox.FormattingEnabled = true;
        comboBox.Format += (_, e) => e.Value = EffectNames[Array.IndexOf(Effects, e.ListItem)];
    }

    public ChannelEffectEnum Effect
    {
        get => comboBoxEffect.SelectedItem is ChannelEffectEnum e ? e : ChannelEffectEnum.On;
        set => comboBoxEffect.SelectedItem = comboBoxEffect.Items.Contains(value) ? value : ChannelEffectEnum.On;
    }

    public int StartIntensity
    {
        get => (int)numericUpDownStart.Value;
        set => numericUpDownStart.Value = Math.Max(0, Math.Min((int)numericUpDownStart.Maximum, value));
    }

    public int EndIntensity
    {
        get => (int)numericUpDownEnd.Value;
        set => numericUpDownEnd.Value = Math.Max(0, Math.Min((int)numericUpDownEnd.Maximum, value));
    }

    /// <summary>Shows the choice to keep the existing intensities (used when modifying effects).</summary>
    public bool IntensityOptionVisible
    {
        get => checkBoxChangeIntensity.Visible;
        set => checkBoxChangeIntensity.Visible = value;
    }

    /// <summary>False keeps the modified effects' own intensities; always true when the choice is hidden.</summary>
    public bool ChangeIntensity => !checkBoxChangeIntensity.Visible || checkBoxChangeIntensity.Checked;
}
