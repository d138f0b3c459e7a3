/*
 * Tree node for the sequence grid. The three factory methods are the only way to build one: a
 * grid-view group, a prop or group from the sequence, or a single row wrapping an event
 * collection. Each sets the node's category, source and links. Derived properties read those links
 * to pick the sort bucket and what the grid lets the user do with the node. RefreshText rebuilds
 * the display text down the whole subtree. Clone copies the node tree but keeps the same row and
 * prop objects.
 */
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// A node of the grid tree: a grid-view group, a prop or group, or one row (channel, motion row, beat channel, loop level).
public class SequenceGridItem : ModelNode
{
    /// <summary>
    /// Set only through GridViewGroupName. RefreshText uses it after the prop's item name and
    /// before Id.
    /// </summary>
    private string? groupName;

    /// <summary>
    /// Protected, so nodes come from the factories. CreateEventCollection may still change Category
    /// to Aggregate afterwards.
    /// </summary>
    protected SequenceGridItem(string id, GridItemCategory category)
    {
        Id = id;
        Category = category;
    }

    public string Id { get; private set; }

    public GridItemCategory Category { get; private set; }

    public CollectionSource Source { get; set; } = CollectionSource.Preview;

    public bool Expand { get; set; }

    /// <summary>
    /// Assigned only by CreateEventCollection and null on group and prop nodes. Each typed view
    /// below returns null when the row is another type.
    /// </summary>
    public ISeqEventCollection? EventCollection { get; private set; }

    public ISeqEventCollectionEffects? EventCollectionEffects => EventCollection as ISeqEventCollectionEffects;

    public SeqEventCollectionChannel? EventCollectionChannel => EventCollection as SeqEventCollectionChannel;

    public IChannel? EventCollectionIChannel => EventCollection as IChannel;

    public SeqEventCollectionLoops? EventCollectionLoops => EventCollection as SeqEventCollectionLoops;

    public SequenceItemProp? SeqItemProp { get; private set; }

    /// <summary>
    /// A prop node answers through its item. A channel row without an item falls back to the
    /// channel's own prop or group.
    /// </summary>
    public PropOrGroupBase? PropOrGroup => SeqItemProp?.PropOrGroup ?? EventCollectionChannel?.PropOrGroup;

    public bool IsMotionEffectRow => EventCollectionEffects != null;

    // Rows without children show no expander.
    public override bool IsLeaf => EventCollection != null && Nodes.Count == 0;

    // A channel of an RGB node shown under its aggregate row.
    public bool IsRgbChild { get; set; }

    /// <summary>
    /// True only for a PropGroup whose buffer has zero width or height. Nodes without an item
    /// return false.
    /// </summary>
    public bool IsGroupNone => SeqItemProp?.PropOrGroup is PropGroup g && (g.BufferWi == 0 || g.BufferHt == 0);

    /// <summary>
    /// Beat channels qualify even though their category is Channel. RGB children never do.
    /// </summary>
    public bool CanGroup => (Category is GridItemCategory.Prop or GridItemCategory.Group or GridItemCategory.Aggregate || Source == CollectionSource.Beat) && !IsRgbChild;

    public bool CanCopyRemoveInsert => !IsRgbChild && Category != GridItemCategory.Root;

    public bool CanChangeName => Category == GridItemCategory.Group && SeqItemProp == null;

    public bool CanDrag => !IsRgbChild && Category != GridItemCategory.Root;

    public string GridViewGroupName
    {
        get => groupName ?? Text;
        // A pure grid-view group (no item, no row) also takes the name as its Id, so renaming
        // changes its identity. Prop and row nodes keep their Id.
        set
        {
            groupName = value;
            if (SeqItemProp == null && EventCollection == null)
            {
                Id = value;
            }

            Text = value;
        }
    }

    public ItemSortCategory SortCategory
    {
        get
        {
            // This check runs first because a grid-view group has no item and no row, so it would
            // otherwise land in unassignedProp.
            if (Category == GridItemCategory.Group && SeqItemProp == null) return ItemSortCategory.seqGroup;
            // Source arms win over the prop's kind, so an archived PropGroup sorts as
            // archivedProp. A row with a collection but no item falls through to previewProp.
            return Source switch
            {
                CollectionSource.Subsequence => ItemSortCategory.subsequence,
                CollectionSource.RgbAggregate => ItemSortCategory.rgbAggregate,
                CollectionSource.PropArchive => ItemSortCategory.archivedProp,
                _ when SeqItemProp?.PropOrGroup is PropGroup => ItemSortCategory.previewGroup,
                _ when SeqItemProp?.PropOrGroup == null && EventCollection == null => ItemSortCategory.unassignedProp,
                _ => ItemSortCategory.previewProp,
            };
        }
    }

