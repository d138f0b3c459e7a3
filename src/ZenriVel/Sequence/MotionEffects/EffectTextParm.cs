/*
 * Stores text parameter values URL-escaped and restores them unescaped; a null value or null input
 * is treated as an empty string.
 */
namespace ZenriVel.Sequence.MotionEffects;

/// <summary>A text parameter (file names, fonts, HTML); stored URL-escaped.</summary>
public abstract class EffectTextParm : EffectParm<string>
{
    protected EffectTextParm(string label, string defaultValue) : base(label, defaultValue)
    {
    }

    public override string ToParmString() => Uri.EscapeDataString(Value ?? string.Empty);

    /// <summary>
    /// Setting Value raises ValueChanged only when the unescaped text differs from the current
    /// value.
    /// </summary>
    public override void FromParmString(string value) => Value = Uri.UnescapeDataString(value ?? string.Empty);
}
