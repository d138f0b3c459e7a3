using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>A colour with its red, green and blue already multiplied by its alpha.</summary>
public readonly struct PreMultColor : IEquatable<PreMultColor>
{
    public PreMultColor(byte r, byte g, byte b, byte a)
    {
        R = r;
        G = g;
        B = b;
        A = a;
    }

    public static PreMultColor Transparent => default;

    public byte R { get; }
    public byte G { get; }
    public byte B { get; }
    public byte A { get; }

    public byte MaxChannel => Math.Max(R, Math.Max(G, B));

    /// <summary>From a straight (not premultiplied) colour.</summary>
    public static PreMultColor FromColor(SKColor c) =>
        new(Mul(c.Red, c.Alpha), Mul(c.Green, c.Alpha), Mul(c.Blue, c.Alpha), c.Alpha);

    /// <summary>Back to a straight colour.</summary>
    public SKColor ToColor() => A == 0
        ? SKColors.Transparent
        : new SKColor((byte)(R * 255 / A), (byte)(G * 255 / A), (byte)(B * 255 / A), A);

    /// <summary>The result of drawing <paramref name="top"/> over this colour.</summary>
    public PreMultColor AlphaBlend(PreMultColor top)
    {
        var rest = 255 - top.A;
        return new PreMultColor((byte)(top.R + Mul(R, rest)), (byte)(top.G + Mul(G, rest)),
            (byte)(top.B + Mul(B, rest)), (byte)(top.A + Mul(A, rest)));
    }

    static byte Mul(int value, int alpha) => (byte)((value * alpha + 127) / 255);

    public bool Equals(PreMultColor other) => R == other.R && G == other.G && B == other.B && A == other.A;

    public override bool Equals(object obj) => obj is PreMultColor c && Equals(c);

    public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;

    public override string ToString() => $"R={R} G={G} B={B} A={A}";
}
