/*
 * Handles the toolbar, ribbon, menu and timer events of one sequence tab. It enables undo and redo
 * controls from any thread and maps the intensity-calculation state to an icon and to playback
 * availability. Skew and effect-length changes run on a BackgroundWorker behind a modal progress
 * dialog, and a sound-level pass turns audio energy into effects. Timers drive auto-scroll while
 * dragging and the grid tooltips, sharing state through fields such as dragTimerCount,
 * selectEndPropIdx, tooltipsOpenCount and tooltipLastCursorPosition. Edits generally finish with
 * InvalidateGrid followed by StartBackgroundCalcIntensities, and timing-mark commands only act
 * when the selected timing grid is a TimingGridFree.
 */
namespace ZenriVel.Sequencer {
    using Microsoft.Extensions.Logging;
    using SkiaSharp;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Runtime.InteropServices;
    using ZenriVel.CommonControls;
    using ZenriVel.DotNetShared;
    using ZenriVel.Sequence;
    using ZenriVel.Sequence.MotionEffects;
    using static ZenriVel.Sequencer.Properties.Resources;
    using static ZenriVel.Sequence.SequenceClass;
    using static OpenTK.Graphics.OpenGL.GL;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// a complete sequence UI - each tab gets one
    /// </summary>
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback,IWaveformControl {
        #region Undo/Redo
        /// <summary>
        /// Can be called from a worker thread. In that case the call re-enters itself through
        /// Invoke on the control's UI thread, which blocks until it runs, so the ribbon button and
        /// the menu item are only changed on that thread and always stay in step.
        /// </summary>
        private void UpdateUndo(bool hasItems) {
            if (this.InvokeRequired) {
                Invoke(new UpdateUndoRedo(this.UpdateUndo), new object[] { hasItems });
            } else {
                this.ribbonButtonUndo.Enabled = hasItems;
                this.toolStripMenuItemUndo.Enabled = hasItems;
            }
        }
        /// <summary>
        /// Same thread handling as UpdateUndo, but for the redo ribbon button and menu item.
        /// </summary>
        private void UpdateRedo(bool hasItems) {
            if (this.InvokeRequired) {
                Invoke(new UpdateUndoRedo(this.UpdateRedo), new object[] { hasItems });
            } else {
                this.ribbonButtonRedo.Enabled = hasItems;
                this.toolStripMenuItemRedo.Enabled = hasItems;
            }
        }
        #endregion Undo/Redo
        #region Event Handlers
        private void Sequence_TimingGridsChanged(object? sender, SequenceClass.TimingGridsChangedEventArgs e) {
            LoadTimingGrids(e.NewGrid);
        }
        /// <summary>
        /// A state that matches no case leaves both the icon and the playback buttons as they were,
        /// but the picture box is still invalidated afterwards so any new image repaints.
        /// </summary>
        private void SetIntensityDataIcon(IntensityDataStateEnum newstate) {
            // Playback is allowed when intensity data is Complete, CompleteWithErrors or not yet
            // calculated. Error and Calculating disable it.
            switch (newstate) {
                case IntensityDataStateEnum.Error:
                toolStripPictureBoxPreviewCalc.PictureBoxImage = QuestionMark;
                EnablePlaybackButtons(false);
                break;
                case IntensityDataStateEnum.Calculating:
                toolStripPictureBoxPreviewCalc.PictureBoxImage = loading2;
                EnablePlaybackButtons(false);
                break;
                case IntensityDataStateEnum.Complete:
                toolStripPictureBoxPreviewCalc.PictureBoxImage = GreenCircleCheckIcon;
                EnablePlaybackButtons(true);
                break;
                case IntensityDataStateEnum.CompleteWithErrors:
                toolStripPictureBoxPreviewCalc.PictureBoxImage = WarningSign;
                EnablePlaybackButtons(true);
                break;
                case IntensityDataStateEnum.Uncalculated:
                toolStripPictureBoxPreviewCalc.PictureBoxImage = pause20;
                EnablePlaybackButtons(true);
                break;
            }
            toolStripPictureBoxPreviewCalc.Invalidate();
        }
        #endregion
        #region Skew/Sound Level
        private void SkewRowsToolStripMenuItem_Click(object sender, EventArgs e) {
            // The handler stops without showing a dialog if CheckTimelineAndSelection returns null
            // or GetSelectionParms fails. Only the selected time span and rows are passed on.
            if (CheckTimelineAndSelection() == null || !GetSelectionParms(out int startCSec, out int endCSec, out int firstRow, out int lastRow)) return;
            SkewPrompt("Skew Selected Area", GetSelectedRows(true).ToArray(), startCSec, endCSec);
        }
        /// <summary>
        /// Shows the skew dialog pre-filled with the last values used. SkewParameters are built
        /// only when the user confirms with a non-zero offset, and the result always goes to
        /// SkewRun, which treats null as "cancelled or no change".
        /// </summary>
        private void SkewPrompt(string caption, ISeqEventCollection[] skewRows, int startCSec, int endCSec) {
            if (Sequence == null) return;
            // skewGrid is null whenever the selected grid is not a free-form grid, and that turns
            // off the dialog's option to skew the current grid.
            TimingGridFree? skewGrid = toolStripComboBoxTimingGrid.SelectedItem as TimingGridFree;

            SkewParameters? parameters = null; //assume prompt canceled, or no changes made
            using (var dlg = new FormSkewRows()) {
                dlg.Title = caption;
                dlg.SkewCSec = lastSkewCSec;
                dlg.CanSkewEffects = skewRows.Length > 0;
                // Skewing effects is offered and pre-checked only when rows are selected. An empty
                // row array forces it off whatever was remembered from last time.
                dlg.SkewEffects = lastSkewEffects && skewRows.Length > 0;
                dlg.SkewTimingMarks = lastSkewTimingMarks;
                dlg.CanSkewCurrentTimingGrid = skewGrid != null;

                if (dlg.ShowDialog(mainForm) == DialogResult.OK) {
                    int deltaCsec = dlg.SkewCSec;
                    bool changeEffects = dlg.SkewEffects;
                    SkewTimingGrids tgs = dlg.SkewTimingMarks;

                    // With a zero offset, parameters stays null, so SkewRun returns at once. The
                    // chosen options are still remembered below.
                    if (deltaCsec != 0) {
                        // An empty array, not null, is passed when effects are not to be moved, so
                        // only the chosen timing grids are affected.
                        ISeqEventCollection[] collections = changeEffects ? skewRows : [];

                        // grids stays null for any option other than current or all, and also for
                        // current when no free-form grid is selected.
                        TimingGridFree[]? grids = null;
                        switch (tgs) {
                            case SkewTimingGrids.current:
                            if (skewGrid != null) {
                                grids = [skewGrid];
                            }
                            break;
                            case SkewTimingGrids.all:
                            // ToArray takes a snapshot of the free-form grids at this moment and
                            // passes it as the grid list.
                            grids = Sequence.TimingGridsFree.ToArray();
                            break;
                        }

                        parameters = new SkewParameters(startCSec, endCSec, deltaCsec, collections, grids);
                    }
                    // These values are saved on every OK, even with a zero offset, and they seed
                    // the next dialog. Cancel leaves them unchanged.
                    lastSkewEffects = changeEffects;
                    lastSkewTimingMarks = tgs;
                    lastSkewCSec = deltaCsec;
                }
            }
            SkewRun(parameters, caption);
        }

        /// <summary>
        /// Runs Sequence.SkewEffects_DoWork on a BackgroundWorker inside a modal
        /// FormRunBackgroundWorker that is given parms. ShowDialog blocks until the dialog closes,
        /// and then the dialog's Error property holds any exception from the work.
        /// </summary>
        private void SkewRun(SkewParameters? parms, string caption) {
            if (Sequence == null || parms == null) {
                return; //cancelled or no change
            }
            // The row count is only for the log line. A null collection array counts as 0 rows.
            int rows = parms.EventCollections == null ? 0 : parms.EventCollections.Length;
            logger.LogInformation("{0}: {1} to {2}, {3} rows", caption, parms.StartCSec, parms.EndCSec, rows);

            Exception? error = null;
            var worker = new BackgroundWorker() { WorkerReportsProgress = true };
            worker.DoWork += this.Sequence.SkewEffects_DoWork;
            using (var runBackgroundDlg = new CommonControls.FormRunBackgroundWorker("Skewing effects...", worker, parms)) {
                runBackgroundDlg.ShowDialog(mainForm);
                error = runBackgroundDlg.Error;
            }
            // Any error is logged and shown. The grid redraw and the intensity recalculation below
            // run whether or not an error occurred.
            if (error != null) {
                LogUtils.Instance.SendErrorToLOR(logger, error, caption);
                ShowMessage("A problem occurred  while skewing effects:\n\n" + error.Message, caption);
            }
            InvalidateGrid();
            StartBackgroundCalcIntensities();
        }
        #endregion Skew
        #region ChangeEffectLength
        /// <summary>
        /// Same flow as SkewRun but with ChangeEffectLength_DoWork. Because of the using
        /// declaration, the dialog is disposed at the end of the method, after the redraw and the
        /// recalculation rather than before them.
        /// </summary>
        private void ChangeEffectLengthRun(SkewParameters? parms, string caption) {
            if (Sequence == null || parms == null) {
                return; //cancelled or no change
            }
            int rows = parms.EventCollections == null ? 0 : parms.EventCollections.Length;
            logger.LogInformation("{0}: {1} to {2}, {3} rows", caption, parms.StartCSec, parms.EndCSec, rows);

            Exception? error = null;
            var worker = new BackgroundWorker() { WorkerReportsProgress = true };
            worker.DoWork += this.Sequence.ChangeEffectLength_DoWork;
            using var runBackgroundDlg = new CommonControls.FormRunBackgroundWorker("Changing effect length...", worker, parms);
            runBackgroundDlg.ShowDialog(mainForm);
            error = runBackgroundDlg.Error;
            if (error != null) {
                LogUtils.Instance.SendErrorToLOR(logger, error, caption);
                ShowMessage("A problem occurred  while changing effect length:\n\n" + error.Message, caption);
            }
            InvalidateGrid();
            StartBackgroundCalcIntensities();
        }
        #endregion Change Effect Length
        #region SoundLevel
        /// <summary>
        /// Turns audio loudness over the selected span into On effects on each selected row. The
        /// span is cut into blocks of EffectConstants.TimerCSec centiseconds. Each block's peak
        /// energy is scaled so that the loudest block becomes 100, and that value is the block's
        /// intensity.
        /// </summary>
        private void SoundLevelToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!GetSelectionParms(out int startCSec, out int endCSec, out int _, out int _)) {
                return;
            }
            // This check comes after GetSelectionParms, so a missing selection returns silently
            // and the message is shown only when there is a selection but no audio.
            if (Sequence == null || !Sequence.Audio.HasAudioData) {
                ShowMessage("No audio data is available.");
                return;
            }
            int CSecPerBlock = EffectConstants.TimerCSec;

