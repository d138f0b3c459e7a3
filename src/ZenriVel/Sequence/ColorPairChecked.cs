/*
 * Holds one palette slot and its text form, start colour, end colour and flag separated by ':'.
 */
using SkiaSharp;

namespace ZenriVel.Sequence;

// One palette slot: a start and end colour and whether the slot is in use.
public class ColorPairChecked
{
    public ColorPairChecked(SKColor startColor, SKColor endColor, bool isChecked)
    {
        StartColor = startColor;
        EndColor = endColor;
        Checked = isChecked;
    }

    public SKColor StartColor { get; set; }

    public SKColor EndColor { get; set; }

    public bool Checked { get; set; }

    // "#aarrggbb:#aarrggbb:1"
    public override string ToString() => $"{StartColor}:{EndColor}:{(Checked ? 1 : 0)}";

    public static bool TryParse(string text, out ColorPairChecked? pair)
    {
        pair = null;
        var parts = text.Trim().Split(':');
        // Fewer than two fields or an unreadable colour fails with pair left null. Fields after
        // the third are ignored.
        if (parts.Length < 2 || !SKColor.TryParse(parts[0], out var c0) || !SKColor.TryParse(parts[1], out var c1))
        {
            return false;
        }

        // A missing third field counts as checked, and so does any value but "0":
        // "#ff000000:#ffffffff" and "...:2" both parse as checked.
        pair = new ColorPairChecked(c0, c1, parts.Length < 3 || parts[2].Trim() != "0");
        return true;
    }
}
