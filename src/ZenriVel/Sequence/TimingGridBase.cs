using System.Xml;

namespace ZenriVel.Sequence;

// A timing grid: marks in centiseconds. Mark 0 is always at 0 cs; cell i runs from mark i to mark i+1.
public abstract class TimingGridBase
{
    public string Id { get; set; } = Guid.NewGuid().ToString("N");

    public string Name { get; set; } = string.Empty;

    public abstract string TypeName { get; }

    public string NameAndType => $"{Name} ({TypeName})";

    // Centisecond of mark index (index may run past the last mark; callers cap at the sequence end).
    public abstract int GetCentisecond(int index);

    // Number of marks before endCentiseconds.
    public abstract int GetTimingCount(int endCentiseconds);

    // Index of the last mark at or before cSec (0 before the first mark).
    public abstract int FindTimingIndex(int cSec);

    public int FindClosestTimingIndex(int cSec)
    {
        int i = FindTimingIndex(cSec);
        int here = GetCentisecond(i);
        int next = GetCentisecond(i + 1);
        return next > here && next - cSec < cSec - here ? i + 1 : i;
    }

    // Index of the mark exactly at cSec, or -1.
    public int IndexOf(int cSec)
    {
        int i = FindTimingIndex(cSec);
        return GetCentisecond(i) == cSec ? i : -1;
    }

    public bool Contains(int cSec) => IndexOf(cSec) >= 0;

    // The marks in [startCSec, endCSec) (or [startCSec, endCSec] when inclusive).
    public IList<int> GetTimingsInRange(int startCSec, int endCSec, bool inclusive = false)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        var list = new List<int>();
        for (int i = FindTimingIndex(startCSec); ; i++)
        {
            int cs = GetCentisecond(i);
            if (cs > endCSec || (!inclusive && cs == endCSec)) break;
            if (cs >= startCSec) list.Add(cs);
            if (GetCentisecond(i + 1) <= cs) break;
        }

        return list;
    }

    public abstract void WriteXml(XmlWriter writer);

    public abstract TimingGridBase Clone(string newName);

    public override string ToString() => Name;
}
