using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>A width x height grid of premultiplied colours (an effect buffer); starts transparent.</summary>
public class RgbArrayClass
{
    readonly PreMultColor[] _pixels;

    public RgbArrayClass(int width, int height)
    {
        Width = Math.Max(0, width);
        Height = Math.Max(0, height);
        _pixels = new PreMultColor[Width * Height];
    }

    public int Width { get; }
    public int Height { get; }

    bool Inside(int x, int y) => x >= 0 && y >= 0 && x < Width && y < Height;

    /// <summary>The colour at (x, y); transparent outside the grid.</summary>
    public PreMultColor GetColor(int x, int y) => Inside(x, y) ? _pixels[y * Width + x] : PreMultColor.Transparent;

    /// <summary>Sets (x, y), or draws the colour over it when <paramref name="blend"/>; outside the grid nothing happens.</summary>
    public void UpdateColor(int x, int y, PreMultColor color, bool blend)
    {
        if (!Inside(x, y))
            return;
        var i = y * Width + x;
        _pixels[i] = blend ? _pixels[i].AlphaBlend(color) : color;
    }

    public void UpdateColor(int x, int y, SKColor color, bool blend) => UpdateColor(x, y, PreMultColor.FromColor(color), blend);

    public void Clear() => Array.Clear(_pixels, 0, _pixels.Length);
}
