namespace ZenriVel.Sequence;

// Timing grids of the sequence. Cell i of a grid runs from mark i to mark i+1; the last cell ends at the sequence end.
public partial class SequenceClass
{
    private readonly List<TimingGridBase> timingGrids = new();

    public sealed class TimingGridsChangedEventArgs : EventArgs
    {
        public TimingGridsChangedEventArgs(TimingGridBase? newGrid)
        {
            NewGrid = newGrid;
        }

        public TimingGridBase? NewGrid { get; }
    }

    public IReadOnlyList<TimingGridBase> TimingGrids => timingGrids;

    public int TimingGridCount => timingGrids.Count;

    public IEnumerable<TimingGridFree> TimingGridsFree => timingGrids.OfType<TimingGridFree>();

    public object[] TimingGridArray() => timingGrids.Cast<object>().ToArray();

    private void OnTimingGridsChanged(TimingGridBase? newGrid)
    {
        UnsavedChanges = true;
        TimingGridsChanged?.Invoke(this, new TimingGridsChangedEventArgs(newGrid));
    }

    public static int FindTimingIndex(TimingGridBase grid, int cSec) => grid.FindTimingIndex(cSec);

    // index: the cell holding cSec (count when cSec is at or past the end); exact: cSec is on a mark.
    public void FindTimingIndex(TimingGridBase grid, int cSec, out int index, out bool exact)
    {
        int count = TimingMarkCount(grid);
        if (cSec >= totalCentiseconds)
        {
            index = count;
            exact = cSec == totalCentiseconds;
            return;
        }

        index = Math.Min(grid.FindTimingIndex(cSec), Math.Max(0, count - 1));
        exact = grid.GetCentisecond(index) == cSec;
    }

    public int TimingMarkCount(TimingGridBase grid) => grid.GetTimingCount(totalCentiseconds);

    // Start of cell idx; idx == TimingMarkCount gives the sequence end.
    public int StartCentisecond(TimingGridBase grid, int idx)
    {
        if (idx <= 0) return 0;
        if (idx >= TimingMarkCount(grid)) return totalCentiseconds;
        return Math.Min(totalCentiseconds, grid.GetCentisecond(idx));
    }

    public int EndCentisecond(TimingGridBase grid, int idx) => StartCentisecond(grid, idx + 1);

    public string TimingGridUniqueName(string baseName)
    {
        string name = baseName;
        for (int n = 2; timingGrids.Any(g => string.Equals(g.Name, name, StringComparison.CurrentCultureIgnoreCase)); n++)
        {
            name = $"{baseName} ({n})";
        }

        return name;
    }

    // Renames a grid; returns an error text, or null when it was renamed.
    public string? TimingGridRename(TimingGridBase grid, string newName)
    {
        newName = newName?.Trim() ?? string.Empty;
        if (newName.Length == 0) return "The name cannot be empty.";
        if (timingGrids.Any(g => g != grid && string.Equals(g.Name, newName, StringComparison.CurrentCultureIgnoreCase)))
        {
            return $"A timing grid named '{newName}' already exists.";
        }

        grid.Name = newName;
        OnTimingGridsChanged(grid);
        return null;
    }

    public void AddTimingGrid(TimingGridBase? grid)
    {
        if (grid == null || timingGrids.Contains(grid)) return;
        if (string.IsNullOrEmpty(grid.Name)) grid.Name = TimingGridUniqueName("Timing");
        timingGrids.Add(grid);
        OnTimingGridsChanged(grid);
    }

    public void DeleteTimingGrid(TimingGridBase grid)
    {
        if (timingGrids.Remove(grid)) OnTimingGridsChanged(null);
    }

    // A freeform copy of the grid's marks inside the sequence.
    public TimingGridBase DuplicateTimingGrid(TimingGridBase grid, string newName)
    {
        var copy = new TimingGridFree { Name = TimingGridUniqueName(newName) };
        for (int i = 1; i < TimingMarkCount(grid); i++) copy.AddTimingMark(grid.GetCentisecond(i));
        AddTimingGrid(copy);
        return copy;
    }

    public bool AddTimingMark(TimingGridFree grid, int cSec)
    {
        if (cSec <= 0 || cSec >= totalCentiseconds || !grid.AddTimingMark(cSec)) return false;
        UndoRedo.Push(() => DeleteTimingMark(grid, cSec), "Add Timing Mark");
        OnTimingGridsChanged(grid);
        return true;
    }

