/*
 * Describes which part of a buffer a motion row draws into: a type, a fractional rectangle and,
 * for Custom, a list of points. Each setter keeps these parts consistent. Entire resets the
 * rectangle to the whole buffer, Rectangle clears the points, and Custom sets the rectangle to the
 * points' bounding box. ToString and Parse convert to and from a text form, and Sized turns the
 * region into whole cells.
 */
using SkiaSharp;

namespace ZenriVel.Sequence;

// The part of a prop's buffer a motion row draws into, in fractions of the buffer (0..1).
public class SubregionDef
{
    private readonly List<SKPoint> customCoordinates = new();

    /// <summary>
    /// A new instance on each access, so callers can change it without affecting others.
    /// </summary>
    public static SubregionDef Default => new();

    public SubregionType Type { get; private set; } = SubregionType.Entire;

    public SKRect SubregionPct { get; private set; } = new SKRect(0, 0, 1, 1);

    public IEnumerable<SKPoint> CustomCoordinates => customCoordinates;

    public void SetEntireBuffer()
    {
        Type = SubregionType.Entire;
        SubregionPct = new SKRect(0, 0, 1, 1);
        customCoordinates.Clear();
    }

    public void SetRectangle(SKRect pct)
    {
        Type = SubregionType.Rectangle;
        // Standardized swaps reversed edges, e.g. (0.8, 0, 0.2, 1) becomes (0.2, 0, 0.8, 1).
        SubregionPct = pct.Standardized;
        customCoordinates.Clear();
    }

    public void SetCustom(List<SKPoint> points)
    {
        Type = SubregionType.Custom;
        customCoordinates.Clear();
        customCoordinates.AddRange(points);
        // An empty point list leaves the previous rectangle in place.
        if (points.Count > 0)
        {
            // Bounding box of the points, e.g. (0.1, 0.5), (0.4, 0.2) give left 0.1, top 0.2,
            // right 0.4, bottom 0.5.
            SubregionPct = new SKRect(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
        }
    }

    public void CopyFrom(SubregionDef other)
    {
        Type = other.Type;
        SubregionPct = other.SubregionPct;
        customCoordinates.Clear();
        // The point contents are copied, so the two objects do not share a list.
        customCoordinates.AddRange(other.customCoordinates);
    }

    public SubregionDef Clone()
    {
        var copy = new SubregionDef();
        copy.CopyFrom(this);
        return copy;
    }

    // The subregion in whole buffer cells for a buffer of the given size.
    public SKRectI Sized(int bufferWi, int bufferHt) =>
        Type == SubregionType.Entire ? SKRectI.Create(bufferWi, bufferHt) : SubregionPct.MotionRowRectangle2Int(bufferWi, bufferHt);

    // Text form "Entire", "Rectangle l t r b" or "Custom x,y x,y ..." (invariant culture).
    public override string ToString()
    {
        // Invariant culture writes 0.5 rather than 0,5, which Parse relies on.
        var ci = System.Globalization.CultureInfo.InvariantCulture;
        return Type switch
        {
            SubregionType.Rectangle => string.Format(ci, "Rectangle {0} {1} {2} {3}", SubregionPct.Left, SubregionPct.Top, SubregionPct.Right, SubregionPct.Bottom),
            SubregionType.Custom => "Custom " + string.Join(" ", customCoordinates.Select(p => string.Format(ci, "{0},{1}", p.X, p.Y))),
            _ => "Entire",
        };
    }

    public static SubregionDef Parse(string? text)
    {
        var ci = System.Globalization.CultureInfo.InvariantCulture;
        var def = new SubregionDef();
        var parts = (text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // Rectangle needs exactly four numbers; anything else that is not Custom, including
        // "Entire", null or empty text, yields Entire.
        if (parts.Length == 5 && parts[0] == "Rectangle")
        {
            def.SetRectangle(new SKRect(float.Parse(parts[1], ci), float.Parse(parts[2], ci), float.Parse(parts[3], ci), float.Parse(parts[4], ci)));
        }
        else if (parts.Length > 1 && parts[0] == "Custom")
        {
            // Each point is "x,y"; "Custom" with no points has one part and falls back to Entire,
            // and malformed numbers make float.Parse throw.
            def.SetCustom(parts.Skip(1).Select(p => p.Split(',')).Select(xy => new SKPoint(float.Parse(xy[0], ci), float.Parse(xy[1], ci))).ToList());
        }

        return def;
    }
}
