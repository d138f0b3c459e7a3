/*
 * Edits an RGB channel event's effect and its start and end colours, each colour kept as a
 * button's background and converted to and from SKColor at the properties. Both buttons share one
 * picker routine, which changes a colour only when the colour dialog returns OK.
 */
namespace ZenriVel.Sequencer;

using System;
using SkiaSharp;
using ZenriVel.DotNetShared;

/// <summary>Effect and start/end colours of an RGB channel event.</summary>
public partial class FormChannelEffectRGB : CommonControls.FormFixedDialog
{
    /// <summary>
    /// There is no DMX here, and these three are the first three entries of FormChannelEffect's
    /// list, so its formatter, which looks names up by index in that list, labels them correctly.
    /// </summary>
    private static readonly ChannelEffectEnum[] Effects = { ChannelEffectEnum.On, ChannelEffectEnum.Shimmer, ChannelEffectEnum.Twinkle };

    public FormChannelEffectRGB()
    {
        InitializeComponent();
        FormChannelEffect.ShowEffectNames(comboBoxEffect);
        foreach (var effect in Effects)
        {
            comboBoxEffect.Items.Add(effect);
        }

        comboBoxEffect.SelectedIndex = 0;
        buttonStartColor.Click += (_, _) => PickColor(buttonStartColor);
        buttonEndColor.Click += (_, _) => PickColor(buttonEndColor);
    }

    public ChannelEffectEnum Effect
    {
        get => comboBoxEffect.SelectedItem is ChannelEffectEnum e ? e : ChannelEffectEnum.On;
        // Any effect outside this list, such as DMX, selects On instead.
        set => comboBoxEffect.SelectedItem = Effects.Contains(value) ? value : ChannelEffectEnum.On;
    }

    public SKColor StartColor => buttonStartColor.BackColor.ToSKColor();

    public SKColor EndColor => buttonEndColor.BackColor.ToSKColor();

    public void SetColors(SKColor start, SKColor end)
    {
        buttonStartColor.BackColor = start.ToColor();
        buttonEndColor.BackColor = end.ToColor();
    }

    private void PickColor(Button button)
    {
        using var dlg = new ColorDialog { Color = button.BackColor, FullOpen = true };
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            button.BackColor = dlg.Color;
        }
    }
}
