/*
 * Carries out the sequencer tab's commands: moving the grid selection by timing marks and rows,
 * saving, copying and exporting the sequence, changing its media file and length, editing its
 * information, and driving playback. The selection methods share selectStartTime, selectEndTime,
 * selectStartPropIdx and selectEndPropIdx, and each ends by resetting repeatCount and repainting
 * the grid. DoTick feeds timer ticks into tickIncrement, and UpdatePlayState drains them, moves
 * playbackCurrentTick forward, and handles loops, end of playback and repeats. TogglePause only
 * sets Pausing or Resuming, which UpdatePlayState then applies. SaveFileCopy runs SaveFile first
 * and copies the saved file afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Transactions;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer.Properties;
using ZenriVel.Sequencer.MotionEffectUI;
using Microsoft.Extensions.Logging;
using Microsoft.VisualBasic.Logging;
using SkiaSharp;
using static System.Windows.Forms.Control;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        /// <summary>
        /// Moves the selection end one timing mark left, or to mark 0 when allTheWay is set. With
        /// changeStart the selection shrinks to a single cell and its row range shrinks to the end
        /// row. Without changeStart the start stays put, so the range grows or shrinks. Times are
        /// snapped to the start of the chosen marks.
        /// </summary>
        internal void MoveSelectionLeft(bool changeStart, bool allTheWay = false)
        {
            // Nothing happens without a timing grid and a sequence.
            var timing = CheckTimelineAndSelection();
            if (timing == null || Sequence == null)
            {
                return;
            }

            // Each lookup gives an index for the time plus a flag that is set only when the time
            // falls exactly on that mark.
            Sequence.FindTimingIndex(timing, selectStartTime, out var start, out bool exactStart);
            Sequence.FindTimingIndex(timing, selectEndTime, out var end, out bool exactEnd);
            // A one-cell selection drawn forward, such as exact marks 4 to 5, is flipped to run
            // from 5 back to 4. The next step then moves the end to 3, so that with changeStart
            // the single cell 4 to 3 is one cell left of the old 4 to 5.
            if (exactStart && exactEnd && end == start + 1)
            {
                end = start;
                start = end + 1;
                selectStartTime = selectEndTime;
            }

            // An end time that is not exact is left on its found index, and its time is snapped to
            // that mark below. With changeStart the end goes one mark left of the smaller index,
            // so a backward or forward selection both end up left of their leftmost mark.
            if (allTheWay) { end = 0; }
            else if (exactEnd) { end = Math.Max(0, end - 1); }
            else if (changeStart) { end = Math.Max(0, Math.Min(start, end) - 1); }

            if (changeStart && selectTree != null)
            {
                // The row range collapses onto the end row, so the selection becomes one row by
                // one cell, from end + 1 back to end.
                selectTree.SelectedIndex = selectStartPropIdx = selectEndPropIdx;
                start = end + 1;
                selectStartTime = Sequence.StartCentisecond(timing, start);
            }
            selectEndTime = Sequence.StartCentisecond(timing, end);
            repeatCount = 0;
            MakeSelectionVisible();
            InvalidateGrid();
        }

        /// <summary>
        /// Moves the selection end right by the timeline's visible span, capped at the sequence
        /// length. It advances the end mark until a mark's end time reaches that target.
        /// </summary>
        internal void MoveSelectionPageRight(bool changeStart)
        {
            var timing = CheckTimelineAndSelection();
            if (timing == null || Sequence == null)
            {
                return;
            }
            // The span divided by 10 is added to selectEndTime and compared with TotalCentiseconds
            // below, so it is used in that same unit. A span under 10 gives 0, and the method does
            // nothing.
            int secs = timeline_Control1.SpanMSec / 10;
            if (secs <= 0)
            {
                return;
            }

            var count = Sequence.TimingMarkCount(timing);
            Sequence.FindTimingIndex(timing, selectStartTime, out var start, out bool exactStart);
            Sequence.FindTimingIndex(timing, selectEndTime, out var end, out bool exactEnd);
            // A one-cell selection drawn backward, such as marks 5 to 4, is flipped to run forward
            // from 4 to 5 before moving right.
            if (exactStart && exactEnd && start == end + 1)
            {
                start = end; end = start + 1;
                selectStartTime = selectEndTime;
            }

            // Example: with a step of 500, selectEndTime 1000 and a length of 6000, the target is
            // 1500.
            var endTime = Math.Min(Sequence.TotalCentiseconds, selectEndTime + secs);
            // The do/while always moves at least one mark when end is below count. It keeps going
            // while the mark's end time is still under the target, and stops at count.
            if (end < count)
            {
                do
                {
                    ++end;
                } while (end < count && Sequence.EndCentisecond(timing, end) < endTime);
            }

            if (changeStart)
            {
                selectTree.SelectedIndex = selectStartPropIdx = selectEndPropIdx;
                // With changeStart the selection becomes the single cell just left of the new end.
                start = Math.Max(0, end - 1);
                selectStartTime = Sequence.StartCentisecond(timing, start);
            }
            selectEndTime = Sequence.StartCentisecond(timing, end);
            repeatCount = 0;
            MakeSelectionVisible();
            this.InvalidateGrid();
        }

        /// <summary>
        /// Moves the selection end one timing mark right, or to count when allTheWay is set. With
        /// changeStart it collapses to one cell ending at the new end mark.
        /// </summary>
        internal void MoveSelectionRight(bool changeStart, bool allTheWay = false)
        {
            var timing = CheckTimelineAndSelection();
            if (timing == null || Sequence == null)
            {
                return;
            }

            var count = Sequence.TimingMarkCount(timing);
            Sequence.FindTimingIndex(timing, selectStartTime, out var start, out bool exactStart);
            Sequence.FindTimingIndex(timing, selectEndTime, out var end, out bool exactEnd);
            if (exactStart && exactEnd && start == end + 1)
            {
                start = end; end = start + 1;
                selectStartTime = selectEndTime;
            }

            // end is capped at count, not count - 1, so StartCentisecond is also asked for index
            // count when the selection reaches the far right.
            if (allTheWay) { end = count; }
            else if (changeStart) { end = Math.Min(count, Math.Max(start, end) + 1); }
            else { end = Math.Min(count, end + 1); }

            if (changeStart)
            {
                selectTree.SelectedIndex = selectStartPropIdx = selectEndPropIdx;
                start = Math.Max(0, end - 1);
                selectStartTime = Sequence.StartCentisecond(timing, start);
            }
            selectEndTime = Sequence.StartCentisecond(timing, end);
            repeatCount = 0;
            MakeSelectionVisible();
            this.InvalidateGrid();
        }

        /// <summary>
        /// Moves the end row by delta rows, clamped to the tree's rows. Negative delta moves up.
        /// With changeStart it also collapses the rows to that one and the time range to one cell
        /// at the end mark.
        /// </summary>
        internal void MoveSelectionVertical(int delta, bool changeStart)
        {
            var timing = CheckTimelineAndSelection();
            if (timing == null || selectTree == null || Sequence == null)
            {
                return;
            }

            // Clamp to 0..RowCount-1. An empty tree gives Min(..., -1), and then Max turns that
            // into 0.
            var stop = Math.Max(0, Math.Min((selectEndPropIdx + delta), selectTree.RowCount - 1));
            if (stop != selectEndPropIdx)
            {
                selectTree.SelectedIndex = selectEndPropIdx = stop;
            }
            if (changeStart)
            {
                selectStartPropIdx = selectEndPropIdx;
                Sequence.FindTimingIndex(timing, selectStartTime, out var start, out bool exactStart);
                Sequence.FindTimingIndex(timing, selectEndTime, out var end, out bool exactEnd);
                // A non-exact end in the same interval as the start is widened to the next mark.
                // Otherwise start is put one mark on the far side of end, keeping the direction.
                // Example: start 3 and end 7 become 6 to 7, and start 7 and end 3 become 4 to 3.
                if (!exactEnd && start == end) { ++end; }
                else if (end > start) { start = end - 1; }
                else { start = end + 1; }

                selectStartTime = Sequence.StartCentisecond(timing, start);
                selectEndTime = Sequence.StartCentisecond(timing, end);
                selectTree.SelectedIndex = selectEndPropIdx;
                MakeSelectionVisible();
            }
            repeatCount = 0;
            this.InvalidateGrid();
        }

        /// <summary>
        /// Popups are allowed only while nothing is playing and no context menu is open.
        /// </summary>
        internal bool CanShowPopup() => (PlayState == PlayStateEnum.None) && !ContextMenuVisible;

        internal void DeleteGridRows()
        {
            if (Sequence == null)
            {
                return;
            }

            // The row deletion is offered only when the license flag allows it. The dialog's four
            // choices are passed straight to the sequence, and the main grid tree is reloaded
            // afterwards so the removed rows disappear.
            if (lorActivation.SupportsIntensityFiles)
            {
                using (var form = new FormDeleteGridRows())
                {
                    if (form.ShowDialog(mainForm) == DialogResult.OK)
                    {
                        Sequence.DeleteGridRows(form.DeleteMotionRowsOnPixelProps, form.DeleteMotionRowsOnTradProps, form.DeleteMotionRowsOnGroups, form.DisableChannelModeOnPixelProps);
                        this.GridTreeReloadMain();
                    }
                }
            }
            else
            {
                FlexibleMessageBox.Show(mainForm, "Your license level does not support this function", "Delete Grid Rows", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloads tree 0 and clears the selection if it was on that tree, because its row indexes
        /// may no longer match the reloaded rows.
        /// </summary>
        internal void RefreshTree0()
        {
            this.LoadTree0();
            if (selectTree == treeView0)
            {
                ClearSelection();
            }
            InvalidateGrid();
        }

        internal void ShowDesignView()
        {
            if (mainForm == null || Sequence == null)
            {
                return;
            }

            // Playback is stopped before the preview is opened for editing, and the editor opens
            // only when CheckPreview succeeds.
            mainForm.StopPlayback(false);
            if (mainForm.PreviewMgmtWindow != null && CheckPreview())
            {
                mainForm.PreviewMgmtWindow.ModifyPreview(Sequence.Preview);
            }
        }

        /// <summary>
        /// Exports the sequence as a legacy LAS or LMS file on a background worker with a progress
        /// dialog. Before the save dialog it checks, in order: the demo flag, the license network
        /// limit, the Split RGB setting, the preview checks and the protection check. Any failed
        /// check shows a message or returns.
        /// </summary>
        internal void ExportAsLegacy()
        {
            StopLocalPlayback(false);
            if (Sequence == null)
            {
                return;
            }
            if (DemoFeatureUsed)
            {
                ShowMessage("A demo feature was used. Export is no longer possible.", "Export Sequence In Legacy Format");
                return;
            }
            if (lorActivation.MaxLorNetwork < 0)
            {
                ShowMessage("This license level does not support exporting", "Export Sequence In Legacy Format");
                return;
            }
            if (!Sequence.SplitRGB)
            {
                ShowMessage("The 'Split RGB' option must be enabled on the Channel Effects tab of Sequencer Preferences before the sequence is opened.", "Export Sequence In Legacy Format");
                return;
            }
            if (!CheckPreview() || !CheckPreviewWarnings(false) || CheckProtected("Export Sequence In Legacy Format"))
            {
                return;
            }

            var filetype = IsAnimation ? "LAS" : "LMS";
            // Motion effects are only reported here; the export still goes ahead with channel
            // effects alone.
            if (Sequence.MotionEffectCount > 0)
            {
                var msg = "This sequence contains motion effects! Only channel effects will be saved in the legacy " + filetype + " file.";
                ShowMessage(msg, "Export Sequence In Legacy Format");
            }

            string path = null;
            bool securePath = false;
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = IsAnimation ? ".las" : ".lms";
                // With no file path, ChangeExtension, GetFileName and GetDirectoryName all return
                // null, so the dialog falls back to the Sequences folder.
                var initialName = System.IO.Path.ChangeExtension(Sequence.Filepath, dlg.DefaultExt);
                dlg.FileName = System.IO.Path.GetFileName(initialName);
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(initialName) ?? LORPath.GetDirectory(PathIds.Sequences);
                dlg.Title = "Export Sequence In Legacy Format";
                dlg.OverwritePrompt = true;
                var filter = IsAnimation ? "LOR Legacy Animation Sequence (*.las)|*.las" : "LOR Legacy Musical Sequence (*.lms)|*.lms";
                // When protected sequences are allowed, a second filter entry is added with
                // "Legacy" replaced by "Protected". FilterIndex is 1-based, so an index above 1
                // means the protected entry was chosen.
                if (lorActivation.SupportsCreatingProtectedSequences)
                {
                    filter += "|" + filter.Replace("Legacy", "Protected");
                }
                dlg.Filter = filter;
                dlg.CheckPathExists = true;
                dlg.AddExtension = true;
                if (dlg.ShowDialog(mainForm) == DialogResult.OK)
                {
                    path = dlg.FileName;
                    securePath = dlg.FilterIndex > 1;
                }
            }

            // Cancelling the dialog leaves path null, and nothing is exported.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            Exception error = null;
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += Sequence.ExportInLegacyFormat_DoWork;
            var param = new SequenceClass.SaveFileParameters(path, securePath);
            using (var progressForm = new FormRunBackgroundWorker("Exporting sequence in legacy format...", worker, param))
            {
                // The worker runs while the modal progress form is open; any exception it raised
                // is read from the form after it closes.
                progressForm.ShowDialog(mainForm);
                error = progressForm.Error;
            }
            if (error != null)
            {
                LogUtils.Instance.SendErrorToLOR(logger, error, $"ExportAsLegacy/background '{path}'");
                this.ShowMessage("A problem occurred while exporting the file:\n\n" + error.Message, "Export Sequence In Legacy Format");
            }
        }

        /// <summary>
        /// Switches the sequence to a new media file. If the sequence is not protected and the new
        /// media length (mediaCSec) differs, it asks whether to resize the sequence. It then
        /// rebuilds the timeline, makes the waveform visible again and reloads the audio.
        /// </summary>
        internal void ChangeMediaFile(string mediaFilename, int mediaCSec)
        {
            if (Sequence == null)
            {
                return;
            }

            Sequence.ChangeMusicFile(mediaFilename);
            if (!Sequence.IsProtected && (mediaCSec != Sequence.TotalCentiseconds))
            {
                var msg = string.Concat("From ", LORTime.FormatCSec(Sequence.TotalCentiseconds), " to ", LORTime.FormatCSec(mediaCSec), " in order to match the new media file?");
                if (FormQuestionBox.Show(mainForm, SystemIcons.Question, "Changing Media File", "Do you want to change the sequence length?", msg, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The result is ORed in, so a false return never clears changes that were
                    // already unsaved.
                    Sequence.UnsavedChanges |= Sequence.SetTotalCentiseconds(mediaCSec);
                }
            }
            timeline_Control1.InitTimeline(Sequence.TotalCentiseconds);
            // ConvertToAnimation sets WaveformHeight to 0, so a height of 0 is raised to 1 to show
            // the waveform area for the new audio.
            if (WaveformHeight == 0)
            {
                WaveformHeight = 1;
            }
            LoadAudioInBackground();
        }

        /// <summary>
        /// Asks for a new sequence length. A longer length is applied without asking, a shorter one
        /// only after confirming that later events will be lost, and an unchanged value does
        /// nothing.
        /// </summary>
        internal void ChangeSequenceLength()
        {
            if (Sequence == null)
            {
                return;
            }

            using (var form = new FormChangeSeqLength())
            {
                var oldVal = Sequence.TotalCentiseconds;
                var label = "The sequence currently lasts " + LORTime.FormatCSec(oldVal);
                if (Sequence.HasLoops)
                {
                    label += " without loops";
                }
                label += ("." + Environment.NewLine + "Please enter the new value:");
                form.Label = label;
                form.StringValue = LORTime.FormatCSec(oldVal);
                if (form.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return;
                }

                var newVal = form.TimeValue;
                var msg = "By decreasing the length of the sequence, you will lose all events past " + LORTime.FormatCSec(newVal) + " (" + LORTime.FormatWordString(newVal) + ")";
                if ((newVal > oldVal) || ((newVal < oldVal) && FormQuestionBox.Show(mainForm, SystemIcons.Warning, "Decrease Sequence Length", "Are you sure you want to proceed?", msg, MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    Sequence.UnsavedChanges |= Sequence.SetTotalCentiseconds(newVal);
                    timeline_Control1.ChangeTotalCentiseconds(newVal);
                    UpdateStatusBar();
                }
            }
        }

        /// <summary>
        /// Turns the sequence into an animation by clearing its media file, then resets the
        /// timeline, hides the waveform and reloads tree 0.
        /// </summary>
        internal void ConvertToAnimation()
        {
            if (Sequence == null)
            {
                return;
            }

            string msg = "An animation sequence is a sequence that is not associated with a song (or video, or other audio file).";
            if (FormQuestionBox.Show(mainForm, SystemIcons.Question, "Sequence Conversion", "Convert this sequence to an animation?", msg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Sequence.ChangeMusicFile(string.Empty);
                timeline_Control1.InitTimeline(Sequence.TotalCentiseconds);
                this.WaveformHeight = 0;
                this.LoadTree0();
            }
        }

        /// <summary>
        /// Builds up timer ticks scaled by playback speed and hands whole ticks to UpdatePlayState
        /// through tickIncrement. For example, a speed equal to half of FullPlaybackSpeed yields
        /// one whole tick every two elapsed ticks, and the remainder is kept in tickState for the
        /// next call.
        /// </summary>
        internal void DoTick(int elapsedTicks)
        {
            if (Sequence == null)
            {
                return;
            }

            int newTicks = elapsedTicks * playbackSpeed;
            if (Sequence.IsAnimation)
            {
                // In animations the current loop's speed ratio also scales the ticks, with at
                // least one unit per call.
                newTicks = Math.Max(1, Convert.ToInt32(newTicks * playbackLoopSpeed));
            }
            tickState += newTicks;

            var wholeTicks = tickState / FullPlaybackSpeed;
            if (wholeTicks > 0)
            {
                tickState -= FullPlaybackSpeed * wholeTicks;
                // Added atomically because UpdatePlayState takes the total with
                // Interlocked.Exchange, so no ticks are lost between the two.
                Interlocked.Add(ref this.tickIncrement, wholeTicks);
            }
        }

        /// <summary>
        /// Shows the sequence information dialog filled from the sequence. Null text fields are
        /// shown as empty. Music fields are skipped for animations, and the dialog is read-only for
        /// protected sequences. OK writes the editable fields back and always marks the sequence as
        /// changed.
        /// </summary>
        internal void EditSequenceInfo()
        {
            if (Sequence == null)
            {
                return;
            }

            using (var form = new FormSequenceInfo())
            {
                form.SeqFileName = Sequence.Filepath ?? string.Empty;
                form.MediaFileName = Sequence.MediaFilename ?? Sequence.MediaRelPath ?? string.Empty;
                form.SeqLength = LORTime.FormatCSec(Sequence.TotalCentiseconds);
                form.CreatedBy = Sequence.Author ?? string.Empty;
                form.CreatedAt = Sequence.CreatedAt ?? string.Empty;
                form.ModifiedBy = Sequence.ModifiedBy ?? string.Empty;
                form.Preview = Sequence.Preview;
                if (Sequence.IsAnimation)
                {
                    form.DisplayAnimationFields();
                }
                else
                {
                    form.MusicArtist = Sequence.MusicArtist ?? string.Empty;
                    form.MusicTitle = Sequence.MusicTitle ?? string.Empty;
                    form.MusicAlbum = Sequence.MusicAlbum ?? string.Empty;
                    // The "#,###" format adds the culture's group separators and turns a rate of 0
                    // into an empty string.
                    form.SampleRate = Sequence.Audio.SampleRate.ToString("#,###");
                    form.AudioInfo = Sequence.Audio.AnalysisLevel;
                }
                if (IsProtected)
                {
                    form.MakeReadonly();
                }
                if (form.ShowDialog(mainForm) == DialogResult.OK)
                {
                    Sequence.ModifiedBy = form.ModifiedBy;
                    if (!Sequence.IsAnimation)
                    {
                        Sequence.MusicArtist = form.MusicArtist;
                        Sequence.MusicTitle = form.MusicTitle;
                        Sequence.MusicAlbum = form.MusicAlbum;
                        Sequence.AnalysisLevel = form.AudioInfo;
                    }
                    Sequence.UnsavedChanges = true;
                }
            }
        }

        /// <summary>
        /// Builds a two-level tree for the motion effect favorites: a root named after the sequence
        /// file, and one child per preview item that has motion effects. Each child's Tag holds
        /// that item's effects as favorites. Returns null when no sequence is loaded.
        /// </summary>
        internal System.Windows.Forms.TreeNode GetMotionEffects(int imageIndex)
        {
            if (Sequence == null)
            {
                return null;
            }
            var root = new System.Windows.Forms.TreeNode(System.IO.Path.GetFileNameWithoutExtension(Sequence.Filepath));
            root.ImageIndex = root.SelectedImageIndex = imageIndex;
            foreach (var prop in Sequence.PreviewItems)
            {
                if (prop.MotionEffectCount > 0)
                {
                    var node = new System.Windows.Forms.TreeNode(prop.ItemName);
                    node.ImageIndex = node.SelectedImageIndex = imageIndex;
                    node.Tag = prop.GetMotionEffectsAsFavorites();
                    root.Nodes.Add(node);
                }
            }
            return root;
        }

        /// <summary>
        /// Returns the same two values that SetZoom accepts, so SetZoom(propHeight, timeWidth)
        /// restores a zoom read here.
        /// </summary>
        internal void GetZoom(out int propHeight, out double timeWidth)
        {
            propHeight = GridItemRowHeight;
            timeWidth = timeline_Control1.VisibleSeconds;
        }

        internal void HideTooltip()
        {
            // The field is cleared before Dispose, so any code run by Dispose sees no tooltip and does
            // not close it a second time. Mono ignores Close while a modal dialog is open.
            var tt = tooltipForm;
            if (tt != null)
            {
                tooltipForm = null;
                tt.Dispose();
            }
            // The open count is reset even when there was no tooltip to close.
            tooltipsOpenCount = 0;
        }

        /// <summary>
        /// Does nothing while stopped. Paused requests Resuming, and every other state, including a
        /// Resuming that has not yet been applied, requests Pausing.
        /// </summary>
        internal void TogglePause()
        {
            if (PlayState != PlayStateEnum.None)
            {
                SetPlayState(PlayState == PlayStateEnum.Paused ? PlayStateEnum.Resuming : PlayStateEnum.Pausing, true);
            }
        }

        internal void InvalidateGrid()
        {
            // Invalidate only queues a repaint, unlike the synchronous Refresh used during
            // playback.
            glControlGrid.Invalidate();
        }

        /// <summary>
        /// Saves the sequence on a background worker and returns true on success. Before saving, it
        /// copies the current view settings into the sequence: splitter width, zoom, timing grid,
        /// sample colors, grid view and tree 0 layout. Errors from the worker or from the setup are
        /// logged and shown, and false is returned. Warnings are shown but still count as success
        /// and increment SaveCount.
        /// </summary>
        internal bool SaveFile(string newFilename = "", bool exportProtected = false)
        {
            if (Sequence == null)
            {
                return false;
            }
            if (DemoFeatureUsed)
            {
                FlexibleMessageBox.Show(this.mainForm, "A demo feature was used. Saving the file is no longer possible.", "Save File");
                return false;
            }
            bool retVal = false;
            try
            {
                StopLocalPlayback(false);
                this.Cursor = Cursors.WaitCursor;

                // Synchronize the sequence with the view properties
                Sequence.NameAreaWidth = splitContainer1.SplitterDistance;
                Sequence.SavedZoomWidth = timeline_Control1.VisibleSeconds;
                Sequence.SavedZoomHeight = GridItemRowHeight;
                Sequence.SavedTimingGridIdx = toolStripComboBoxTimingGrid.SelectedIndex;
                Sequence.SavedStartColor = colorTransitionPanelSample.StartColor.ToSKColor();
                Sequence.SavedEndColor = colorTransitionPanelSample.EndColor.ToSKColor();
                var gridView = this.CurrentGridView;
                if (gridView == null)
                {
                    Sequence.InitGridView = null;
                }
                else
                {
                    // The current grid view is refreshed from the grid before its name is stored
                    // as the view to open next time.
                    Sequence.InitGridView = gridView.Name;
                    this.GridViewPopulate(gridView);
                }

                if (!Sequence.IsAnimation)
                {
                    // Tree 0 is stored only for non-animation sequences, and only while it is
                    // visible; otherwise it is cleared to null.
                    Sequence.TreeRootBeats = treeView0.Visible ? GridViewCreateSegment(treeView0.Root) : null;
                }

                // Save the file in a background worker, telling the user it's working on it
                var param = new SequenceClass.SaveFileParameters(newFilename, exportProtected);
                logger.LogInformation("{0}: {1}, {2}", "Save Sequence", exportProtected, newFilename);
                Exception ex = null;
                var worker = new BackgroundWorker { WorkerReportsProgress = true };
                worker.DoWork += Sequence.SaveFile_DoWork;
                using (var form = new FormRunBackgroundWorker("Saving sequence file...", worker, param))
                {
                    form.ShowDialog(mainForm);
                    ex = form.Error;
                }
                if (ex != null)
                {
                    logger.LogError(ex, $"SaveFile/background '{newFilename}' {exportProtected}");

                    var msg = "A problem occurred while saving the file:\n\n" + ex.Message;

                    this.ShowMessage(msg, "Save Sequence");
                    retVal = false;
                }
                else
                {
                    // param.Result is filled in by the worker, so it is read only when no
                    // exception was reported.
                    if (param.Result.WarningCount > 0)
                    {
                        var msg = "While saving the file, these warnings occurred:\n\n" + param.Result.AllWarnings;
                        this.ShowMessage(msg, "Save Sequence");
                    }
                    ++SaveCount;
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR(logger, ex, $"SaveFile '{newFilename}' {exportProtected}");

                var msg = "A problem occurred while saving the file:\n\n" + ex.Message;
                this.ShowMessage(msg, "Save Sequence");
                retVal = false;
            }
            finally
            {
                // The wait cursor is reset in every case, including early failures.
                this.Cursor = Cursors.Default;
            }

            // Return success/failure
            return retVal;
        }

        /// <summary>
        /// Saves the sequence and then copies the saved file to a new name. The name is the
        /// original base name plus the configured suffix, in the configured copy folder or else the
        /// sequence's folder. A dialog is shown only when the name or folder cannot be settled
        /// automatically.
        /// </summary>
        internal void SaveFileCopy()
        {
            if (Sequence == null)
            {
                return;
            }
            if (DemoFeatureUsed)
            {
                this.ShowMessage("A demo feature was used. Saving the file is no longer possible.", "Save A Copy");
                return;
            }
            var origSequenceFilePath = Sequence.Filepath;
            // A copy needs a file that already exists on disk under a known path.
            if (Sequence.SaveAsNew || string.IsNullOrEmpty(origSequenceFilePath))
            {
                this.ShowMessage("Do a regular save before trying to 'Save A Copy'", "Save A Copy");
                return;
            }

            string newfile = null;

            string defaultExt;
            string defaultFilter;
            ZenriVel.DotNetShared.FileNameConstants.GetDefaultExtAndFilter(lorActivation, IsProtected, out defaultExt, out defaultFilter);
            var seqSuffix = SeqRegistry.Instance.SaveCopySuffix;
            // The "/DATETIME" setting is replaced by a local timestamp in the "-yyyyMMdd-HHmmss"
            // pattern.
            if (seqSuffix == "/DATETIME")
            {
                seqSuffix = DateTime.Now.ToString("-yyyyMMdd-HHmmss");
            }
            var fileNameToUse = Path.GetFileNameWithoutExtension(origSequenceFilePath) + seqSuffix + defaultExt;
            var seqFolderToUse = Path.GetDirectoryName(origSequenceFilePath);

            var hasSaveCopyFolder = !string.IsNullOrWhiteSpace(SeqRegistry.Instance.SaveCopyFolder);
            var saveCopyFolderExists = hasSaveCopyFolder && Directory.Exists(SeqRegistry.Instance.SaveCopyFolder);
            // A configured copy folder that no longer exists forces the dialog instead of silently
            // falling back to the sequence folder.
            var showDialog = hasSaveCopyFolder && !saveCopyFolderExists;
            var dirToUse = saveCopyFolderExists ? SeqRegistry.Instance.SaveCopyFolder : seqFolderToUse;

            // An empty suffix would make the copy name equal the original, and a null folder
            // leaves nowhere to put it, so both cases also go to the dialog.
            if (string.IsNullOrWhiteSpace(seqSuffix) || showDialog || dirToUse == null)
            {
                using (var dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = dirToUse;
                    dlg.DefaultExt = defaultExt;
                    dlg.Filter = defaultFilter;
                    dlg.FileName = fileNameToUse;
                    dlg.Title = "Save A Copy";
                    dlg.OverwritePrompt = true;
                    dlg.CheckPathExists = true;
                    dlg.AddExtension = false;
                    // The dialog reopens until the user picks a path other than the original file
                    // or cancels, which leaves newfile null.
                    while (newfile == null && DialogResult.OK == dlg.ShowDialog(mainForm))
                    {
                        if (FileUtils.PathsMatch(dlg.FileName, origSequenceFilePath))
                        {
                            this.ShowMessage("Saving a copy to the original sequence file name is not allowed!", "Save A Copy");
                        }
                        else
                        {
                            // Make sure proper extension is on filename
                            newfile = System.IO.Path.ChangeExtension(dlg.FileName, defaultExt);
                        }
                    }
                }
            }
            else
            {
                // No dialog here, and File.Copy below overwrites an existing file of this name
                // without asking.
                newfile = Path.Combine(dirToUse, fileNameToUse);
            }


            if (newfile == null)
            {
                return;
            }

            this.logger.LogInformation("SequenceTab_Control.SaveFileCopy: " + newfile);
            // The sequence is saved to its own path first so the copy reflects the current edits.
            // If the save fails, no copy is made.
            if (this.SaveFile(string.Empty, false))
            {
                try
                {
                    System.IO.File.Copy(origSequenceFilePath, newfile, true);
                }
                catch (Exception ex)
                {
                    this.ShowMessage("A problem occurred while saving a copy:\n\n" + ex.Message, null);
                }
            }
        }

        internal void SetZoom(int propHeight, double timeWidth)
        {
            GridItemRowHeight = propHeight;
            timeline_Control1.ZoomSeconds(timeWidth);
        }

        internal void ShowFileReferences()
        {
            if (Sequence == null)
            {
                return;
            }

            using (var form = new FormFileReferences(Sequence))
            {
                form.ShowDialog(mainForm);
                // The dialog's updated subsequences are copied into a new array before they are
                // loaded.
                this.LoadSubsequences([..form.UpdatedSubsequences]);
            }
        }

        /// <summary>Sequence > Manage Picture Effects: the Picture effects' image files, replaced or removed in place.</summary>
        internal void ManagePictureEffects()
        {
            if (Sequence == null)
            {
                return;
            }

            using (var form = new FormFileReferences(Sequence, true))
            {
                form.ShowDialog(mainForm);
            }

            // Intensities are recalculated however the dialog was closed, since image files may
            // have been replaced or removed.
            this.StartBackgroundCalcIntensities();
            InvalidateGrid();
        }

        /// <summary>
        /// Runs on the playback clock. It applies pending pause or resume requests, moves
        /// playbackCurrentTick forward by the queued ticks or by the media player's clock, handles
        /// animation loops and the end of playback, and then pushes the frame to the lights and the
        /// grid. Returns the current tick in every case.
        /// </summary>
        internal int UpdatePlayState()
        {
            // The Pausing and Resuming states set by TogglePause are turned into Paused and
            // Playing here, on the playback clock.
            if (PlayState == PlayStateEnum.Pausing)
            {
                PausePlayback();
            }
            else if (PlayState == PlayStateEnum.Resuming)
            {
                ResumePlayback();
            }

            // Check if there's been timer ticks since the last update
            var ticks = Interlocked.Exchange(ref this.tickIncrement, 0);
            // With no new ticks or nothing playing, the position is returned unchanged and nothing
            // is repainted.
            if (PlayState == PlayStateEnum.None || ticks == 0 || mainForm == null || Sequence == null)
            {
                return playbackCurrentTick;
            }

            var oldCurTick = playbackCurrentTick;
            int newCent = -1;
            bool repeatPlayback = false;

            lock (playstateLock)
            {
                if ((mediaWindow != null) && mediaWindow.IsMediaOpened)
                {
                    var psos = mediaWindow.MediaState;
                    switch (psos)
                    {
                        case LorMediaState.IsLoading:
                            // While the media is still loading, the timer ticks move the position
                            // forward unless paused.
                            if (PlayState != PlayStateEnum.Paused)
                            {
                                Interlocked.Add(ref playbackCurrentTick, ticks);
                            }
                            break;
                        case LorMediaState.IsPlaying:
                            var mediaTime = mediaWindow.PlayerTime.TotalSeconds;
                            newCent = Convert.ToInt32(mediaTime * 100);
                            var mediaTick = Seconds2Tick(mediaTime);
                            // The media clock only moves the position forward; a media time behind
                            // the current tick is ignored, so the cursor never steps back. Other
                            // media states leave the position unchanged.
                            if (mediaTick >= playbackCurrentTick)
                            {
                                playbackCurrentTick = mediaTick;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (PlayState != PlayStateEnum.Paused)
                    {
                        Interlocked.Add(ref playbackCurrentTick, ticks);
                    }
                }

                // Check for loopback animation
                if (Sequence.IsAnimation)
                {
                    // A loop fires when its end was crossed in this update: the old position was
                    // before EndCSec and the new one is at or past it. Example: moving from 990 to
                    // 1005 centiseconds crosses a loop ending at 1000 and jumps to that loop's
                    // StartCSec at its speed ratio.
                    var point = GetNextAnimationLoop();
                    var mult = EffectConstants.TimerCSec;
                    var oldCurCent = oldCurTick * mult;
                    while ((point != null) && (oldCurCent < point.EndCSec) && (point.EndCSec <= (playbackCurrentTick * mult)))
                    {
                        playbackCurrentTick = EffectConstants.Centisecond2Tick(point.StartCSec);
                        playbackLoopSpeed = point.SpeedRatio;
                        ++playbackLoopIndex;
                        var lg = logger;
                        lg?.LogInformation("UpdatePlayState starting loop: newpos={0}, index={1}, speed={2}", playbackCurrentTick, playbackLoopIndex, playbackLoopSpeed.ToString(CultureInfo.InvariantCulture));
                        // After an end marker, the next loop is fetched and checked against the
                        // new position. After any other loop the checks stop and playback restarts
                        // from the new position.
                        if (point.IsEndMarker)
                        {
                            point = GetNextAnimationLoop();
                        }
                        else
                        {
                            point = null;
                            StartPlayback(false);
                        }
                    }
                }

                // Check for ending playback
                if ((playbackCurrentTick >= Sequence.TotalTicks) ||
                    (playbackCurrentTick > playbackEndTick))
                {
                    StopLocalPlayback(false);
                    MakeTimeVisibleMSec(playbackStartMSec);

                    if (currentAudioWizard != null)
                    {
                        currentAudioWizard.PlaybackStopped();
                        this.logger?.LogInformation("UpdatePlayState - end of audio wizard playback");
                    }
                    else
                    {
                        // Repeat is only flagged here and started after the lock is released. It
                        // is skipped while an effect dialog is open and during audio wizard
                        // playback.
                        if (ribbonButtonPlayLoop.Checked && !mainForm.EffectDialogVisible)
                        {
                            repeatPlayback = true;
                        }
                        else
                        {
                            this.logger?.LogInformation("UpdatePlayState - end of playback");
                        }
                    }
                }
            }

            // Only update the display while still playing
            if ((PlayState != PlayStateEnum.None) && !(mainForm.EffectDialogVisible))
            {
                // Send the current frame to the lights
                if (SharedOutput.Instance.LightController.LightsEnabled)
                {
                    // Only signals that a frame is ready; the frame is sent elsewhere.
                    this.sendPreviewFrameToLightsSignal.Set();
                }

                // Repaint all visible parts of the grid
                glControlGrid.Refresh();

                // Notify wizard
                if (currentAudioWizard != null)
                {
                    if (newCent < 0)
                    {
                        // When the media clock was not read in this update, the wizard's time is
                        // taken from the tick position converted with TimerCSec.
                        newCent = playbackCurrentTick * EffectConstants.TimerCSec;
                    }
                    currentAudioWizard.UpdatePlaybackTime(newCent);
                }
            }

            if (repeatPlayback)
            {
                // With a media file the repeat is started through timerPlayRepeat; otherwise it
                // restarts at once.
                if ((mediaWindow != null) && mediaWindow.HasMediaFile)
                {
                    this.timerPlayRepeat.Start();
                }
                else
                {
                    this.RepeatPlayback();
                }
            }

            return playbackCurrentTick;
        }

        /// <summary>
        /// Both trees get their text refreshed before they are invalidated, so the repaint shows
        /// the new text.
        /// </summary>
        internal void RepaintGridTree()
        {
            RefreshText(treeView0);
            RefreshText(treeView1);
            treeView0.Invalidate();
            treeView1.Invalidate();
        }

        /// <summary>
        /// Asks for a name for a new freeform timing grid, suggesting a unique name built from
        /// baseName. The grid is added to the sequence and returned only if the user confirms. The
        /// user may change the suggested name. Returns null when cancelled or when no sequence is
        /// loaded.
        /// </summary>
        internal ZenriVel.Sequence.TimingGridFree AddTimingGridForAudioWizard(string baseName)
        {
            if (this.Sequence == null)
            {
                return null;
            }

            var uniqueName = this.Sequence.TimingGridUniqueName(baseName);
            ZenriVel.Sequence.TimingGridFree retVal = null;
            string text;
            if (InputBox.ShowDialog("New Freeform Timing Grid", "Enter a name for the new timing grid:", uniqueName, out text, ZenriVel.CommonControls.InputBoxResultType.AllowNothing) == DialogResult.OK)
            {
                retVal = new ZenriVel.Sequence.TimingGridFree { Name = text };
                this.AddTimingGrid(retVal);
            }

            return retVal;
        }
    }
}
