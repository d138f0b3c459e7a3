/*
 * Dialog that sets the order of the kinds of grid items. The caller calls SetCount once for each
 * kind present, and each call rebuilds the list in saved-priority order. Up and Down move the
 * selected kind. GetSortPriorities reports each kind's position in the list. On OK the positions
 * are written to the registry only when the save box is checked.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.Linq;
using ZenriVel.Sequence;

/// <summary>Order in which the kinds of grid items are sorted; the kinds present are listed with their counts.</summary>
public partial class FormSortItemList : CommonControls.FormFixedDialog
{
    private sealed class CategoryItem
    {
        internal CategoryItem(ItemSortCategory category, int count)
        {
            Category = category;
            Count = count;
        }

        internal ItemSortCategory Category { get; }
        internal int Count { get; }

        /// <summary>
        /// For example, four RGB aggregates show as "RGB aggregates (4)".
        /// </summary>
        public override string ToString() => Text(Category) + " (" + Count + ")";

        /// <summary>
        /// A kind not named here falls back to its enum name.
        /// </summary>
        private static string Text(ItemSortCategory c) => c switch
        {
            ItemSortCategory.previewProp => "Preview props",
            ItemSortCategory.previewGroup => "Preview groups",
            ItemSortCategory.seqGroup => "Grid view groups",
            ItemSortCategory.subsequence => "Subsequences",
            ItemSortCategory.rgbAggregate => "RGB aggregates",
            ItemSortCategory.archivedProp => "Archived props",
            ItemSortCategory.unassignedProp => "Unassigned props",
            _ => c.ToString(),
        };
    }

    public FormSortItemList()
    {
        InitializeComponent();
        buttonUp.Click += (_, _) => Move(-1);
        buttonDown.Click += (_, _) => Move(1);
        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>Lists a kind of item with how many there are, placed by its saved priority.</summary>
    public void SetCount(ItemSortCategory category, int count)
    {
        // Ties in saved priority are broken by enum value. For example, if rgbAggregate has
        // priority 0 and previewProp has priority 2, rgbAggregate is listed first.
        var items = listBoxCategories.Items.Cast<CategoryItem>().Append(new CategoryItem(category, count))
            .OrderBy(i => SeqRegistry.Instance.GetGridSortPriority(i.Category)).ThenBy(i => i.Category).ToArray();
        listBoxCategories.Items.Clear();
        listBoxCategories.Items.AddRange(items);
    }

    /// <summary>Each listed kind with its place in the list (0 sorts first).</summary>
    public Dictionary<ItemSortCategory, int> GetSortPriorities() =>
        listBoxCategories.Items.Cast<CategoryItem>().Select((item, index) => (item.Category, index)).ToDictionary(p => p.Category, p => p.index);

    private void Move(int delta)
    {
        int i = listBoxCategories.SelectedIndex;
        int j = i + delta;
        // Ignored when nothing is selected or the move would leave the list. For example, with 3
        // rows and row 2 selected, Down gives j = 3, so nothing moves.
        if (i < 0 || j < 0 || j >= listBoxCategories.Items.Count)
        {
            return;
        }

        var item = listBoxCategories.Items[i];
        listBoxCategories.Items.RemoveAt(i);
        listBoxCategories.Items.Insert(j, item);
        // Reselecting the moved row lets repeated clicks keep moving the same kind.
        listBoxCategories.SelectedIndex = j;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // Unchecked, nothing is saved, but the dialog still closes with OK, and the caller can
        // read GetSortPriorities for this sort only.
        if (!checkBoxSave.Checked)
        {
            return;
        }

        foreach (var kvp in GetSortPriorities())
        {
            SeqRegistry.Instance.SetGridSortPriority(kvp.Key, kvp.Value);
        }

        // Sets each priority first and saves them all once at the end.
        SeqRegistry.Instance.SaveGridSortPriorities();
    }
}
