/*
 * Binds a grid item to a preview prop or group and exposes its channel rows followed by its
 * motion-effect rows. The methods that add, remove, clear or rebuild motion rows all end by
 * calling MarkForRecalc and setting the sequence's unsaved flag, so a change on a group also flags
 * each member prop the sequence holds. RenderMotionRows gathers this prop's own motion rows and
 * those of every group item containing the prop. It renders each event tick by tick and writes the
 * colour, scaled by the faded intensity, into the channel rows of the nodes concerned. How many
 * motion rows can be added is capped by MaxMotionRows, which comes from the prop or group and the
 * sequence's activation.
 */
using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

// A prop or group of the sequence's preview (or an archived prop, or a subsequence) with its channel rows and
// motion-effect rows.
public class SequenceItemProp : SequenceItemChannels
{
    private PropOrGroupBase? propOrGroup;

    /// <summary>
    /// The base gets the prop's name (empty without a prop), and the item id falls back to the
    /// prop's id when none is given, so item and prop share an id.
    /// </summary>
    public SequenceItemProp(SequenceClass sequence, PropOrGroupBase? propOrGroup, string? id = null)
        : base(sequence, propOrGroup?.Name ?? string.Empty, id ?? propOrGroup?.Id)
    {
        this.propOrGroup = propOrGroup;
    }

    public override PropOrGroupBase? PropOrGroup => propOrGroup;

    public void SetPropOrGroup(PropOrGroupBase? value)
    {
        propOrGroup = value;
        // A null value keeps the current name; only this item's flag is set here, whereas
        // MarkForRecalc would also flag a group's members.
        if (value != null) Rename(value.Name);
        NeedsRecalc = true;
    }

    /// <summary>
    /// The prop's name comes first, then the subsequence file name, then the name given at
    /// construction.
    /// </summary>
    public override string ItemName => propOrGroup?.Name ?? Subsequence?.Name ?? base.ItemName;

    public List<SeqEventCollectionEffects> MotionRows { get; } = new();

    /// <summary>
    /// Channel rows come before motion rows, which is the order the grid rows are listed in.
    /// </summary>
    public override IEnumerable<ISeqEventCollection> EventCollections => Channels.Cast<ISeqEventCollection>().Concat(MotionRows);

    public int MotionRowCount => MotionRows.Count;

    public int MotionEffectCount => MotionRows.Sum(r => r.EventCount);

    public int ChannelEffectCount => Channels.Sum(c => c.EventCount);

    public bool IsGroup => propOrGroup is PropGroup;

    public bool IsRgbPixels => propOrGroup is PropClass p && p.IsRgbPixels;

    public bool CanHaveChannels => propOrGroup is PropClass;

    /// <summary>
    /// A prop with nodes sums its node channel counts, e.g. 50 nodes of 3 channels give 150; groups
    /// and props without nodes fall back to the base count.
    /// </summary>
    public override int ChannelCount => propOrGroup is PropClass p && p.NodeList.Count > 0 ? p.NodeList.Sum(n => n.ChannelCount) : base.ChannelCount;

    // Pixel props show their per-node channel rows only when enabled.
    public bool EnablePixelChannels { get; set; }

    public bool DisplayGroupMembers { get; set; }

    // Motion rows combine by overlay (top row over lower ones) rather than by brightest.
    public bool OverlayMotionRows { get; set; }

    public bool ExpandMotionRows { get; set; } = true;

    public SubsequenceInfo? Subsequence { get; set; }

    // The props a subsequence plays on.
    public List<PropClass> SubsequenceProps { get; } = new();

    /// <summary>
    /// Cell count of the prop or group's render buffer, e.g. 20 by 10 gives 200; 0 without a prop.
    /// </summary>
    public int BufferSize => propOrGroup == null ? 0 : propOrGroup.BufferWi * propOrGroup.BufferHt;

    public int MaxMotionRows => propOrGroup?.MaxMotionEffectRows(Sequence.Activation) ?? 0;

