/*
 * Runs the sequencer tab's toolbar and menu options: grid-view menu enabling, the beat-channel row
 * limit, intensity ranges and preset menus, chase settings, toolbar label style, timing-toolbar
 * placement, splitter dragging, intensity ramps and toggles, and a background worker that sends
 * the current playback frame to the lights. The two intensity spin boxes feed
 * GetIntensityRange100/255, which feed ApplyRamp, SetIntensityMax and SetIntensityMin; preset menu
 * items carry "start,end" tags that are written back into those boxes. Several options are stored
 * in SeqRegistry.Instance, and the Opening handlers reread it to set checkmarks. The worker waits
 * on sendPreviewFrameToLightsSignal, reads playbackCurrentTick, turnLightsOff and
 * resetLorCommands, and sets sendPreviewFrameToLightsDone once its loop ends.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using Microsoft.Extensions.Logging;
using SkiaSharp;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {

        /// <summary>
        /// Lets the user cap how many beat channel rows the grid shows; nothing changes unless the
        /// dialog returns OK.
        /// </summary>
        private void BeatChannelRowCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence == null)
                return;

            // Opens the dialog at the current limit but never below 2, so a stored 0 or 1 opens it
            // at 2.
            int defaultValue = Math.Max(2, Sequence.BeatChannels.MaxDisplayedRows);

            if (InputNumber.ShowDialog("Beat Channels", "Maximum number of beat channel rows to display in the grid:",
                2, 100, defaultValue, false,
                out int value) == DialogResult.OK)
            {
                Sequence.BeatChannels.MaxDisplayedRows = value;
                // Recomputes the meta tree height and repaints the grid so the new limit shows at
                // once.
                UpdateMetaTreeViewHeight();
                InvalidateGrid();
            }
        }

        /// <summary>
        /// Enabled and visible states are recomputed each time the menu opens, so they follow the
        /// current protection state, view and sequence type without other code having to keep them
        /// in sync.
        /// </summary>
        private void ToolStripDropDownButtonGridViewMenu_DropDownOpening(object sender, EventArgs e)
        {
            bool allowEditView = !IsProtected;

            // Beat channel items need a non-animation sequence with at least one beat channel;
            // reset also needs edit rights, while the row limit stays available on a protected
            // sequence.
            bool beatChannelAvailable = Sequence != null && !Sequence.IsAnimation && Sequence.BeatChannels.ChannelCount > 0;
            resetBeatChannelsToolStripMenuItem.Enabled = beatChannelAvailable && allowEditView;
            beatChannelRowCountToolStripMenuItem.Enabled = beatChannelAvailable;

            GridView gridView = CurrentGridView;
            // System views cannot be renamed, deleted or have their props appended or reset, and
            // neither can any view while the sequence is protected.
            bool allowChangeView = gridView != null && !gridView.IsSystemView && allowEditView;

            addNewViewToolStripMenuItem.Enabled = allowEditView;
            saveViewAsToolStripMenuItem.Enabled = allowEditView;
            renameViewToolStripMenuItem.Enabled = allowChangeView;
            deleteViewToolStripMenuItem.Enabled = allowChangeView;
            appendPropsToolStripMenuItem.Enabled = allowChangeView;
            resetPropsToolStripMenuItem.Enabled = allowChangeView;
            addNewToolStripMenuItem.Enabled = allowEditView;

            gridConfigurationToolStripMenuItem.Enabled = allowEditView;

            // The loop level and beat channel items depend on the sequence type and are never
            // shown together; with no sequence loaded both are hidden.
            loopLevelToolStripMenuItem.Visible = allowEditView && Sequence != null && Sequence.IsAnimation;
            beatChannelToolStripMenuItem.Visible = allowEditView && Sequence != null && !Sequence.IsAnimation;
            subsequenceToolStripMenuItem.Visible = allowEditView && lorActivation.SupportsSubsequence;

            // Hiding items above can leave separators next to each other, so they are tidied after
            // the visibility changes.
            FormUtils.RemoveDupSeparators(toolStripDropDownButtonGridViewMenu.DropDownItems);
        }

        /// <summary>
        /// Any splitter move, even one that changes nothing in the sequence content, marks the
        /// sequence as having unsaved changes.
        /// </summary>
        private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (Sequence != null)
                Sequence.UnsavedChanges = true;
        }

        /// <summary>
        /// IsSplitterFixed is used as a "dragging" flag that MouseMove checks; while set, it also
        /// stops the built-in splitter drag, so only the custom dragging moves the splitter.
        /// </summary>
        private void SplitContainer1_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        /// <summary>
        /// Clearing the flag ends the custom drag and hands the splitter back to its normal
        /// behaviour.
        /// </summary>
        private void SplitContainer1_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;
        }

        /// <summary>
        /// Returns the range in the spin boxes' own units, ordered so min &lt;= max whichever box
        /// holds the larger value.
        /// </summary>
        private void GetIntensityRange100(out int minIntensity, out int maxIntensity)
        {

            int start = (int)toolStripNumericUpDown1.Value;
            int end = (int)toolStripNumericUpDown2.Value;

            minIntensity = Math.Min(start, end);
            maxIntensity = Math.Max(start, end);
        }

        /// <summary>
        /// Scales the same range to 0..255, rounding to the nearest value and taking box 1's
        /// Maximum as the full scale for both boxes.
        /// </summary>
        private void GetIntensityRange255(out int minIntensity, out int maxIntensity)
        {
            int maxPercent = (int)toolStripNumericUpDown1.Maximum;
            int half = maxPercent / 2;

            int start = (int)toolStripNumericUpDown1.Value;
            int end = (int)toolStripNumericUpDown2.Value;

            // Adding half of the full scale before dividing rounds to the nearest value: with
            // Maximum 100 and boxes 80 and 30, min = (30*255+50)/100 = 77 and max =
            // (80*255+50)/100 = 204.
            minIntensity = (Math.Min(start, end) * 255 + half) / maxPercent;
            maxIntensity = (Math.Max(start, end) * 255 + half) / maxPercent;
        }
        /// <summary>
        /// Picks the start and end intensity from the fade radio buttons, using a min/max pair
        /// already on the caller's scale.
        /// </summary>
        private void GetStartEndIntensities(bool rightToLeft, int minIntensity, int maxIntensity, out int startIntensity, out int endIntensity)
        {

            // Drag fade follows the drag direction: left-to-right rises from min to max, and
            // right-to-left falls from max to min.
            if (toolStripRadioButtonFadeUp.Checked || (toolStripRadioButtonDragFade.Checked && !rightToLeft))
            {
                startIntensity = minIntensity;
                endIntensity = maxIntensity;
            }
            else if (toolStripRadioButtonFadeDown.Checked || (toolStripRadioButtonDragFade.Checked && rightToLeft))
            {
                startIntensity = maxIntensity;
                endIntensity = minIntensity;
            }
            else if (toolStripRadioButtonMin.Checked)
            {
                // Min gives a flat level at the low end of the range.
                startIntensity = endIntensity = minIntensity;
            }
            else
            {
                // Reached when Max is checked or when none of the other buttons match, so the
                // fallback is a flat level at the maximum.
                startIntensity = endIntensity = maxIntensity;
            }
        }

        /// <summary>
        /// Rebuilds the preset menu whenever the range data changes.
        /// </summary>
        private void IntensityRangeCollection_DataUpdated(object sender, EventArgs e)
        {
            LoadCustomIntensityRanges();
        }

        /// <summary>
        /// Custom presets live between the second and third separators of the preset menu; fixed
        /// entries outside that span are left alone.
        /// </summary>
        private void LoadCustomIntensityRanges(ToolStripDropDownButton presetMenuButton)
        {
            var dropDownItems = presetMenuButton.DropDownItems;

            // find the separators in the preset menu that mark where to put the custom entries
            ToolStripSeparator[] separators = dropDownItems.OfType<ToolStripSeparator>().ToArray();
            // Any menu layout other than exactly three separators leaves the menu unchanged rather
            // than inserting at a guessed position.
            if (separators.Length != 3)
                return;

            // First slot after the second separator; old entries are removed from here and new
            // ones inserted here.
            int insertionIndex = dropDownItems.IndexOf(separators[1]) + 1;

            // remove any old entries
            while (insertionIndex < dropDownItems.Count && dropDownItems[insertionIndex] is not ToolStripSeparator)
            {
                // The handler is detached before removal so discarded items no longer point at
                // this control's click handler.
                dropDownItems[insertionIndex].Click -= SetIntensityRange_Click;
                dropDownItems.RemoveAt(insertionIndex);
            }

            // load the new entries into the correct spot
            for (int i = 0; i < IntensityRangeCollection.RangeData.Rows.Count; i++)
            {
                // Rows with an empty name, values that are not ints, or values outside
                // 0..SequenceClass.MaxIntensity are skipped rather than added as broken presets.
                if (IntensityRangeCollection.RangeData.Rows[i][0] is not string name || string.IsNullOrEmpty(name))
                    continue;

                // Columns 1 and 2 must hold boxed ints; any other type in those cells fails the
                // pattern, and the row is skipped.
                if (IntensityRangeCollection.RangeData.Rows[i][1] is not int start)
                    continue;

                if (IntensityRangeCollection.RangeData.Rows[i][2] is not int end)
                    continue;

                if (start < 0 || start > SequenceClass.MaxIntensity || end < 0 || end > SequenceClass.MaxIntensity)
                    continue;

                var menuItem = new ToolStripMenuItem(name);
                // Stored as "start,end" text, which SetIntensityRange_Click splits and parses when
                // the item is clicked.
                menuItem.Tag = start + "," + end;
                menuItem.Click += SetIntensityRange_Click;

                dropDownItems.Insert(insertionIndex, menuItem);
                // Advancing the index keeps the menu in the same order as the table rows.
                insertionIndex++;
            }
        }

        /// <summary>
        /// Detaches the preset click handler from every item in the menu, fixed or custom; removing
        /// a handler an item never had does nothing.
        /// </summary>
        private void UnsubscribeCustomIntensityRanges(ToolStripDropDownButton presetMenuButton)
        {
            for (int i = 0; i < presetMenuButton.DropDownItems.Count; i++)
                presetMenuButton.DropDownItems[i].Click -= SetIntensityRange_Click;
        }

        private void LoadCustomIntensityRanges()
        {
            LoadCustomIntensityRanges(toolStripDropDownButtonIntensityPresets);
        }

        /// <summary>
        /// Copies a preset's range into the two spin boxes; later reads order it with Min/Max, so
        /// the tag's order does not matter.
        /// </summary>
        private void SetIntensityRange_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem menuItem)
                return;

            if (menuItem.Tag is not string range)
                return;

            string[] fields = range.Split(',');
            // A tag without exactly one comma is ignored.
            if (fields.Length != 2)
                return;

            // Both fields must parse before either box changes, so a half-valid tag never leaves
            // the boxes with a mixed range; "20,80" sets box 1 to 20 and box 2 to 80.
            if (int.TryParse(fields[0], out int start) && int.TryParse(fields[1], out int end))
            {
                toolStripNumericUpDown1.Value = start;
                toolStripNumericUpDown2.Value = end;
            }
        }

        private void ManageIntensityPresetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FormCustomizeIntensityRanges manageIntensityRunges = new FormCustomizeIntensityRanges();
            // OK commits the edited ranges through the collection, while any other result discards
            // the table's uncommitted row changes so the next rebuild sees the old data.
            if (manageIntensityRunges.ShowDialog(this) == DialogResult.OK)
            {
                logger.LogInformation("Updating intensity ranges");
                IntensityRangeCollection.AcceptChanges();
            }
            else
            {
                IntensityRangeCollection.RangeData.RejectChanges();
            }

        }

        /// <summary>
        /// Syncs the chase checkmarks from the sequence each time the dropdown opens; with no
        /// sequence loaded, every item shows unchecked.
        /// </summary>
        private void ToolStripRadioButtonSplitChase_DropDownOpening(object sender, EventArgs e)
        {
            sameRowTypeToolStripMenuItem.Checked = Sequence != null && Sequence.ChaseSameRowType;
            clearSelectionFirstToolStripMenuItem.Checked = Sequence != null && Sequence.ChaseClearFirst;

            // Exactly one chase type item is checked when a sequence is loaded, so the three items
            // act as a radio group only through this refresh.
            chaseAutomaticToolStripMenuItem.Checked = Sequence != null && Sequence.ChaseType == ChaseType.Automatic;
            chaseEachRowToolStripMenuItem.Checked = Sequence != null && Sequence.ChaseType == ChaseType.EachRow;
            chaseEachPropToolStripMenuItem.Checked = Sequence != null && Sequence.ChaseType == ChaseType.EachProp;
        }

        /// <summary>
        /// Stores the chosen chase type; checkmarks are not updated here and are refreshed the next
        /// time the dropdown opens.
        /// </summary>
        private void ChaseAutomaticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence != null)
                Sequence.ChaseType = ChaseType.Automatic;
        }

        private void ChaseEachPropToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence != null)
                Sequence.ChaseType = ChaseType.EachProp;
        }

        private void ChaseEachRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence != null)
                Sequence.ChaseType = ChaseType.EachRow;
        }

        /// <summary>
        /// Copies the item's Checked state as it is when Click fires into the sequence's chase
        /// option.
        /// </summary>
        private void ClearSelectionFirstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence != null)
                Sequence.ChaseClearFirst = clearSelectionFirstToolStripMenuItem.Checked;
        }

        private void SameRowTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Sequence != null)
                Sequence.ChaseSameRowType = sameRowTypeToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Applies a label style to every tool strip in the select-actions panel, with layout
        /// suspended so the panel relays out once.
        /// </summary>
        private void SetIconStyle(ToolStripItemDisplayStyle newStyle)
        {
            DockStyle oldDock = flowLayoutPanelSelectActions.Dock;
            // A panel docked right places images before text, which keeps buttons narrow; any
            // other dock stacks the image above the text.
            TextImageRelation textImageRelation = oldDock == DockStyle.Right ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;

            flowLayoutPanelSelectActions.SuspendLayout();
            FormUtils.UpdateToolStripDisplayStyle(flowLayoutPanelSelectActions, newStyle, textImageRelation);

            flowLayoutPanelSelectActions.ResumeLayout();
        }

        /// <summary>
        /// Mono sizes a table layout in this flow, and its Percent rows, to all the room its row offers, and wraps the last
        /// button of a flowing tool strip measured at its own width; .NET sizes them to their contents, as the designer
        /// lays them out.
        /// </summary>
        private void FlowLayoutPanelSelectActions_Layout(object sender, LayoutEventArgs e)
        {
            // The cast assumes every control in this panel is a TableLayoutPanel; any other
            // control type would throw during layout.
            foreach (TableLayoutPanel panel in flowLayoutPanelSelectActions.Controls)
            {
                foreach (RowStyle row in panel.RowStyles)
                    row.SizeType = SizeType.AutoSize;
                foreach (ToolStrip strip in panel.Controls.OfType<ToolStrip>())
                    if (strip.LayoutSettings is FlowLayoutSettings flow)
                        flow.WrapContents = false;
                // MaximumSize is cleared first so the preferred width is measured without the
                // previous cap; the second assignment then caps the width, and a height of 0
                // leaves the height unbounded.
                panel.MaximumSize = Size.Empty;
                panel.MaximumSize = new Size(panel.GetPreferredSize(Size.Empty).Width, 0);
            }
        }

        /// <summary>
        /// The style is applied and saved only when it differs from the saved one, so choosing the
        /// current style again does no relayout.
        /// </summary>
        private void ChangeIconStyle(ToolStripItemDisplayStyle newStyle)
        {
            if (SeqRegistry.Instance.ToolLabels != newStyle)
            {
                SetIconStyle(newStyle);
                SeqRegistry.Instance.ToolLabels = newStyle;
            }
        }

        private void IconAndTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeIconStyle(ToolStripItemDisplayStyle.ImageAndText);
        }

        private void IconOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeIconStyle(ToolStripItemDisplayStyle.Image);
        }

        private void TextOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeIconStyle(ToolStripItemDisplayStyle.Text);
        }

        /// <summary>
        /// Syncs the label style checkmarks and the two option checkmarks from the saved settings
        /// each time the menu opens.
        /// </summary>
        private void ContextMenuStripToolbar3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            iconAndTextToolStripMenuItem.Checked = SeqRegistry.Instance.ToolLabels == ToolStripItemDisplayStyle.ImageAndText;
            iconOnlyToolStripMenuItem.Checked = SeqRegistry.Instance.ToolLabels == ToolStripItemDisplayStyle.Image;
            textOnlyToolStripMenuItem.Checked = SeqRegistry.Instance.ToolLabels == ToolStripItemDisplayStyle.Text;

            clickingEffectTypeSelectsCreateToolStripMenuItem.Checked = SeqRegistry.Instance.ClickingEffectTypeSelectsCreateTool;
            essentialColorButtonsOnlyToolStripMenuItem.Checked = SeqRegistry.Instance.EssentialColorButtonsOnly;
        }

        /// <summary>
        /// Saves the item's Checked state as it is when Click fires; nothing here reapplies it to
        /// the toolbar.
        /// </summary>
        private void ClickingEffectTypeSelectsCreateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeqRegistry.Instance.ClickingEffectTypeSelectsCreateTool = clickingEffectTypeSelectsCreateToolStripMenuItem.Checked;
        }

        private void EssentialColorButtonsOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeqRegistry.Instance.EssentialColorButtonsOnly = essentialColorButtonsOnlyToolStripMenuItem.Checked;
        }

        /// <summary>
        /// With EssentialColorButtonsOnly set, the five choose and random color buttons are hidden;
        /// the panel relays out once after all five change.
        /// </summary>
        private void UpdateColorButtonVisibility()
        {
            flowLayoutPanelSelectActions.SuspendLayout();

            toolStripButtonColorStartChoose.Visible = !SeqRegistry.Instance.EssentialColorButtonsOnly;
            toolStripButtonColorEndChoose.Visible = !SeqRegistry.Instance.EssentialColorButtonsOnly;
            toolStripButtonColorStartRandom.Visible = !SeqRegistry.Instance.EssentialColorButtonsOnly;
            toolStripButtonColorEndRandom.Visible = !SeqRegistry.Instance.EssentialColorButtonsOnly;
            toolStripButtonColorBothRandom.Visible = !SeqRegistry.Instance.EssentialColorButtonsOnly;

            flowLayoutPanelSelectActions.ResumeLayout();
        }

        /// <summary>
        /// The current side comes from whether the timing-grid strip holds any items, not from the
        /// saved setting.
        /// </summary>
        private void ContextMenuStripToolbar1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool toolbarIsRight = toolStripTimingGrid.Items.Count > 0;

            timingToolbarLeftToolStripMenuItem.Checked = !toolbarIsRight;
            timingToolbarRightToolStripMenuItem.Checked = toolbarIsRight;
        }

        private void SetTimingToolbarLocation(TimingToolbarLocation location)
        {
            // The setting is saved even when the toolbar is already on the requested side.
            SeqRegistry.Instance.TimingToolbarLocation = location;

            bool toolbarIsRight = toolStripTimingGrid.Items.Count > 0;

            // if the current location is not the new location, swap it.
            if (location == TimingToolbarLocation.left && toolbarIsRight)
            {
                toolStripPreview.SuspendLayout();
                // Adding a ToolStripItem to another strip's Items takes it out of its previous
                // strip, so after this move toolStripTimingGrid is empty; that is what the
                // Items.Count test relies on. Inserting at 1 to 3 keeps the three items together,
                // in order, after the first preview item.
                toolStripPreview.Items.Insert(1, toolStripDropDownButtonTimingGrid);
                toolStripPreview.Items.Insert(2, toolStripButtonTimingLocked);
                toolStripPreview.Items.Insert(3, toolStripComboBoxTimingGrid);
                toolStripPreview.ResumeLayout();
            }
            else if (location == TimingToolbarLocation.right && !toolbarIsRight)
            {
                toolStripTimingGrid.SuspendLayout();
                // Moving the items the other way leaves them at the end of the timing-grid strip,
                // so its Items.Count becomes non-zero and it is read as the right side.
                toolStripTimingGrid.Items.Add(toolStripDropDownButtonTimingGrid);
                toolStripTimingGrid.Items.Add(toolStripButtonTimingLocked);
                toolStripTimingGrid.Items.Add(toolStripComboBoxTimingGrid);
                toolStripTimingGrid.ResumeLayout();
            }
        }

        private void TimingToolbarLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTimingToolbarLocation(TimingToolbarLocation.left);
        }

        private void TimingToolbarRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTimingToolbarLocation(TimingToolbarLocation.right);
        }

        private void SplitContainer1_MouseMove(object sender, MouseEventArgs e)
        {
            // moving the slider is a bit of a hassle since it stops working if the cursor
            // is not an exact fit on the splitter bar. Using mouse events to control it
            // enables moving it by clicking anywhere in the split area.

            if (sender is not SplitContainer splitContainer || !splitContainer.IsSplitterFixed)
                return;

            // Only a left-button drag moves the splitter; a move with any other button state ends
            // the drag, which covers a button released outside the control.
            if (e.Button.Equals(MouseButtons.Left))
            {
                // Positions at the very edge or beyond are ignored, so SplitterDistance is only
                // set to points strictly inside the container.
                if (splitContainer.Orientation.Equals(Orientation.Vertical) && e.X > 0 && e.X < splitContainer.Width)
                {
                    splitContainer.SplitterDistance = e.X;
                }
                else if (splitContainer.Orientation.Equals(Orientation.Horizontal) && e.Y > 0 && e.Y < splitContainer.Height)
                {
                    splitContainer.SplitterDistance = e.Y;
                }
            }
            else
            {
                splitContainer.IsSplitterFixed = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread and handles one frame each time sendPreviewFrameToLightsSignal
        /// is set; the loop ends on cancellation or when the sequence or the comm client is null.
        /// </summary>
        private void BackgroundWorkerUpdateLights_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (!backgroundWorkerUpdateLights.CancellationPending && Sequence != null && commClient != null && sendPreviewFrameToLightsSignal.WaitOne())
            {
                // Cancellation is checked again after waking, because the signal may have been set
                // only to release the wait.
                if (backgroundWorkerUpdateLights.CancellationPending)
                    break;
                
                // A lights-off request skips the frame; setting lastLorCommandSent to -1 means
                // every event with a start time of 0 or more qualifies to be sent again on a later
                // frame.
                if (turnLightsOff)
                {
                    turnLightsOff = false;
                    lastLorCommandSent = -1;
                    SharedOutput.Instance.LightsOff();
                    continue;
                }

                SharedOutput.Instance.SendPreviewProps(Sequence.PreviewItems, playbackCurrentTick);

                // Converts the playback tick to the time scale that event start and end times use,
                // so the comparisons below work on one scale.
                int msTime = playbackCurrentTick * EffectConstants.TimerCSec;

                if (resetLorCommands)
                {
                    // After a reset, events starting at the current time, or trimmed to start at
                    // it below, pass the sTime > lastLorCommandSent test.
                    lastLorCommandSent = msTime - 1;
                }

                foreach (SeqEventCollectionChannel channel in Sequence.StandardLorChannels)
                {
                    // Channels without a prop node cannot be addressed and are skipped.
                    if (channel.PropNode == null)
                        continue;

                    // A channel whose playback index is past its last event, or negative, has
                    // nothing left to play.
                    if (channel.PlaybackIndex >= channel.EventCount || channel.PlaybackIndex < 0)
                        continue;

                    // Kept so the code can tell whether the channel moved past at least one event
                    // this frame.
                    int oldIndex = channel.PlaybackIndex;

                    channel.GetEvent(channel.PlaybackIndex, out int sTime, out int eTime, out int startIntensity, out int endColor, out ChannelEffectEnum effect);

                    // Skips events that ended at or before now. With events [0,500) and [500,1200)
                    // and msTime 800, the index moves to 1 and stops there. If the index runs off
                    // the end, sTime and eTime keep the last event's values, whose end is at or
                    // before now, so the check below fails.
                    while (eTime <= msTime && channel.PlaybackIndex < channel.EventCount)
                    {
                        channel.PlaybackIndex++;

                        if (channel.PlaybackIndex < channel.EventCount)
                        {
                            channel.GetEvent(channel.PlaybackIndex, out sTime, out eTime, out startIntensity, out endColor, out effect);
                        }
                    }
                    // An event is active only when it started at or before now and ends after now.
                    if (eTime > msTime && sTime <= msTime)
                    {
                        // After a reset, an event already in progress is cut to start now, with
                        // its start intensity replaced by the mid value MidIntensity returns for
                        // the elapsed time ratio.
                        if (resetLorCommands && sTime < msTime)
                        {
                            startIntensity = SequenceUtils.MidIntensity(SequenceUtils.TimeRatio(sTime, msTime, eTime), startIntensity, endColor);
                            sTime = msTime;
                        }

                        // Only events that start after the previous frame's time are sent, so an
                        // event is issued once and not again on every frame it spans.
                        if (channel.PropOrGroup is PropClass prop && sTime > lastLorCommandSent)
                        {
                            // The event length is scaled by FullPlaybackSpeed over playbackSpeed,
                            // with the multiply done before the integer divide to keep precision;
                            // at half speed the duration doubles. Animations are then divided by
                            // the loop speed.
                            int duration = (eTime - sTime) * FullPlaybackSpeed / playbackSpeed;
                            //Adjust for animation speed
                            if (Sequence.IsAnimation)
                                duration = Convert.ToInt32(duration / playbackLoopSpeed);

                            if (channel.IsRgbChannel && channel.PropNode.ChannelCount == 3)
                            {
                                // Both values must be negative, which is how a packed ARGB color
                                // with a full alpha byte reads as an int; any other pair sends
                                // nothing for this RGB channel.
                                if (startIntensity < 0 && endColor < 0)
                                {
                                    Color color1 = Color.FromArgb(startIntensity);
                                    Color color2 = Color.FromArgb(endColor);

                                    // A negative offset means the prop has no circuit for that
                                    // component; each component goes through the dimming curve and
                                    // is then converted to a percentage.
                                    if (prop.OffsetR >= 0)
                                    {
                                        ChannelStruct channelTemp = channel.PropNode.Channels[prop.OffsetR];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.R)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.R)));
                                    }

                                    if (prop.OffsetG >= 0)
                                    {
                                        ChannelStruct channelTemp = channel.PropNode.Channels[prop.OffsetG];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.G)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.G)));
                                    }

                                    if (prop.OffsetB >= 0)
                                    {
                                        ChannelStruct channelTemp = channel.PropNode.Channels[prop.OffsetB];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.B)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.B)));

                                    }
                                }
                            }
                            else if (channel.IsRgbChannel && channel.PropNode.ChannelCount == 4)
                            {
                                if (startIntensity < 0 && endColor < 0)
                                {
                                    RGBWColor color1 = RGBWColor.FromArgb(startIntensity);
                                    RGBWColor color2 = RGBWColor.FromArgb(endColor);

                                    if (prop.OffsetR >= 0)
                                    {
                                        ChannelStruct channelTemp = channel.PropNode.Channels[prop.OffsetR];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.R)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.R)));
                                    }
                                    if (prop.OffsetG >= 0)
                                    {
                                        ChannelStruct channelTemp = channel.PropNode.Channels[prop.OffsetG];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.G)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.G)));
                                    }
                                    if (prop.OffsetB >= 0)
                                    {
                                        ChannelStruct channelTemp = channel.PropNode.Channels[prop.OffsetB];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.B)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.B)));
                                    }
                                    //White (ignore RGB offsets)
                                    {
                                        // The white component always uses the fourth channel,
                                        // whatever the RGB offsets are.
                                        ChannelStruct channelTemp = channel.PropNode.Channels[3];
                                        commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color1.W)), (int)MathUtils.ByteToPct((int)prop.ApplyDimmingCurve(color2.W)));
                                    }
                                }
                            }
                            else
                            {
                                // Single-color channels pick their circuit by ColorIndex; the
                                // values are cast to byte, keeping the low 8 bits, before the
                                // dimming curve is applied.
                                if (channel.ColorIndex < channel.PropNode.ChannelCount)
                                {
                                    ChannelStruct channelTemp = channel.PropNode.Channels[channel.ColorIndex];
                                    commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, effect, duration, (int)prop.ApplyDimmingCurve(effect, (byte)startIntensity), (int)prop.ApplyDimmingCurve(effect, (byte)endColor));
                                }
                            }
                        }
                    }
                    else if (oldIndex != channel.PlaybackIndex || resetLorCommands)
                    {
                        // No event is active, but the channel has just passed an event or a reset
                        // is pending, so its circuits are sent Off; an RGB channel turns off every
                        // one of its circuits.
                        if (channel.IsRgbChannel)
                        {
                            foreach (ChannelStruct channelTemp in channel.PropNode.Channels)
                            {
                                commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, ChannelEffectEnum.Off, 1, 0, 0);
                            }
                        }
                        else if (channel.ColorIndex < channel.PropNode.ChannelCount)
                        {
                            ChannelStruct channelTemp = channel.PropNode.Channels[channel.ColorIndex];
                            commClient.SendLorCircuitCommand(channelTemp.NetworkNumber, channelTemp.UnitNumber, (int)channelTemp.Circuit, ChannelEffectEnum.Off, 1, 0, 0);
                        }
                    }
                }

                // Records this frame's time so the next frame only sends events that start after
                // it, and clears the reset request once it has been applied.
                lastLorCommandSent = msTime;
                resetLorCommands = false;
            }

            // Tells the waiting side that the worker loop has ended.
            sendPreviewFrameToLightsDone.Set();
        }

        /// <summary>
        /// Ramps every selected row across the selected tick range, with both endpoints on the
        /// 0..255 scale.
        /// </summary>
        private void ApplyRamp(bool startMax, bool endMax)
        {
            GetIntensityRange255(out int minIntensity, out int maxIntensity);

            int startIntensity = startMax ? maxIntensity : minIntensity;
            int endIntensity = endMax ? maxIntensity : minIntensity;

            // Does nothing without a sequence and a valid selection.
            if (Sequence != null && GetSelectionParms(out int startTick, out int endTick, out _, out _))
            {
                // One undo transaction covers every row, so a single undo reverts the whole ramp.
                using (Sequence.UndoRedo.StartTransaction(""))
                {
                    foreach (ISeqEventCollection selectedRow in GetSelectedRows(true))
                    {
                        selectedRow.ApplyRamp(startTick, endTick, startIntensity, endIntensity);
                    }
                }
                InvalidateGrid();
            }
        }

        private void ForegroundFadeUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fade up runs from the range minimum to its maximum; fade down swaps them.
            ApplyRamp(false, true);
        }

        private void ForegroundFadeDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyRamp(true, false);
        }

        /// <summary>
        /// Replaces the selection with a flat level at the top of the range; SetIntensityMin uses
        /// the bottom.
        /// </summary>
        private void SetIntensityMax()
        {
            GetIntensityRange255(out _, out int intensity);
            ReplaceIntensity(intensity, intensity);
        }

        private void SetIntensityMin()
        {
            GetIntensityRange255(out int intensity, out _);
            ReplaceIntensity(intensity, intensity);

        }        

        private void ForegroundMaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetIntensityMax();
        }

        private void ForegroundMinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetIntensityMin();
        }

        private void BackgroundFadeDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The four background items differ only in their rightToLeft and backwardDrag flags;
            // all of them overlay, confirm and add a gap.
            AddCurrentEffect(rightToLeft: true, backwardDrag: false, overlayPreview: true, doConfirm: true, preview: false, addGap: true);
        }

        private void BackgroundFadeUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddCurrentEffect(rightToLeft: false, backwardDrag: true, overlayPreview: true, doConfirm: true, preview: false, addGap: true);
        }

        private void BackgroundMaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddCurrentEffect(rightToLeft: true, backwardDrag: true, overlayPreview: true, doConfirm: true, preview: false, addGap: true);
        }

        private void BackgroundMinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddCurrentEffect(rightToLeft: false, backwardDrag: false, overlayPreview: true, doConfirm: true, preview: false, addGap: true);
        }

        /// <summary>
        /// Toggles the selected span on channel rows only; other row types in the selection are
        /// skipped, and one undo transaction covers every channel changed.
        /// </summary>
        private void ToggleSelection()
        {
            if (Sequence != null && GetSelectionParms(out int startTick, out int endTick, out _, out _))
            {
                using (Sequence.UndoRedo.StartTransaction(""))
                {
                    foreach (SeqEventCollectionChannel selectedRow in GetSelectedRows(true).OfType<SeqEventCollectionChannel>())
                    {
                        selectedRow.Toggle(startTick, endTick);
                    }
                }
                InvalidateGrid();
            }
        }

        private void ToggleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleSelection();
        }
    }
}