    // Adds the marks inside the sequence; returns how many were new.
    public int AddTimingMarks(TimingGridFree grid, List<int> marks)
    {
        int added = 0;
        using (UndoRedo.StartTransaction("Add Timing Marks"))
        {
            foreach (int cs in marks)
            {
                if (cs > 0 && cs < totalCentiseconds && grid.AddTimingMark(cs))
                {
                    int mark = cs;
                    UndoRedo.Push(() => DeleteTimingMark(grid, mark));
                    added++;
                }
            }
        }

        if (added > 0) OnTimingGridsChanged(grid);
        return added;
    }

    // Deletes the mark closest to cSec (never mark 0).
    public bool DeleteTimingMark(TimingGridFree grid, int cSec)
    {
        cSec = grid.GetCentisecond(grid.FindClosestTimingIndex(cSec));
        if (!grid.DeleteTimingMark(cSec)) return false;
        UndoRedo.Push(() => AddTimingMark(grid, cSec), "Delete Timing Mark");
        OnTimingGridsChanged(grid);
        return true;
    }

    // Moves mark idx to cSec. It may not pass a neighbouring mark; with DragEventsWithTimings the event edges on the
    // old mark move with it (a row whose event spans the mark, or that has none there, is left alone).
    public MoveTimingMarkResult MoveTimingMark(TimingGridFree grid, int idx, int cSec)
    {
        int count = grid.Marks.Count;
        if (idx <= 0 || idx >= count) return MoveTimingMarkResult.ErrorMove;
        int old = grid.Marks[idx];
        int lo = grid.Marks[idx - 1];
        int hi = idx + 1 < count ? grid.Marks[idx + 1] : totalCentiseconds;
        if (cSec <= lo || cSec >= hi) return MoveTimingMarkResult.ErrorLocked;
        if (cSec == old) return MoveTimingMarkResult.OK;
        using (UndoRedo.StartTransaction("Move Timing Mark"))
        {
            MoveMark(grid, old, cSec);
            if (DragEventsWithTimings)
            {
                try
                {
                    foreach (var row in AllEventCollections.Where(r => r.FindEventIndex(old - 1) != r.FindEventIndex(old))) row.MoveEffectBoundary(old, cSec);
                }
                catch (Exception)
                {
                    return MoveTimingMarkResult.ErrorMove;
                }
            }
        }

        OnTimingGridsChanged(grid);
        return MoveTimingMarkResult.OK;
    }

    // Moves the mark at fromCSec to toCSec, recording the move back.
    private void MoveMark(TimingGridFree grid, int fromCSec, int toCSec)
    {
        int i = grid.IndexOf(fromCSec);
        if (i <= 0) return;
        grid.SetMark(i, toCSec);
        UndoRedo.Push(() =>
        {
            MoveMark(grid, toCSec, fromCSec);
            OnTimingGridsChanged(grid);
        }, "Move Timing Mark");
    }

    // Moves the marks after i0 up to and including i1 spacing cs apart from mark i0 (capped before the mark after i1).
    public void SpaceTimings(TimingGridFree grid, int i0, int i1, int spacing)
    {
        if (i1 <= i0 || spacing <= 0) return;
        var before = grid.Marks.ToList();
        int start = grid.Marks[i0];
        int end = i1 + 1 < grid.Marks.Count ? grid.Marks[i1 + 1] : totalCentiseconds;
        for (int i = i0 + 1; i <= i1 && i < grid.Marks.Count; i++)
        {
            grid.SetMark(i, Math.Min(end - (i1 + 1 - i), start + (i - i0) * spacing));
        }

        UndoRedo.Push(() => { for (int i = 0; i < before.Count && i < grid.Marks.Count; i++) grid.SetMark(i, before[i]); OnTimingGridsChanged(grid); }, "Space Timings");
        OnTimingGridsChanged(grid);
    }

    // Every row of the sequence: item rows, beat channels and loop levels.
    public IEnumerable<ISeqEventCollection> AllEventCollections =>
        PreviewItems.SelectMany(i => i.EventCollections)
            .Concat(BeatChannels.Channels)
            .Concat(LoopChannels.GetEventCollections());
}
