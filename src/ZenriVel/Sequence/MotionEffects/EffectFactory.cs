using SkiaSharp;
using ZenriVel.DotNetShared;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>Ready-made EffectParms.</summary>
public static class EffectFactory
{
    /// <summary>The "no effect" settings.</summary>
    public static EffectParms EffectNone =>
        new(EffectCollection.Instance.NoneInfo, Array.Empty<string>(), string.Empty, false, false);

    /// <summary>Settings that play the movie converted from a SuperStar intensity file.</summary>
    public static EffectParms SuperStarEffect(string aviPath)
    {
        var effect = (SuperStarMovieEffect)EffectCollection.Instance.SuperStarInfo.GetInstance();
        effect.Movie.Value = aviPath;
        return new EffectParms(effect.Info, effect.Parms2String(), string.Empty, false, false);
    }

    /// <summary>
    /// The motion effect that looks like a channel effect in the given colours: "On" becomes a
    /// colour ramp from the start to the end colour; null for channel effects with no motion form.
    /// </summary>
    public static EffectParms FromChannelEffect(ChannelEffectEnum effect, SKColor startColor, SKColor endColor)
    {
        if (effect != ChannelEffectEnum.On)
            return null;
        var palette = PaletteClass.PairsToString(new[] { new ColorPairChecked(startColor, endColor, true) });
        return new EffectParms(EffectCollection.Instance.ColorRampInfo, Array.Empty<string>(), palette, false, false);
    }
}
