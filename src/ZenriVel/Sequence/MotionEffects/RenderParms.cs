/*
 * Holds an effect's palette as a list of at most PaletteClass.PairCount pairs, read and written as
 * text through PaletteClass's static helpers. Unlike PaletteClass, the list is not padded, so it
 * can hold fewer than six pairs, and ActiveColors skips the unchecked ones.
 */
using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>The palette an effect is rendered with: up to six colour pairs, each on or off.</summary>
public class RenderParms
{
    readonly List<ColorPairChecked> _palette = new();

    public IReadOnlyList<ColorPairChecked> Palette => _palette;

    /// <summary>The colours of the checked pairs, in palette order.</summary>
    public IEnumerable<ColorPairChecked> ActiveColors => _palette.Where(p => p.Checked);

    /// <summary>
    /// Text that is empty or has no parseable pairs leaves the palette empty, since UpdatePalette
    /// clears before adding.
    /// </summary>
    public void String2Palette(string text) => UpdatePalette(PaletteClass.StringToPairs(text));

    public string Palette2String() => PaletteClass.PairsToString(_palette);

    public bool GetPaletteEntry(int index, out SKColor startColor, out SKColor endColor, out bool isChecked)
    {
        // An index out of range gives black, unchecked and false instead of throwing.
        if (index < 0 || index >= _palette.Count)
        {
            startColor = endColor = SKColors.Black;
            isChecked = false;
            return false;
        }

        var p = _palette[index];
        (startColor, endColor, isChecked) = (p.StartColor, p.EndColor, p.Checked);
        return true;
    }

    public void UpdatePalette(List<ColorPairChecked> pairs)
    {
        ClearPalette();
        // Pairs past the sixth are dropped; eight parsed pairs keep the first six.
        foreach (var p in pairs.Take(PaletteClass.PairCount))
            AddPaletteEntry(p.StartColor, p.EndColor, p.Checked);
    }

    public void ClearPalette() => _palette.Clear();

    public void AddPaletteEntry(SKColor startColor, SKColor endColor, bool isChecked)
    {
        if (_palette.Count < PaletteClass.PairCount)
            _palette.Add(new ColorPairChecked(startColor, endColor, isChecked));
    }
}
