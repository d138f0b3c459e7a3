using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>A named motion effect (built-in sample or user favourite) and its cached thumbnail.</summary>
public class EffectFavorite
{
    public EffectFavorite(string name, EffectMixParms effect)
    {
        Name = name;
        Effect = effect;
    }

    public string Name { get; set; }

    public EffectMixParms Effect { get; }

    /// <summary>The rendered thumbnail, or null until it is drawn.</summary>
    public SKBitmap Bitmap { get; set; }

    public override string ToString() => Name;
}