    // How many more motion rows may be added.
    public int MotionRowAddLimit => Math.Max(0, MaxMotionRows - MotionRows.Count);

    public SeqEventCollectionEffects? AddMotionRow() => AddMotionRow(null);

    public SeqEventCollectionEffects? AddMotionRow(string? name)
    {
        // Returns null without a prop or at the cap, e.g. MaxMotionRows 4 with 4 rows gives an add
        // limit of 0.
        if (propOrGroup == null || MotionRowAddLimit <= 0) return null;
        var row = new SeqEventCollectionEffects(this) { Name = name, Sequence = Sequence };
        MotionRows.Add(row);
        MarkForRecalc();
        Sequence.UnsavedChanges = true;
        return row;
    }

    public bool RemoveMotionRow(ISeqEventCollectionEffects row)
    {
        // Only a row of the concrete type that is actually in this item's list is removed;
        // otherwise nothing is flagged and false is returned.
        if (row is not SeqEventCollectionEffects r || !MotionRows.Remove(r)) return false;
        MarkForRecalc();
        Sequence.UnsavedChanges = true;
        return true;
    }

    public void RemoveAllMotionRows()
    {
        // An empty list returns early, so clearing nothing does not mark the sequence unsaved.
        if (MotionRows.Count == 0) return;
        MotionRows.Clear();
        MarkForRecalc();
        Sequence.UnsavedChanges = true;
    }

    // Applies the motion-row editor's result: rows keep their events by id, new ids become new rows,
    // rows not in the list are removed, and the order follows the list.
    public void UpdateMotionRows(List<MotionRowEditResult> results)
    {
        // Current rows by id, so edited rows keep their event objects; ToDictionary throws if two
        // current rows share an id.
        var old = MotionRows.ToDictionary(r => r.Id);
        MotionRows.Clear();
        foreach (var res in results)
        {
            if (!old.TryGetValue(res.Id, out var row))
            {
                // An id the editor produced that has no existing row gets a new, empty row with
                // that id.
                row = new SeqEventCollectionEffects(this, res.Id) { Sequence = Sequence };
            }

            row.Name = res.Name;
            row.DefaultId = res.DefaultId;
            // Cloned so the row does not share a subregion object with the editor's result.
            row.Subregion = res.Subregion.Clone();
            MotionRows.Add(row);
        }

        MarkForRecalc();
        Sequence.UnsavedChanges = true;
    }

    // Every distinct motion effect used on the rows, as favourites named after the effect.
    public object GetMotionEffectsAsFavorites() =>
        MotionRows.SelectMany(r => r.Events).Select(e => e.Effect).Distinct()
            .Select(e => new EffectFavorite(e.UserDescription, e)).ToList();