    // The display text without the channel prefix added in condensed mode.
    public string TextNoPrefix { get; private set; } = string.Empty;

    public string PhysicalChannelString => EventCollectionChannel?.PhysicalChannelString ?? string.Empty;

    public static SequenceGridItem CreateGroup(string name)
    {
        var item = new SequenceGridItem(name, GridItemCategory.Group);
        item.GridViewGroupName = name;
        item.TextNoPrefix = name;
        return item;
    }

    public static SequenceGridItem CreateProp(SequenceItemProp prop)
    {
        // The item's IsGroup flag chooses Group or Prop, and the item's Source is copied onto the
        // node.
        var item = new SequenceGridItem(prop.Id, prop.IsGroup ? GridItemCategory.Group : GridItemCategory.Prop)
        {
            SeqItemProp = prop,
            Source = prop.Source,
        };
        item.RefreshText(false);
        return item;
    }

    // A node for one row: a channel, a motion row or a loop level.
    public static SequenceGridItem CreateEventCollection(ISeqEventCollection row, bool condensed)
    {
        var item = new SequenceGridItem(row.Id, GridItemCategory.Channel) { EventCollection = row };
        // Row types not matched here keep category Channel and source Preview.
        switch (row)
        {
            case SeqEventCollectionEffects fx:
                item.SeqItemProp = fx.SeqItem;
                item.Source = CollectionSource.Motion;
                break;
            case SeqEventCollectionChannel ch:
                item.SeqItemProp = ch.SeqItem as SequenceItemProp;
                // Switching the category to Aggregate is what makes CanGroup true for aggregate
                // rows.
                if (ch.IsRgbAggregate)
                {
                    item.Category = GridItemCategory.Aggregate;
                    item.Source = CollectionSource.RgbAggregate;
                }
                else if (ch.SeqItem?.Source == CollectionSource.Beat)
                {
                    item.Source = CollectionSource.Beat;
                }

                break;
            case SeqEventCollectionLoops:
                item.Source = CollectionSource.LoopGroup;
                break;
        }

        // Only rows still at the default Preview inherit the item's source; for example, a channel
        // of an archived prop becomes PropArchive. Motion, aggregate, beat and loop rows keep the
        // source set above.
        if (item.SeqItemProp != null && row is not SeqEventCollectionLoops && item.Source == CollectionSource.Preview)
        {
            item.Source = item.SeqItemProp.Source;
        }

        item.RefreshText(condensed);
        return item;
    }

    public void AddMarksFromEventCollection(TimingGridFree timing) => timing.AddMarksFromEventCollection(EventCollection);

    // Rebuilds Text; condensed puts the controller channel before a channel row's name.
    public void RefreshText(bool condensed)
    {
        // For nodes without a row, the order is the item's name, then the group name, then Id.
        string name = EventCollection switch
        {
            SeqEventCollectionChannel ch => ch.GridDisplayName,
            SeqEventCollectionEffects fx => fx.Name ?? "Motion Effects",
            SeqEventCollectionLoops loops => loops.GridDisplayName,
            null => SeqItemProp?.ItemName ?? groupName ?? Id,
            var other => other.SeqGridRowType,
        };
        TextNoPrefix = name;
        // Example: condensed, with channel string "12" and name "Arch", gives Text "12 Arch". An
        // empty channel string or condensed false gives plain "Arch". TextNoPrefix is "Arch"
        // either way.
        string prefix = condensed && EventCollectionChannel is { } c && c.PhysicalChannelString.Length > 0 ? c.PhysicalChannelString + " " : string.Empty;
        Text = prefix + name;
        // The same condensed flag is applied to every descendant.
        foreach (var child in Nodes.OfType<SequenceGridItem>())
        {
            child.RefreshText(condensed);
        }
    }

    // A detached copy of this node and its children (rows are shared, not copied).
    public SequenceGridItem Clone()
    {
        // The memberwise copy keeps the same EventCollection and SeqItemProp references, so the
        // original and the copy point at the same row and prop.
        var copy = (SequenceGridItem)MemberwiseClone();
        copy.Init();
        foreach (var child in Nodes.OfType<SequenceGridItem>())
        {
            // Each child is cloned recursively and added to the copy, not to the original.
            copy.Nodes.Add(child.Clone());
        }

        return copy;
    }

    public override string ToString() => Text;
}