            var BlockMaxValues = new List<float>();
            float absoluteMax = 0;
            logger.LogInformation("SoundLevelToolStripMenuItem_Click: " + startCSec.ToString() + "-" + endCSec.ToString());
            // All the effects added below belong to one undo transaction, so a single undo removes
            // the whole sound-level pass.
            using (Sequence.UndoRedo.StartTransaction("")) {
                // Energies are prepared once up front. GetEnergy is then read once for each
                // centisecond of the span.
                Sequence.Audio.CalcEnergiesIfNeeded();
                // For example, with a block size of 5 and a span of 0 to 12, the blocks are 0–5,
                // 5–10 and 10–12. The last block is shorter because blockEnd is clamped to
                // endCSec.
                for (int csec = startCSec; csec < endCSec; csec += CSecPerBlock) {
                    int blockEnd = Math.Min(endCSec, csec + CSecPerBlock);
                    // The peak starts at 0, so a block whose energies are all at or below 0
                    // records 0.
                    float blockMaxValue = 0;
                    for (int blockCSec = csec; blockCSec < blockEnd; blockCSec++) {
                        float energy = Sequence.Audio.GetEnergy(blockCSec);
                        blockMaxValue = Math.Max(blockMaxValue, energy);
                    }
                    BlockMaxValues.Add(blockMaxValue);
                    absoluteMax = Math.Max(absoluteMax, blockMaxValue);
                }

                //start color- max intensity- end color
                var parms = EffectMixParms.ConvertChannelEffect(DotNetShared.ChannelEffectEnum.On, StartColor, EndColor);

                int csecStart = startCSec;
                // This is the factor that maps the loudest block to 100. For example, an
                // absoluteMax of 0.4 gives 250, so a block peak of 0.2 becomes 50. With silent
                // audio absoluteMax is 0, and the factor 1 avoids dividing by zero while leaving
                // every block at 0.
                var absoluteMaxValue = absoluteMax > 0 ? 100f / absoluteMax : 1f;
                var effectsTargeted = GetSelectedRows(false).ToArray();
                // csecStart advances block by block in step with the first loop, so
                // BlockMaxValues[c] matches the time range being filled here.
                for (int c = 0; c < BlockMaxValues.Count; c++) {
                    int csecEnd = Math.Min(endCSec, csecStart + CSecPerBlock);
                    float blockmaxvalue = BlockMaxValues[c] * absoluteMaxValue;
                    // Convert.ToInt32 rounds to the nearest whole number, with halves going to the
                    // even neighbour. The result is in the range 0 to 100.
                    int gradientStep = Convert.ToInt32(blockmaxvalue);
                    // colorFrac runs from 0 at the first block to 1 at the last; five blocks give
                    // 0, .25, .5, .75 and 1. The c == 0 test also avoids a division by zero when
                    // there is only one block.
                    double colorFrac = c == 0 ? 0 : (c / (BlockMaxValues.Count - 1.0));
                    foreach (var row in effectsTargeted) {
                        // The two type tests are independent, so a row that matched both would get
                        // both Add calls.
                        if (row is ISeqEventCollectionEffects rowEffects) {
                            // If ConvertChannelEffect returned null, effect rows get nothing,
                            // while channel rows below are still filled.
                            if (parms != null) {
                                rowEffects.Add(csecStart, csecEnd, gradientStep, gradientStep, parms, true, true, true, true);
                            }
                        }
                        if (row is SeqEventCollectionChannel rowChan) {
                            // RGB channels get a colour rather than a level. The colour is the
                            // start-to-end blend at colorFrac, darkened by the block level scaled
                            // to 0–1, so quieter blocks come out darker.
                            if (rowChan.IsRgbChannel) {
                                //Set Intensity and Mix for Preview
                                var blendColor = ColorUtils.ToArgb32(ColorUtils.DarkenOpaque
                                    (ColorUtils.Get2ColorBlend(StartColor, EndColor, colorFrac), blockmaxvalue / 100.0));
                                rowChan.Add(csecStart, csecEnd, blendColor, blendColor, DotNetShared.ChannelEffectEnum.On, true, true, true, true);
                            } else {
                                //Single color channel
                                rowChan.Add(csecStart, csecEnd, gradientStep, gradientStep, DotNetShared.ChannelEffectEnum.On, true, true, true, true); //Do not paste shaping because we still need to set intensities and such
                            }
                        }
                    }
                    // The next block starts exactly where this one ended, with no gaps or
                    // overlaps.
                    csecStart = csecEnd;
                }
            }
            InvalidateGrid();
            StartBackgroundCalcIntensities();
        }
        #endregion SoundLevel
        #region MaxWaveformCsec
        /// <summary>
        /// Handles exceptions from tasks whose faults nobody observed. It logs the exception, marks
        /// it observed, and sets the intensity state to CompleteWithErrors, which is one of the
        /// states for which SetIntensityDataIcon enables playback.
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e) {
            LogUtils.Instance.SendErrorToLOR(logger, e.Exception, "TaskScheduler_UnobservedTaskException");
            e.SetObserved();  //Cancel .NET 4.0 unhandled exception handling
            // Set the Intensity Data Analysis Complete, but with Errors.  So user can proceed  
            if (Sequence != null) Sequence.IntensityDataState = IntensityDataStateEnum.CompleteWithErrors;
            ShowMessage("A problem occurred in a background task:\n\n" + e.Exception.Message);
        }
        #endregion

        /// <summary>
        /// Keeps the horizontal scrollbar in step with the timeline's zoom and start position, then
        /// refreshes the waveform and the grid. A span of zero or less, or no sequence, leaves
        /// everything untouched.
        /// </summary>
        private void UpdateHorizontalPosition() {
            int spanMsec = timeline_Control1.SpanMSec;
            if (Sequence == null || spanMsec <= 0) return;

            long totalMSec = Sequence.TotalCentiseconds * 10;
            long overhang = totalMSec - spanMsec;

            // The thumb size is proportional to the visible fraction. For example, a Maximum of
            // 10000 with 30000 ms visible out of 120000 ms gives 2500. The long cast keeps Maximum
            // times spanMsec from overflowing int.
            int largeChange =
                (int)(hScrollBar1.Maximum * (long)spanMsec / totalMSec);
            hScrollBar1.LargeChange = largeChange;

            // The position is set only when the sequence is longer than the visible span.
            // Otherwise the scrollbar value is left as it is.
            if (overhang > 0) {
                // Value is StartPct times Maximum+1, clamped to Maximum so that a start at the far
                // end stays a valid scrollbar value.
                double scale = hScrollBar1.Maximum + 1;
                hScrollBar1.Value = Math.Min(hScrollBar1.Maximum,
                    Convert.ToInt32(scale * timeline_Control1.StartPct));
            }
            UpdateWaveform();
            InvalidateGrid();
        }

        private void TimelineControl_ZoomChanged(object? sender, EventArgs e) {
            UpdateHorizontalPosition();
        }

        public void WaveColorsUpdated() {
            // The spectrogram is flagged dirty before the repaint so that the new wave colours
            // take effect.
            spectrogramDirty = true;
            InvalidateGrid();
        }

        /// <summary>
        /// change the height of the audio window
        /// </summary>
        /// <param name="newHeight"></param>
        public void ChangeAudioDisplayHeight(int newHeight) {
            WaveformHeight = newHeight;
        }

        /// <summary>
        /// Auto-scrolls while dragging. Nothing happens until dragTimerCount reaches 5. Past the
        /// left or right edge, the timeline moves 1.5% times a speed factor. The factor is read
        /// from DragSpeedFactor at distance/15, clamped to the last entry, so a cursor 40 px
        /// outside uses index 2.
        /// </summary>
        private void TimerDrag_Tick(object? sender, EventArgs e) {
            dragTimerCount++;
            if (dragTimerCount < 5) {
                return;
            }

            var clientLoc = glControlGrid.PointToClient(Cursor.Position);
            int right = glControlGrid.Width - 1;
            if (clientLoc.X < 0) {
                int distance = 0 - clientLoc.X;
                int distanceIdx = Math.Min(DragSpeedFactor.Length - 1, distance / 15);
                timeline_Control1.MovePercent(-.015 * DragSpeedFactor[distanceIdx]);

                double scale = hScrollBar1.Maximum + 1;
                // The scrollbar follows the timeline position moved above, using the same
                // StartPct-to-value mapping as UpdateHorizontalPosition.
                hScrollBar1.Value = Convert.ToInt32(scale * timeline_Control1.StartPct);

                // The drag position is recalculated from the X coordinate outside the grid after
                // the timeline has scrolled.
                CalcNewDragPosition(clientLoc.X);
                UpdateWaveform();
                InvalidateGrid();
            } else if (clientLoc.X > right) {
                int distance = clientLoc.X - right;
                int distanceIdx = Math.Min(DragSpeedFactor.Length - 1, distance / 15);
                timeline_Control1.MovePercent(.015 * DragSpeedFactor[distanceIdx]);

                double scale = hScrollBar1.Maximum + 1;
                hScrollBar1.Value = Convert.ToInt32(scale * timeline_Control1.StartPct);

                CalcNewDragPosition(clientLoc.X);
                UpdateWaveform();
                InvalidateGrid();
            }
            // Vertical auto-scroll. The row area starts below the audio area, whose height is
            // audioHeight.
            int top = audioHeight;
            // In treeView0 the selection end moves one row per tick whatever the distance. In
            // treeView1, below, it moves by the distance-based speed factor.
            if (treeView0.Visible && selectTree == treeView0) {
                int bottom = top + treeView0.Height;
                if (clientLoc.Y < top) {
                    if (selectEndPropIdx > 0) {
                        selectEndPropIdx--;
                        selectTree.SelectedIndex = selectEndPropIdx;
                        InvalidateGrid();
                    }
                } else if (clientLoc.Y > bottom) {
                    int rMax = selectTree.RowCount - 1;
                    if (selectEndPropIdx < rMax) {
                        selectEndPropIdx++;
                        selectTree.SelectedIndex = selectEndPropIdx;
                        InvalidateGrid();
                    }
                }
            } else if (selectTree == treeView1) {
                // treeView1's rows start under treeView0 when treeView0 is visible, and they
                // extend to the bottom of the grid control.
                top += treeView0.Visible ? treeView0.Height : 0;
                int bottom = glControlGrid.Height;
                if (clientLoc.Y < top) {
                    if (selectEndPropIdx > 0) {
                        int distance = top - clientLoc.Y;
                        int distanceIdx = Math.Min(DragSpeedFactor.Length - 1, distance / 15);
                        int speedFactor = DragSpeedFactor[distanceIdx];                        
                        // For example, index 10 with a speed factor of 4 becomes 6. Math.Max keeps
                        // the index from going below 0, and Math.Min below keeps it at or under
                        // RowCount - 1.
                        selectEndPropIdx = Math.Max(0, selectEndPropIdx - speedFactor);
                        selectTree.SelectedIndex = selectEndPropIdx;
                        InvalidateGrid();
                    }
                } else if (clientLoc.Y > bottom) {
                    int rMax = selectTree.RowCount - 1;
                    if (selectEndPropIdx < rMax) {
                        int distance = clientLoc.Y - bottom;
                        int distanceIdx = Math.Min(DragSpeedFactor.Length - 1, distance / 15);
                        int speedFactor = DragSpeedFactor[distanceIdx];
                        selectEndPropIdx = Math.Min(rMax, selectEndPropIdx + speedFactor);                        
                        selectTree.SelectedIndex = selectEndPropIdx;
                        InvalidateGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Each tick updates the waveform cursor line and the grid tooltip. Nothing is done when
        /// the grid is hidden, the sequence is protected, or there is no main form.
        /// </summary>
        private void TimerGridTip_Tick(object? sender, EventArgs e) {
            if (!glControlGrid.Visible || IsProtected || mainForm == null) {
                return;
            }

            var clientLoc = glControlGrid.PointToClient(Cursor.Position);
            bool contained = glControlGrid.ClientRectangle.Contains(clientLoc);
            bool contextMenu = ContextMenuVisible;
            //update the wave form
            if (WaveformHeight > 0 && !contextMenu && !mainForm.EffectDialogVisible) {                
                // cursorX is -1 whenever the cursor is outside the grid, the parent form lacks
                // focus, or playback is not stopped.
                cursorX = contained && base.ParentForm != null && base.ParentForm.ContainsFocus && PlayState == PlayStateEnum.Stopped ? clientLoc.X : -1; 
                InvalidateGrid();
            }
            //update grid tooltips
            bool enabledTT = SequenceTooltipSettings.TooltipsEnabled;
            // Tooltip cycle: a tip opens once tooltipsOpenCount reaches TooltipsOpenTicks and the
            // cursor has moved. It then stays, refreshing each tick, until its time runs out,
            // unless TooltipsCloseByTime is off. Any blocking condition hides it at once.
            if (enabledTT) {
                bool isActivated = base.ParentForm != null && base.ParentForm.ContainsFocus;
                bool cursorMoved = Cursor.Position != tooltipLastCursorPosition;
                if (!contained || contextMenu || currentAudioWizard != null || !isActivated || Control.MouseButtons != MouseButtons.None
                    || PlayState != PlayStateEnum.Stopped || mainForm.EffectDialogVisible) {
                    HideTooltip();
                } else {
                    if (tooltipForm != null) {
                        if (!SequenceTooltipSettings.TooltipsCloseByTime) {
                            UpdateGridTip();
                            return;
                        }

                        if (tooltipsVisbleMSec > 0) {
                            // The remaining time counts down by the timer interval on each tick.
                            // For example, a TooltipsCloseCSec of 300 gives 3000 ms, which is 30
                            // ticks at a 100 ms interval.
                            tooltipsVisbleMSec -= timerGridTip.Interval;
                            UpdateGridTip();
                        } else {
                            HideTooltip();
                        }
                    } else if (tooltipsOpenCount >= SequenceTooltipSettings.TooltipsOpenTicks & cursorMoved) {
                        OpenTooltip();
                    } else {
                        tooltipsOpenCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Any existing tip is hidden first, so only one tip form is tracked at a time. The visible
        /// time is set from TooltipsCloseCSec converted to milliseconds.
        /// </summary>
        private void OpenTooltip() {
            HideTooltip();
            tooltipForm = new FormSequenceGridTip() { Owner = base.ParentForm };
            tooltipsVisbleMSec = SequenceTooltipSettings.TooltipsCloseCSec * 10;

            var cur = Cursor.Position;
            // The tip is placed 16 px right of and below the cursor, then moved as needed so that
            // it fits on the screen.
            cur.Offset(16, 16);
            var fr = FormUtils.ConstrainToScreen(new Rectangle(cur, tooltipForm.Size));
            // Activation is read before Show, because Show activates the new form. Focus is handed
            // back to this control afterwards if it had it.
            bool wasActivated = base.IsActivated;            
            tooltipForm.Location = fr.Location;
            tooltipForm.Show();
            // The new tip is filled even where the cursor has not moved since the last fill (key P).
            tooltipLastCursorPosition = Point.Empty;
            UpdateGridTip();
            if (wasActivated) {
                this.Focus();
            }
        }

        /// <summary>
        /// The labels show the time under the last mouse-down. Every item except copy is enabled
        /// only for a free-form grid on a loaded sequence. The three paste items additionally need
        /// timings on the main form's timing clipboard. Copy keeps whatever enabled state it
        /// already had.
        /// </summary>
        private void UpdateTimingMenu(ToolStripItemCollection dropDownItems) {
            string str = LORTime.FormatCSec(timeline_Control1.Pixel2Centisecond(mouseDownPosition.X));
            addToolStripMenuItem.Text = "Insert Timing at " + str;
            deleteToolStripMenuItem.Text = "Delete Timing near " + str;
            pasteTimingAt0ToolStripMenuItem.Text = "Paste Timing at " + str;

            bool isTimingFree = toolStripComboBoxTimingGrid.SelectedItem is TimingGridFree && Sequence != null && Sequence.IsLoaded;
                        
            foreach (var o in dropDownItems) {
                if (o is ToolStripMenuItem mi) {
                    if (mi != copyTimingToolStripMenuItem) {
                        mi.Enabled = isTimingFree;
                    }                    
                }
            }            
            if (isTimingFree && mainForm != null) {
                bool pasteReady = mainForm.TimingClipboardCount > 0;
                pasteTimingAt0ToolStripMenuItem.Enabled = pasteReady;
                pasteTimingAtToolStripMenuItem.Enabled = pasteReady;
                pasteMultipleTimingsToolStripMenuItem .Enabled = pasteReady;
            }
        }

        private void ContextMenuStripTimeline_Opening(object? sender, CancelEventArgs e) {
            // The marker items act like radio buttons for PlaybackProgressIndicator values 0 to 4.
            // Any other value leaves all five unchecked.
            zoomToPlayRangeToolStripMenuItem.Enabled = clearSelectionToolStripMenuItem.Enabled = timeline_Control1.HasValidPlayRange;
            setPlayRangeStartToolStripMenuItem.Enabled = timeline_Control1.CanSetPlayRangeStart;
            setPlayRangeEndToolStripMenuItem.Enabled = timeline_Control1.CanSetPlayRangeEnd;

            toolStripMenuItemMarker0.Checked = SeqRegistry.Instance.PlaybackProgressIndicator == 0;
            toolStripMenuItemMarker1.Checked = SeqRegistry.Instance.PlaybackProgressIndicator == 1;
            toolStripMenuItemMarker2.Checked = SeqRegistry.Instance.PlaybackProgressIndicator == 2;
            toolStripMenuItemMarker3.Checked = SeqRegistry.Instance.PlaybackProgressIndicator == 3;
            toolStripMenuItemMarker4.Checked = SeqRegistry.Instance.PlaybackProgressIndicator == 4;

            // Duplicate separators are removed after the items have been updated.
            FormUtils.RemoveDupSeparators(contextMenuStripTimeline.Items);
        }

        private void ContextMenuStripTiming_Opening(object? sender, CancelEventArgs e) {
            //freeform timing grids only
            if (!(toolStripComboBoxTimingGrid.SelectedItem is TimingGridFree)) {
                // Cancelling here stops the timing context menu from opening at all for grids that
                // are not free-form.
                e.Cancel = true;
                return;
            }
            UpdateTimingMenu(contextMenuStripTiming.Items);
        }
        private void TimingMarkToolStripMenuItem_DropDownOpening(object? sender, EventArgs e) {
            UpdateTimingMenu(timingMarkToolStripMenuItem.DropDownItems);
        }

        private void ToolStripButtonPause_Click(object? sender, EventArgs e) {
            TogglePause();
        }

        private void ToolStripButtonPlayAll_Click(object? sender, EventArgs e) {
            PlayPreview(PlaybackRange.full);
        }

        private void ToolStripButtonPlayFromHere_Click(object? sender, EventArgs e) {
            PlayPreview(PlaybackRange.visible2end);
        }

        private void ToolStripButtonPlaySelection_Click(object? sender, EventArgs e) {
            if (timeline_Control1.HasValidPlayRange || SelectionIsValid) {
                PlayPreview(PlaybackRange.selection);
            } else {
                FlexibleMessageBox.Show(mainForm, "Cannot start playback. Nothing is selected.", "Play Selection");
            }
        }

        private void ToolStripButtonPlayToHere_Click(object? sender, EventArgs e) {
            PlayPreview(PlaybackRange.beginning2visible);
        }

        private void ToolStripButtonPlayVisible_Click(object? sender, EventArgs e) {
            PlayPreview(PlaybackRange.visible);
        }

        private void ToolStripButtonRedo_Click(object? sender, EventArgs e) {
            Redo();
        }

        private void ToolStripButtonStop_Click(object? sender, EventArgs e) {
            //holding Shift, stop all preview instances
            mainForm?.StopPlayback(!Control.ModifierKeys.HasFlag(Keys.Shift));
        }

        private void ToolStripButtonUndo_Click(object? sender, EventArgs e) {
            Undo();
        }

        private void RibbonButtonZoomShorter_Click(object? sender, EventArgs e) {
            GridItemRowHeight--;
        }

        private void RibbonButtonZoomTaller_Click(object? sender, EventArgs e) {
            GridItemRowHeight++;
        }

        private void ToolStripButtonZoomIn_Click(object? sender, EventArgs e) {
            timeline_Control1.ZoomIn();
        }

        private void ToolStripButtonZoomOut_Click(object? sender, EventArgs e) {
            timeline_Control1.ZoomOut();
        }
        private void RibbonComboBoxPlaySpeed_DropDownItemClicked(object sender,
              RibbonItemEventArgs e) {
            // Speeds are percentages: 50, 75 and 200. Any other item, including normal speed, sets
            // FullPlaybackSpeed.
            if (e.Item == ribbonButtonSpeed1_2x) {
                playbackSpeed = 50;
            } else if (e.Item == ribbonButtonSpeed3_4x) {
                playbackSpeed = 75;
            } else if (e.Item == ribbonButtonSpeed2x) {
                playbackSpeed = 200;
            } else {
                playbackSpeed = FullPlaybackSpeed;
            }
        }

        private void EnableTimingLock() {
            // The lock button is usable only for free-form grids. Other grids force it to the
            // checked, locked state.
            toolStripButtonTimingLocked.Enabled = toolStripComboBoxTimingGrid.SelectedItem is TimingGridFree;
            if (!toolStripButtonTimingLocked.Enabled) {
                toolStripButtonTimingLocked.Checked = true;
            }
        }
        private void ToolStripComboBoxTimingGrid_SelectedIndexChanged(object? sender, EventArgs e) {
            // Skipped for protected sequences, while the lock-button update and the redraw always
            // run.
            if (Sequence != null && !IsProtected) {
                ClearSelection();
                Sequence.UnsavedChanges = true;
            }
            EnableTimingLock();
            InvalidateGrid();
        }
        private void ToolStripDropDownButtonTimingGrid_DropDownOpening(object? sender, EventArgs e) {
            // Deleting is disabled when only one grid is left in the combo box.
            deleteTimingGridToolStripMenuItem.Enabled = toolStripComboBoxTimingGrid.Items.Count > 1;
            dragEventsWithTimingsToolStripMenuItem1.Checked = Sequence != null && Sequence.DragEventsWithTimings;
            highlightTimingsOnTheSecondToolStripMenuItem.Checked = SeqRegistry.Instance.HighlightSecondMarks;
        }

        private void ToolStripMenuItemCopy_Click(object? sender, EventArgs e) {
            ClipboardCopy(false);
        }

        private void ToolStripMenuItemCut_Click(object? sender, EventArgs e) {
            ClipboardCopy(true);
        }

        private void ToolStripMenuItemFadeDown_Click(object? sender, EventArgs e) {
            // The first two flags are the only difference between the four fade, min and max
            // handlers: true,false for fade down, false,true for fade up, both true for max, and
            // both false for min.
            AddCurrentEffect(true, false, true, true, true, true);
        }

        private void ToolStripMenuItemFadeUp_Click(object? sender, EventArgs e) {
            AddCurrentEffect(false, true, true, true, true, true);
        }

        private void ToolStripMenuItemMax_Click(object? sender, EventArgs e) {
            AddCurrentEffect(true, true, true, true, true, true);
        }

        private void ToolStripMenuItemMin_Click(object? sender, EventArgs e) {
            AddCurrentEffect(false, false, true, true, true, true);
        }

        private void ToolStripMenuItemPaste_Click(object? sender, EventArgs e) {

            ClipBoardPaste(true, true, true, true, CurrentPasteMode);
        }

        private void ToolStripMenuItemRedo_Click(object? sender, EventArgs e) {
            Redo();
        }

        private void ToolStripMenuItemSelectAll_Click(object? sender, EventArgs e) {
            // Select all is done by selecting the column and then the row.
            SelectColumn();
            SelectRow();
        }

        private void ToolStripMenuItemSelectCol_Click(object? sender, EventArgs e) {
            SelectColumn();
        }

        private void ToolStripMenuItemSelectEffect_Click(object? sender, EventArgs e) {
            SelectEffect();
        }

        private void ToolStripMenuItemSelectRow_Click(object? sender, EventArgs e) {
            SelectRow();
        }
        /// <summary>
        /// Shows a warning when the grid cannot be modified but still returns the grid. Callers
        /// check both Sequence and the return value, as AddTimingMark and the delete handler do.
        /// </summary>
        private TimingGridFree? GetTimingGridFree() {
            var timingGrid = toolStripComboBoxTimingGrid.SelectedItem as TimingGridFree;
            if (Sequence == null || !Sequence.IsLoaded || timingGrid == null) {
                FlexibleMessageBox.Show(mainForm, "Cannot modify this timing grid", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return timingGrid;
        }

        private void AddTimingMark(int csec) {
            var timingGrid = GetTimingGridFree();
            if (Sequence != null && timingGrid != null) {
                // A false result is reported as a mark too close to another or past the end of the
                // sequence. The grid is redrawn only on success.
                if (!Sequence.AddTimingMark(timingGrid, csec)) {
                    FlexibleMessageBox.Show(mainForm, "Did not add a new timing mark because it was too close to another one, or beyond the length of the sequence.",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    InvalidateGrid();
                }
            }
        }
        private void ToolStripMenuItemTimingMarkAdd_Click(object? sender, EventArgs e) {
            // The mark goes at the time under the last mouse-down, the same point that
            // UpdateTimingMenu shows in the menu labels.
            int csec = timeline_Control1.Pixel2Centisecond(mouseDownPosition.X);
            AddTimingMark(csec);
        }

        private void ToolStripMenuItemTimingMarkDelete_Click(object? sender, EventArgs e) {
            var timingGrid = GetTimingGridFree();
            if (Sequence != null && timingGrid != null) {
                int csec = timeline_Control1.Pixel2Centisecond(mouseDownPosition.X);
                // Deletes the mark nearest the mouse-down time. A false result means there was
                // none to delete.
                if (!Sequence.DeleteTimingMark(timingGrid, csec)) {
                    FlexibleMessageBox.Show(mainForm,
                        "No marks to delete", "Timing Mark Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    InvalidateGrid();
                }
            }
        }

        private void ToolStripMenuItemUndo_Click(object? sender, EventArgs e) {
            Undo();
        }
        private void ToolStripButtonPaste_ButtonClick(object? sender, EventArgs e) {
            ClipBoardPaste(true, true, true, true, CurrentPasteMode);
        }
        private void Undo() {
            if (Sequence != null && Sequence.UndoRedo.HasUndoOperations) {
                // Passing false matches the Shift-held case of the Stop button, which stops all
                // preview instances before the undo changes the sequence.
                mainForm?.StopPlayback(false);
                // The wait cursor is shown only while the undo runs. Afterwards the grid is
                // redrawn and the intensities are recalculated for the restored state.
                UseWaitCursor = true;
                Sequence.UndoRedo.Undo();
                UseWaitCursor = false;
                InvalidateGrid();
                StartBackgroundCalcIntensities();
            }
        }
    }
}
