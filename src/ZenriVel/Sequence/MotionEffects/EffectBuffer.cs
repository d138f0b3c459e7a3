/*
 * Forwards every palette call to the wrapped RenderParms, converting colours between
 * System.Drawing.Color and SKColor on the way in and out.
 */
using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>The palette of an EffectsAndBuffer in System.Drawing colours (wraps its RenderParms).</summary>
public class EffectBuffer
{
    readonly RenderParms _parms;

    public EffectBuffer(RenderParms parms)
    {
        _parms = parms;
    }

    public void String2Palette(string text) => _parms.String2Palette(text);

    public string Palette2String() => _parms.Palette2String();

    public bool GetPaletteEntry(int index, out Color startColor, out Color endColor, out bool isChecked)
    {
        var ok = _parms.GetPaletteEntry(index, out var s, out var e, out isChecked);
        // The out colours are converted whatever the result, so callers should check the returned
        // bool.
        startColor = Color.FromArgb(s.Alpha, s.Red, s.Green, s.Blue);
        endColor = Color.FromArgb(e.Alpha, e.Red, e.Green, e.Blue);
        return ok;
    }

    public void ClearPalette() => _parms.ClearPalette();

    public void AddPaletteEntry(Color startColor, Color endColor, bool isChecked) =>
        _parms.AddPaletteEntry(ToSK(startColor), ToSK(endColor), isChecked);

    /// <summary>
    /// The argument order differs from Color.FromArgb: SKColor takes red, green, blue and then
    /// alpha.
    /// </summary>
    static SKColor ToSK(Color c) => new(c.R, c.G, c.B, c.A);
}
