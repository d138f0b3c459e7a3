/*
 * A timing grid with marks at any centiseconds, held in one ascending list that starts with 0 and
 * is searched by binary search. AddTimingMark keeps that order and refuses duplicates and
 * negatives, and DeleteTimingMark never removes 0.
 */
using System.Globalization;
using System.Xml;

namespace ZenriVel.Sequence;

// Marks at any centiseconds (kept sorted, without duplicates; 0 is always a mark).
public class TimingGridFree : TimingGridBase
{
    private readonly List<int> marks = new() { 0 };

    public override string TypeName => "Freeform";

    public IReadOnlyList<int> Marks => marks;

    public override int GetCentisecond(int index)
    {
        if (index <= 0) return 0;
        // Indexes past the last mark give int.MaxValue, which comes after every real time.
        return index < marks.Count ? marks[index] : int.MaxValue;
    }

    public override int GetTimingCount(int endCentiseconds)
    {
        // Counts the marks before endCentiseconds: with marks 0, 10 and 30, both 25 and 30 give 2,
        // because a mark at the end itself is not counted.
        int i = marks.BinarySearch(endCentiseconds);
        return i >= 0 ? i : ~i;
    }

    public override int FindTimingIndex(int cSec)
    {
        int i = marks.BinarySearch(cSec);
        // Gives the last mark at or before cSec: with marks 0, 10 and 30, cSec 25 gives ~i = 2,
        // less 1, so index 1; a time before 0 gives 0.
        return i >= 0 ? i : Math.Max(0, ~i - 1);
    }

    public bool AddTimingMark(int cSec)
    {
        if (cSec < 0) return false;
        int i = marks.BinarySearch(cSec);
        if (i >= 0) return false;
        marks.Insert(~i, cSec);
        return true;
    }

    public bool DeleteTimingMark(int cSec)
    {
        if (cSec <= 0) return false;
        return marks.Remove(cSec);
    }

    public IList<int> GetTimingsInRange(int startCSec, int endCSec) => GetTimingsInRange(startCSec, endCSec, false);

    // Adds a mark at every event start and end of the row.
    public void AddMarksFromEventCollection(ISeqEventCollection? row)
    {
        if (row == null) return;
        for (int i = 0; i < row.EventCount; i++)
        {
            row.GetEvent(i, out int s, out int e, out _, out _, out _, out _);
            AddTimingMark(s);
            AddTimingMark(e);
        }
    }

    // <TimingGridFree id name><timing centisecond="..."/>...</TimingGridFree>; a legacy <timingGrid type="freeform">
    // with the same children is read the same way.
    public void ReadXml(XmlReader reader)
    {
        reader.MoveToContent();
        Id = reader.GetAttribute("id") ?? Id;
        Name = reader.GetAttribute("name") ?? Name;
        // Reads to the end of the reader and keeps marks already held; AddTimingMark drops a 0, a
        // duplicate or a negative value.
        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Element && reader.Name == "timing" &&
                int.TryParse(reader.GetAttribute("centisecond"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int cs))
            {
                AddTimingMark(cs);
            }
        }
    }

    public override void WriteXml(XmlWriter writer)
    {
        writer.WriteStartElement("TimingGridFree");
        writer.WriteAttributeString("id", Id);
        writer.WriteAttributeString("name", Name);
        // The leading 0 is in every grid's list from the start, so it is not written.
        foreach (int cs in marks.Skip(1))
        {
            writer.WriteStartElement("timing");
            writer.WriteAttributeString("centisecond", cs.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        writer.WriteEndElement();
    }

    public override TimingGridBase Clone(string newName)
    {
        var copy = new TimingGridFree { Name = newName };
        copy.marks.Clear();
        copy.marks.AddRange(marks);
        return copy;
    }

    /// <summary>
    /// Writes in place with no sorting or duplicate check, yet the binary searches need the list to
    /// stay ascending.
    /// </summary>
    internal void SetMark(int index, int cSec) => marks[index] = cSec;
}
