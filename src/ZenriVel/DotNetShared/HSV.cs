using SkiaSharp;

namespace ZenriVel.DotNetShared;

public static class HSV
{
    /// <summary>The fully saturated, full-value colour for a hue in 0..1 (0 and 1 are red).</summary>
    public static SKColor Hue2Color(double hue)
    {
        var h = hue - Math.Floor(hue);
        return SKColor.FromHsv((float)(h * 360.0), 100f, 100f);
    }
}
