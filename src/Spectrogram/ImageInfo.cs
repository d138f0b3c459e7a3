namespace Spectrogram;

// A spectrogram picture: one intensity byte (0..255) per pixel, row-major, row 0 at the top
// (highest frequency), with the frequencies of the bottom, middle and top rows in Hz.
public class ImageInfo
{
    public byte[]? AudioImage { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public double FreqLow { get; set; }
    public double FreqMid { get; set; }
    public double FreqHigh { get; set; }
}
