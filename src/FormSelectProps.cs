namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.Linq;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.Sequence;

/// <summary>
/// Picks sequence items for a grid view or the beat tree: the sequence's props (with its RGB
/// aggregates) and/or its beat channels.
/// </summary>
public partial class FormSelectProps : CommonControls.FormFixedDialog
{
    private readonly SequenceClass sequence;

    /// <param name="checkAll">Start with every item checked (used when the list replaces what is shown).</param>
    /// <param name="includeProps">List the props and RGB aggregates.</param>
    /// <param name="includeBeats">List the beat channels.</param>
    public FormSelectProps(SequenceClass sequence, string title, bool checkAll, bool includeProps, bool includeBeats)
    {
        InitializeComponent();
        this.sequence = sequence;
        Text = title;
        if (includeProps)
        {
            foreach (var prop in sequence.PreviewItems)
            {
                checkedListBoxItems.Items.Add(prop, checkAll);
            }

            foreach (var aggregate in sequence.StandardLorChannels.Where(c => c.IsRgbAggregate))
            {
                checkedListBoxItems.Items.Add(aggregate, checkAll);
            }
        }

        if (includeBeats)
        {
            foreach (var beat in sequence.BeatChannels.Channels)
            {
                checkedListBoxItems.Items.Add(beat, checkAll);
            }
        }

        buttonAll.Click += (_, _) => SetAll(true);
        buttonNone.Click += (_, _) => SetAll(false);
    }

    /// <summary>The checked items, in list order: SequenceItemProp and SeqEventCollectionChannel objects.</summary>
    public IEnumerable<object> CombinedItems => checkedListBoxItems.CheckedItems.Cast<object>().ToArray();

    /// <summary>Adds the checked items to the grid view, or to the beat tree when target is null.</summary>
    public void AppendResults(GridView? target)
    {
        var root = target == null ? sequence.TreeRootBeats : target.TreeRootMain ??= new TreeState("root", GridItemCategory.Root, true);
        if (root == null)
        {
            return;
        }

        foreach (var item in CombinedItems)
        {
            switch (item)
            {
                case SequenceItemProp prop:
                    root.AddChild(new TreeState(prop.Id, GridItemCategory.Prop, false));
                    break;
                case SeqEventCollectionChannel channel:
                    root.AddChild(new TreeState(channel.Id, channel.IsRgbAggregate ? GridItemCategory.Aggregate : GridItemCategory.Channel, false));
                    break;
            }
        }
    }

    private void SetAll(bool check)
    {
        for (int i = 0; i < checkedListBoxItems.Items.Count; i++)
        {
            checkedListBoxItems.SetItemChecked(i, check);
        }
    }
}
