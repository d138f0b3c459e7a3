/*
 * Runs the sequence's long edits as BackgroundWorker DoWork handlers: saving, the legacy XML
 * export, intensity recalculation, skewing or stretching events and free timing marks, and loading
 * subsequences, plus the chase builder used from the editor. Each handler reads its input from
 * DoWorkEventArgs.Argument and reports progress through the sender when it is a BackgroundWorker.
 * Edits are wrapped in one UndoRedo transaction, so a single undo reverses them. After a skew or
 * length change, MarkAllForRecalc flags every channel item and sets IntensityDataState to
 * Uncalculated. CalcIntensities_DoWork then recalculates the flagged items and sets the state to
 * Complete.
 */
using System.ComponentModel;
using ZenriVel.DotNetShared;

namespace ZenriVel.Sequence;

// Long edits run by BackgroundWorkers (the argument arrives in DoWorkEventArgs.Argument) and the chase builder.
public partial class SequenceClass
{
    /// <summary>
    /// Selects the FSEQ header that WriteFseq writes: FSEQ_V1 gives a 28-byte header with version
    /// byte 1, FSEQ_V2 a 32-byte header with version byte 2.
    /// </summary>
    public enum FseqFormat
    {
        FSEQ_V1,
        FSEQ_V2,
    }

    /// <summary>
    /// Argument for both SaveFile_DoWork and ExportInLegacyFormat_DoWork; Result collects warnings,
    /// such as the export's note about skipped motion effects.
    /// </summary>
    public sealed class SaveFileParameters
    {
        public SaveFileParameters(string path, bool asProtected)
        {
            Path = path;
            Protected = asProtected;
        }

        public string Path { get; }

        public bool Protected { get; }

        public LORResult Result { get; } = new();
    }

    // A skew (move by DeltaCSec) or a length change (end moves by DeltaCSec) of the events in [StartCSec, EndCSec)
    // of the given rows, and of the marks of the given free timing grids.
    public sealed class SkewParameters
    {
        public SkewParameters(int startCSec, int endCSec, int deltaCSec, ISeqEventCollection[] rows, TimingGridFree[]? grids = null)
        {
            StartCSec = startCSec;
            EndCSec = endCSec;
            DeltaCSec = deltaCSec;
            EventCollections = rows;
            // A null grid list becomes an empty array, so the handlers can loop over TimingGrids
            // without a null check.
            TimingGrids = grids ?? Array.Empty<TimingGridFree>();
        }

        public int StartCSec { get; }

        public int EndCSec { get; }

        public int DeltaCSec { get; }

        public ISeqEventCollection[] EventCollections { get; }

        public TimingGridFree[] TimingGrids { get; }
    }

    public void SaveFile_DoWork(object? sender, DoWorkEventArgs e)
    {
        var parms = (SaveFileParameters)e.Argument!;
        // An empty Path means "save to the current file"; an empty Filepath too is an error,
        // thrown before any progress is reported.
        string path = string.IsNullOrEmpty(parms.Path) ? Filepath : parms.Path;
        if (string.IsNullOrEmpty(path)) throw new InvalidOperationException("The sequence has no file name.");
        (sender as BackgroundWorker)?.ReportProgress(10);
        Save(path, parms.Protected, parms.Result);
        // A protected save leaves Filepath, SaveAsNew and UnsavedChanges alone, so the protected
        // copy never becomes the document being edited.
        if (!parms.Protected)
        {
            Filepath = path;
            SaveAsNew = false;
            UnsavedChanges = false;
        }

        (sender as BackgroundWorker)?.ReportProgress(100);
    }

