using System.Globalization;
using System.Text;
using SkiaSharp;

namespace ZenriVel.Sequence;

// Shared event storage of the row kinds: events are kept sorted by start time and never overlap.
// Every change records the previous list on the sequence's undo stack.
public abstract class SeqEventCollectionBase<T> : ISeqEventCollection
{
    protected List<SeqEvent<T>> events = new();

    public string Id { get; set; } = Guid.NewGuid().ToString("N");

    public SequenceClass? Sequence { get; set; }

    public abstract string SeqGridRowType { get; }

    public virtual bool IsRgbChannel => false;

    public int EventCount => events.Count;

    public IReadOnlyList<SeqEvent<T>> Events => events;

    // Effect used when a ramp is laid over an empty stretch of the row.
    protected abstract T DefaultEffect { get; }

    protected abstract string EffectToString(T effect);

    protected abstract T EffectFromString(string text);

    protected virtual string EffectTypeName(T effect) => SeqGridRowType;

    // Largest stored intensity of a non-RGB event.
    protected virtual int MaxStoredIntensity => SequenceClass.MaxIntensity;

    #region undo

    protected void RecordUndo()
    {
        var undo = Sequence?.UndoRedo;
        if (undo == null) return;
        var before = events.Select(e => e.Clone()).ToList();
        undo.Push(() => RestoreEvents(before), SeqGridRowType);
    }

    private void RestoreEvents(List<SeqEvent<T>> saved)
    {
        RecordUndo();
        events = saved.Select(e => e.Clone()).ToList();
        OnEventsChanged();
    }

    protected virtual void OnEventsChanged()
    {
        if (Sequence != null) Sequence.UnsavedChanges = true;
    }

    #endregion

    #region lookups

    public int FindEventIndex(int cSec) => events.FindIndex(e => e.StartCSec <= cSec && cSec < e.EndCSec);

    public int FindEventIndex(int startCSec, int endCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        return events.FindIndex(e => e.Overlaps(startCSec, endCSec));
    }

    // Index of the first event that has any part inside [startCSec, endCSec).
    public int FindEventIndexInside(int startCSec, int endCSec) => FindEventIndex(startCSec, endCSec);

    public bool GetEventBoundary(int startCSec, int endCSec, out int eventStartCSec, out int eventEndCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        eventStartCSec = int.MaxValue;
        eventEndCSec = int.MinValue;
        foreach (var e in events.Where(e => e.Overlaps(startCSec, endCSec)))
        {
            eventStartCSec = Math.Min(eventStartCSec, e.StartCSec);
            eventEndCSec = Math.Max(eventEndCSec, e.EndCSec);
        }

        return eventEndCSec != int.MinValue;
    }

    public void GetEvent(int index, out int startCSec, out int endCSec, out int startIntensity, out int endIntensity, out string effect, out string type)
    {
        GetEvent(index, out startCSec, out endCSec, out startIntensity, out endIntensity, out T e);
        effect = EffectToString(e);
        type = EffectTypeName(e);
    }

    public void GetEvent(int index, out int startCSec, out int endCSec, out int startIntensity, out int endIntensity, out T effect)
    {
        var e = events[index];
        startCSec = e.StartCSec;
        endCSec = e.EndCSec;
        startIntensity = e.StartIntensity;
        endIntensity = e.EndIntensity;
        effect = e.Effect;
    }

    protected SeqEvent<T> EventAt(int index) => events[index];

    public IEnumerable<int> EventTimes()
    {
        foreach (var e in events)
        {
            yield return e.StartCSec;
            yield return e.EndCSec;
        }
    }

    #endregion

    #region intensity math

    public static double Ratio(int start, int at, int end) => end == start ? 0d : (double)(at - start) / (end - start);

