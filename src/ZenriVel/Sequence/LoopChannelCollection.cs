namespace ZenriVel.Sequence;

// The loop levels of an animation sequence and the jump list that playback follows.
public class LoopChannelCollection
{
    private readonly List<SeqEventCollectionLoops> levels = new();

    public LoopChannelCollection(SequenceClass sequence)
    {
        Sequence = sequence;
    }

    public SequenceClass Sequence { get; }

    public int ChannelCount => levels.Count;

    public List<LoopBackPoint> LoopBackList { get; } = new();

    public IReadOnlyList<SeqEventCollectionLoops> Levels => levels;

    public SeqEventCollectionLoops? GetLevel(int index) => levels.FirstOrDefault(l => l.Index == index);

    public IEnumerable<SeqEventCollectionLoops> GetEventCollections() => levels;

    // Outermost level first, as the meta tree shows them.
    public IEnumerable<SeqEventCollectionLoops> GetLoopLevelsInDisplayOrder() => levels.OrderByDescending(l => l.Index);

    // A new level at index; the levels from index on move up one.
    public SeqEventCollectionLoops Add(int index)
    {
        foreach (var l in levels.Where(l => l.Index >= index)) l.Index++;
        var level = new SeqEventCollectionLoops(index) { Sequence = Sequence };
        levels.Add(level);
        levels.Sort((a, b) => a.Index.CompareTo(b.Index));
        return level;
    }

    // The levels above the removed one move down one, so the numbers stay without a gap.
    public bool Remove(int index)
    {
        if (levels.RemoveAll(l => l.Index == index) == 0) return false;
        foreach (var l in levels.Where(l => l.Index > index)) l.Index--;
        return true;
    }

    // A loop may not overlap another loop of its level, and must lie inside any loop of the next level up that it touches.
    public bool CanAddEffect(int index, int startCSec, int endCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (endCSec == startCSec) return false;
        var level = GetLevel(index);
        if (level != null && level.FindEventIndex(startCSec, endCSec) >= 0) return false;
        var outer = GetLevel(index + 1);
        if (outer != null)
        {
            foreach (var e in outer.Events.Where(e => e.Overlaps(startCSec, endCSec)))
            {
                if (startCSec < e.StartCSec || endCSec > e.EndCSec) return false;
            }
        }

        return true;
    }

    // Rebuilds the jump list for playback starting at fromCSec: every loop after that point contributes one jump per
    // repetition and an end marker. Inner loops are expanded inside each repetition of the outer loop.
    public void UpdateLoopBackList(int fromCSec)
    {
        LoopBackList.Clear();
        var top = levels.Count == 0 ? null : levels[levels.Count - 1];
        if (top == null) return;
        foreach (var e in top.Events.Where(e => e.EndCSec > fromCSec))
        {
            Expand(top.Index, e.StartCSec, e.EndCSec, e.Effect, fromCSec);
        }
    }

    private void Expand(int levelIndex, int startCSec, int endCSec, LoopEffect effect, int fromCSec)
    {
        double speed = effect.SpeedModifierPercent / 100d;
        for (int pass = 0; pass <= effect.LoopCount; pass++)
        {
            var inner = GetLevel(levelIndex - 1);
            if (inner != null)
            {
                foreach (var ie in inner.Events.Where(x => x.StartCSec >= startCSec && x.EndCSec <= endCSec && (pass > 0 || x.EndCSec > fromCSec)))
                {
                    Expand(inner.Index, ie.StartCSec, ie.EndCSec, ie.Effect, fromCSec);
                }
            }

            LoopBackList.Add(pass < effect.LoopCount
                ? new LoopBackPoint(startCSec, endCSec, speed, false)
                : new LoopBackPoint(endCSec, endCSec, 1d, true));
        }
    }

    public int GetLoopBackListIndex(int cSec)
    {
        int i = LoopBackList.FindIndex(p => p.EndCSec > cSec);
        return i < 0 ? LoopBackList.Count : i;
    }
}
