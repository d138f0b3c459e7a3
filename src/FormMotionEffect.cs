namespace ZenriVel.Sequencer;

using System;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;

/// <summary>
/// The motion effect editor: the effect settings panel on a copy of an effect (or a new one). OK
/// gives the edited effect, keeping the original's mix settings and second effect.
/// </summary>
public partial class FormMotionEffect : FormBaseSequencer
{
    private readonly RenderEffect renderEffect = new();
    private readonly EffectMixParms? original;

    public FormMotionEffect(EffectMixParms? effect)
    {
        InitializeComponent();
        InitContent();
        original = effect;
        effectSettings.InitializeControl(renderEffect);
        if (effect != null)
        {
            renderEffect.SetEffectParms(effect.FirstEffect, false);
        }

        effectSettings.UpdateUI();
        effectSettings.EffectCopy += (_, _) =>
        {
            CopiedEffect = renderEffect.GetEffectParms();
            effectSettings.SetPasteButtonTooltip("Paste " + CopiedEffect.Effect.Name);
        };
        effectSettings.EffectPaste += (_, _) =>
        {
            if (CopiedEffect != null)
            {
                renderEffect.SetEffectParms(CopiedEffect, true);
                effectSettings.UpdateUI();
            }
        };
        effectSettings.Help += (_, _) => HelpFile.ShowHelpTopic(HelpFile.Topics.main);
        if (CopiedEffect != null)
        {
            effectSettings.SetPasteButtonTooltip("Paste " + CopiedEffect.Effect.Name);
        }
    }

    /// <summary>Settings copied with the panel's Copy button, kept for every later editor.</summary>
    private static EffectParms? CopiedEffect { get; set; }

    /// <summary>The edited effect; valid after OK.</summary>
    public EffectMixParms Result =>
        original == null
            ? new EffectMixParms(MixType.Intensity, "0", "0", MixBrightnessMode.Original, "20", renderEffect.GetEffectParms(), EffectFactory.EffectNone)
            : new EffectMixParms(original.MixType, original.MixParm1, original.MixParm2, original.BrightnessMode, original.MixParm3,
                renderEffect.GetEffectParms(), original.SecondEffect);
}
