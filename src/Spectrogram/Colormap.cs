/*
 * Builds a 256-colour lookup table from each named list of colour stops and shares one table per
 * name. GetColormap matches names ignoring case, builds a table on first request under a lock and
 * caches it; GetColor then maps an intensity byte straight to its colour.
 */
namespace Spectrogram;

// A 256-entry colour table for spectrogram intensities, built by linear interpolation between
// evenly spaced colour stops (0xRRGGBB).
public class Colormap
{
    private static readonly (string Name, int[] Stops)[] Definitions =
    {
        ("Argo", new[] { 0x000000, 0x0A1E5A, 0x145AA0, 0x28A0C8, 0x8CDCE6, 0xFFFFFF }),
        ("Blues", new[] { 0xF7FBFF, 0xC6DBEF, 0x6BAED6, 0x2171B5, 0x08306B }),
        ("Grayscale", new[] { 0x000000, 0xFFFFFF }),
        ("GrayscaleReversed", new[] { 0xFFFFFF, 0x000000 }),
        ("Greens", new[] { 0xF7FCF5, 0xC7E9C0, 0x74C476, 0x238B45, 0x00441B }),
        ("Inferno", new[] { 0x000004, 0x1B0C41, 0x4A0C6B, 0x781C6D, 0xA52C60, 0xCF4446, 0xED6925, 0xFB9B06, 0xF7D13D, 0xFCFFA4 }),
        ("Jet", new[] { 0x00007F, 0x0000FF, 0x007FFF, 0x00FFFF, 0x7FFF7F, 0xFFFF00, 0xFF7F00, 0xFF0000, 0x7F0000 }),
        ("Magma", new[] { 0x000004, 0x180F3D, 0x440F76, 0x721F81, 0x9E2F7F, 0xCD4071, 0xF1605D, 0xFD9668, 0xFECA8D, 0xFCFDBF }),
        ("Plasma", new[] { 0x0D0887, 0x46039F, 0x7201A8, 0x9C179E, 0xBD3786, 0xD8576B, 0xED7953, 0xFB9F3A, 0xFDCA26, 0xF0F921 }),
        ("Viridis", new[] { 0x440154, 0x482878, 0x3E4A89, 0x31688E, 0x26828E, 0x1F9E89, 0x35B779, 0x6DCD59, 0xB4DE2C, 0xFDE725 }),
    };

    /// <summary>
    /// Case-insensitive, so "viridis" and "Viridis" share one instance.
    /// </summary>
    private static readonly Dictionary<string, Colormap> Cache = new(StringComparer.OrdinalIgnoreCase);

    private readonly Color[] colors = new Color[256];

    public Colormap(string name, IReadOnlyList<Color> stops)
    {
        Name = name;
        // Needs at least one stop; with exactly one, every entry is that colour.
        int last = stops.Count - 1;
        for (int i = 0; i < 256; i++)
        {
            if (last == 0)
            {
                colors[i] = stops[0];
                continue;
            }

            // Example with 6 stops: i = 100 gives pos = 500/255 ≈ 1.96, so k = 1 and t ≈ 0.96.
            double pos = i * last / 255.0;
            // At i = 255, pos equals last; the clamp makes k = last - 1 and t = 1, giving the
            // final stop.
            int k = Math.Min((int)pos, last - 1);
            colors[i] = Lerp(stops[k], stops[k + 1], pos - k);
        }
    }

    public string Name { get; }

    public static string[] ColormapNames => Definitions.Select(d => d.Name).ToArray();

    public static Colormap? GetColormap(string? name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        lock (Cache)
        {
            if (!Cache.TryGetValue(name, out var map))
            {
                var def = Definitions.FirstOrDefault(d => d.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                // An unknown name yields the default tuple with a null Name, and nothing is cached
                // for it.
                if (def.Name == null)
                {
                    return null;
                }

                // The stops carry no alpha byte, so each is re-wrapped with alpha 255 to be
                // opaque.
                map = new Colormap(def.Name, def.Stops.Select(v => Color.FromArgb(255, Color.FromArgb(v))).ToArray());
                Cache[name] = map;
            }

            return map;
        }
    }

    public Color GetColor(byte index) => colors[index];

    /// <summary>
    /// Each channel is rounded on its own: R from 10 to 20 at t = 0.96 gives 19.6, rounded to 20.
    /// </summary>
    public static Color Lerp(Color a, Color b, double t) => Color.FromArgb(
        (int)Math.Round(a.A + (b.A - a.A) * t),
        (int)Math.Round(a.R + (b.R - a.R) * t),
        (int)Math.Round(a.G + (b.G - a.G) * t),
        (int)Math.Round(a.B + (b.B - a.B) * t));
}
