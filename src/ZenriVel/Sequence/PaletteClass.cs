/*
 * Keeps exactly PairCount pairs at all times: the constructor fills six unchecked black pairs, and
 * Load copies up to six and pads the rest the same way. The static StringToPairs and PairsToString
 * convert between a pair list and comma-joined text, and RenderParms uses them too.
 */
using SkiaSharp;

namespace ZenriVel.Sequence;

// A named palette of six colour pairs. The text form is the six pairs joined by commas (see ColorPairChecked).
public class PaletteClass
{
    public const int PairCount = 6;

    private readonly List<ColorPairChecked> pairs = new();

    public PaletteClass()
    {
        for (int i = 0; i < PairCount; i++)
        {
            pairs.Add(new ColorPairChecked(SKColors.Black, SKColors.Black, false));
        }
    }

    public string Name { get; set; } = string.Empty;

    public IReadOnlyList<ColorPairChecked> Pairs => pairs;

    /// <summary>
    /// Returns the live list itself, so edits through it change this palette directly.
    /// </summary>
    public List<ColorPairChecked> Colors => pairs;

    public void Load(List<ColorPairChecked> list)
    {
        pairs.Clear();
        foreach (var p in list.Take(PairCount))
        {
            // Each pair is copied into a new object, so this palette shares no pair objects with
            // the list passed in.
            pairs.Add(new ColorPairChecked(p.StartColor, p.EndColor, p.Checked));
        }

        // Two pairs loaded from text leave four black unchecked pairs added here, giving six.
        while (pairs.Count < PairCount)
        {
            pairs.Add(new ColorPairChecked(SKColors.Black, SKColors.Black, false));
        }
    }

    public string Palette2String() => PairsToString(pairs);

    public void String2Palette(string text) => Load(StringToPairs(text));

    public PaletteClass Clone(string newName)
    {
        var copy = new PaletteClass { Name = newName };
        // Load copies each pair, so the clone's pairs are separate objects from this palette's.
        copy.Load(pairs);
        return copy;
    }

    public override string ToString() => Name;

    public static string PairsToString(IEnumerable<ColorPairChecked> list) => string.Join(",", list.Select(p => p.ToString()));

    public static List<ColorPairChecked> StringToPairs(string? text)
    {
        var list = new List<ColorPairChecked>();
        if (string.IsNullOrWhiteSpace(text))
        {
            return list;
        }

        foreach (var item in text!.Split(','))
        {
            // Items that fail TryParse are skipped, so a later pair moves up into the skipped
            // item's slot.
            if (ColorPairChecked.TryParse(item, out var pair))
            {
                list.Add(pair!);
            }
        }

        return list;
    }
}