    // Writes the sequence as a legacy file (the layout LegacySequenceUpgrader reads): one <channel> per controller
    // channel (RGB rows as three channels) and per beat channel, with <effect type startCentisecond endCentisecond
    // intensity|startIntensity endIntensity> children, and the free timing grids. Motion rows are not exported.
    public void ExportInLegacyFormat_DoWork(object? sender, DoWorkEventArgs e)
    {
        var parms = (SaveFileParameters)e.Argument!;
        var worker = sender as BackgroundWorker;
        // The using disposes the writer when the method ends; the closing WriteEndElement calls
        // below must match the three elements opened here.
        using var w = System.Xml.XmlWriter.Create(parms.Path, new System.Xml.XmlWriterSettings { Indent = true });
        w.WriteStartElement("sequence");
        w.WriteAttributeString("musicFilename", MediaFilename);
        w.WriteStartElement("channels");
        var rows = StandardLorChannels.ToList();
        int done = 0;
        foreach (var row in rows)
        {
            // RGB rows that have both a node and a prop are written as three single-color channels
            // by WriteLegacyRgb.
            if (row.IsRgbChannel && row.PropNode != null && row.PropOrGroup is ZenriVel.Preview.PropClass prop)
            {
                WriteLegacyRgb(w, row, prop);
            }
            else
            {
                // Without a node, or with a ColorIndex past the node's channels, the address is
                // null and the channel gets no device attributes.
                var address = row.PropNode != null && row.ColorIndex < row.PropNode.ChannelCount ? row.PropNode.Channels[row.ColorIndex] : (ZenriVel.Preview.ChannelStruct?)null;
                WriteLegacyChannel(w, row.GridDisplayName, row.ChannelColor, address, row.Events.Select(x => (x.StartCSec, x.EndCSec, x.StartIntensity, x.EndIntensity, x.Effect)));
            }

            // Rows fill progress up to 90; Math.Max stops a division by zero when there are no
            // rows. With 3 rows the reports are 30, 60 and 90.
            worker?.ReportProgress(++done * 90 / Math.Max(1, rows.Count));
        }

        // Beat channels have no controller address and add no progress steps.
        foreach (var beat in BeatChannels.Channels)
        {
            WriteLegacyChannel(w, beat.GridDisplayName, beat.ChannelColor, null, beat.Events.Select(x => (x.StartCSec, x.EndCSec, x.StartIntensity, x.EndIntensity, x.Effect)));
        }

        w.WriteEndElement();
        w.WriteStartElement("timingGrids");
        foreach (var grid in TimingGridsFree)
        {
            w.WriteStartElement("timingGrid");
            w.WriteAttributeString("type", "freeform");
            w.WriteAttributeString("name", grid.Name);
            // Skip(1) leaves out the first mark, as DuplicateTimingGrid does.
            foreach (int cs in grid.Marks.Skip(1))
            {
                w.WriteStartElement("timing");
                w.WriteAttributeString("centisecond", cs.ToString(Inv));
                w.WriteEndElement();
            }

            w.WriteEndElement();
        }

        w.WriteEndElement();
        w.WriteEndElement();
        if (MotionEffectCount > 0)
        {
            parms.Result.AddWarning($"{MotionEffectCount} motion effects were not exported (the legacy format has no motion effects).");
        }

        worker?.ReportProgress(100);
    }

    private void WriteLegacyRgb(System.Xml.XmlWriter w, SeqEventCollectionChannel row, ZenriVel.Preview.PropClass prop)
    {
        // Each entry gives the name suffix, the color's channel offset within the node and the
        // channel color.
        var parts = new[] { ("Red", prop.OffsetR, SkiaSharp.SKColors.Red), ("Green", prop.OffsetG, SkiaSharp.SKColors.Lime), ("Blue", prop.OffsetB, SkiaSharp.SKColors.Blue) };
        foreach (var (name, offset, color) in parts)
        {
            // Offsets outside the node's channels are skipped, so a node with fewer than three
            // channels yields fewer legacy channels.
            if (offset < 0 || offset >= row.PropNode!.ChannelCount) continue;
            // RGB event intensities are packed ARGB values; Part takes the byte for this offset's
            // color.
            byte Part(int argb) => offset == prop.OffsetR ? ((SkiaSharp.SKColor)(uint)argb).Red : offset == prop.OffsetG ? ((SkiaSharp.SKColor)(uint)argb).Green : ((SkiaSharp.SKColor)(uint)argb).Blue;
            WriteLegacyChannel(w, $"{row.GridDisplayName} {name}", color, row.PropNode.Channels[offset],
                row.Events.Select(x => (x.StartCSec, x.EndCSec, Part(x.StartIntensity) * MaxIntensity / 255, Part(x.EndIntensity) * MaxIntensity / 255, x.Effect)));
        }
    }

