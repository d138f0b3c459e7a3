/*
 * Implements editing commands and tree context-menu actions for a sequence tab: deleting, copying
 * and pasting timing marks, repeating selected effects by time or by timing-grid cell, applying
 * color, editing motion effect rows, switching grid views and handling hover selection in the
 * trees. Most edits run inside Sequence.UndoRedo.StartTransaction so one undo reverts the whole
 * batch, and then call InvalidateGrid to repaint. The repeat commands share repeatCount and
 * lastRepeatPasteByTime across calls, and repeatCount is only changed through UpdateRepeatCount so
 * undo can restore it. ContextMenuStripMetaChannels_Opening clears canChangeSelectedTreeNode,
 * which pauses hover selection in TreeView_MouseMove and TreeView_MouseLeave, and the menu item
 * handlers set it back to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;
using WeifenLuo.WinFormsUI.Docking;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        /// <summary>
        /// Deletes the free-grid timing marks inside the selected range after a yes/no prompt. It
        /// does nothing when there is no sequence, no free timing grid or no selection, and the
        /// prompt is only shown once those checks pass.
        /// </summary>
        private void DeleteSelectedTimings()
        {
            TimingGridFree grid = GetTimingGridFree();
            if ((Sequence != null) && (grid != null) && GetSelectionParms(out int startCSec, out int endCSec, out _, out _) &&
                (FlexibleMessageBox.Show(mainForm, @"Are you sure you want to delete the selected timings?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                // The marks are collected first and then deleted one at a time inside a single
                // transaction, so one undo restores all of them.
                IList<int> selectedTimings = grid.GetTimingsInRange(startCSec, endCSec);
                using (Sequence.UndoRedo.StartTransaction())
                {
                    foreach (int timing in selectedTimings)
                    {
                        Sequence.DeleteTimingMark(grid, timing);
                    }
                }
                InvalidateGrid();
            }
        }

        private void DeleteSelectedTimingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedTimings();
        }

        private void ToolStripButtonRepeat_Click(object sender, EventArgs e)
        {
            RepeatSelectedEffects();
        }

        /// <summary>
        /// Copies the selected block of effects into the next block of the same size after the
        /// earlier repeats, so repeated calls lay copies end to end. repeatCount holds how many
        /// copies have been made so far.
        /// </summary>
        private void RepeatSelectedEffects()
        {
            TimingGridBase timingGrid = CheckTimelineAndSelection();
            if (timingGrid == null)
            {
                return;
            }

            GetSelectionParms(out int srcStartCSec, out int srcEndCSec, out _, out _);
            // Every paste mode other than paste-by-cell counts as paste-by-time here.
            bool pasteByTime = (CurrentPasteMode != PasteMode.PasteByCell);
            // The two modes measure offsets differently (centiseconds against timing-grid
            // indexes), so switching modes restarts the count at zero.
            if (lastRepeatPasteByTime != pasteByTime)
            {
                repeatCount = 0;
                lastRepeatPasteByTime = pasteByTime;
            }

            // By-cell repeating needs both selection edges on timing marks; a negative index from
            // either edge sends the user to a prompt, and answering yes switches this run to
            // by-time.
            int idx0 = timingGrid.IndexOf(srcStartCSec);
            int idx1 = timingGrid.IndexOf(srcEndCSec);
            if (!pasteByTime && ((idx0 < 0) || (idx1 < 0)))
            {
                if (FormQuestionBox.Show(mainForm, SystemIcons.Question, "Repeat Function", "Continue repeat function using paste by time?", "You have a freeform grid selection, but the paste mode is paste by cell.") != DialogResult.Yes)
                {
                    return;
                }
                else { pasteByTime = true; }
            }

            if (pasteByTime)
            {
                RepeatByTime();
            }
            else
            {
                RepeatByCell(timingGrid, idx0, idx1);
            }
            InvalidateGrid();
        }

        /// <summary>
        /// Shifts the destination by repeatCount whole selection lengths. For example, with a
        /// selection of 100..300 the first call raises the count to 1 and pastes into 300..500, and
        /// the second call pastes into 500..700.
        /// </summary>
        private void RepeatByTime()
        {
            if (Sequence == null)
            {
                return;
            }

            GetSelectionParms(out int srcStartCSec, out int srcEndCSec, out _, out _);
            using (Sequence.UndoRedo.StartTransaction())
            {
                // The count is raised inside the transaction, so the undo entry pushed by
                // UpdateRepeatCount belongs to the same batch as the pasted effects.
                UpdateRepeatCount(repeatCount + 1);
                int timeOffset = repeatCount * (srcEndCSec - srcStartCSec);
                int destStartCSec = srcStartCSec + timeOffset;
                int destEndCSec = srcEndCSec + timeOffset;
                // The repeat is refused with a message when the destination would end past the
                // sequence length or at or before zero.
                if ((destEndCSec > Sequence.TotalCentiseconds) || (destEndCSec <= 0))
                {
                    ShowMessage(@"Repeat would go beyond the end of the sequence!");
                    return;
                }

                logger.LogInformation(@"RepeatByTime srcstart={0}, srcend={1} deststart={2} destend={3}", srcStartCSec, srcEndCSec, destStartCSec, destEndCSec);
                // Each selected row copies its own source span to a string and pastes it into the
                // same span shifted by the offset.
                foreach (ISeqEventCollection evtSelected in GetSelectedRows(true))
                {
                    string cells = evtSelected.ClipboardCopy(srcStartCSec, srcEndCSec);
                    evtSelected.PasteCell(destStartCSec, destEndCSec, cells, true, true);
                }
            }
        }

        /// <summary>
        /// Works in timing-grid indexes, so copies land cell for cell even when cells differ in
        /// length. For example, with idx0 = 4 and idx1 = 7 the offset is 3; the first call targets
        /// indexes 7..10 and the second targets 10..13, and their start times come from
        /// StartCentisecond.
        /// </summary>
        private void RepeatByCell(TimingGridBase timingGrid, int idx0, int idx1)
        {
            if (Sequence == null)
            {
                return;
            }

            GetSelectionParms(out int srcStartCSec, out int srcEndCSec, out _, out _);
            using (Sequence.UndoRedo.StartTransaction())
            {
                // As in RepeatByTime, the count is raised before the offset is computed, so the
                // first repeat uses a multiplier of 1.
                UpdateRepeatCount(repeatCount + 1);
                int idxOffset = (idx1 - idx0);
                int destIdx0 = idx0 + (idxOffset * repeatCount);
                int destStartCSec = Sequence.StartCentisecond(timingGrid, destIdx0);
                int destEndCSec = Sequence.StartCentisecond(timingGrid, (idx1 + (idxOffset * repeatCount)));
                if ((destEndCSec > Sequence.TotalCentiseconds) || (destEndCSec <= 0))
                {
                    ShowMessage(@"Repeat would go beyond the end of the sequence!");
                    return;
                }

                logger.LogInformation(@"RepeatByCell srcstart={0}, srcend={1} deststart={2} destend={3}", srcStartCSec, srcEndCSec, destStartCSec, destEndCSec);

                foreach (ISeqEventCollection evtSelected in GetSelectedRows(true))
                {
                    // Splits the source range into one clipboard string per cell: each step ends
                    // at the next mark's start, clipped to the selection end by Math.Min. With
                    // marks at 100, 150, 220 and 300 and a selection of 100..300, the cells are
                    // 100..150, 150..220 and 220..300.
                    int csec0 = srcStartCSec;
                    int idx = idx0;

                    List<string> cells = new List<string>();
                    while (csec0 < srcEndCSec)
                    {
                        idx += 1;
                        int csec1 = Math.Min(srcEndCSec, Sequence.StartCentisecond(timingGrid, idx));
                        cells.Add(evtSelected.ClipboardCopy(csec0, csec1));
                        csec0 = csec1;
                    }

                    // Pastes the stored cells into consecutive destination cells starting at
                    // destIdx0, so a source cell is stretched or squeezed to fit the destination
                    // cell's length.
                    csec0 = destStartCSec;
                    idx = destIdx0;
                    foreach (string cell in cells)
                    {
                        idx += 1;
                        int csec1 = Sequence.StartCentisecond(timingGrid, idx);
                        evtSelected.PasteCell(csec0, csec1, cell, false, true);
                        csec0 = csec1;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes itself with the old value onto the undo stack, so undoing calls
        /// UpdateRepeatCount(oldValue) and puts the count back. It does nothing when there is no
        /// sequence.
        /// </summary>
        private void UpdateRepeatCount(int newValue)
        {
            if (Sequence == null)
            {
                return;
            }

            int oldValue = repeatCount;
            Sequence.UndoRedo.Push(UpdateRepeatCount, oldValue, string.Empty);
            repeatCount = newValue;
        }

        /// <summary>
        /// Returns false when CheckProtected reports the sequence as protected, or when the
        /// activation does not support intensity files; the second case also shows a license
        /// message.
        /// </summary>
        private bool CanManageMotionRows()
        {
            if (CheckProtected("Motion Effect Rows"))
            {
                return false;
            }

            if (!lorActivation.SupportsIntensityFiles)
            {
                FlexibleMessageBox.Show(mainForm, "Motion effects require a Pro level license.", "Motion Effect Rows");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The id of a node's row item, as recorded before a reload to find the node again.
        /// </summary>
        private static string GetTreeNodeId(TreeNodeAdv node) => (node.Tag as SequenceGridItem)?.Id ?? string.Empty;

        /// <summary>
        /// Opens the motion row editor for the selected prop or group. On OK it writes back the
        /// rows and the overlay mode, rebuilds the tree, expands the path back down to the edited
        /// item and starts recalculating intensities.
        /// </summary>
        private void MotionEffectRowPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(false);
            if (CanManageMotionRows() && (seqItem != null) && (seqItem.SeqItemProp != null))
            {
                try
                {
                    if (seqItem.IsGroupNone)
                    {
                        ShowMessage("Warning: this group has Arrangement set to none.\nAny motion effects you create will not control lights\nuntil the Arrangement is changed.");
                    }

                    using (FormMotionEffectRowEdit fmrows = new FormMotionEffectRowEdit(seqItem.PropOrGroup, false))
                    {
                        fmrows.CombineModeOverlay = seqItem.SeqItemProp.OverlayMotionRows;
                        fmrows.Text = @"Manage Motion Effect Rows";
                        fmrows.LoadValues(seqItem.SeqItemProp.MotionRows);

                        if (fmrows.ShowDialog(mainForm) == DialogResult.OK)
                        {
                            seqItem.SeqItemProp.UpdateMotionRows(fmrows.MotionRows.ToList());
                            seqItem.SeqItemProp.OverlayMotionRows = fmrows.CombineModeOverlay;

                            // Only for a prop that now has more than one motion row, the ids from
                            // the item up to the root are pushed. The root-most id ends on top of
                            // the stack, so popping walks down from the tree root.
                            Stack<string> expandIds = new Stack<string>();
                            if ((seqItem.Category == GridItemCategory.Prop) && (seqItem.SeqItemProp.MotionRowCount > 1))
                            {
                                for (SequenceGridItem node = seqItem; node != null; node = node.Parent as SequenceGridItem)
                                {
                                    expandIds.Push(node.Id ?? string.Empty);
                                }
                            }

                            // The reload replaces the tree nodes, so the path is found again by
                            // id, not by the old node objects.
                            GridTreeReloadMain();

                            // At each level the children of the current node are searched for the
                            // next id. The walk stops quietly when an id is no longer found.
                            TreeNodeAdv node0 = treeView1.Root;
                            while ((node0 != null) && (expandIds.Count > 0))
                            {
                                string expandId = expandIds.Pop();
                                node0 = node0.Children.FirstOrDefault(c => GetTreeNodeId(c) == expandId);
                                if (node0 != null)
                                {
                                    if (node0.CanExpand && !node0.IsExpanded)
                                    {
                                        node0.Expand();
                                    }
                                }
                            }

                            StartBackgroundCalcIntensities();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUtils.Instance.SendErrorToLOR(logger, ex, "Manage Motion Effect Rows");
                    FlexibleMessageBox.Show(mainForm, "A problem occurred while modifying the motion rows", "Manage Motion Effect Rows");
                }
            }

            canChangeSelectedTreeNode = true;
        }

        private void Timeline_Control1_SelectedRangeUpdated(object sender, EventArgs e)
        {
            InvalidateGrid();
        }

        /// <summary>
        /// Refills the grid view combo box from the sequence's ordered views. When
        /// updateCurrentView is true, the index is cleared while the handlers are still attached,
        /// so they see the change; otherwise the handlers are detached first and the clear happens
        /// silently.
        /// </summary>
        private void UpdateGridViewControl(string selectedViewName, bool updateCurrentView = true)
        {
            if (updateCurrentView)
            {
                toolStripComboBoxGridView.SelectedIndex = -1;
            }
            toolStripComboBoxGridView.SelectedIndexChanged -= ComboBoxGridViews_SelectedIndexChanged;
            toolStripComboBoxGridView.SelectedIndexChanging -= ComboBoxGridViews_SelectedIndexChanging;
            if (!updateCurrentView)
            {
                toolStripComboBoxGridView.SelectedIndex = -1;
            }
            toolStripComboBoxGridView.Items.Clear();

            SequenceClass sequence = Sequence;
            if (sequence != null)
            {
                // The handlers are only reattached when a sequence exists, so with no sequence the
                // combo box stays empty and unhooked.
                toolStripComboBoxGridView.Items.AddRange(sequence.GridViews.OrderedViews.OfType<object>().ToArray());
                toolStripComboBoxGridView.SelectedIndexChanged += ComboBoxGridViews_SelectedIndexChanged;
                toolStripComboBoxGridView.SelectedIndexChanging += ComboBoxGridViews_SelectedIndexChanging;

                // The handlers are already attached, so choosing the named view (or the first view
                // when it is missing) raises SelectedIndexChanged and loads that view into the
                // tree.
                GridView view = sequence.GridViews.GetView(selectedViewName);
                if ((view != null) && toolStripComboBoxGridView.Items.Contains(view))
                {
                    toolStripComboBoxGridView.SelectedItem = view;
                }
                else if (toolStripComboBoxGridView.Items.Count > 0)
                {
                    toolStripComboBoxGridView.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Before the selection moves, passes the last accepted view to GridViewPopulate. The range
        /// check skips this when nothing has been accepted yet (-1) or when the list has fewer
        /// items than that index.
        /// </summary>
        private void ComboBoxGridViews_SelectedIndexChanging(object sender, CancelEventArgs e)
        {
            if ((toolStripComboBoxGridView.LastAcceptedSelectedIndex >= 0) && (toolStripComboBoxGridView.LastAcceptedSelectedIndex < toolStripComboBoxGridView.Items.Count))
            {
                GridView lastAcceptedGrid = GetGridView(toolStripComboBoxGridView.LastAcceptedSelectedIndex);
                GridViewPopulate(lastAcceptedGrid);
            }
        }

        /// <summary>
        /// Clears the grid selection, then loads the new view into the tree and refreshes the
        /// playback toolbar. Both steps are skipped when there is no main form or no current view.
        /// </summary>
        private void ComboBoxGridViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearSelection();
            GridView gridView = CurrentGridView;
            if ((mainForm != null) && (gridView != null))
            {
                logger.LogInformation(@"ComboBoxGridViews_SelectedIndexChanged: " + gridView.Name);
                GridTreeLoad(gridView);
                mainForm.UpdatePlaybackWindowToolbar();
            }
        }

        private void TreeView_Scroll(object sender, EventArgs e)
        {
            InvalidateGrid();
        }

        private void TreeView_ExpandedCollapsed(object sender, TreeViewAdvEventArgs e)
        {
            InvalidateGrid();
        }

        /// <summary>
        /// Hovering selects the node under the pointer, but only when no mouse button is held and
        /// no context menu has paused hover selection.
        /// </summary>
        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.None) && canChangeSelectedTreeNode)
            {
                if (sender is TreeViewAdv tree)
                {
                    tree.SelectNodeAt(e.Location);
                }
            }
        }

        private void ModifySubsequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifySubsequence();
            canChangeSelectedTreeNode = true;
        }

        private void RemoveSubsequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSubsequence();
            canChangeSelectedTreeNode = true;
        }

        private void ModifyRGBAggregateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((seqItem != null) && (seqItem.Source == CollectionSource.RGBAggregate) && (seqItem.EventCollectionChannel != null))
            {
                EditRGBAggregate(seqItem.EventCollectionChannel);
            }
            canChangeSelectedTreeNode = true;
        }

        private void DeleteRGBAggregateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((seqItem != null) && (seqItem.Source == CollectionSource.RGBAggregate) && (seqItem.EventCollectionChannel != null))
            {
                string showChanges = @"Are you sure you want to delete '" + seqItem.EventCollectionChannel.GridDisplayName + @"'?";

                if (FlexibleMessageBox.Show(mainForm, showChanges, @"Delete RGB Aggregate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeleteRGBAggregates([seqItem.EventCollectionChannel]);
                }
            }
            canChangeSelectedTreeNode = true;
        }

        private void AddBeatChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddBeatChannels(string.Empty);
            canChangeSelectedTreeNode = true;
        }

        private void ModifyBeatChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditBeatChannel();
            canChangeSelectedTreeNode = true;
        }

        private void DeleteBeatChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteBeatChannel();
            canChangeSelectedTreeNode = true;
        }

        private void BeatWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AudioWizardBeats();
            canChangeSelectedTreeNode = true;
        }

        private void MidiWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AudioWizardMidi();
            canChangeSelectedTreeNode = true;
        }

        private void TapperWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AudioWizardTapper();
            canChangeSelectedTreeNode = true;
        }

        private void VuWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AudioWizardVu();
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// Prepares the meta-channel menu for the node under the mouse. The menu is cancelled
        /// during playback, when there is no sequence, when the sequence is protected, or when no
        /// grid item is under the pointer.
        /// </summary>
        private void ContextMenuStripMetaChannels_Opening(object sender, CancelEventArgs e)
        {
            if (PlayState != PlayStateEnum.Stopped)
            {
                e.Cancel = true;
                return;
            }

            TreeNodeAdv node = treeView0.GetNodeAt(treeView0.PointToClient(MousePosition));
            treeView0.SelectedNode = node;
            if ((Sequence == null) || (node == null) || IsProtected)
            {
                e.Cancel = true;
                return;
            }

            // The other tree's selection is cleared so that only the meta-channel node counts as
            // selected.
            treeView1.SelectedNode = null;

            SequenceGridItem seqItem = node.Tag as SequenceGridItem;
            if (seqItem == null)
            {
                e.Cancel = true;
                return;
            }

            // Pauses hover selection while the menu is open; each item handler sets the flag back
            // to true.
            canChangeSelectedTreeNode = false;

            bool selectionIsMetaChannel = seqItem.Source == CollectionSource.MetaChannel;
            bool selectionIsLoopGroup = seqItem.Source == CollectionSource.LoopGroup;
            bool isAnimation = Sequence.IsAnimation;
            bool notAnimation = !isAnimation;
            bool selectionIsMidiMedia = Sequence.IsMidiMedia;
            addBeatChannelToolStripMenuItem.Enabled = notAnimation;
            modifyBeatChannelToolStripMenuItem.Enabled = selectionIsMetaChannel && notAnimation;
            removeBeatChannelToolStripMenuItem.Enabled = selectionIsMetaChannel && notAnimation;

            convertToGroupToolStripMenuItemBeats.Enabled = (notAnimation) && seqItem.CanGroup;
            duplicateChildrenToNewGroupToolStripMenuItemBeats.Enabled = (notAnimation) && (seqItem.Category == GridItemCategory.Group);
            degroupToolStripMenuItemBeats.Enabled = (notAnimation) && (seqItem.Category == GridItemCategory.Group);
            removeChannelFromGridViewToolStripMenuItem.Enabled = (notAnimation) && (seqItem.CanCopyRemoveInsert);
            changeGroupNameToolStripMenuItemBeats.Enabled = seqItem.CanChangeName;

            mIDIWizardToolStripMenuItem.Enabled = notAnimation;
            beatWizardToolStripMenuItem.Enabled = notAnimation;
            vUWizardToolStripMenuItem.Enabled = notAnimation;
            tapperWizardToolStripMenuItem.Enabled = notAnimation;
            // Outside animations, the MIDI wizard is enabled only for MIDI media, and the beat and
            // VU wizards only for other media. The tapper wizard stays enabled in both cases.
            if (notAnimation)
            {
                mIDIWizardToolStripMenuItem.Enabled = selectionIsMidiMedia;
                beatWizardToolStripMenuItem.Enabled = !selectionIsMidiMedia;
                vUWizardToolStripMenuItem.Enabled = !selectionIsMidiMedia;
            }

            // Loop items apply only to animations; removing a loop level or clearing a level also
            // requires a loop group row.
            addLoopRowAboveToolStripMenuItem.Enabled = isAnimation;
            addLoopLevelBelowToolStripMenuItem.Enabled = isAnimation;
            removeLoopLevelToolStripMenuItem.Enabled = selectionIsLoopGroup && isAnimation;
            removeAllLoopsOnLevelToolStripMenuItem.Enabled = selectionIsLoopGroup && isAnimation;

            // Removes duplicate separators from the menu's item list.
            FormUtils.RemoveDupSeparators(contextMenuStripMetaChannels.Items);
        }

        /// <summary>
        /// Clears the tree's selection when the mouse pointer is outside its client area.
        /// </summary>
        private static void CheckWithinTree(TreeViewAdv tree)
        {
            if (!tree.ClientRectangle.Contains(tree.PointToClient(MousePosition)))
            {
                tree.SelectedNode = null;
            }
        }

        private void TreeView_MouseLeave(object sender, EventArgs e)
        {
            if (canChangeSelectedTreeNode)
            {
                if (sender is TreeViewAdv tree)
                {
                    CheckWithinTree(tree);
                }
            }
        }

        /// <summary>
        /// Expands only the selected node's subtree; with nothing selected, it does nothing.
        /// </summary>
        private void ExpandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeAdv selectedNode = treeView1.SelectedNode;
            selectedNode?.ExpandAll();
            canChangeSelectedTreeNode = true;
        }

        private void CollapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll(treeView1.SelectedNode);
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// Expands the whole tree. Unlike the context-menu version, it leaves the hover flag alone.
        /// </summary>
        private void ExpandAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void CollapseAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        /// <summary>
        /// Only acts on a non-group RGB pixel prop whose pixel channels are off. It turns them on,
        /// reassigns channel nodes, and then rebuilds the tree so the new rows appear.
        /// </summary>
        private void AddChannelLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((Sequence != null) && (seqItem != null) && (seqItem.SeqItemProp != null) && !seqItem.SeqItemProp.IsGroup && seqItem.SeqItemProp.IsRgbPixels && !seqItem.SeqItemProp.EnablePixelChannels)
            {
                seqItem.SeqItemProp.EnablePixelChannels = true;
                Sequence.AssignChannelNodes();
                GridTreeReloadMain();
            }
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// Only acts on a non-group RGB pixel prop whose pixel channels are on, and asks first
        /// because sequencing on those channels is removed.
        /// </summary>
        private void RemoveChannelLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((seqItem != null) && (seqItem.SeqItemProp != null) && !seqItem.SeqItemProp.IsGroup && seqItem.SeqItemProp.IsRgbPixels && seqItem.SeqItemProp.EnablePixelChannels)
            {
                if (FlexibleMessageBox.Show(mainForm, "Removing the channels will remove any sequencing on those channels.\r\nSequencing on motion effect rows will remain. Proceed?",
                    "Remove Pixel Prop Channels", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    seqItem.SeqItemProp.EnablePixelChannels = false;
                    GridTreeReloadMain();
                }
            }
            canChangeSelectedTreeNode = true;
        }

        private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            e.Handled = true;
            DisplayListItemDefinition();
        }

        /// <summary>
        /// Dragged nodes can always be copied; moving them is allowed only when the current view
        /// exists and is not a system view.
        /// </summary>
        private void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (sender is not TreeViewAdv treeView)
            {
                return;
            }

            GridView gridView = CurrentGridView;
            DragDropEffects allowedEffects = DragDropEffects.Copy;
            if ((gridView != null) && !gridView.IsSystemView)
            {
                allowedEffects |= DragDropEffects.Move;
            }

            treeView.DoDragDropSelectedNodes(allowedEffects);
        }

        private void ToolStripButtonSave_Click(object sender, EventArgs e)
        {
            mainForm?.SaveFile();
        }

        /// <summary>
        /// Passes the loop row's Index + 1 to AddLoopChannel; the "below" handler passes Index
        /// itself.
        /// </summary>
        private void AddLoopRowAboveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((Sequence != null) && (seqItem != null) && (seqItem.EventCollectionLoops != null))
            {
                Sequence.AddLoopChannel(seqItem.EventCollectionLoops.Index + 1);
            }
            canChangeSelectedTreeNode = true;
        }

        private void AddLoopLevelBelowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((Sequence != null) && (seqItem != null) && (seqItem.EventCollectionLoops != null))
            {
                Sequence.AddLoopChannel(seqItem.EventCollectionLoops.Index);
            }
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// Deletes the loop channel at the selected row's index after a yes/no prompt. The "remove
        /// all" handler below clears that channel's events instead.
        /// </summary>
        private void RemoveLoopLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((Sequence != null) && (seqItem != null) && (seqItem.EventCollectionLoops != null))
            {
                string question = "Are you sure you want to remove \"" + seqItem.ToString() + "\"?";
                if (FlexibleMessageBox.Show(mainForm, question, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Sequence.DeleteLoopChannel(seqItem.EventCollectionLoops.Index);
                }
            }
            canChangeSelectedTreeNode = true;
        }

        private void RemoveAllLoopsOnLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceGridItem seqItem = GetSelectedTreeItem(true);
            if ((Sequence != null) && (seqItem != null) && (seqItem.EventCollectionLoops != null))
            {
                string question = "Are you sure you want to remove all events from \"" + seqItem.ToString() + "\"?";
                if (FlexibleMessageBox.Show(mainForm, question, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Sequence.ClearLoopChannel(seqItem.EventCollectionLoops.Index);
                    InvalidateGrid();
                }
            }
            canChangeSelectedTreeNode = true;
        }

        /// <summary>
        /// Requires the Color effect to be the current tool. It applies StartColor and EndColor
        /// over the selected range to each selected row that is a channel collection, and skips
        /// other row kinds.
        /// </summary>
        private void ApplyColor(bool preserveOriginalBrightness)
        {
            if (!toolStripRadioButtonColor.Checked)
            {
                ShowMessage(@"Make sure Color is the current effect, and the desired color is set before using this function");
                return;
            }

            if ((Sequence != null) && GetSelectionParms(out int startCSec, out int endCSec, out _, out _))
            {
                using (Sequence.UndoRedo.StartTransaction())
                {
                    foreach (ISeqEventCollection evtSelected in GetSelectedRows(true))
                    {
                        if (evtSelected is SeqEventCollectionChannel collection)
                        {
                            collection.ApplyColor(startCSec, endCSec, StartColor, EndColor, preserveOriginalBrightness);
                        }
                    }
                }

                InvalidateGrid();
            }
        }

        /// <summary>
        /// Passing true keeps each event's original brightness; the plain color command passes
        /// false.
        /// </summary>
        private void ApplyHueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyColor(true);
        }

        private void ApplyColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyColor(false);
        }

        /// <summary>
        /// Copies the marks in the selected range relative to the selection start. For example, a
        /// selection starting at 500 with marks at 520 and 600 puts 20 and 100 on the clipboard.
        /// </summary>
        private void CopyTimingMarks()
        {
            TimingGridBase timingGrid = CheckTimelineAndSelection();
            if ((mainForm == null) || (timingGrid == null))
            {
                return;
            }

            GetSelectionParms(out int startCSec, out int endCSec, out _, out _);
            IList<int> values = timingGrid.GetTimingsInRange(startCSec, endCSec, true);
            for (int i = 0; i < values.Count; i++)
            {
                values[i] -= startCSec;
            }

            mainForm.TimingClipboardCopy(values);
        }

        private void CopyTimingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyTimingMarks();
        }

        /// <summary>
        /// Rebuilds absolute times by adding baseCSec to each clipboard offset. For example, with a
        /// base of 1000, offsets 20 and 100 become marks at 1020 and 1100 on the free timing grid.
        /// </summary>
        private void PasteTimingMarks(int baseCSec)
        {
            TimingGridFree timingGridFree = GetTimingGridFree();
            if ((Sequence != null) && (mainForm != null) && (timingGridFree != null))
            {
                List<int> values = new List<int>();
                foreach (int offCSec in mainForm.TimingClipboardValues)
                {
                    values.Add(baseCSec + offCSec);
                }
                Sequence.AddTimingMarks(timingGridFree, values);
                InvalidateGrid();
            }
        }

        /// <summary>
        /// The base time is the timeline position under the last mouse-down point.
        /// </summary>
        private void PasteTimingAt0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int baseCSec = timeline_Control1.Pixel2Centisecond(mouseDownPosition.X);
            PasteTimingMarks(baseCSec);
        }

        /// <summary>
        /// Offers the mouse-down time as the default. A cancelled dialog or text that
        /// LORTime.TryParse cannot read pastes nothing.
        /// </summary>
        private void PasteTimingAtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string baseLORTime = LORTime.FormatCSec(timeline_Control1.Pixel2Centisecond(mouseDownPosition.X));
            DialogResult dr = InputBox.ShowDialog("Paste Timing", "Where should the new timing marks be placed?", baseLORTime, out string newLORTime, InputBoxResultType.LORTime);
            if ((dr == DialogResult.OK) && (LORTime.TryParse(newLORTime, out int newCSec)))
            {
                PasteTimingMarks(newCSec);
            }
        }

        /// <summary>
        /// Pastes the clipboard pattern several times in a row inside one transaction. It needs at
        /// least two marks and a free timing grid.
        /// </summary>
        private void PasteMultipleTimingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TimingGridFree timingGrid = GetTimingGridFree();
            if ((Sequence == null) || (mainForm == null) || (timingGrid == null))
            {
                return;
            }

            if (mainForm.TimingClipboardCount < 2)
            {
                ShowMessage("Not enough timing marks on the clipboard to paste multiple times");
                return;
            }

            using (var frmPasteTimings = new FormPasteTiming())
            {
                frmPasteTimings.StartCSec = timeline_Control1.Pixel2Centisecond(mouseDownPosition.X);
                if (frmPasteTimings.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }

                using (Sequence.UndoRedo.StartTransaction())
                {
                    int[] values = mainForm.TimingClipboardValues.ToArray();
                    int baseCSec = frmPasteTimings.StartCSec;
                    // The length of one pass is the last clipboard offset. With offsets 0, 50 and
                    // 120, a base of 1000 and a count of 2, the marks are 1000, 1050 and 1120,
                    // then 1120, 1170 and 1240. When the first offset is 0, each pass starts on
                    // the previous pass's last mark.
                    int lengthCSec = values[^1];
                    int count = frmPasteTimings.PasteCount;
                    int totalCSec = Sequence.TotalCentiseconds;
                    bool limitReached = false;
                    for (int i = 0; (i < count) && !limitReached; i++)
                    {
                        foreach (int offCSec in values)
                        {
                            int csec0 = baseCSec + offCSec;
                            // The first mark at or past the sequence length ends both loops, so no
                            // marks are added beyond the end.
                            if (csec0 < totalCSec)
                            {
                                Sequence.AddTimingMark(timingGrid, csec0);
                            }
                            else
                            {
                                limitReached = true;
                                break;
                            }
                        }
                        baseCSec += lengthCSec;
                    }
                }

                InvalidateGrid();
            }
        }
    }
}
