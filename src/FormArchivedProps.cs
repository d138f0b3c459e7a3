/*
 * Lists archived props in a checked list, all unchecked at first. Each row wraps its prop in an
 * Entry whose text gives the name and the sum of its motion and channel effect counts.
 * SelectedProps reads back the checked props or sets the checks from a given set, and Lines gives
 * each row's shown text.
 */
namespace ZenriVel.Sequencer;

using ZenriVel.Sequence;

/// <summary>The sequence's archived props with their event counts; the checked ones are to be removed.</summary>
public partial class FormArchivedProps : CommonControls.FormFixedDialog
{
    public FormArchivedProps(IEnumerable<SequenceItemProp> archivedProps)
    {
        InitializeComponent();
        foreach (var item in archivedProps)
        {
            checkedListBoxProps.Items.Add(new Entry(item), false);
        }
    }

    public IEnumerable<SequenceItemProp> SelectedProps
    {
        // ToArray takes a snapshot, so the result does not follow later changes to the checks.
        get => checkedListBoxProps.CheckedItems.Cast<Entry>().Select(e => e.Item).ToArray();
        set
        {
            var items = value.ToList();
            for (int i = 0; i < checkedListBoxProps.Items.Count; i++)
            {
                // Each row is checked exactly when its prop is in value, so rows whose props are
                // missing from value get unchecked.
                checkedListBoxProps.SetItemChecked(i, items.Contains(((Entry)checkedListBoxProps.Items[i]).Item));
            }
        }
    }

    public IEnumerable<string> Lines => checkedListBoxProps.Items.Cast<object>().Select(o => o.ToString()).ToArray();

    private sealed class Entry(SequenceItemProp item)
    {
        public SequenceItemProp Item { get; } = item;

        public override string ToString() => $"{Item.ItemName} ({Item.MotionEffectCount + Item.ChannelEffectCount} events)";
    }
}