    private static void WriteLegacyChannel(System.Xml.XmlWriter w, string name, SkiaSharp.SKColor color, ZenriVel.Preview.ChannelStruct? address,
        IEnumerable<(int Start, int End, int I0, int I1, ChannelEffectEnum Effect)> events)
    {
        w.WriteStartElement("channel");
        w.WriteAttributeString("name", name);
        // The color goes through ColorUtils.ToS4Color and is written with the invariant culture.
        w.WriteAttributeString("color", ColorUtils.ToS4Color(color).ToString(Inv));
        if (address is { } a)
        {
            w.WriteAttributeString("deviceType", a.DeviceType.ToString());
            w.WriteAttributeString("network", a.NetworkNumber.ToString(Inv));
            w.WriteAttributeString("unit", a.UnitNumber.ToString(Inv));
            w.WriteAttributeString("circuit", a.Circuit.ToString(Inv));
        }

        foreach (var ev in events)
        {
            w.WriteStartElement("effect");
            w.WriteAttributeString("type", SeqEventCollectionChannel.EffectTypeAttribute(ev.Effect));
            w.WriteAttributeString("startCentisecond", ev.Start.ToString(Inv));
            w.WriteAttributeString("endCentisecond", ev.End.ToString(Inv));
            // An equal start and end intensity is written as one intensity attribute; different
            // values become a startIntensity/endIntensity ramp.
            if (ev.I0 == ev.I1)
            {
                w.WriteAttributeString("intensity", ev.I0.ToString(Inv));
            }
            else
            {
                w.WriteAttributeString("startIntensity", ev.I0.ToString(Inv));
                w.WriteAttributeString("endIntensity", ev.I1.ToString(Inv));
            }

            w.WriteEndElement();
        }

        w.WriteEndElement();
    }

    // Argument: the items to recalculate (IEnumerable<SequenceItemChannels>), or null for all that need it.
    public void CalcIntensities_DoWork(object? sender, DoWorkEventArgs e)
    {
        var worker = sender as BackgroundWorker;
        // Any argument that is not an IEnumerable<SequenceItemChannels>, including null, falls
        // back to ItemsNeedingRecalc.
        var items = (e.Argument as IEnumerable<SequenceItemChannels>)?.ToList() ?? ItemsNeedingRecalc();
        for (int i = 0; i < items.Count; i++)
        {
            // Cancellation is checked only between items, and a cancelled run leaves
            // IntensityDataState unchanged. Items already calculated keep their data.
            if (worker?.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            items[i].CalculateIntensityValues(null, 0, 0, CancellationToken.None);
            // The last item reports exactly 100; an empty list skips the loop, so nothing is
            // divided by zero.
            worker?.ReportProgress((i + 1) * 100 / items.Count);
        }

        // The state becomes Complete even when the argument listed only some of the items.
        IntensityDataState = IntensityDataStateEnum.Complete;
    }

    public void SkewEffects_DoWork(object? sender, DoWorkEventArgs e)
    {
        var p = (SkewParameters)e.Argument!;
        using (UndoRedo.StartTransaction("Skew"))
        {
            foreach (var row in p.EventCollections) row.Skew(p.StartCSec, p.EndCSec, p.DeltaCSec);
            foreach (var grid in p.TimingGrids)
            {
                // Mark 0 is never moved. All marks in range are deleted before any is re-added, so
                // a moved mark cannot clash with a mark still waiting to move.
                var moved = grid.GetTimingsInRange(p.StartCSec, p.EndCSec).Where(cs => cs > 0).ToList();
                foreach (int cs in moved) grid.DeleteTimingMark(cs);
                // New positions are clamped to 1..totalCentiseconds-1. With a length of 1000, mark
                // 990 and delta +20, the mark lands on 999.
                foreach (int cs in moved) grid.AddTimingMark(Math.Max(1, Math.Min(totalCentiseconds - 1, cs + p.DeltaCSec)));
                // Undo removes the marks at their shifted positions and re-adds the originals.
                UndoRedo.Push(() => RestoreMarks(grid, moved, p.DeltaCSec));
            }
        }

        // Every item is flagged, not just the ones whose rows changed.
        MarkAllForRecalc();
        if (p.TimingGrids.Length > 0) OnTimingGridsChanged(null);
    }

    private void RestoreMarks(TimingGridFree grid, List<int> original, int delta)
    {
        foreach (int cs in original) grid.DeleteTimingMark(cs + delta);
        foreach (int cs in original) grid.AddTimingMark(cs);
        OnTimingGridsChanged(grid);
    }

    // The events in [StartCSec, EndCSec) are stretched so the span ends at EndCSec + DeltaCSec.
    public void ChangeEffectLength_DoWork(object? sender, DoWorkEventArgs e)
    {
        var p = (SkewParameters)e.Argument!;
        using (UndoRedo.StartTransaction("Change Effect Length"))
        {
            // Only the span's end moves. For [100, 200) and delta 50, the events are stretched to
            // end at 250.
            foreach (var row in p.EventCollections) row.ChangeLength(p.StartCSec, p.EndCSec, p.EndCSec + p.DeltaCSec);
        }

        MarkAllForRecalc();
    }

    // Argument: SequenceItemProp[] of subsequences; Result: a message listing the ones that failed, or null.
    public void LoadSubsequences_DoWork(object? sender, DoWorkEventArgs e)
    {
        var problems = new List<string>();
        // A null or wrongly typed argument loads nothing and leaves Result null.
        foreach (var item in (e.Argument as IEnumerable<SequenceItemProp>) ?? Enumerable.Empty<SequenceItemProp>())
        {
            var path = item.Subsequence?.Path;
            // A missing file is recorded and the loop goes on with the next subsequence.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                problems.Add($"{item.ItemName}: file not found ({path})");
                continue;
            }

            try
            {
                // The subsequence uses this sequence's SplitRGB and activation; the LORResult of
                // its load is not read.
                var sub = new SequenceClass(path, SplitRGB, Activation);
                var result = new LORResult();
                sub.LoadFile(null, result);
                // Loaded is set only after LoadFile returns, and the item is flagged so its
                // intensities are calculated from the loaded sequence.
                item.Subsequence!.Loaded = sub;
                item.NeedsRecalc = true;
            }
            catch (Exception ex)
            {
                problems.Add($"{item.ItemName}: {ex.Message}");
            }
        }

        // A null Result means every subsequence loaded; otherwise there is one line per failure.
        e.Result = problems.Count == 0 ? null : string.Join(Environment.NewLine, problems);
    }

