using SkiaSharp;

namespace ZenriVel.DotNetShared;

/// <summary>
/// Colour conversions and blends on SKColor. ARGB32 is the 0xAARRGGBB int; an "S4" colour is
/// the older format 0x00BBGGRR (red in the low byte), as stored in the registry.
/// </summary>
public static class ColorUtils
{
    public static SKColor FromArgb(int argb) => new((uint)argb);

    public static int ToArgb32(this SKColor color) => unchecked((int)(uint)color);

    public static SKColor FromS4Color(int s4) =>
        new((byte)(s4 & 0xFF), (byte)((s4 >> 8) & 0xFF), (byte)((s4 >> 16) & 0xFF), 255);

    public static int ToS4Color(SKColor color) => color.Red | (color.Green << 8) | (color.Blue << 16);

    public static SKColor ToOpaque(this SKColor color) => color.WithAlpha(255);

    /// <summary>Scales R, G and B by factor (0..1, clamped) and makes the colour opaque.</summary>
    public static SKColor DarkenOpaque(this SKColor color, double factor)
    {
        var f = Math.Max(0.0, Math.Min(1.0, factor));
        return new SKColor((byte)Math.Round(color.Red * f), (byte)Math.Round(color.Green * f), (byte)Math.Round(color.Blue * f), 255);
    }

    /// <summary>Linear blend: fraction 0 gives c1, 1 gives c2 (clamped), alpha included.</summary>
    public static SKColor Get2ColorBlend(SKColor c1, SKColor c2, double fraction)
    {
        var f = Math.Max(0.0, Math.Min(1.0, fraction));
        byte Mix(byte a, byte b) => (byte)Math.Round(a + (b - a) * f);
        return new SKColor(Mix(c1.Red, c2.Red), Mix(c1.Green, c2.Green), Mix(c1.Blue, c2.Blue), Mix(c1.Alpha, c2.Alpha));
    }

    /// <summary>True when red, green and blue are equal; alpha is ignored.</summary>
    public static bool RgbMatch(this SKColor c1, SKColor c2) => c1.Red == c2.Red && c1.Green == c2.Green && c1.Blue == c2.Blue;

    /// <summary>The colour as 8 hex digits AARRGGBB (SKColor.TryParse reads it back).</summary>
    public static string ToHexARGB(this SKColor color) => $"{color.Alpha:X2}{color.Red:X2}{color.Green:X2}{color.Blue:X2}";

    /// <summary>The colour with its alpha multiplied by brightness (0..1, clamped).</summary>
    public static SKColor AdjustAlpha(SKColor color, float brightness)
    {
        var b = Math.Max(0f, Math.Min(1f, brightness));
        return color.WithAlpha((byte)Math.Round(color.Alpha * b));
    }

    /// <summary>The brightness of a colour as a light sees it: its strongest component, 0..1.</summary>
    public static float GetBrightness(SKColor color) => Math.Max(color.Red, Math.Max(color.Green, color.Blue)) / 255f;

    /// <summary>
    /// How bright (0..1) a single-colour bulb shows for an effect colour: for each component the
    /// bulb has, the effect's share of it, taking the largest. A white effect lights any bulb fully;
    /// a blue effect leaves a red bulb dark.
    /// </summary>
    public static float ApplyEffectColorToTradLight(SKColor effectColor, SKColor bulbColor)
    {
        float Share(byte e, byte b) => b == 0 ? 0f : Math.Min(1f, (float)e / b);
        if (bulbColor.Red == 0 && bulbColor.Green == 0 && bulbColor.Blue == 0) return 0f;
        return Math.Max(Share(effectColor.Red, bulbColor.Red), Math.Max(Share(effectColor.Green, bulbColor.Green), Share(effectColor.Blue, bulbColor.Blue)));
    }
}
