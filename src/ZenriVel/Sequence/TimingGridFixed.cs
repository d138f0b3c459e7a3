/*
 * A timing grid with a mark at every multiple of the spacing, so times and mark indexes convert by
 * multiplying and dividing; the spacing is saved and read as an invariant-culture attribute.
 */
using System.Globalization;
using System.Xml;

namespace ZenriVel.Sequence;

// Marks every Spacing centiseconds from 0.
public class TimingGridFixed : TimingGridBase
{
    private int spacing = 10;

    public int Spacing
    {
        get => spacing;
        set => spacing = Math.Max(1, value);
    }

    public override string TypeName => "Fixed";

    public override int GetCentisecond(int index) => Math.Max(0, index) * spacing;

    /// <summary>
    /// Counts the marks before the end by rounding up: end 25 with spacing 10 gives 3 (0, 10, 20),
    /// while end 20 gives 2.
    /// </summary>
    public override int GetTimingCount(int endCentiseconds) => endCentiseconds <= 0 ? 0 : (endCentiseconds + spacing - 1) / spacing;

    public override int FindTimingIndex(int cSec) => Math.Max(0, cSec) / spacing;

    public override void WriteXml(XmlWriter writer)
    {
        writer.WriteStartElement("TimingGridFixed");
        writer.WriteAttributeString("id", Id);
        writer.WriteAttributeString("name", Name);
        writer.WriteAttributeString("spacing", spacing.ToString(CultureInfo.InvariantCulture));
        writer.WriteEndElement();
    }

    public void ReadXml(XmlReader reader)
    {
        reader.MoveToContent();
        Id = reader.GetAttribute("id") ?? Id;
        Name = reader.GetAttribute("name") ?? Name;
        // A missing or unreadable spacing keeps the current value, and zero or less becomes 1
        // through the Spacing setter.
        if (int.TryParse(reader.GetAttribute("spacing"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int s)) Spacing = s;
    }

    public override TimingGridBase Clone(string newName) => new TimingGridFixed { Name = newName, Spacing = spacing };
}
