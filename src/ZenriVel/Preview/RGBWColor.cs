namespace ZenriVel.Preview;

// A colour split for RGBW lights: the grey part common to red, green and blue goes to the white
// channel, as the live output does (SharedOutput.PaintPropNodeMix). The alpha byte of the packed
// ARGB value is ignored.
public readonly struct RGBWColor(byte r, byte g, byte b, byte w)
{
    public byte R { get; } = r;
    public byte G { get; } = g;
    public byte B { get; } = b;
    public byte W { get; } = w;

    public static RGBWColor FromArgb(int argb)
    {
        byte r = (byte)(argb >> 16), g = (byte)(argb >> 8), b = (byte)argb;
        byte w = Math.Min(r, Math.Min(g, b));
        return new RGBWColor((byte)(r - w), (byte)(g - w), (byte)(b - w), w);
    }
}
