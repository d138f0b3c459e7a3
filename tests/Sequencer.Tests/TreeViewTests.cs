using System.ComponentModel;
using System.Reflection;
using SkiaSharp;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.SequenceJobsTests;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>The tree and grid views: loop levels, groups, beat channels, sorting, views, wheel and drag.</summary>
public class TreeViewTests
{
    /// <summary>A sequence of four three-channel props (Arch 1-4) with the given beat channels.</summary>
    private static SequenceClass NewSequence(bool animation, params string[] beats)
    {
        var props = Enumerable.Range(1, 4).Select(i => ThreeChannelProp($"Arch {i}", i)).ToArray();
        var seq = new SequenceClass(null, false, Activation) { Preview = PreviewOf(props), IsAnimation = animation };
        seq.SetTotalCentiseconds(1000);
        foreach (var b in beats) seq.ImportBeatChannel(b, SKColors.Yellow, true);
        seq.FinishLoad();
        return seq;
    }

    /// <summary>Runs body with the sequence's tab open; answer fills in and answers the dialogs it opens.</summary>
    private static List<string> WithTab(SequenceClass seq, Action<SequenceTab_Control> body, Func<Form, DialogResult>? answer = null) =>
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            body(OpenTab(mainForm, host, seq));
        }, answer);

    private static TreeViewAdv Tree(SequenceTab_Control tab, int n) => Field<TreeViewAdv>(tab, "treeView" + n);

    private static string[] Rows(TreeNodeAdv node) => node.Children.Select(n => n.ToString()).ToArray();

    private static T Control<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    /// <summary>
    /// The meta menu adds a loop level below or above the chosen one, each level above moving up one; removing one
    /// moves those above it down, leaving no gap; the loop tree shows each change at once.
    /// </summary>
    [Fact]
    public void LoopLevelsAreAddedAndRemovedInPlace()
    {
        var seq = NewSequence(true);
        var inner = seq.LoopChannels.Add(0);
        var outer = seq.LoopChannels.Add(1);
        inner.AddLoaded(100, 300, 100, 100, new LoopEffect(2));
        outer.AddLoaded(50, 600, 100, 100, new LoopEffect(3));
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 0);
            tree.SelectedNode = tree.Root.Children.Single(n => n.Tag is SequenceGridItem { EventCollectionLoops: var l } && l == inner);
            Call(tab, "AddLoopLevelBelowToolStripMenuItem_Click", null, EventArgs.Empty);
            tree.SelectedNode = tree.Root.Children.Single(n => n.Tag is SequenceGridItem { EventCollectionLoops: var l } && l == inner);
            Call(tab, "AddLoopRowAboveToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { 1, 3 }, new[] { inner.Index, outer.Index });
            Assert.Equal(new[] { 0, 1, 0, 1 }, seq.LoopChannels.Levels.Select(l => l.EventCount));
            Assert.Equal(new[] { "Loop Level 4", "Loop Level 3", "Loop Level 2", "Loop Level 1" }, Rows(tree.Root));

            tree.SelectedNode = tree.Root.Children[1];
            Call(tab, "RemoveLoopLevelToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { 0, 1, 2 }, seq.LoopChannels.Levels.Select(l => l.Index));
            Assert.Equal(new[] { 1, 2 }, new[] { inner.Index, outer.Index });
            Assert.Equal(3, tree.RowCount);
        }, _ => DialogResult.Yes);
    }

    /// <summary>The props menu offers Duplicate Children and Degroup on a grid-view group.</summary>
    [Fact]
    public void GridViewGroupOffersDuplicateAndDegroup()
    {
        var seq = NewSequence(false);
        var group = new TreeState("Odd arches", GridItemCategory.Group, false);
        group.AddChild(new TreeState(seq.PreviewItems[0].Id, GridItemCategory.Prop, false));
        seq.GridViews.GetOrCreateView("Front").TreeRootMain!.AddChild(group);
        seq.InitGridView = "Front";
        WithTab(seq, tab =>
        {
            var grid = Field<Control>(tab, "glControlGrid");
            Cursor.Position = grid.PointToScreen(new Point(20, Field<int>(tab, "audioHeight") + Tree(tab, 1).RowHeight / 2));
            Call(tab, "ContextMenuStripProps_Opening", null, new CancelEventArgs());
            Assert.Equal("Odd arches", Tree(tab, 1).SelectedNode!.ToString());
            Assert.True(Field<ToolStripMenuItem>(tab, "duplicateChildrenToNewGroupToolStripMenuItem").Enabled);
            Assert.True(Field<ToolStripMenuItem>(tab, "degroupToolStripMenuItem").Enabled);
        });
    }

    /// <summary>
    /// A beat row's meta menu offers Modify and Delete Beat Channel and Convert to Grid View Group; Delete (confirmed)
    /// takes the row out of the beat tree; the tree is as high as the Beat Channel Row Count allows.
    /// </summary>
    [Fact]
    public void BeatRowsAreModifiedDeletedAndLimited()
    {
        var seq = NewSequence(false, "Beat 1", "Beat 2", "Beat 3", "Beat 4");
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 0);
            Cursor.Position = tree.PointToScreen(new Point(20, tree.RowHeight / 2));
            Call(tab, "ContextMenuStripMetaChannels_Opening", null, new CancelEventArgs());
            Assert.True(Field<ToolStripMenuItem>(tab, "modifyBeatChannelToolStripMenuItem").Enabled);
            Assert.True(Field<ToolStripMenuItem>(tab, "removeBeatChannelToolStripMenuItem").Enabled);
            Assert.True(Field<ToolStripMenuItem>(tab, "convertToGroupToolStripMenuItemBeats").Enabled);

            Call(tab, "DeleteBeatChannel");
            Assert.Equal(new[] { "Beat 2", "Beat 3", "Beat 4" }, Rows(tree.Root));
            seq.BeatChannels.MaxDisplayedRows = 2;
            Call(tab, "UpdateMetaTreeViewHeight");
            Assert.Equal(2 * tree.RowHeight, tree.Height);
        }, _ => DialogResult.Yes);
    }

    /// <summary>A one-digit Beat Channel Row Count typed into its dialog, opened at the lowest count, is the count kept.</summary>
    [Fact]
    public void TypedBeatRowCountIsKept()
    {
        var seq = NewSequence(false, "Beat 1", "Beat 2", "Beat 3", "Beat 4");
        seq.BeatChannels.MaxDisplayedRows = 2;
        WithTab(seq, tab => Call(tab, "BeatChannelRowCountToolStripMenuItem_Click", null, EventArgs.Empty), d =>
        {
            d.Controls.OfType<NumericUpDown>().Single().Controls.OfType<TextBox>().Single().Text = "3";
            ((Button)d.AcceptButton).Focus();
            return DialogResult.OK;
        });
        Assert.Equal(3, seq.BeatChannels.MaxDisplayedRows);
    }

    /// <summary>Grouping two beat rows that are not next to each other moves just those two; the row between stays.</summary>
    [Fact]
    public void NonAdjacentRowsAreGrouped()
    {
        var seq = NewSequence(false, "Beat 1", "Beat 2", "Beat 3");
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 0);
            tree.SelectedNode = tree.Root.Children[0];
            Call(tab, "ConvertToGroupToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Drums", "Beat 2" }, Rows(tree.Root));
            Assert.Equal(new[] { "Beat 1", "Beat 3" }, Rows(tree.Root.Children[0]));
        }, d =>
        {
            Control<TextBox>(d, "textBoxName").Text = "Drums";
            Control<CheckedListBox>(d, "checkedListBoxItems").SetItemChecked(2, true);
            return DialogResult.OK;
        });
    }

    /// <summary>A grid-view group made in All Items stays, with its members, when the tree is built again.</summary>
    [Fact]
    public void AllItemsGroupSurvivesReload()
    {
        var seq = NewSequence(false);
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 1);
            tree.SelectedNode = tree.Root.Children[0];
            Call(tab, "ConvertToGroupToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(tab, "GridTreeReloadMain");
            Assert.Equal(new[] { "Odd", "Arch 2", "Arch 4" }, Rows(tree.Root));
            Assert.Equal(new[] { "Arch 1", "Arch 3" }, Rows(tree.Root.Children[0]));
        }, d =>
        {
            Control<TextBox>(d, "textBoxName").Text = "Odd";
            Control<CheckedListBox>(d, "checkedListBoxItems").SetItemChecked(2, true);
            return DialogResult.OK;
        });
    }

    /// <summary>
    /// Copy Item to Another Grid View with a new name makes the view holding the item; "All Items" is refused as a new name.
    /// </summary>
    [Fact]
    public void ItemIsCopiedToNewViewButNotToAllItems()
    {
        var seq = NewSequence(false);
        var texts = WithTab(seq, tab =>
        {
            Tree(tab, 1).SelectedNode = Tree(tab, 1).Root.Children[0];
            Call(tab, "CopyToOtherGridViewToolStripMenuItemProps_Click", null, EventArgs.Empty);
            Assert.Equal(seq.PreviewItems[0].Id, seq.GridViews.GetView("Front")!.TreeRootMain!.Children.Single().Id);

            using var form = new FormCopyGridViewGroup(new List<string> { "Front" }, false);
            form.Show();
            Control<RadioButton>(form, "radioButtonNew").Checked = true;
            Control<TextBox>(form, "textBoxNewName").Text = "all items";
            Control<Button>(form, "buttonOK").PerformClick();
        }, d =>
        {
            if (d is FormCopyGridViewGroup) Control<TextBox>(d, "textBoxNewName").Text = "Front";
            return DialogResult.OK;
        });
        // The refusal: a message box over the dialog (its caption and OK button; the box draws its text itself).
        Assert.Contains("Copy to Grid View\nOK", texts);
    }

    /// <summary>The order saved for new sorts is the order read back at the next start.</summary>
    [Fact]
    public void SortOrderIsReadBackAsSaved()
    {
        var registry = SeqRegistry.Instance;
        int kept = registry.GetGridSortPriority(ItemSortCategory.archivedProp);
        try
        {
            registry.SetGridSortPriority(ItemSortCategory.archivedProp, 0);
            registry.SaveGridSortPriorities();
            var restarted = SettingsTests.FreshRegistry();
            Assert.Equal(0, restarted.GetGridSortPriority(ItemSortCategory.archivedProp));
        }
        finally
        {
            registry.SetGridSortPriority(ItemSortCategory.archivedProp, kept);
            registry.SaveGridSortPriorities();
        }
    }

    /// <summary>Sort Channels ▸ Reverse reverses a prop's channel rows, and they stay so when the tree is built again.</summary>
    [Fact]
    public void SortedChannelsStaySorted()
    {
        var seq = NewSequence(false);
        WithTab(seq, tab =>
        {
            var prop = Tree(tab, 1).Root.Children[0];
            var before = Rows(prop);
            Tree(tab, 1).SelectedNode = prop.Children[1];
            Call(tab, "ReverseToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(tab, "GridTreeReloadMain");
            Assert.Equal(Enumerable.Reverse(before), Rows(Tree(tab, 1).Root.Children[0]));
        });
    }

    /// <summary>Dropping a dragged row after another row moves it there.</summary>
    [Fact]
    public void DraggedRowIsMoved()
    {
        var seq = NewSequence(false);
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 1);
            var rows = tree.Root.Children;
            typeof(TreeViewAdv).GetField("dropPosition", BindingFlags.NonPublic | BindingFlags.Instance)!
                .SetValue(tree, new DropPosition { Node = rows[2], Position = NodePosition.After });
            var data = new DataObject(new[] { rows[0] });
            Call(tab, "TreeView1_DragDrop", tree, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal(new[] { "Arch 2", "Arch 3", "Arch 1", "Arch 4" }, Rows(tree.Root));
        });
    }

    /// <summary>The wheel over the grid scrolls the tree (and the grid with it), not only the scroll bar.</summary>
    [Fact]
    public void WheelOverGridScrollsTree()
    {
        var seq = NewSequence(false);
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 1);
            foreach (var n in tree.Root.Children) n.Expand();
            tree.RowHeight = tree.ClientSize.Height / 4;
            Call(tab, "HandleMouseWheelVertical", null, new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
            Assert.Equal(SystemInformation.MouseWheelScrollLines, tree.FirstVisibleRow);
            Assert.Equal(tree.FirstVisibleRow, Field<VScrollBar>(tab, "vScrollBar1").Value);
        });
    }

    /// <summary>A group made on the beat rows stays, unsaved, through a grid-view switch and an Add Beat Channel.</summary>
    [Fact]
    public void BeatRowGroupSurvivesViewSwitchAndAddedBeatChannel()
    {
        var seq = NewSequence(false, "Beat 1", "Beat 2");
        WithTab(seq, tab =>
        {
            var tree = Tree(tab, 0);
            tree.SelectedNode = tree.Root.Children[0];
            Call(tab, "ConvertToGroupToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(tab, "ComboBoxGridViews_SelectedIndexChanging", null, new CancelEventArgs());
            Call(tab, "ComboBoxGridViews_SelectedIndexChanged", null, EventArgs.Empty);
            Assert.Equal(new[] { "Drums" }, Rows(tree.Root));
            tab.AddBeatChannels("Beat 3");
            Assert.Equal(new[] { "Drums", "Beat 3" }, Rows(tree.Root));
        }, d =>
        {
            if (d is FormConvertToGroup)
            {
                Control<TextBox>(d, "textBoxName").Text = "Drums";
                Control<CheckedListBox>(d, "checkedListBoxItems").SetItemChecked(1, true);
            }

            return DialogResult.OK;
        });
    }
}
