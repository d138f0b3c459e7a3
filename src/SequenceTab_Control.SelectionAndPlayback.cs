using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        //-------------------------------
        // EFFECT EDITING RELATED METHODS
        //-------------------------------
        private void ModifyRGBChannels(ChannelEffectEnum newEffect, int newStartColor, int newEndColor)
        {
            if (Sequence == null)
            {
                return;
            }
            GetSelectionParms(out int t0, out int t1, out _, out _);
            var numEffectsChanged = 0;
            // All channel changes share one undo transaction, so a single undo reverts the whole
            // edit.
            using (Sequence.UndoRedo.StartTransaction(""))
            {
                foreach (var item in GetSelectedRows(false))
                {
                    var channel = item as SeqEventCollectionChannel;
                    if (channel != null)
                    {
                        // ModifyRGB returns how many effects it changed; the sum decides between a
                        // warning and a recalc.
                        numEffectsChanged += channel.ModifyRGB(t0, t1, newEffect, newStartColor, newEndColor);
                    }
                }
            }
            // Zero changes means no effect sat fully inside the selected time range.
            if (numEffectsChanged == 0)
            {
                FlexibleMessageBox.Show(mainForm, "No effects were changed.\nEffects to be changed must be completely contained within the selection box.", "Warning");
            }
            else
            {
                StartBackgroundCalcIntensities();
            }

            InvalidateGrid();
        }

        private bool GetSelectionParms(out int t0, out int t1, out int p0, out int p1)
        {
            t0 = Math.Min(selectStartTime, selectEndTime);
            t1 = Math.Max(selectStartTime, selectEndTime);

            p0 = Math.Min(selectStartPropIdx, selectEndPropIdx);
            p1 = Math.Max(selectStartPropIdx, selectEndPropIdx);

            return SelectionIsValid;
        }

        private int GetNextVisibleRowIndex(int firstVisibleRow, int numRows, bool moveDown)
        {
            var result = firstVisibleRow;
            if (selectTree != null)
            { //if we were given a numRows, use it to find the first "numRows" rows with sequences
                var found = 0;
                var i = firstVisibleRow;
                var stride = (moveDown) ? 1 : -1;
                // Stops at either end of RowMap, so result stays at firstVisibleRow when no row
                // with effects is found.
                while (found < numRows && i >= 0 && i < selectTree.RowMap.Count)
                {
                    var node = selectTree.RowMap[i];
                    var displayedItem = GetDisplayedItem(node);
                    if (displayedItem != null)
                    {
                        if (displayedItem.EventCollection != null)
                        {
                            result = i;
                            found++;
                        }
                        if (!node.IsExpanded && node.HasChildren)
                        { //collapsed nodes might have effects directly hidden within their colleciton
                            // Collapsed nodes count every hidden child that has effects toward
                            // numRows, so found can jump past numRows in one step while result
                            // still points at this row.
                            found += node.GetAllChildren().Select(n => n.Tag).OfType<SequenceGridItem>().Count(i => i.EventCollection != null);
                        }
                    }

                    i += stride;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a now that ignores "invisible" rows (aka rows in a collapsed tree node)
        /// </summary>
        private IEnumerable<ISeqEventCollection> GetSelectedRowsReverse()
        {
            // Note: For "reverse" direction, assume a selection can be made from bottom to top
            var p0 = Math.Min(selectStartPropIdx, selectEndPropIdx);
            var p1 = Math.Max(selectStartPropIdx, selectEndPropIdx);
            if (selectTree != null && p0 >= 0 && p1 < selectTree.RowMap.Count)
            {
                // Walks from the lower selection row up to p0, so the selected rows are yielded
                // bottom-up.
                for (var p = p1; p >= p0; p--)
                {
                    var node = selectTree.RowMap[p];
                    var displayedItem = GetDisplayedItem(node);
                    if (displayedItem != null)
                    {
                        if (node.Tag != displayedItem)
                        {
                            //handle adding inverted tree node effects, children processed "prior"
                            foreach (var child in node.GetAllChildren().Select(n => n.Tag).OfType<SequenceGridItem>().Select(i => i.EventCollection).Reverse())
                            {
                                if (child != null) yield return child;
                            }
                        }
                        else if (displayedItem.EventCollection != null)
                        { //add the parent
                            yield return displayedItem.EventCollection;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a now that ignores "invisible" rows (aka rows in a collapsed tree node)
        /// </summary>
        private IEnumerable<ISeqEventCollection> GetSelectedRows(bool allrows = false, int minRows = 0, TreeNodeAdv repeatThru = null)
        {
            var p0 = Math.Min(selectStartPropIdx, selectEndPropIdx);
            var p1 = Math.Max(selectStartPropIdx, selectEndPropIdx);
            var cnt = 0;
            SequenceGridItem lastItem = null;
            if (selectTree != null && p0 >= 0 && p1 < selectTree.RowMap.Count)
            {
                for (var p = p0; p <= p1; p++)
                {
                    var node = selectTree.RowMap[p];
                    var displayedItem = GetDisplayedItem(node);

                    if (displayedItem != null)
                    {
                        // An RGB child whose parent row was handled just before it is skipped, so
                        // the parent's collection is not followed by its own channel rows.
                        if (displayedItem.IsRgbChild && ReferenceEquals(displayedItem.Parent, lastItem))
                        {
                            continue; //skipping this child effect if parent was processed
                        }

                        // A row whose displayed item is not its own tag stands for a collapsed
                        // node, so the children's collections are yielded instead; motion effect
                        // rows take this path only when allrows is set.
                        if (node.Tag != displayedItem && (allrows || !displayedItem.IsMotionEffectRow))
                        {
                            //handle adding tree node effects, children processed "prior"
                            foreach (var child in node.GetAllChildren().Select(n => n.Tag).OfType<SequenceGridItem>().Where(sgi => !sgi.IsRgbChild).Select(sgi => sgi.EventCollection))
                            {
                                if (child != null)
                                {
                                    cnt++; yield return child;
                                }
                            }
                        }
                        else if (displayedItem.EventCollection != null)
                        { //add the row itself (motion effect rows skip their children)
                            cnt++;
                            yield return displayedItem.EventCollection;
                        }

                        // lastItem is set only for rows with a displayed item, so a row without
                        // one does not break the parent/child skip.
                        lastItem = displayedItem;
                    }
                }

                // Runs after the selected range when a repeat node is given or fewer than minRows
                // rows were yielded, so paste can fill rows below the selection.
                if (repeatThru != null || cnt < minRows)
                {
                    var limit = selectTree.RowMap.Count;
                    var found = true;
                    // The loop stops at the first row outside the repeat node's subtree, or once
                    // minRows is reached when no repeat node is set; a repeat node that is still
                    // matching keeps going even after minRows is met.
                    for (var p = p1 + 1; p < limit && ((repeatThru != null & found) || cnt < minRows); p++)
                    {
                        var node = selectTree.RowMap[p];
                        if (repeatThru != null)
                        {
                            found = node.HasAncestor(repeatThru);
                        }

                        if (found)
                        {
                            var displayedItem = GetDisplayedItem(node);
                            if (displayedItem != null)
                            {
                                if (displayedItem.IsRgbChild && ReferenceEquals(displayedItem.Parent, lastItem))
                                {
                                    continue; //skipping this child effect if parent was processed
                                }

                                if (node.Tag != displayedItem)
                                {
                                    //handle adding tree node effects, children processed "prior"
                                    IEnumerable<ISeqEventCollection> kids = node.GetAllChildren().Select(n => n.Tag).OfType<SequenceGridItem>().Where(sgi => !sgi.IsRgbChild && sgi.EventCollection != null).Select(sgi => sgi.EventCollection);
                                    if (cnt < minRows)
                                    {
                                        //repeat only gets the needed children until minRows
                                        var needed = minRows - cnt;
                                        // Take only trims the children when the count is short, so
                                        // a repeat-through run yields every child of a collapsed
                                        // node.
                                        kids = kids.Take(needed); //ok, not super fast without a count
                                    }

                                    foreach (var child in kids)
                                    {
                                        cnt++;
                                        yield return child;
                                    }
                                }
                                else if (displayedItem.EventCollection != null)
                                { //add the parent
                                    cnt++;
                                    yield return displayedItem.EventCollection;
                                }

                                lastItem = displayedItem;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list of parent nodes starting with "SELECTED" row and the root level of the tree.
        /// Multiselections currently behave the same way.
        /// </summary>
        /// <returns>A list holding the selected node, its parents and the last row, in reverse order. may be empty</returns>
        private List<TreeNodeAdv> GetParentsOfLastSelectedNode()
        {
            var nodes = new List<TreeNodeAdv>();
            var p1 = Math.Max(selectStartPropIdx, selectEndPropIdx);
            if (selectTree != null && p1 >= 0 && p1 < selectTree.RowMap.Count)
            {
                var selected = selectTree.RowMap[p1];
                nodes.Add(selected);
                nodes.AddRange(selected.GetAllParents(false));
                // The last row is added unless it is already a parent or the selection itself;
                // after Reverse it ends up first in the list.
                var extraNode = selectTree.RowMap.LastOrDefault();
                if (!nodes.Contains(extraNode))
                {
                    nodes.Add(extraNode);
                }
            }

            // Reversed so the list runs from the root side toward the selected node; an
            // out-of-range selection gives an empty list.
            nodes.Reverse();
            return nodes;
        }

        private void PasteSpecial()
        {
            if (!SelectionIsValid)
            {
                return;
            }
                         
            using (var frm = new FormPasteSpecial())
            {
                var headers = GetParentsOfLastSelectedNode().OfType<object>().ToArray();
                frm.Operation = CurrentPasteMode;
                frm.InitForm(lastSrcForeground, lastSrcBackground, lastDestForeground, lastDestBackground, headers);
                if (frm.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }

                //preserve values locally (this frm is disposed)
                lastSrcForeground = frm.SrcForeground;
                lastSrcBackground = frm.SrcBackground;
                lastDestForeground = frm.DestForeground;
                lastDestBackground = frm.DestBackground;

                var treeRepeat = frm.RepeatVerticalThru as TreeNodeAdv;
                var treeRepeatCnt = frm.RepeatVertical;
                if (selectTree != null && treeRepeat != null)
                {
                    var last = selectTree.RowMap.Count;
                    // Assumes RowMap is not empty; an empty map would index row -1.
                    var totalNode = selectTree.RowMap[last - 1];
                    if (treeRepeat == totalNode)
                    { //special case: the "total" node means "fill to end"
                        treeRepeat = null;
                        treeRepeatCnt = int.MaxValue;
                    }
                }
                ClipBoardPaste(frm.SrcForeground, frm.SrcBackground, frm.DestForeground, frm.DestBackground, frm.Operation, frm.RepeatHorizontal, treeRepeatCnt, treeRepeat, frm.HorizontalSpacing, frm.FlipHorizontal, frm.FlipVertical);
            }
        }

        private void ToolStripButtonPasteSpecial_Click(object sender, EventArgs e)
        {
            PasteSpecial();
        }

        //-------------------------------
        // PLAYBACK RELATED METHODS
        //-------------------------------         
        private bool CheckPreview()
        {
            if (Sequence != null && !Sequence.HasPreview)
            {
                ShowMessage("Error: The sequence does not have a preview assigned.", null);
                return false;
            }

            return true;
        }
        private bool CheckPreviewWarnings(bool canDisableLights)
        {
            if (Sequence != null && Sequence.Preview != null && !previewChecked)
            {
                // Any prop warning blocks playback; previewChecked is set only after a clean
                // check, so a failed check is run again next time.
                if (Sequence.Preview.GetPropWarnings(false, lorActivation).Sum(i => i.Warnings.Count) > 0)
                {
                    var disable = (canDisableLights) ? " or disable controlling lights" : string.Empty;
                    var msg = $"There are problems with the preview that must be corrected before you can proceed.\n\nOpen Preview Design to correct the problems{disable}.";
                    FlexibleMessageBox.Show(mainForm, msg, "Preview Check");
                    return false;
                }
                previewChecked = true;
            }

            return true;
        }

        /// <summary>
        /// With the lights on, playback warns once (until the network settings change) of LOR
        /// networks and Regular-network unit IDs beyond the licence, and of motion effects on
        /// enabled networks that are not enhanced; it plays on after the warnings.
        /// </summary>
        private void CheckLorNetworks()
        {
            lorNetworksChecked = true;
            var lorProps = Sequence.Preview.Props.Where(p => p.DeviceType == LORDeviceType.LOR).ToList();
            int maxNetwork = lorProps.Select(p => p.FirstChannel.NetworkNumber).DefaultIfEmpty(-1).Max();
            int maxRegUnit = lorProps.Where(p => !IsBeyondMaxLorNetwork(p) && p.FirstChannel.NetworkNumber == 0).Select(p => p.FirstChannel.UnitNumber).DefaultIfEmpty(0).Max();
            var message = GetLorNetworkCheckMessage(maxNetwork, maxRegUnit);
            if (!string.IsNullOrEmpty(message))
            {
                FlexibleMessageBox.Show(mainForm, message, "License Check");
            }

            CheckForMotionEffectsOnStdLOR(SharedOutput.Instance.LightController.EnabledLorNetworks);
        }

        private bool CheckForMotionEffectsOnStdLOR(List<int> enabledLorNetworks)
        {
            if (Sequence == null)
            { //are we open with a sequence?
                return false;
            }
            // Find if sequence has motion effects on any props/strings that are on non-enhanced LOR networks
            var networks = new bool[NetworkPreferences.Instance.TotalLorNetworks];
            foreach (var network in enabledLorNetworks)
            {
                if (network >= 0 && network < networks.Length)
                {
                    networks[network] = true;
                }
            }

            var propWarnings = new List<string>();
            foreach (var item in Sequence.PreviewItems)
            {
                if (item.MotionEffectCount > 0)
                {
                    if (item.PropOrGroup is null) continue;
                    var network = -1;
                    foreach (var propDevice in item.PropOrGroup.PropList)
                    {
                        if (propDevice.DeviceType == LORDeviceType.PropLor)
                        {
                            foreach (var channel in propDevice.ChannelInfo.ChannelList)
                            {
                                // channel.LorNetwork is used as an index without a range check, so
                                // a network number at or above TotalLorNetworks would throw.
                                if (networks[channel.LorNetwork] && NetworkPreferences.Instance.IsNotEnhanced(channel.LorNetwork))
                                {
                                    network = channel.LorNetwork;
                                    // The break only leaves the channel loop; a later prop device
                                    // can still overwrite network, so the name reported is from
                                    // the last matching device.
                                    break;
                                }
                            }
                        }
                    }
                    if (network >= 0)
                    {
                        // found motion effects for this prop on the LOR network
                        var propWarning = $"{item.PropOrGroup.TypeNameSize} - {NetworkPreferences.Instance.GetLorNetName(network)}";
                        propWarnings.Add(propWarning);
                    }
                }
            }
            if (propWarnings.Count == 0)
            {
                return false;
            }
            using var form = new FormMotionEffectsUnplayable();
            form.LoadProps(propWarnings.OfType<object>().ToArray());
            form.ShowDialog(mainForm);
            // True means the dialog was shown, meaning some motion-effect props sit on enabled
            // non-enhanced networks.
            return true;
        }

        private void EnableNonPlaybackItems(bool enabled)
        {
            ribbonPanel1.Enabled = enabled;
            ribbonPanelZoom.Enabled = enabled;
            ribbonPanelNudge.Enabled = enabled;
            ribbonPanelClipboard.Enabled = enabled;
            ribbonPanelPasteMode.Enabled = enabled;
            ribbonPanelVisibility.Enabled = enabled;
            // The waveform button stays disabled for animations even when the other items are
            // re-enabled.
            if (IsAnimation)
            {
                ribbonButtonWaveform.Enabled = false;
            }

            toolStripPreview.Enabled = enabled;
            toolStripTimingGrid.Enabled = enabled;
            flowLayoutPanelSelectActions.Enabled = enabled;
        }

        private bool StartPlayback(bool resetMedia)
        {
            if (Sequence == null || mainForm == null)
            { // this can happen when the fseq window closes itself by itself and cleans up the transfer manager before
              // media can finish setting itself up... annoying... but ok
                return false;
            }
            var proceed = true;

            if (resetMedia)
            {
                if (Sequence.IsAnimation)
                {
                    playbackLoopSpeed = 1.0;
                    // This ms count uses TimerCSec while currentTimeMs below uses
                    // TimerMilliseconds; the loop-back list and the playback reset each get the
                    // value in their own unit.
                    var currentMsCount = playbackCurrentTick * EffectConstants.TimerCSec;
                    Sequence.LoopChannels.UpdateLoopBackList(currentMsCount);
                    playbackLoopIndex = Sequence.LoopChannels.GetLoopBackListIndex(currentMsCount);
                    logger.LogInformation("Starting animation playback: loop events={0}, index={1}", Sequence.LoopChannels.LoopBackList.Count, playbackLoopIndex);
                }

                if (Sequence.Preview != null && Sequence.IsVideoMedia && mediaWindow != null)
                {
                    var fullScreen = SeqRegistry.Instance.VideoPlaybackSequencer;
                    if (!lorActivation.SupportsVideo)
                    {
                        fullScreen = VideoPlaybackOptions.Disabled;
                    }
                    else if (!lorActivation.SupportsFullScreenVideo)
                    { // Don't allow full screen if not supportd by the license
                        fullScreen = VideoPlaybackOptions.Windowed;
                    }
                    switch (fullScreen)
                    {
                        case VideoPlaybackOptions.Disabled:
                            mediaWindow.SetFullScreen(false);
                            if (mediaWindow.Visible)
                            {
                                mediaWindow.Hide();
                            }

                            break;
                        case VideoPlaybackOptions.Windowed:
                            mediaWindow.SetFullScreen(false);
                            if (!mediaWindow.Visible)
                            {
                                mediaWindow.Show(this);
                            }

                            break;
                        case VideoPlaybackOptions.FullScreen:
                            // The window is shown before switching to full screen, which is the
                            // reverse of the windowed case.
                            if (!mediaWindow.Visible)
                            {
                                mediaWindow.Show(this);
                            }

                            mediaWindow.SetFullScreen(true);
                            break;
                    }
                }
            }

            var currentTimeMs = playbackCurrentTick * EffectConstants.TimerMilliseconds;
            // currentTimeMs / 10 turns milliseconds into centiseconds, e.g. 12340 ms gives 1234.
            Sequence.ResetPlayback(currentTimeMs / 10);

            if (!string.IsNullOrEmpty(Sequence.MediaFilename) && mediaWindow != null)
            {
                var startSeconds = currentTimeMs / 1000.0;
                // playbackSpeed is a percentage, so 100 plays the media at a ratio of 1.0.
                var speedRatio = playbackSpeed / 100.0;
                mediaWindow.IsMuted = false;
                var result = mediaWindow.Play(new MediaPlayArgs
                {
                    StartTime = TimeSpan.FromSeconds(startSeconds),
                    SpeedRatio = speedRatio
                });
                if (!string.IsNullOrEmpty(result.ErrorMsg))
                {
                    ShowMessage(result.ErrorMsg, null);
                    // A media error stops playback from starting, so the lights never run without
                    // the audio.
                    proceed = false;
                }
            }

            if (proceed)
            {
                // The tick counters are reset and LOR commands are flagged for a resend before the
                // state turns to Playing, so the timer starts from a clean count.
                Interlocked.Exchange(ref tickIncrement, 0);
                Interlocked.Exchange(ref tickState, 0);
                resetLorCommands = true;
                SetPlayState(PlayStateEnum.Playing, false);
            }

            return proceed;
        }

        private void SetPlayState(PlayStateEnum newState, bool allowPause)
        {
            logger.LogInformation($"SetPlayState current state={PlayState}, new state={newState}, toggle pause={allowPause}");
            // Returning when the state is unchanged also skips the media pause/resume and the
            // ribbon updates.
            if (mainForm == null || PlayState == newState)
            { //no change, do nothing
                return;
            }
            // Media is paused or resumed only when allowPause is set; a plain stop goes through
            // the Stopped branch below.
            if (mediaWindow != null && mediaWindow.HasMediaFile && allowPause)
            {
                //pause?
                if (mediaWindow.MediaState == LorMediaState.Paused && newState == PlayStateEnum.Playing)
                { //from pause to play
                    _ = mediaWindow.ResumeAsync();
                }
                else if (mediaWindow.MediaState == LorMediaState.Playing && newState == PlayStateEnum.Paused)
                { //from play to pause
                    _ = mediaWindow.PauseAsync();
                }
            }

            // PlayState is written under playstateLock, which UpdatePlayState holds while it moves
            // the play position.
            lock (playstateLock)
            {
                PlayState = newState;
            }

            // The playback clock runs while playing, pausing or resuming (UpdatePlayState turns the
            // last two into Paused and Playing). It measures from zero at each start, so the time
            // spent paused is not played.
            if (PlayState is PlayStateEnum.Playing or PlayStateEnum.Pausing or PlayStateEnum.Resuming)
            {
                playbackClock.Restart();
                playbackClockTicks = 0;
                timerPlayback.Start();
            }
            else
            {
                timerPlayback.Stop();
            }

            // Stopping hides the media window, stops the current effect, turns the lights off and
            // redraws the grid and timeline.
            if (PlayState == PlayStateEnum.Stopped)
            {
                if (mediaWindow != null && mediaWindow.HasMediaFile)
                {
                    _ = mediaWindow.StopAsync();
                    mediaWindow.Hide();
                }
                mainForm.StopCurrentEffect();
                LightsOff();
                InvalidateGrid();
                timeline_Control1.Invalidate();
            }

            // Temporary logging\debuging for crashes while transitioning states
            logger.LogInformation("New PlayState=" + PlayState.ToString());
            // Enabling\Disabling ribbon buttons
            ribbonButtonPause.Enabled = PlayState != PlayStateEnum.Stopped;
            mainForm.EnableMenuItems();
            var stoppedState = PlayState == PlayStateEnum.Stopped;
            // Editing panels are enabled only while stopped, so they stay disabled during both
            // play and pause.
            EnableNonPlaybackItems(stoppedState);
        }

        private void PlaySelectedEffect()
        {
            if (mainForm == null || !GetSelectionParms(out var t0, out var t1, out var p, out _))
            {
                return;
            }

            var displayedItem = GetDisplayedItem(p);
            if (displayedItem?.EventCollectionEffects == null || displayedItem.PropOrGroup == null)
            { // in case no effects or canot map it to a prop   
                return;
            }

            // Only an effect fully found inside the selected time range is played; the bounds are
            // rounded to ticks first.
            if (displayedItem.EventCollectionEffects.GetEventBoundary(t0, t1, out var effect, out var t0Real, out var t1Real) && effect != null)
            {
                var start = EffectConstants.NearestTick(t0Real);
                var durration = EffectConstants.NearestTick(t1Real) - start;
                mainForm.SetCurrentEffect(effect, displayedItem.PropOrGroup, displayedItem.EventCollectionEffects.IntensityData, start, durration);
                logger.LogInformation("PlaySelectedEffect() setting PlayItem to current motion effect");
            }
        }

        private void ToolStripButtonPreview_Click(object sender, EventArgs e)
        {
            ShowDesignView();
        }

        /// <summary>
        /// Set once the media has been looked for after loading; a sequence whose media could not
        /// be opened plays by the clock alone.
        /// </summary>
        private bool PlayHaveAudio { get; set; }

        /// <summary>
        /// Plays a part of the sequence: the times are worked out from the visible window, the
        /// timeline's play range or the grid selection, and playback runs from start to end.
        /// </summary>
        private void PlayPreview(PlaybackRange range)
        {
            // The keys reach here without the buttons, so the buttons' state (preview assigned,
            // intensities usable) is honoured for them too.
            if (Sequence == null || mainForm == null || !ribbonButtonPlayAll.Enabled)
            {
                return;
            }

            if (PlayState == PlayStateEnum.Playing || PlayState == PlayStateEnum.Paused)
            {
                StopLocalPlayback(false);
            }

            if (!CheckPreview() || !CheckPreviewWarnings(SharedOutput.Instance.LightController.LightsEnabled))
            {
                return;
            }

            if (SharedOutput.Instance.LightController.LightsEnabled && !lorNetworksChecked)
            {
                CheckLorNetworks();
            }

            timeline_Control1.VisibleRange(out int visibleStartMSec, out int visibleEndMSec);
            int total = Sequence.TotalCentiseconds;
            int startCSec;
            int endCSec;
            switch (range)
            {
                case PlaybackRange.visible:
                    startCSec = visibleStartMSec / 10;
                    endCSec = visibleEndMSec / 10;
                    break;
                case PlaybackRange.beginning2visible:
                    startCSec = 0;
                    endCSec = visibleEndMSec / 10;
                    break;
                case PlaybackRange.visible2end:
                    startCSec = visibleStartMSec / 10;
                    endCSec = total;
                    break;
                case PlaybackRange.selection:
                case PlaybackRange.selection2end:
                    // The timeline's play range wins over the grid selection.
                    if (timeline_Control1.HasValidPlayRange)
                    {
                        startCSec = Math.Min(timeline_Control1.TimelineMarkerMSec1, timeline_Control1.TimelineMarkerMSec2) / 10;
                        endCSec = Math.Max(timeline_Control1.TimelineMarkerMSec1, timeline_Control1.TimelineMarkerMSec2) / 10;
                    }
                    else if (SelectionIsValid)
                    {
                        startCSec = Math.Min(selectStartTime, selectEndTime);
                        endCSec = Math.Max(selectStartTime, selectEndTime);
                    }
                    else
                    {
                        return;
                    }
                    if (range == PlaybackRange.selection2end)
                    {
                        endCSec = total;
                    }
                    break;
                default:
                    startCSec = 0;
                    endCSec = total;
                    break;
            }

            if (!PlayHaveAudio && !IsAnimation)
            {
                logger.LogInformation("PlayPreview: the media is not open, playing by the clock");
            }

            playbackStartMSec = visibleStartMSec;
            playbackStartTick = EffectConstants.Centisecond2Tick(Math.Max(0, startCSec));
            playbackEndTick = EffectConstants.Centisecond2Tick(Math.Min(total, endCSec));
            playbackCurrentTick = playbackStartTick;
            canChangeSelectedTreeNode = false;
            if (StartPlayback(true))
            {
                PlayCount++;
                // The sequence's shell command, if any, runs as it starts (when the playback preferences allow it).
                mainForm.RunShellCommand(Sequence);
            }
        }

        /// <summary>
        /// The space bar stops a running playback at its position; when stopped it plays the
        /// timeline's play range, or the whole sequence.
        /// </summary>
        private void SpaceBarPlayback()
        {
            if (PlayState == PlayStateEnum.Playing || PlayState == PlayStateEnum.Paused)
            {
                StopLocalPlayback(true);
            }
            else
            {
                PlayPreview(timeline_Control1.HasValidPlayRange ? PlaybackRange.selection : PlaybackRange.full);
            }
        }

        /// <summary>
        /// Loop mode: playback that reached its end starts again from the same start tick.
        /// </summary>
        private void RepeatPlayback()
        {
            if (Sequence == null || DisposeStarted || PlayState == PlayStateEnum.Playing || PlayState == PlayStateEnum.Paused)
            {
                return;
            }

            playbackCurrentTick = playbackStartTick;
            canChangeSelectedTreeNode = false;
            if (StartPlayback(true))
            {
                PlayCount++;
            }
        }

        private void TimerPlayRepeat_Tick(object sender, EventArgs e)
        {
            // One shot: the timer only gives the media player time to settle before the restart.
            timerPlayRepeat.Stop();
            RepeatPlayback();
        }

        private void TimerPlayback_Tick(object sender, EventArgs e)
        {
            // The whole ticks are counted from the stopwatch, not from timer events, so late or
            // missed events do not slow playback.
            var elapsedTicks = (int)(playbackClock.ElapsedMilliseconds / EffectConstants.TimerMilliseconds);
            if (elapsedTicks > playbackClockTicks)
            {
                DoTick(elapsedTicks - playbackClockTicks);
                playbackClockTicks = elapsedTicks;
            }

            // This moves the play position, repaints the grid with its cursor, signals the lights
            // and ends or repeats playback, which stops or restarts this timer.
            UpdatePlayState();
        }

        /// <summary>
        /// The next loop-back point of an animation, or null when the loops are used up.
        /// </summary>
        private LoopBackPoint? GetNextAnimationLoop()
        {
            var list = Sequence?.LoopChannels?.LoopBackList;
            return list != null && playbackLoopIndex >= 0 && playbackLoopIndex < list.Count ? list[playbackLoopIndex] : null;
        }

        /// <summary>
        /// At stop the lights are switched off only when "Turn lights off when playback stops" is
        /// set, by the lights worker, which owns the connection.
        /// </summary>
        private void LightsOff()
        {
            if (!SharedOutput.Instance.LightController.LightsOffWhenStopped) return;
            turnLightsOff = true;
            sendPreviewFrameToLightsSignal.Set();
        }

        private void UpdatePlayButton()
        {
            if (Sequence != null)
            {
                SetIntensityDataIcon(Sequence.IntensityDataState);
            }
        }

        /// <summary>
        /// Form1 tells the tab whether its playback window holds a motion effect that the
        /// "source: playback" button can use.
        /// </summary>
        internal void UpdatePlaybackWindowStatus(bool hasCurrentMotionEffect)
        {
            toolStripButtonSourcePlayback.Enabled = hasCurrentMotionEffect;
        }

        /// <summary>
        /// Stops the background work of this tab (intensity calculation and audio loading), as
        /// when the tab closes.
        /// </summary>
        internal void CancelCalculations()
        {
            // The worker disposes its source when a pass ends, so a source taken here may already
            // be gone.
            foreach (var source in new[] { intensityCalculationSource, audioCancellationSource })
            {
                try
                {
                    source?.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        private void Redo()
        {
            if (Sequence != null && mainForm != null && Sequence.UndoRedo.HasRedoOperations)
            {
                mainForm.StopPlayback(false); // Calls base class version
                this.UseWaitCursor = true;
                Sequence.UndoRedo.Redo();
                this.UseWaitCursor = false;
                InvalidateGrid();
                StartBackgroundCalcIntensities();
            }
        }

        private static int Seconds2Tick(double seconds)
        {
            // Seconds become ms and then ticks, e.g. 1.5 s with a 50 ms timer gives 30;
            // Convert.ToInt32 rounds to nearest, with ties going to the even value.
            return Convert.ToInt32((seconds * 1000) / EffectConstants.TimerMilliseconds);
        }

        /// <summary>
        /// Selecting from start to end of the row 
        /// </summary>
        /// <summary>
        /// Selects, on every row of the main tree, the timing cell that holds centisecond cs.
        /// </summary>
        private void SelectColumn(int cs)
        {
            TimingGridBase? timing = CurrentTimingGrid;
            if (Sequence == null || timing == null || treeView1.RowCount == 0)
            {
                return;
            }

            int idx = SequenceClass.FindTimingIndex(timing, cs);
            selectTree = treeView1;
            selectStartTime = Sequence.StartCentisecond(timing, idx);
            selectEndTime = Sequence.EndCentisecond(timing, idx);
            selectStartPropIdx = 0;
            selectEndPropIdx = treeView1.RowCount - 1;
            InvalidateGrid();
        }

        private void SelectColumn()
        {
            if (!SelectionIsValid || selectTree.RowCount == 0)
            {
                return;
            }

            var last = selectTree.RowCount - 1;

            // The direction of the selection is kept when it is widened to every row.
            if (selectStartPropIdx <= selectEndPropIdx)
            {
                selectStartPropIdx = 0;
                selectEndPropIdx = last;
            }
            else
            {
                selectStartPropIdx = last;
                selectEndPropIdx = 0;
            }
            
            InvalidateGrid(); 
        }

        private void SelectEffectMouseDown()
        {
            logger.LogInformation("SelectEffectMouseDown()");
            mainForm?.StopPlayback(false); // Calls base class version
            if (treeView0.SelectedIndex >= 0)
            {
                selectTree = treeView0;
                selectStartPropIdx = selectEndPropIdx = treeView0.SelectedIndex;
            }
            else if (treeView1.SelectedIndex >= 0)
            {
                selectTree = treeView1;
                selectStartPropIdx = selectEndPropIdx = treeView1.SelectedIndex;
            }

            // both rows are the same and within bounds since we just set them
            var time = timeline_Control1.Pixel2Centisecond(mouseDownPosition.X);
            var displayedItem = GetDisplayedItem(selectStartPropIdx);
            if (displayedItem != null && mainForm != null)
            {
                if (displayedItem.EventCollectionEffects != null)
                {
                    // Motion-effect rows set the current effect so it plays on its prop; plain
                    // rows stop any current effect instead.
                    if (displayedItem.EventCollectionEffects.GetEventBoundary(time, time, out var effect, out var t0, out var t1) && displayedItem.PropOrGroup != null && effect != null)
                    { //mouse doenw was on an effect block?
                        var start = EffectConstants.NearestTick(t0);
                        var duration = EffectConstants.NearestTick(t1) - start;
                        mainForm.SetCurrentEffect(effect, displayedItem.PropOrGroup, displayedItem.EventCollectionEffects.IntensityData, start, duration);
                        selectStartTime = t0;
                        selectEndTime = t1;
                        InvalidateGrid();

                    }
                }
                else if (displayedItem.EventCollection != null)
                {
                    if (displayedItem.EventCollection.GetEventBoundary(time, time, out var t0, out var t1))
                    { // mouse down was on an effect block
                        mainForm.StopCurrentEffect();
                        selectStartTime = t0;
                        selectEndTime = t1;
                        InvalidateGrid();
                    }
                }
            }
        }


        private void SelectEffect()
        {
            logger.LogInformation("SelectEffect");
            mainForm?.StopPlayback(false); // Calls base class version
            if (!GetSelectionParms(out var t0, out var t1, out var p0, out var p1))
            {
                return;
            }

            var min = int.MaxValue;
            var max = int.MinValue;
            var newp0 = -1;
            var newp1 = -1;
            for (var p = p0; p <= p1; p++)
            {
                var eventCollection = GetDisplayedItem(p)?.EventCollection;
                if (eventCollection != null && eventCollection.GetEventBoundary(t0, t1, out var centiSecond0, out var centiSecond1))
                {
                    min = Math.Min(min, centiSecond0);
                    max = Math.Max(max, centiSecond1);

                    if (newp0 < 0)
                    {
                        newp0 = p;
                    }

                    newp1 = p;
                }
            }

            // int.MinValue in max means no row had an event in the range, so the selection is left
            // as it was.
            if (Sequence == null || max < 0 || min > Sequence.TotalCentiseconds || newp0 < 0 || newp1 < 0)
            { //ignore if no effects found
                return;
            }

            // The new bounds keep the selection's old direction, so a right-to-left selection
            // stays reversed.
            if (selectStartTime <= selectEndTime)
            {
                selectStartTime = min;
                selectEndTime = max;
            }
            else
            {
                selectStartTime = max;
                selectEndTime = min;
            }

            selectStartPropIdx = newp0;
            selectEndPropIdx = newp1;
            InvalidateGrid();
        }

        private void SelectEffectSegment()
        {
            logger.LogInformation("SelectEffectSegment");
            mainForm?.StopPlayback(false); // Calls base class version
            if (!GetSelectionParms(out var t0, out var t1, out var p0, out var p1))
            {
                return;
            }

            var min = int.MaxValue;
            var max = int.MinValue;
            var newp0 = -1;
            var newp1 = -1;
            for (var p = p0; p <= p1; p++)
            {
                var eventCollection = GetDisplayedItem(p)?.EventCollection;
                if (eventCollection != null)
                {
                    // Unlike SelectEffect, only one event per row is found by index, so the
                    // selection is sized to a single segment in each row.
                    var index = eventCollection.FindEventIndex(t0, t1);
                    if (index >= 0)
                    {
                        eventCollection.GetEvent(index, out var centiSecond0, out var centiSecond1, out _, out _, out _, out _);
                        min = Math.Min(min, centiSecond0);
                        max = Math.Max(max, centiSecond1);
                        if (newp0 < 0)
                        {
                            newp0 = p;
                        }
                        newp1 = p;
                    }
                }
            }

            if (Sequence == null || max < 0 || min > Sequence.TotalCentiseconds || newp0 < 0 || newp1 < 0)
            { //ignore if no effects found
                return;
            }

            if (selectStartTime <= selectEndTime)
            {
                selectStartTime = min;
                selectEndTime = max;
            }
            else
            {
                selectStartTime = max;
                selectEndTime = min;
            }

            selectStartPropIdx = newp0;
            selectEndPropIdx = newp1;
            InvalidateGrid();
        }

        /// <summary>
        /// Selecting from start to end of the row 
        /// </summary>
        private void SelectRow()
        {
            if (Sequence == null || !SelectionIsValid)
            {
                return;
            }

            // Sets the selection to the whole sequence length while keeping its direction.
            if (selectStartTime <= selectEndTime)
            {
                selectStartTime = 0;
                selectEndTime = Sequence.TotalCentiseconds;
            }
            else
            {
                selectStartTime = Sequence.TotalCentiseconds;
                selectEndTime = 0;
            }
            
            InvalidateGrid();
        }

        private void Sequence_IntensityDataStateChanged(object sender, EventArgs e)
        {
            UpdateIntensityDataState();
        }

        private void UpdateIntensityDataState()
        {
            // Sequence events may arrive on a worker thread; the call is marshalled to the UI
            // thread before touching controls.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateIntensityDataState));
                return;
            }
            var sequence = Sequence;
            if (sequence != null)
            {
                SetIntensityDataIcon(sequence.IntensityDataState);
            }
            if (mainForm != null)
            {
                mainForm.EnableMenuItems();
                mainForm.UpdatePlaybackWindowToolbar();
            }
        }

        private void Sequence_PropListUpdated(object sender, EventArgs e)
        {
            logger.LogInformation("SequenceTab_Control.Sequence_PropListUpdated()");
            PropListUpdatedThreadSafe();
        }

        private void PropListUpdatedThreadSafe()
        { //populates the prop list tree with new models and updates the name
            if (InvokeRequired)
            {
                // Marshalled to the UI thread because the trees and the grid are rebuilt here.
                Invoke(new MethodInvoker(PropListUpdatedThreadSafe));
                return;
            }
            LoadTree0();
            GridTreeReloadMain();
            UpdatePreviewName();
            // A new prop list means the preview has to be checked again before the next playback.
            previewChecked = false;
        }

        private void Sequence_RedoStackStatusChanged(object sender, UndoRedoStatusEventArgs e)
        {
            UpdateRedo(e.HasItems);
        }

        private void Sequence_UndoStackStatusChanged(object sender, UndoRedoStatusEventArgs e)
        {
            UpdateUndo(e.HasItems);
        }

    }
}
