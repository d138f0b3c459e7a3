using SkiaSharp;

namespace ZenriVel.Sequencer.Colormaps;

// The colours of the audio strip: a named spectrogram colormap, or the user's custom colours
// (a background-to-foreground gradient with its own marker colour).
public sealed class Colormap
{
    private static readonly Dictionary<string, Colormap> Named = new(StringComparer.OrdinalIgnoreCase);
    private static Colormap? current;
    private readonly Color[] colors = new Color[256];

    private Colormap(Func<int, Color> colorAt, SKColor markerColor)
    {
        for (int i = 0; i < 256; i++)
        {
            colors[i] = colorAt(i);
        }
        MarkerColor = markerColor;
    }

    public SKColor MarkerColor { get; }

    public static string[] ColormapNames => global::Spectrogram.Colormap.ColormapNames;

    // Set from the registry on first use.
    public static Colormap? Current
    {
        get
        {
            if (current == null)
            {
                global::Spectrogram.SpectrogramGenerator.UpdateColormap();
            }
            return current;
        }
    }

    public static Colormap? GetColormap(string? name)
    {
        var map = global::Spectrogram.Colormap.GetColormap(name);
        if (map == null)
        {
            return null;
        }

        lock (Named)
        {
            if (!Named.TryGetValue(map.Name, out var colormap))
            {
                // The marker is drawn in the complement of the map's middle colour, so it shows on it.
                var mid = map.GetColor(128);
                colormap = Named[map.Name] = new Colormap(i => map.GetColor((byte)i), new SKColor((byte)(255 - mid.R), (byte)(255 - mid.G), (byte)(255 - mid.B)));
            }
            return colormap;
        }
    }

    // A null or unknown name makes the custom colours current.
    public static void SetCurrent(string? name, SKColor foreColor, SKColor backColor, SKColor markerColor)
    {
        current = GetColormap(name) ?? new Colormap(
            i => global::Spectrogram.Colormap.Lerp(ToColor(backColor), ToColor(foreColor), i / 255.0), markerColor);
    }

    public Color GetColor(int index) => colors[Math.Max(0, Math.Min(255, index))];

    private static Color ToColor(SKColor c) => Color.FromArgb(c.Alpha, c.Red, c.Green, c.Blue);
}