    // Interpolates an intensity, or per channel a packed ARGB colour (RGB rows store negative packed colours).
    public int Interpolate(int a, int b, double ratio)
    {
        if (IsRgbChannel)
        {
            var ca = (SKColor)(uint)a;
            var cb = (SKColor)(uint)b;
            byte Mix(byte x, byte y) => (byte)Math.Round(x + (y - x) * ratio);
            return (int)(uint)new SKColor(Mix(ca.Red, cb.Red), Mix(ca.Green, cb.Green), Mix(ca.Blue, cb.Blue), Mix(ca.Alpha, cb.Alpha));
        }

        return (int)Math.Round(a + (b - a) * ratio);
    }

    protected int IntensityAt(SeqEvent<T> e, int cSec) => Interpolate(e.StartIntensity, e.EndIntensity, Ratio(e.StartCSec, cSec, e.EndCSec));

    // Converts a 0..255 value to what the row stores: a stored intensity, or a grey level for RGB rows.
    protected int From255(int value255)
    {
        value255 = Math.Max(0, Math.Min(255, value255));
        if (IsRgbChannel)
        {
            return (int)(uint)new SKColor((byte)value255, (byte)value255, (byte)value255);
        }

        return (value255 * MaxStoredIntensity + 127) / 255;
    }

    protected int Apply(int stored, Func<int, int> on255)
    {
        if (IsRgbChannel)
        {
            var c = (SKColor)(uint)stored;
            byte F(byte v) => (byte)Math.Max(0, Math.Min(255, on255(v)));
            return (int)(uint)new SKColor(F(c.Red), F(c.Green), F(c.Blue), c.Alpha);
        }

        int v255 = MaxStoredIntensity == 0 ? 0 : stored * 255 / MaxStoredIntensity;
        return From255(on255(v255));
    }

    #endregion

    #region edits

    // Splits the events that straddle cSec so that an event boundary lies exactly at cSec.
    protected void SplitAt(int cSec)
    {
        int i = FindEventIndex(cSec);
        if (i < 0) return;
        var e = events[i];
        if (e.StartCSec == cSec) return;
        int mid = IntensityAt(e, cSec);
        var tail = new SeqEvent<T>(cSec, e.EndCSec, mid, e.EndIntensity, e.Effect);
        e.EndCSec = cSec;
        e.EndIntensity = mid;
        events.Insert(i + 1, tail);
    }

    protected void RemoveRange(int startCSec, int endCSec)
    {
        SplitAt(startCSec);
        SplitAt(endCSec);
        events.RemoveAll(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec);
    }

    // Puts e on the row, replacing what it lands on; with keepExisting only its parts over empty stretches are put.
    protected void Insert(SeqEvent<T> e, bool keepExisting = false)
    {
        if (e.EndCSec <= e.StartCSec) return;
        if (keepExisting)
        {
            int t = e.StartCSec;
            foreach (var x in events.Where(x => x.Overlaps(e.StartCSec, e.EndCSec)).ToList())
            {
                if (x.StartCSec > t) Insert(new SeqEvent<T>(t, x.StartCSec, IntensityAt(e, t), IntensityAt(e, x.StartCSec), e.Effect));
                t = Math.Max(t, x.EndCSec);
            }

            if (t >= e.EndCSec) return;
            e = new SeqEvent<T>(t, e.EndCSec, IntensityAt(e, t), e.EndIntensity, e.Effect);
        }

        RemoveRange(e.StartCSec, e.EndCSec);
        int i = events.FindIndex(x => x.StartCSec >= e.StartCSec);
        events.Insert(i < 0 ? events.Count : i, e);
    }