    // Renders the motion rows that light this prop: its own, and those of every group holding it (only this prop's
    // nodes of the group buffer are taken).
    protected override void RenderMotionRows(byte[][] table, int startTick, int endTick, CancellationToken token)
    {
        // Only a concrete prop has nodes to write; a group's rows reach the screen through each
        // member prop's call.
        if (propOrGroup is not PropClass prop) return;
        var sources = new List<(SequenceItemProp Item, PropOrGroupBase Target, List<(int Node, int X, int Y)> Cells)>();
        // Own cells: node index with its position in the prop's own buffer.
        var own = prop.NodeList.Select((n, i) => (i, n.BufferX, n.BufferY)).ToList();
        if (MotionRows.Any(r => r.EventCount > 0)) sources.Add((this, prop, own));
        // Only groups with at least one motion event are scanned.
        foreach (var groupItem in Sequence.PreviewItems.Where(i => i.PropOrGroup is PropGroup && i.MotionRows.Any(r => r.EventCount > 0)))
        {
            var group = (PropGroup)groupItem.PropOrGroup!;
            // Group nodes that belong to this prop, mapped back to the prop's node index and the
            // node's position in the group buffer; nodes not found (index -1) are dropped.
            var cells = group.NodeList.Where(gn => gn.Prop == prop)
                .Select(gn => (prop.NodeList.IndexOf(gn.PropNode), gn.BufferX, gn.BufferY)).Where(c => c.Item1 >= 0).ToList();
            if (cells.Count > 0) sources.Add((groupItem, group, cells));
        }

        if (sources.Count == 0) return;
        var nodeBase = new int[prop.NodeList.Count];
        // Start row of each node in the channel table, e.g. nodes of 3, 3 and 1 channels start at
        // 0, 3 and 6.
        for (int n = 1; n < nodeBase.Length; n++) nodeBase[n] = nodeBase[n - 1] + prop.NodeList[n - 1].ChannelCount;
        // One renderer serves every source; target and subregion are reset per row.
        using var render = new RenderEffectMix();
        foreach (var (item, target, cells) in sources)
        {
            foreach (var row in item.MotionRows)
            {
                render.SetPropOrGroup(target, row.Subregion);
                // Events are copied to an array before iterating.
                foreach (var e in row.Events.ToArray())
                {
                    int t0 = EffectConstants.Centisecond2Tick(e.StartCSec);
                    int t1 = EffectConstants.Centisecond2Tick(e.EndCSec);
                    render.SetGridEffect(e.Effect, t0, t1 - t0, false);
                    // Only ticks inside both the event and the requested window are rendered, e.g.
                    // event ticks 10..30 and window 20..40 give ticks 20 to 29.
                    for (int t = Math.Max(t0, startTick); t < Math.Min(t1, endTick); t++)
                    {
                        token.ThrowIfCancellationRequested();
                        var result = render.DoTick(t, Sequence.Audio, token);
                        // The fade position at this tick gives an intensity, divided by
                        // MaxIntensity into a 0..1 scale.
                        double level = row.Interpolate(e.StartIntensity, e.EndIntensity, SeqEventCollectionBase<EffectMixParms>.Ratio(t0, t, t1)) / (double)SequenceClass.MaxIntensity;
                        foreach (var (n, x, y) in cells)
                        {
                            var node = prop.NodeList[n];
                            var c = result.GetMixedColor(MixChannel.ActiveColor, x, y);
                            // With overlay, any non-transparent pixel first zeroes the node's
                            // channels, so this row replaces what earlier rows or sources wrote at
                            // this tick.
                            if (item.OverlayMotionRows && c.A > 0)
                            {
                                for (int k = 0; k < node.ChannelCount; k++) table[nodeBase[n] + k][t] = 0;
                            }

                            // Nodes of three or more channels get R, G and B at the prop's
                            // offsets, e.g. colour (200, 100, 0) at level 0.5 gives 100, 50, 0;
                            // smaller nodes get the largest component on each channel.
                            if (node.ChannelCount >= 3)
                            {
                                Put(table, nodeBase[n] + prop.OffsetR, t, (int)(c.R * level));
                                Put(table, nodeBase[n] + prop.OffsetG, t, (int)(c.G * level));
                                Put(table, nodeBase[n] + prop.OffsetB, t, (int)(c.B * level));
                            }
                            else
                            {
                                for (int k = 0; k < node.ChannelCount; k++) Put(table, nodeBase[n] + k, t, (int)(c.MaxChannel * level));
                            }
                        }
                    }
                }
            }
        }

        // If cancellation throws, this line is skipped, but the using still disposes the renderer.
        render.ReleaseResources();
    }

    // Marks this item, and for a group every member prop, as needing new intensities.
    public void MarkForRecalc()
    {
        NeedsRecalc = true;
        // Member props show their groups' motion rows in their own render, so each member the
        // sequence holds must render again.
        if (propOrGroup is PropGroup group)
        {
            foreach (var p in group.PropList)
            {
                var member = Sequence.FindItem(p);
                if (member != null) member.NeedsRecalc = true;
            }
        }
    }
}
