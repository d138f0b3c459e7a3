/*
 * Converts between a fractional rectangle and whole buffer cells. Fractions are rounded to cells,
 * clamped to the buffer and kept at least one cell wide and high, and the reverse conversion
 * divides by the buffer size.
 */
using SkiaSharp;

namespace ZenriVel.Sequence;

// Conversions between a fractional subregion rectangle and whole buffer cells (both with Y from the top).
public static class SubregionExtensions
{
    public static SKRectI MotionRowRectangle2Int(this SKRect pct, int bufferWi, int bufferHt)
    {
        // Math.Round rounds halves to even, e.g. left 0.25 on width 10 gives round(2.5) = 2, while
        // right 0.5 gives 5.
        int left = (int)Math.Round(pct.Left * bufferWi);
        int top = (int)Math.Round(pct.Top * bufferHt);
        int right = (int)Math.Round(pct.Right * bufferWi);
        int bottom = (int)Math.Round(pct.Bottom * bufferHt);
        // Right and bottom are at least one cell past left and top, e.g. left and right both 3
        // give right 4, and are then capped at the buffer size.
        return new SKRectI(Math.Max(0, left), Math.Max(0, top), Math.Min(bufferWi, Math.Max(left + 1, right)), Math.Min(bufferHt, Math.Max(top + 1, bottom)));
    }

    public static SKRect MotionRowRectangle2Float(this SKRectI rc, int bufferWi, int bufferHt)
    {
        // An empty buffer gives the full 0..1 rectangle instead of dividing by zero.
        if (bufferWi <= 0 || bufferHt <= 0) return new SKRect(0, 0, 1, 1);
        return new SKRect((float)rc.Left / bufferWi, (float)rc.Top / bufferHt, (float)rc.Right / bufferWi, (float)rc.Bottom / bufferHt);
    }
}
