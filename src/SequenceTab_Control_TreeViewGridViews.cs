/*
 * Edits grid views: it fills or replaces the current view's items, edits nodes in treeView1's
 * model, copies a node to another view, and creates or renames views. Most node edits start from
 * GetSelectedTreeItem(false) and change model.Parent.Nodes directly. They then set
 * Sequence.UnsavedChanges and call InvalidateGrid, often also UpdateMetaTreeViewHeight. Those edit
 * handlers set canChangeSelectedTreeNode to true on every exit path. Handlers that change a view's
 * item list refuse system views. The create, save-as and rename paths get their name from
 * PromptForNewGridViewName, which loops until it has a non-blank, unused name or the user cancels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control
    {
        /// <summary>
        /// Rebuilds the row texts of a tree (condensed or not, as the tree shows them) and
        /// repaints it.
        /// </summary>
        private static void RefreshText(TreeViewAdv tree)
        {
            // The condensed flag comes from the tree's HideOpenParents, which the condensed-view
            // toggle keeps in step with the stored setting.
            if (tree.Model is SequenceTreeModel model)
            {
                model.RefreshText(tree.HideOpenParents);
            }
            tree.Invalidate();
        }

        private GridView GetGridView(int comboboxIndex)
        {
            // An out-of-range index, or an item that is not a GridView, gives null.
            return (comboboxIndex >= 0 && comboboxIndex < toolStripComboBoxGridView.Items.Count) ? toolStripComboBoxGridView.Items[comboboxIndex] as GridView : null;
        }

        /// <summary>
        /// Prompts the user for a new grid view name, ensuring that it doesn't already exist.
        /// </summary>
        /// <param name="prompt">The prompt to show to the user.</param>
        /// <param name="defaultValue">The default value to populate the text box with.</param>
        /// <returns>If a new grid view name was provided, return it. May return null if the user chose to cancel the dialog.</returns>
        private string PromptForNewGridViewName(string prompt, string defaultValue = "")
        {
            // With no sequence loaded, the result is null, the same as a cancel.
            if (Sequence == null) { return null; }

            // The loop ends only on cancel or an acceptable name. Any error text is put in front
            // of the prompt on the next pass.
            for (string error = string.Empty; ;)
            {
                if (InputBox.ShowDialog("Grid View", error + prompt, defaultValue, out string res, InputBoxResultType.SaveCancel) != DialogResult.OK)
                {
                    return null;
                }
                // Only trailing whitespace is removed. An all-space entry becomes empty and is
                // rejected, while leading spaces are kept.
                res = res.TrimEnd();
                if (string.IsNullOrEmpty(res))
                {
                    error = "Invalid entry. ";
                    continue;

                }
                // Uniqueness is checked against the trimmed name, which is also the value
                // returned.
                if (Sequence.HasGridView(res))
                {
                    error = "That name is already in use. ";
                    continue;
                }
                return res;
            }
        }

        private void AppendPropsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridView gridView = CurrentGridView;
            // System views cannot have items appended.
            if (Sequence == null || gridView == null || gridView.IsSystemView) { return; }
            using (FormSelectProps p = new FormSelectProps(Sequence, "Add Display Items", false, true, true))
            {
                if (p.ShowDialog(mainForm) != DialogResult.OK) { return; }
                // The view is first filled by GridViewPopulate, then the dialog's picks are
                // appended, and the tree is reloaded from the view.
                GridViewPopulate(gridView);
                p.AppendResults(gridView);

                GridTreeLoad(gridView);
            }
        }

        private void ResetPropsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridView v = CurrentGridView;
            if (Sequence == null || v == null || v.IsSystemView) { return; }
            using (FormSelectProps p = new FormSelectProps(Sequence, "Reset Displayed Items", true, true, false))
            {
                if (p.ShowDialog(mainForm) != DialogResult.OK) { return; }
                // Unlike append, reset empties the view before the dialog's picks are added.
                v.Clear();
                p.AppendResults(v);
                GridTreeLoad(v);
            }
        }

        private void ResetBeatChannelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence == null) { return; }
            using (FormSelectProps p = new FormSelectProps(Sequence, "Reset Displayed Items", false, false, true))
            {
                if (p.ShowDialog(mainForm) != DialogResult.OK) { return; }
                // The beat root is emptied and null is passed as the target view. It is treeView0,
                // not the main tree, that is refreshed afterwards.
                Sequence.TreeRootBeats?.Clear();
                p.AppendResults(null);
                RefreshTree0();
            }
        }

        /// <summary>
        /// Inserts any selected regular props into the Grid View tree above or below the selected node.
        /// </summary>
        private void InsertPropsAndGroups(bool above)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            GridView gridView = CurrentGridView;
            // All conditions must hold. The selected item needs a parent and insert permission,
            // the main tree must use a SequenceTreeModel, and the current view must be editable.
            if (Sequence != null && model?.Parent != null && model.CanCopyRemoveInsert && treeView1.Model is SequenceTreeModel m2 && gridView != null && !gridView.IsSystemView)
            {
                using (FormSelectProps p = new FormSelectProps(Sequence, "Insert Props And Groups", false, true, false))
                {
                    if (p.ShowDialog(mainForm) == DialogResult.OK)
                    {
                        IEnumerable<object> items = p.CombinedItems;
                        // The position advances after each insert, keeping the dialog's order.
                        // With the selection at index 3, "above" inserts at 3, 4 and so on, and
                        // "below" inserts at 4, 5 and so on.
                        int insertIndex = model.Index;
                        if (!above) { insertIndex++; }
                        foreach (object item in items)
                        {
                            // Only props and RGB-aggregate channels are inserted; any other
                            // selected object is skipped.
                            switch (item)
                            {
                                case SequenceItemProp sip:
                                    SequenceGridItem m = m2.CreatePropModel(sip, null);
                                    model.Parent.Nodes.Insert(insertIndex, m);
                                    insertIndex++;
                                    break;
                                case SeqEventCollectionChannel ch when ch.IsRgbAggregate:
                                    m = SequenceTreeModel.CreateChannel(ch, false);
                                    model.Parent.Nodes.Insert(insertIndex, m);
                                    insertIndex++;
                                    break;
                            }
                        }
                        // New nodes get their text built in the tree's current condensed mode.
                        RefreshText(treeView1);
                        Sequence.UnsavedChanges = true;
                        InvalidateGrid();
                    }
                }
            }
            // This runs whether or not anything was inserted.
            canChangeSelectedTreeNode = true;
        }

        private void InsertPropsAboveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertPropsAndGroups(true);
        }

        private void InsertPropsBelowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertPropsAndGroups(false);
        }

        /// <summary>
        /// Convert sibling props above and below into a new grid view group.
        /// </summary>
        private void ConvertToGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            try
            {
                if (Sequence == null || model == null || model.Parent == null) { return; }
                if (!model.CanGroup)
                {
                    ShowMessage($"{model} cannot be added to a Grid View Group.");
                    return;
                }

                // Gather siblings that are eligible to be added to the new group
                object[] targets = model.Parent.Nodes.OfType<SequenceGridItem>().Where(i => i.CanGroup).OfType<object>().ToArray();
                // The selected item passed CanGroup, so its index in targets is never -1 here.
                using (FormConvertToGroup f = new FormConvertToGroup(targets, Array.IndexOf(targets, model)))
                {
                    if (f.ShowDialog(mainForm) != DialogResult.OK) { return; }
                    SequenceGridItem[] items = f.SelectedItems.OfType<SequenceGridItem>().ToArray();
                    // An empty choice leaves the tree unchanged.
                    if (items.Length == 0) { return; }

                    // Create the new SequenceGridItem and copy/move the selected items to it.
                    SequenceGridItem newItem = SequenceGridItem.CreateGroup(f.GroupName);
                    // The group's text is built in the same mode the tree currently shows.
                    newItem.RefreshText(treeView1.HideOpenParents);
                    // With copies, clones go into the group, the originals stay, and the group is
                    // placed at the selected item's index, just above it.
                    if (f.LeaveCopies)
                    {
                        foreach (SequenceGridItem c in items)
                        {
                            newItem.Nodes.Add(c.Clone());
                        }
                        model.Parent.Nodes.Insert(model.Index, newItem);
                    }
                    else
                    {
                        ModelNode parent = model.Parent;
                        // The new group takes the place of the first selected item; each selected
                        // item is removed itself, so unselected siblings between them stay.
                        int index = parent.Nodes.IndexOf(items[0]);
                        foreach (SequenceGridItem c in items)
                        {
                            parent.Nodes.Remove(c);
                            newItem.Nodes.Add(c);
                        }
                        // The index was taken before any removal.
                        parent.Nodes.Insert(index, newItem);
                    }

                    Sequence.UnsavedChanges = true;
                    UpdateMetaTreeViewHeight();
                    InvalidateGrid();
                }
            }
            catch (Exception ex)
            {
                ShowMessage("A problem occurred while creating the grid view group:\n\n" + ex.Message);
                LogUtils.Instance.SendErrorToLOR(logger, ex, nameof(ConvertToGroupToolStripMenuItem_Click));
            }
            finally
            {
                // The finally block resets the flag even after an early return or an exception.
                canChangeSelectedTreeNode = true;
            }
        }

        private void DuplicateChildrenToNewGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            if (Sequence != null && model?.Parent != null && model.Category == GridItemCategory.Group)
            {
                if (InputBox.ShowDialog("Duplicate Group", "What would you like to name the new group?", out string groupName, InputBoxResultType.SaveCancel) == DialogResult.OK )
                {
                    // The clone is renamed and placed directly after the original group.
                    SequenceGridItem newItem = (SequenceGridItem)model.Clone();
                    newItem.GridViewGroupName = groupName;
                    model.Parent.Nodes.Insert(model.Index + 1, newItem);
                    
                    Sequence.UnsavedChanges = true;
                    UpdateMetaTreeViewHeight();
                    InvalidateGrid();
                }
            }
            canChangeSelectedTreeNode = true;
        }

        private void DegroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            if (Sequence != null && model?.Parent != null && model.Category == GridItemCategory.Group)
            {
                // The children are captured before the group is removed, then put back at its slot
                // in order. A group at index 2 with children A and B leaves A at 2 and B at 3.
                int insertIndex = model.Index;
                SequenceGridItem[] children = model.Nodes.OfType<SequenceGridItem>().ToArray();
                ModelNode treeModel = model.Parent;
                treeModel.Nodes.RemoveAt(insertIndex);
                foreach (SequenceGridItem child in children)
                {
                    treeModel.Nodes.Insert(insertIndex, child);
                    insertIndex++;
                }
                Sequence.UnsavedChanges = true;
                UpdateMetaTreeViewHeight();
                InvalidateGrid();
            }
            canChangeSelectedTreeNode = true;
        }

        private void HideItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            if (Sequence != null && model != null && model.CanCopyRemoveInsert && model.Parent != null)
            {
                // The node is removed only from this view's tree.
                model.Parent.Nodes.Remove(model);
                Sequence.UnsavedChanges = true;
                UpdateMetaTreeViewHeight();
                InvalidateGrid();
            }
            canChangeSelectedTreeNode = true;
        }

        private void HideShowGroupMembersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            if (Sequence != null && model?.SeqItemProp != null)
            {
                // This flips the prop's flag, and the tree is reloaded so members appear or
                // vanish.
                model.SeqItemProp.DisplayGroupMembers = !model.SeqItemProp.DisplayGroupMembers;
                GridTreeReloadMain();
                Sequence.UnsavedChanges = true;
            }
            canChangeSelectedTreeNode = true;
        }

        private void ChangeGroupNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem model = GetSelectedTreeItem(false);
            if (Sequence != null && model != null && model.CanChangeName)
            {
                string newName;
                string prompt = "Please enter a new name for '" + model.GridViewGroupName + "'";
                if (InputBox.ShowDialog("Change Name", prompt, model.GridViewGroupName, out newName, InputBoxResultType.SaveCancel) == DialogResult.OK)
                {
                    model.GridViewGroupName = newName;
                    Sequence.UnsavedChanges = true;
                }
            }
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// For the selected item, ask the user for a destination grid view, create it if needed, and append the item.
        /// </summary>
        private void CopyToOtherGridViewToolStripMenuItemProps_Click(object sender, EventArgs e)
        {
            TreeNodeAdv node = treeView1.SelectedNode;
            if (Sequence == null || node == null) { return; }
            if (!(node.Tag is SequenceGridItem m) || !m.CanCopyRemoveInsert) { return; }

            // The candidate list excludes the currently selected view, matched by its displayed
            // name.
            var currentViews = Sequence.GridViews.EditableViewNames.ToList();
            bool tooMany = Sequence.GridViewLimitReached;
            if (toolStripComboBoxGridView.SelectedIndex >= 0)
            {
                currentViews.Remove(toolStripComboBoxGridView.Text);
            }

            currentViews.Sort(StringComparer.CurrentCultureIgnoreCase);
            using (FormCopyGridViewGroup f = new FormCopyGridViewGroup(currentViews, tooMany))
            {
                if (f.ShowDialog(mainForm) != DialogResult.OK) { return; }

                // The destination is fetched or created, and a segment built from the node is
                // appended at the end of its main root.
                GridView gridView = Sequence.GridViews.GetOrCreateView(f.DestViewName);
                TreeState segment = GridViewCreateSegment(node);
                if (segment != null)
                {
                    gridView.TreeRootMain.AddChild(segment);
                }
                // The view selector is refreshed only when a view was created, and the current
                // view stays selected.
                if (f.IsNew)
                {
                    UpdateGridViewControl(toolStripComboBoxGridView.Text, true);
                }
                Sequence.UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Returns false and tells the user when the view limit is reached; otherwise returns true.
        /// </summary>
        private bool CheckGridViewLimit()
        {
            if (Sequence != null && Sequence.GridViewLimitReached)
            {
                ShowMessage("You have reached the limit on the number of Grid Views supported by your license.");
                return false;
            }
            return true;
        }

        private void AddNewViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence == null || !CheckGridViewLimit()) { return; }
            string name = PromptForNewGridViewName("Enter a name for the new grid view:");
            // A cancel, or no sequence, ends the handler before the dialog opens.
            if (string.IsNullOrEmpty(name)) { return; }
            using (FormSelectProps p = new FormSelectProps(Sequence, "New Grid View", true, true, false))
            {
                if (p.ShowDialog(mainForm) != DialogResult.OK) { return; }
                GridView view = Sequence.GridViews.GetOrCreateView(name);
                // The view is emptied before the chosen items are appended, so it holds only the
                // dialog's picks.
                view.Clear();
                p.AppendResults(view);
                UpdateGridViewControl(name, true);
                Sequence.UnsavedChanges = true;
            }
        }

        private void SaveViewAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence != null && CheckGridViewLimit())
            {
                string name = PromptForNewGridViewName("Enter a name for the new grid view:");
                if (!string.IsNullOrEmpty(name))
                {
                    GridView view = Sequence.GridViews.GetOrCreateView(name);
                    // Save-as fills the new view from the current tree state instead of asking for
                    // items.
                    GridViewPopulate(view);
                    UpdateGridViewControl(name, true);
                    Sequence.UnsavedChanges = true;
                }
            }
        }

        private void RenameViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridView view = CurrentGridView;
            if (Sequence == null || view == null || view.IsSystemView) {  return; }
            var name = PromptForNewGridViewName("Please enter a new name for the view", view.Name);
            // A cancel or an unchanged name leaves everything as it was.
            if (name == null || name == view.Name) { return; }
            // Avoid issues with the SelectedIndexChanged firing unexpectedly while we fiddle with the Name here
            toolStripComboBoxGridView.SelectedIndex = -1;
            view.Name = name;
            // The selector is rebuilt and the renamed view is reselected by its new name.
            UpdateGridViewControl(name, true);
            Sequence.UnsavedChanges = true;
        }
    }
}
