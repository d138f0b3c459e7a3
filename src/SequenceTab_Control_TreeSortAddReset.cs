/*
 * Reorders the children of the selected node's parent in treeView1 and switches the tree display
 * options. Each sort handler takes the parent of the selected node, logs it, clears the selection,
 * passes a comparison delegate to SortNodes, then reloads the grid tree with GridTreeReloadMain.
 * In the name, row, column and color comparators, null nodes come first, then nodes without a
 * SequenceGridItem tag, and in the last three also items without a channel, before the real sort
 * key is used. Only the physical-channel sort is guarded by try/catch, which uses TreeNodeInfo to
 * describe the tree in its error report. The condensed and line toggles copy the menu check state
 * into both trees and into SeqRegistry.
 */
using System;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control
    {
        /// <summary>
        /// A text picture of a node and its children down to depth levels, one line each, for
        /// error reports.
        /// </summary>
        private static string TreeNodeInfo(TreeNodeAdv node, int depth)
        {
            // The local function shares this builder through its closure and indents each line by
            // two spaces per level.
            var sb = new System.Text.StringBuilder();
            void Append(TreeNodeAdv n, int level)
            {
                sb.Append(' ', 2 * level).AppendLine(n.Tag?.ToString() ?? "(no item)");
                // depth counts levels below the starting node. With depth 2, levels 0 and 1
                // recurse and level 2 stops, so the node, its children and its grandchildren are
                // printed.
                if (level < depth)
                {
                    foreach (TreeNodeAdv child in n.Children)
                    {
                        Append(child, level + 1);
                    }
                }
            }

            // A null node gives an empty string rather than an exception.
            if (node != null)
            {
                Append(node, 0);
            }
            return sb.ToString();
        }

        private void SortByNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeAdv node = treeView1.SelectedNode;
            // Only siblings are sorted, so a missing selection or a node with no parent ends the
            // handler.
            if (node?.Parent == null) { return; }
            logger.LogInformation("SortByName: {0}", node.Parent.ToString());
            // The selection is cleared before the nodes move.
            ClearSelection();
            node.Parent.SortNodes(delegate(TreeNodeAdv n1, TreeNodeAdv n2)
            {
                // Null nodes order before non-null ones, and two nulls are equal.
                if (n1 == null && n2 == null) { return 0; }
                if (n1 == null) { return -1; }
                if (n2 == null) { return 1; }
                SequenceGridItem i1 = n1.Tag as SequenceGridItem;
                SequenceGridItem i2 = n2.Tag as SequenceGridItem;
                // Nodes without a grid item fall back to their ToString text and sort ahead of
                // every grid item.
                if (i1 == null && i2 == null)
                {
                    return string.Compare(n1.ToString(), n2.ToString(), StringComparison.CurrentCulture);
                }
                if (i1 == null) { return -1; }
                if (i2 == null) { return 1; }
                return string.Compare(i1.Text, i2.Text, StringComparison.CurrentCulture);
            });
            GridTreeReloadMain();
        }
        private void SortByRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeAdv node = treeView1.SelectedNode;
            if (node?.Parent == null) { return; }
            logger.LogInformation("SortByRow: {0}", node.Parent.ToString());
            ClearSelection();
            node.Parent.SortNodes(delegate(TreeNodeAdv n1, TreeNodeAdv n2)
            {
                if (n1 == null && n2 == null) { return 0; }
                if (n1 == null) { return -1; }
                if (n2 == null) { return 1; }
                SequenceGridItem i1 = n1.Tag as SequenceGridItem;
                SequenceGridItem i2 = n2.Tag as SequenceGridItem;
                if (i1 == null && i2 == null)
                {
                    return string.Compare(n1.ToString(), n2.ToString(), StringComparison.CurrentCulture);
                }
                if (i1 == null) { return -1; }
                if (i2 == null) { return 1; }
                SeqEventCollectionChannel ch1 = i1.EventCollectionChannel;
                SeqEventCollectionChannel ch2 = i2.EventCollectionChannel;
                // Items with no channel are ordered by text among themselves and placed before
                // every item that has one.
                if (ch1 == null && ch2 == null)
                {
                    return string.Compare(i1.Text, i2.Text, StringComparison.CurrentCulture);
                }
                if (ch1 == null) { return -1; }
                if (ch2 == null) { return 1; }
                // Row-major order. For example, row 1 col 9 precedes row 2 col 1, and on equal row
                // 2, col 3 precedes col 5.
                if (ch1.RowNumber != ch2.RowNumber)
                {
                    return ch1.RowNumber.CompareTo(ch2.RowNumber);
                }
                return ch1.ColNumber.CompareTo(ch2.ColNumber);
            });
            GridTreeReloadMain();
        }
        private void SortByColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeAdv node = treeView1.SelectedNode;
            if (node?.Parent == null) { return; }
            logger.LogInformation("SortByColumn: {0}", node.Parent.ToString());
            ClearSelection();
            node.Parent.SortNodes(delegate(TreeNodeAdv n1, TreeNodeAdv n2)
            {
                if (n1 == null && n2 == null) { return 0; }
                if (n1 == null) { return -1; }
                if (n2 == null) { return 1; }
                SequenceGridItem i1 = n1.Tag as SequenceGridItem;
                SequenceGridItem i2 = n2.Tag as SequenceGridItem;
                if (i1 == null && i2 == null)
                {
                    return string.Compare(n1.ToString(), n2.ToString(), StringComparison.CurrentCulture);
                }
                if (i1 == null) { return -1; }
                if (i2 == null) { return 1; }
                SeqEventCollectionChannel ch1 = i1.EventCollectionChannel;
                SeqEventCollectionChannel ch2 = i2.EventCollectionChannel;
                if (ch1 == null && ch2 == null)
                {
                    return string.Compare(i1.Text, i2.Text, StringComparison.CurrentCulture);
                }
                if (ch1 == null) { return -1; }
                if (ch2 == null) { return 1; }
                // Column-major order, the mirror of the row sort. Col 1 row 9 precedes col 2 row
                // 1.
                if (ch1.ColNumber != ch2.ColNumber)
                {
                    return ch1.ColNumber.CompareTo(ch2.ColNumber);
                }
                return ch1.RowNumber.CompareTo(ch2.RowNumber);
            });
            GridTreeReloadMain();
        }
        private void SortByColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeAdv node = treeView1.SelectedNode;
            if (node?.Parent == null) { return; }
            logger.LogInformation("SortByColor: {0}", node.Parent.ToString());
            ClearSelection();
            node.Parent.SortNodes(delegate(TreeNodeAdv n1, TreeNodeAdv n2)
            {
                if (n1 == null && n2 == null) { return 0; }
                if (n1 == null) { return -1; }
                if (n2 == null) { return 1; }
                SequenceGridItem i1 = n1.Tag as SequenceGridItem;
                SequenceGridItem i2 = n2.Tag as SequenceGridItem;
                if (i1 == null && i2 == null)
                {
                    return string.Compare(n1.ToString(), n2.ToString(), StringComparison.CurrentCulture);
                }
                if (i1 == null) { return -1; }
                if (i2 == null) { return 1; }
                SeqEventCollectionChannel ch1 = i1.EventCollectionChannel;
                SeqEventCollectionChannel ch2 = i2.EventCollectionChannel;
                if (ch1 == null && ch2 == null)
                {
                    return string.Compare(i1.Text, i2.Text, StringComparison.CurrentCulture);
                }
                if (ch1 == null) { return -1; }
                if (ch2 == null) { return 1; }
                // Colors are compared as the int values ColorUtils.ToArgb32 returns. When two
                // channels share a color, their text breaks the tie.
                int c1 = ColorUtils.ToArgb32(ch1.ChannelColor);
                int c2 = ColorUtils.ToArgb32(ch2.ChannelColor);
                if (c1 == c2)
                {
                    return string.Compare(i1.Text, i2.Text, StringComparison.CurrentCulture);
                }
                return c1.CompareTo(c2);
            });
            GridTreeReloadMain();
        }
        private void SortByPhysicalChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The parent is taken before the try block so the catch can still describe it.
            TreeNodeAdv parent = treeView1.SelectedNode?.Parent;
            if (parent == null) { return; }
            try
            {
                logger.LogInformation("SortByPhysicalChannel: {0}", parent.ToString());
                ClearSelection();
                parent.SortNodes(delegate(TreeNodeAdv n1, TreeNodeAdv n2)
                {
                    if (n1 == null && n2 == null) { return 0; }
                    if (n1 == null) { return -1; }
                    if (n2 == null) { return 1; }
                    SequenceGridItem i1 = n1.Tag as SequenceGridItem;
                    SequenceGridItem i2 = n2.Tag as SequenceGridItem;
                    // The key is the physical channel string, a space, then the text. A node
                    // without a grid item gets an empty channel part, so its key begins with a
                    // space, as in " Foo". With ordinal, case-sensitive comparison, it then sorts
                    // before keys that start with any character above the space.
                    string t1 = (i1?.PhysicalChannelString ?? string.Empty) + " " + (i1?.Text ?? n1.ToString());
                    string t2 = (i2?.PhysicalChannelString ?? string.Empty) + " " + (i2?.Text ?? n2.ToString());
                    return string.Compare(t1, t2, StringComparison.Ordinal);
                });
            }
            catch (Exception ex)
            {
                // The report shows the parent plus two levels beneath it.
                string nodeInfo = "SortByPhysicalChannel:" + Environment.NewLine + TreeNodeInfo(parent, 2);
                LogUtils.Instance.SendErrorToLOR(logger, ex, nodeInfo);
                ShowMessage(
                    "A problem occurred while sorting. You should close the sequence without saving.");
            }
            // The reload also runs after a failed sort, so the grid shows whatever order the tree
            // was left in.
            GridTreeReloadMain();
        }
        private void ReverseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeAdv node = treeView1.SelectedNode;
            if (node?.Parent == null) { return; }
            logger.LogInformation("SortReverse: {0}", node.Parent.ToString());
            ClearSelection();
            // This reverses the current sibling order of the selected node's parent; no key is
            // used.
            node.Parent.ReverseNodes();
            GridTreeReloadMain();
        }
        private void CondensedViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's current check state drives every setting below.
            bool condensed = condensedViewToolStripMenuItem.Checked;

            // Layout is suspended on both trees while their texts are rebuilt. A tree whose model
            // is not a SequenceTreeModel keeps its texts.
            treeView0.SuspendLayout();
            treeView1.SuspendLayout();
            if (treeView0.Model is SequenceTreeModel m0)
            {
                m0.RefreshText(condensed);
            }
            if (treeView1.Model is SequenceTreeModel m1)
            {
                m1.RefreshText(condensed);
            }
            // The chained assignment gives both trees and the stored setting the same value.
            // RefreshText elsewhere reads HideOpenParents as its condensed flag, so this keeps
            // later refreshes consistent.
            treeView0.HideOpenParents = treeView1.HideOpenParents = SeqRegistry.Instance.SeqGridTreeCondensed = condensed;
            treeView0.ResumeLayout();
            treeView1.ResumeLayout();

            // The grid is repainted to match the new tree layout.
            InvalidateGrid();
        }
        private void ShowLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A single chained assignment updates both trees and the stored setting.
            treeView0.ShowLines = treeView1.ShowLines = SeqRegistry.Instance.SeqGridTreeShowLines = showLinesToolStripMenuItem.Checked;
        }
    }
}