    protected void AddEvent(int startCSec, int endCSec, int startIntensity, int endIntensity, T effect, bool keepExisting = false)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (endCSec == startCSec) return;
        RecordUndo();
        Insert(new SeqEvent<T>(startCSec, endCSec, startIntensity, endIntensity, effect), keepExisting);
        OnEventsChanged();
    }

    // Adds an event read from a file (no undo record, no change notice).
    public void AddLoaded(int startCSec, int endCSec, int startIntensity, int endIntensity, T effect)
    {
        if (endCSec > startCSec) Insert(new SeqEvent<T>(startCSec, endCSec, startIntensity, endIntensity, effect));
    }

    public void Delete(int startCSec, int endCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (!events.Any(e => e.Overlaps(startCSec, endCSec))) return;
        RecordUndo();
        RemoveRange(startCSec, endCSec);
        OnEventsChanged();
    }

    public void Clear()
    {
        if (events.Count == 0) return;
        RecordUndo();
        events.Clear();
        OnEventsChanged();
    }

    // Stretches the events on either side of the gaps in [startCSec, endCSec) so the gaps close.
    // Each gap is given to the event before it (or the one after, when the gap starts the range).
    // A range inside the gap between two events fills that gap with a ramp from the one's end to the other's start.
    public bool Fill(int startCSec, int endCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        var inRange = events.Where(e => e.Overlaps(startCSec, endCSec)).ToList();
        if (inRange.Count == 0)
        {
            var before = events.LastOrDefault(e => e.EndCSec <= startCSec);
            var after = events.FirstOrDefault(e => e.StartCSec >= endCSec);
            if (before == null || after == null) return false;
            AddEvent(before.EndCSec, after.StartCSec, before.EndIntensity, after.StartIntensity, before.Effect);
            return true;
        }

        bool changed = false;
        RecordUndo();
        for (int i = 0; i < inRange.Count; i++)
        {
            var e = inRange[i];
            int nextStart = i + 1 < inRange.Count ? inRange[i + 1].StartCSec : NextStartAfter(e, endCSec);
            if (e.EndCSec < nextStart)
            {
                e.EndCSec = nextStart;
                changed = true;
            }
        }

        var first = inRange[0];
        int prevEnd = events.Where(e => e.EndCSec <= first.StartCSec).Select(e => e.EndCSec).DefaultIfEmpty(startCSec).Max();
        int newStart = Math.Max(startCSec, prevEnd);
        if (first.StartCSec > newStart)
        {
            first.StartCSec = newStart;
            changed = true;
        }

        if (changed) OnEventsChanged();
        return changed;
    }

    private int NextStartAfter(SeqEvent<T> e, int limit)
    {
        var next = events.FirstOrDefault(x => x.StartCSec >= e.EndCSec);
        return next == null ? Math.Max(e.EndCSec, limit) : Math.Min(next.StartCSec, Math.Max(e.EndCSec, limit));
    }

    // Drags the event edge nearest fromCSec (a grab handle is a few pixels wide, on either side of its edge) to toCSec;
    // the neighbour sharing that edge follows.
    public void MoveEffectBoundary(int fromCSec, int toCSec)
    {
        if (fromCSec == toCSec || events.Count == 0) return;
        int edge = NearestEdge(fromCSec, events.SelectMany(e => new[] { e.StartCSec, e.EndCSec }));
        var ending = events.FirstOrDefault(e => e.EndCSec == edge);
        var starting = events.FirstOrDefault(e => e.StartCSec == edge);
        int lo = ending?.StartCSec ?? events.Where(e => e.EndCSec <= starting!.StartCSec).Select(e => e.EndCSec).DefaultIfEmpty(0).Max();
        int hi = starting?.EndCSec ?? events.Where(e => e.StartCSec >= ending!.EndCSec).Select(e => e.StartCSec).DefaultIfEmpty(int.MaxValue).Min();
        toCSec = Math.Max(lo + 1, Math.Min(hi - 1, toCSec));
        if (hi - lo < 2) return;
        RecordUndo();
        if (ending != null) ending.EndCSec = toCSec;
        if (starting != null) starting.StartCSec = toCSec;
        OnEventsChanged();
    }

    public void CreateFadeIn(int startCSec, int endCSec) => CreateFade(startCSec, endCSec, true);

    public void CreateFadeOut(int startCSec, int endCSec) => CreateFade(startCSec, endCSec, false);

    // Ramps the events from the pressed handle's edge (a fade-in handle is drawn just inside an event's start, a
    // fade-out handle just inside its end) to endCSec, from off up to their level (fade in) or down to off (fade out).
    private void CreateFade(int startCSec, int endCSec, bool fadeIn)
    {
        if (events.Count == 0) return;
        startCSec = NearestEdge(startCSec, events.Select(e => fadeIn ? e.StartCSec : e.EndCSec));
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (endCSec == startCSec || !events.Any(e => e.Overlaps(startCSec, endCSec))) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        int off = IsRgbChannel ? (int)(uint)SKColors.Black : 0;
        foreach (var e in events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec))
        {
            double r0 = Ratio(startCSec, e.StartCSec, endCSec);
            double r1 = Ratio(startCSec, e.EndCSec, endCSec);
            if (fadeIn)
            {
                e.StartIntensity = Interpolate(off, e.StartIntensity, r0);
                e.EndIntensity = Interpolate(off, e.EndIntensity, r1);
            }
            else
            {
                e.StartIntensity = Interpolate(e.StartIntensity, off, r0);
                e.EndIntensity = Interpolate(e.EndIntensity, off, r1);
            }
        }

        OnEventsChanged();
    }

    private static int NearestEdge(int cSec, IEnumerable<int> edges) => edges.OrderBy(c => Math.Abs(c - cSec)).First();

    // Lays a ramp over [startCSec, endCSec): existing events take the ramp's levels, empty stretches get new events.
    public virtual void ApplyRamp(int startCSec, int endCSec, int startIntensity255, int endIntensity255)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (endCSec == startCSec) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        int v0 = From255(startIntensity255);
        int v1 = From255(endIntensity255);
        int t = startCSec;
        foreach (var e in events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec).ToList())
        {
            if (e.StartCSec > t)
            {
                Insert(new SeqEvent<T>(t, e.StartCSec, Interpolate(v0, v1, Ratio(startCSec, t, endCSec)), Interpolate(v0, v1, Ratio(startCSec, e.StartCSec, endCSec)), DefaultEffect));
            }

            e.StartIntensity = Interpolate(v0, v1, Ratio(startCSec, e.StartCSec, endCSec));
            e.EndIntensity = Interpolate(v0, v1, Ratio(startCSec, e.EndCSec, endCSec));
            t = e.EndCSec;
        }

        if (t < endCSec)
        {
            Insert(new SeqEvent<T>(t, endCSec, Interpolate(v0, v1, Ratio(startCSec, t, endCSec)), v1, DefaultEffect));
        }

        OnEventsChanged();
    }

    public void ModifyIntensity(int startCSec, int endCSec, IntensityFunction function, int value255)
    {
        Func<int, int> f = function switch
        {
            IntensityFunction.Scale => v => v * value255 / 255,
            IntensityFunction.Max => v => Math.Min(v, value255),
            IntensityFunction.Min => v => Math.Max(v, value255),
            _ => v => v + value255,
        };
        ChangeLevels(startCSec, endCSec, (e, _) => (Apply(e.StartIntensity, f), Apply(e.EndIntensity, f)));
    }

    // Each event in the range becomes a ramp from the start level to the end level.
    public void ReplaceIntensity(int startCSec, int endCSec, int startIntensity255, int endIntensity255)
    {
        int v0 = From255(startIntensity255);
        int v1 = From255(endIntensity255);
        ChangeLevels(startCSec, endCSec, (_, _) => (v0, v1));
    }

    private void ChangeLevels(int startCSec, int endCSec, Func<SeqEvent<T>, int, (int, int)> levels)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        if (!events.Any(e => e.Overlaps(startCSec, endCSec))) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        int i = 0;
        foreach (var e in events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec))
        {
            (e.StartIntensity, e.EndIntensity) = levels(e, i++);
        }

        OnEventsChanged();
    }

    // Moves the events in [startCSec, endCSec) by deltaCSec; what they land on is replaced.
    public void Skew(int startCSec, int endCSec, int deltaCSec)
    {
        if (deltaCSec == 0) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        var moved = events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec).ToList();
        events.RemoveAll(moved.Contains);
        foreach (var e in moved)
        {
            e.StartCSec = Math.Max(0, e.StartCSec + deltaCSec);
            e.EndCSec = Math.Max(0, e.EndCSec + deltaCSec);
            Insert(e);
        }

        OnEventsChanged();
    }

    // Scales the events in [startCSec, endCSec) to fit [startCSec, newEndCSec); later events stay where they are.
    public void ChangeLength(int startCSec, int endCSec, int newEndCSec)
    {
        if (endCSec <= startCSec || newEndCSec <= startCSec || newEndCSec == endCSec) return;
        RecordUndo();
        SplitAt(startCSec);
        SplitAt(endCSec);
        var scaled = events.Where(e => e.StartCSec >= startCSec && e.EndCSec <= endCSec).ToList();
        events.RemoveAll(scaled.Contains);
        int Map(int t) => startCSec + (int)Math.Round((long)(t - startCSec) * (newEndCSec - startCSec) / (double)(endCSec - startCSec));
        foreach (var e in scaled)
        {
            e.StartCSec = Map(e.StartCSec);
            e.EndCSec = Map(e.EndCSec);
            Insert(e);
        }

        OnEventsChanged();
    }

    #endregion

    #region clipboard

    // Text form of the events in [startCSec, endCSec): first line the span length, then one line per
    // event "start end startIntensity endIntensity effect" with times relative to startCSec.
    public string ClipboardCopy(int startCSec, int endCSec)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        var sb = new StringBuilder();
        sb.Append((endCSec - startCSec).ToString(CultureInfo.InvariantCulture)).Append('\n');
        foreach (var e in events.Where(e => e.Overlaps(startCSec, endCSec)))
        {
            int s = Math.Max(e.StartCSec, startCSec);
            int t = Math.Min(e.EndCSec, endCSec);
            sb.Append(string.Join("\t",
                (s - startCSec).ToString(CultureInfo.InvariantCulture),
                (t - startCSec).ToString(CultureInfo.InvariantCulture),
                IntensityAt(e, s).ToString(CultureInfo.InvariantCulture),
                IntensityAt(e, t).ToString(CultureInfo.InvariantCulture),
                EffectToString(e.Effect))).Append('\n');
        }

        return sb.ToString();
    }

    // Pastes a ClipboardCopy text into [startCSec, endCSec): by time keeps the copied durations (cut off at
    // endCSec), otherwise the copy is stretched or squeezed to the span. Without clearFirst the events there are kept.
    public void PasteCell(int startCSec, int endCSec, string cells, bool byTime, bool clearFirst)
    {
        if (endCSec < startCSec) (startCSec, endCSec) = (endCSec, startCSec);
        var lines = (cells ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        if (lines.Length == 0 || !int.TryParse(lines[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int length)) return;
        RecordUndo();
        if (clearFirst) RemoveRange(startCSec, endCSec);
        double scale = byTime || length <= 0 ? 1d : (double)(endCSec - startCSec) / length;
        foreach (var line in lines.Skip(1))
        {
            var f = line.Split('\t');
            if (f.Length < 5) continue;
            int s = startCSec + (int)Math.Round(int.Parse(f[0], CultureInfo.InvariantCulture) * scale);
            int t = startCSec + (int)Math.Round(int.Parse(f[1], CultureInfo.InvariantCulture) * scale);
            if (s >= endCSec) continue;
            t = Math.Min(t, endCSec);
            Insert(new SeqEvent<T>(s, t, int.Parse(f[2], CultureInfo.InvariantCulture), int.Parse(f[3], CultureInfo.InvariantCulture), EffectFromString(string.Join("\t", f.Skip(4)))), !clearFirst);
        }

        OnEventsChanged();
    }

    #endregion
}
