/*
 * Describes a placed motion effect by a mix type, three mix parameters kept as text, a brightness
 * mode and two EffectParms, and converts it to and from one line of text. Apart from TextureId
 * every property is read-only, so a change means building a new instance. Equality and hashing
 * both compare the text form, which leaves TextureId out.
 */
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

// A motion effect as placed on the grid: one or two layered effects and how they are mixed.
// The text form (ToString/TryParse) is the seven fields joined by ';', each URL-escaped.
public class EffectMixParms : IEquatable<EffectMixParms>
{
    /// <summary>
    /// Defaults are an intensity mix with parameters "0" and "0", original brightness and a third
    /// parameter of "20".
    /// </summary>
    public EffectMixParms(EffectParms firstEffect, EffectParms secondEffect)
        : this(MixType.Intensity, "0", "0", MixBrightnessMode.Original, "20", firstEffect, secondEffect)
    {
    }

    public EffectMixParms(MixType mixType, string mixParm1, string mixParm2, MixBrightnessMode brightnessMode, string mixParm3, EffectParms firstEffect, EffectParms secondEffect)
    {
        MixType = mixType;
        MixParm1 = mixParm1;
        MixParm2 = mixParm2;
        BrightnessMode = brightnessMode;
        MixParm3 = mixParm3;
        FirstEffect = firstEffect;
        SecondEffect = secondEffect;
    }

    /// <summary>
    /// Passes on the other instance's EffectParms objects and also carries over TextureId, which
    /// the main constructor does not set.
    /// </summary>
    public EffectMixParms(EffectMixParms other)
        : this(other.MixType, other.MixParm1, other.MixParm2, other.BrightnessMode, other.MixParm3, other.FirstEffect, other.SecondEffect)
    {
        TextureId = other.TextureId;
    }

    public MixType MixType { get; }

    public string MixParm1 { get; }

    public string MixParm2 { get; }

    public MixBrightnessMode BrightnessMode { get; }

    public string MixParm3 { get; }

    public EffectParms FirstEffect { get; }

    public EffectParms SecondEffect { get; }

    // OpenGL texture of the effect's grid icon; 0 until one is made.
    public int TextureId { get; set; }

    public bool IsSuperStarEffect => FirstEffect.IsSuperStarEffect || SecondEffect.IsSuperStarEffect;

    /// <summary>
    /// ConvertChannelEffect fills the second slot with EffectFactory.EffectNone, so such a mix
    /// reports no second effect.
    /// </summary>
    public bool HasSecondEffect => !SecondEffect.IsNone;

    public string UserDescription => HasSecondEffect ? $"{FirstEffect.Effect.Name} + {SecondEffect.Effect.Name}" : FirstEffect.Effect.Name;

    // The motion effect that looks like the channel effect in the given colours; null when there is none.
    public static EffectMixParms? ConvertChannelEffect(ChannelEffectEnum effect, SKColor startColor, SKColor endColor)
    {
        var parms = EffectFactory.FromChannelEffect(effect, startColor, endColor);
        return parms == null ? null : new EffectMixParms(parms, EffectFactory.EffectNone);
    }

    /// <summary>
    /// Each field is escaped so that a ';' inside an effect's own text cannot split fields.
    /// TryParse splits before unescaping, so a round trip gives back the same seven fields.
    /// </summary>
    public override string ToString() => string.Join(";", new[]
    {
        MixType.ToString(), MixParm1, MixParm2, BrightnessMode.ToString(), MixParm3, FirstEffect.ToString(), SecondEffect.ToString(),
    }.Select(Uri.EscapeDataString));

    // reportErrors: log why a text could not be read.
    public static bool TryParse(string? text, bool reportErrors, out EffectMixParms parms)
    {
        // On every false return parms is null, despite its non-nullable type.
        parms = null!;
        string? error = null;
        // Null is read as empty text, which splits into one field and fails the count check.
        var f = (text ?? string.Empty).Split(';').Select(Uri.UnescapeDataString).ToArray();
        // Checks run in order and stop at the first failure: field count, mix type, brightness
        // mode, then both effects.
        if (f.Length != 7)
            error = "wrong field count";
        else if (!Enum.TryParse(f[0], out MixType mixType))
            error = "unknown mix type " + f[0];
        else if (!Enum.TryParse(f[3], out MixBrightnessMode brightness))
            error = "unknown brightness mode " + f[3];
        else if (!EffectParms.TryParse(f[5], out var first) || !EffectParms.TryParse(f[6], out var second))
            error = "unreadable effect";
        else
        {
            parms = new EffectMixParms(mixType, f[1], f[2], brightness, f[4], first, second);
            return true;
        }

        if (reportErrors)
        {
            System.Diagnostics.Trace.TraceWarning("EffectMixParms.TryParse: {0}: '{1}'", error, text);
        }

        return false;
    }

    /// <summary>
    /// Two instances with the same fields but different TextureId are equal; GetHashCode hashes the
    /// same text to stay consistent with this.
    /// </summary>
    public bool Equals(EffectMixParms? other) => other is not null && ToString() == other.ToString();

    public override bool Equals(object? obj) => Equals(obj as EffectMixParms);

    public override int GetHashCode() => ToString().GetHashCode();
}