    private void MarkAllForRecalc()
    {
        // AllChannelItems includes the beat channels as well as every preview item.
        foreach (var item in AllChannelItems) item.NeedsRecalc = true;
        IntensityDataState = IntensityDataStateEnum.Uncalculated;
    }

    // Spreads a chase over the rows grouped by prop: each prop's rows light together, one prop after another.
    public string ChaseByProp(List<ISeqEventCollection> rows, int startCSec, int endCSec, bool clearFirst)
    {
        // Rows are keyed by their item (channel row first, then effects row); a row with neither
        // becomes its own group. GroupBy keeps the order of first appearance, so the chase follows
        // the rows' order.
        var groups = rows.GroupBy(r => (r as SeqEventCollectionChannel)?.SeqItem ?? (object?)(r as ISeqEventCollectionEffects)?.SeqItem ?? r).Select(g => g.ToList()).ToList();
        return Chase(groups, startCSec, endCSec, clearFirst);
    }

    // Spreads a chase over the rows one by one; the template row's events in the span are repeated down the rows.
    public string ChaseByRow(List<ISeqEventCollection> rows, ISeqEventCollection template, int startCSec, int endCSec, bool clearFirst)
    {
        // Each row is its own step.
        var groups = rows.Select(r => new List<ISeqEventCollection> { r }).ToList();
        return Chase(groups, startCSec, endCSec, clearFirst, template);
    }

    // Each step gets an equal share of the span; a step pastes the template cell (or the first row's own cell) there.
    // Returns an error text, or an empty string.
    private string Chase(List<List<ISeqEventCollection>> steps, int startCSec, int endCSec, bool clearFirst, ISeqEventCollection? template = null)
    {
        if (steps.Count == 0) return "No rows are selected.";
        if (endCSec <= startCSec) return "The selection has no length.";
        int span = endCSec - startCSec;
        // This check gives every step at least one centisecond.
        if (span < steps.Count) return "The selection is too short for a chase over this many rows.";
        var source = template ?? steps[0][0];
        // The cell is copied once, before any row is cleared, so clearFirst cannot erase the
        // template when it is also a target row.
        string cell = source.ClipboardCopy(startCSec, startCSec + span / steps.Count);
        using (UndoRedo.StartTransaction("Chase"))
        {
            for (int i = 0; i < steps.Count; i++)
            {
                // Integer step bounds cover the span without gaps: a span of 100 over 3 steps
                // gives 0-33, 33-66 and 66-100.
                int s = startCSec + span * i / steps.Count;
                int t = startCSec + span * (i + 1) / steps.Count;
                foreach (var row in steps[i])
                {
                    // With clearFirst, each row's whole selected span is cleared, not just its own
                    // step.
                    if (clearFirst) row.Delete(startCSec, endCSec);
                    row.PasteCell(s, t, cell, false, true);
                }
            }
        }

        return string.Empty;
    }
}
