/*
 * Turns keyboard actions into editing calls and carries out the clipboard, preview-change and
 * grid-view commands of a sequence tab. ProcessKeyAction is one switch from each KeyAction to a
 * selection, clipboard, tool, view or playback method. Copy and paste each build a parameter
 * object on the UI thread, run a BackgroundWorker inside a modal progress form, then redraw and
 * restart the intensity calculation. The clipboard is a file: the copy worker writes a header line
 * and one base-64 line per row, the paste worker reads it back, and the paste completion handler
 * stretches the row selection over the rows that were filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;

using Microsoft.Extensions.Logging;

using SkiaSharp;

using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer.Properties;
using ZenriVel.Telemetry;


using WeifenLuo.WinFormsUI.Docking;
using static ZenriVel.Sequence.MotionEffects.EffectConstants;
using static ZenriVel.Sequence.TimingGridBase;
using static ZenriVel.Sequence.SequenceClass;
using ZenriVel.CommonControls.TreeViewAdv;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        #region Process Key

        /// <summary>
        /// Process a keypress associated with a keyboard macro.
        /// </summary>
        public void ProcessKeyAction(KeyAction keyAction)
        {
            this.logger.LogInformation("ProcessKeyAction {0}", keyAction.ToString());

            // restart the mouse wheel timer if it is running.
            ResetMouseTimer();

            // Each case calls only a few methods. Unknown actions and those listed near the end
            // fall to an empty branch, so for them the call does nothing beyond the log entry and
            // the mouse-timer reset.
            switch (keyAction)
            {
                #region Expand Selection

                // Expand keys pass false as the first argument of the move methods and Move keys
                // pass true. With false only the selection's far end moves; MoveSelectionPageLeft
                // shows this, where changeStart true also brings the start along.
                case KeyAction.Expand_Down:
                    MoveSelectionVertical(1, false);
                    break;

                // The Start and End keys pass true as the second argument, while the single-step
                // Left and Right keys pass false.
                case KeyAction.Expand_End:
                    MoveSelectionRight(false, true);
                    break;

                case KeyAction.Expand_Left:
                    MoveSelectionLeft(false, false);
                    break;

                case KeyAction.Expand_Page_Down:
                    // A page is one row less than the visible row count, so with 20 rows on screen
                    // the selection end moves down 19 rows.
                    MoveSelectionVertical(VisibleGridRowCount() - 1, false);
                    break;

                case KeyAction.Expand_Page_Left:
                    MoveSelectionPageLeft(false);
                    break;

                case KeyAction.Expand_Page_Right:
                    MoveSelectionPageRight(false);
                    break;

                case KeyAction.Expand_Page_Up:
                    // This is the same distance as page down, negated, so 20 visible rows move the
                    // end up 19.
                    MoveSelectionVertical(-(VisibleGridRowCount() - 1), false);
                    break;

                case KeyAction.Expand_Right:
                    MoveSelectionRight(false, false);
                    break;

                case KeyAction.Expand_Start:
                    MoveSelectionLeft(false, true);
                    break;

                case KeyAction.Expand_Up:
                    MoveSelectionVertical(-1, false);
                    break;

                #endregion

                #region Expand Items

                case KeyAction.Expand_Row:
                    SelectRow();
                    break;

                case KeyAction.Expand_Column:
                    SelectColumn();
                    break;

                // Selecting the row range and then the column range makes this equal to pressing
                // Expand_Row and then Expand_Column.
                case KeyAction.Expand_All:
                    SelectRow();
                    SelectColumn();
                    break;

                case KeyAction.Expand_Effect:
                    SelectEffect();
                    break;

                case KeyAction.Expand_Effect_Segment:
                    SelectEffectSegment();
                    break;


                #endregion

                #region Basic Selection Movement

                case KeyAction.Move_Down:
                    // While playing, this key sets a mark on the timeline at the playback position
                    // instead of moving the selection. The tick count times TimerMilliseconds
                    // gives milliseconds.
                    if (PlayState == PlayStateEnum.Playing)
                    {
                        timeline_Control1.StartTimelinePlaybackMark(playbackCurrentTick * EffectConstants.TimerMilliseconds);
                    }
                    else
                    {
                        MoveSelectionVertical(1, true);
                    }
                    break;

                case KeyAction.Move_End:
                    MoveSelectionRight(true, true);
                    break;

                case KeyAction.Move_Left:
                    MoveSelectionLeft(true, false);
                    break;

                case KeyAction.Move_Page_Down:
                    MoveSelectionVertical(VisibleGridRowCount() - 1, true);
                    break;

                case KeyAction.Move_Page_Left:
                    MoveSelectionPageLeft(true);
                    break;

                case KeyAction.Move_Page_Right:
                    MoveSelectionPageRight(true);
                    break;

                case KeyAction.Move_Page_Up:
                    MoveSelectionVertical(-(VisibleGridRowCount() - 1), true);
                    break;

                case KeyAction.Move_Right:
                    MoveSelectionRight(true, false);
                    break;

                case KeyAction.Move_Start:
                    MoveSelectionLeft(true, true);
                    break;

                case KeyAction.Move_Up:
                    if (PlayState == PlayStateEnum.Playing)
                    {
                        // While playing, Up extends the mark started by Down to the current
                        // playback position. Both take milliseconds, unlike AddTimingMark under
                        // Apply_Twinkle, which is given centiseconds.
                        timeline_Control1.ExtendTimelinePlaybackMark(playbackCurrentTick * EffectConstants.TimerMilliseconds);
                    }
                    else
                    {
                        MoveSelectionVertical(-1, true);
                    }
                    break;

                #endregion

                #region Cut, Copy, and Paste

                case KeyAction.Cut:
                    // Cut runs the same copy path with isCut set. The clipboard file is written
                    // before the background worker clears the rows.
                    ClipboardCopy(true);
                    break;

                case KeyAction.Copy:
                    ClipboardCopy();
                    break;

                case KeyAction.Paste:
                    // All four foreground and background flags are on and no repeat or flip is
                    // given. The repeat arguments keep their −1 defaults, so each clipboard row is
                    // pasted once.
                    ClipBoardPaste(true, true, true, true, CurrentPasteMode);
                    break;

                case KeyAction.Paste_Special:
                    PasteSpecial();
                    break;

                case KeyAction.Copy_Timing:
                    CopyTimingMarks();
                    break;

                case KeyAction.Paste_Timing:
                    // Timing marks paste at the selection start. With no valid selection
                    // GetSelectionParms returns false and nothing happens.
                    if (GetSelectionParms(out int startTime, out _, out _, out _))
                    {
                        PasteTimingMarks(startTime);
                    }
                    break;

                case KeyAction.Subdivide_Timing:
                    SubdivideTimings();
                    break;

                case KeyAction.Delete_Selected_Timings:
                    DeleteSelectedTimings();
                    break;

                #endregion

                #region Undo and Redo

                case KeyAction.Undo:
                    Undo();
                    break;

                case KeyAction.Redo:
                    Redo();
                    break;

                #endregion

                #region Use Current Tool

                case KeyAction.Apply_Chase:
                    CreateChase(false);
                    break;

                case KeyAction.Apply_Chase_Custom:
                    CreateChase(true);
                    break;

                case KeyAction.Apply_Current_Tool:
                {
                    // A selection dragged from right to left has its start later than its end.
                    // That direction is passed to the tool along with whether the selection is
                    // valid.
                    bool isReverse = selectStartTime > selectEndTime;
                    RunSelectedTool(SelectionIsValid, isReverse);
                }
                    break;

                case KeyAction.Apply_Maximum:
                    // The first two flags follow the start and end levels of the new effect: both
                    // true for maximum, both false for minimum, true then false for a fade down,
                    // and false then true for a fade up. The other four flags are the same for all
                    // four keys.
                    AddCurrentEffect(true, true, true, true, true, true);
                    break;

                case KeyAction.Apply_Minimum:
                    AddCurrentEffect(false, false, true, true, true, true);
                    break;

                case KeyAction.Apply_Fade_Down:
                    AddCurrentEffect(true, false, true, true, true, true);
                    break;

                case KeyAction.Apply_Fade_Up:
                    AddCurrentEffect(false, true, true, true, true, true);
                    break;

                case KeyAction.Apply_Fill:
                    FillEffect();
                    break;

                case KeyAction.Apply_Off:
                    // Off is done by deleting the effects in the selection rather than by adding
                    // an off effect.
                    DeleteEffects();
                    break;

                case KeyAction.Apply_On:
                    ApplyChannelEffect(ChannelEffectEnum.On);
                    break;

                case KeyAction.Apply_Shimmer:
                    ApplyChannelEffect(ChannelEffectEnum.Shimmer);
                    break;

                case KeyAction.Apply_Toggle:
                    ToggleSelection();
                    break;

                case KeyAction.Apply_Twinkle:
                    // Twinkle doubles as a timing-mark key. During playback it drops a mark at the
                    // playback position, and with no selection it drops one under the mouse; only
                    // with a valid selection does it apply a twinkle effect.
                    if (PlayState == PlayStateEnum.Playing)
                    {
                        // TimerCSec turns the tick count into centiseconds, the unit AddTimingMark
                        // takes.
                        AddTimingMark(playbackCurrentTick * EffectConstants.TimerCSec);
                    }
                    else if (!SelectionIsValid)
                    {
                        // The cursor's screen position is made relative to the grid, and the
                        // timeline turns its x pixel into a centisecond.
                        Point clickPoint = this.glControlGrid.PointToClient(Cursor.Position);
                        int centisecond = timeline_Control1.Pixel2Centisecond(clickPoint.X);
                        AddTimingMark(centisecond);
                    }
                    else
                    {
                        ApplyChannelEffect(ChannelEffectEnum.Twinkle);
                    }
                    break;

                case KeyAction.Apply_Superstar:
                    InsertSuperStarEffect();
                    break;

                case KeyAction.Apply_Intelligent_Fade:
                    ApplyIntelligentFade();
                    break;

                case KeyAction.Repeat:
                    RepeatSelectedEffects();
                    break;

                #endregion

                #region Change Current Tool

                case KeyAction.Select_Select:
                    // These keys only check a tool or effect button; the button's own change
                    // handling decides the new tool.
                    toolStripRadioButtonSelect.Checked = true;
                    break;

                case KeyAction.Select_Create:
                    toolStripRadioButtonCreateEffect.Checked = true;
                    break;

                case KeyAction.Select_Chase:
                    toolStripRadioButtonSplitChase.Checked = true;
                    break;

                case KeyAction.Select_Fill:
                    toolStripRadioButtonFill.Checked = true;
                    break;

                case KeyAction.Select_Toggle:
                    toolStripRadioButtonToggle.Checked = true;
                    break;

                case KeyAction.Select_Change_Intensity:
                    toolStripRadioButtonChangeIntensity.Checked = true;
                    break;

                case KeyAction.Select_Intelligent_Fade:
                    toolStripRadioButtonDragFade.Checked = true;
                    break;

                case KeyAction.Select_Color_Fade:
                    toolStripRadioButtonColor.Checked = true;
                    break;

                case KeyAction.Select_Maximum:
                    toolStripRadioButtonMax.Checked = true;
                    break;

                case KeyAction.Select_Minimum:
                    toolStripRadioButtonMin.Checked = true;
                    break;

                case KeyAction.Select_Fade_Down:
                    toolStripRadioButtonFadeDown.Checked = true;
                    break;

                case KeyAction.Select_Fade_Up:
                    toolStripRadioButtonFadeUp.Checked = true;
                    break;

                case KeyAction.Select_Channel_Effect:
                    toolStripRadioButtonChannel.Checked = true;
                    break;

                case KeyAction.Select_Motion_Effect:
                    toolStripRadioButtonMotion.Checked = true;
                    break;

                case KeyAction.Select_Superstar_Effect:
                    toolStripRadioButtonSuperStar.Checked = true;
                    break;

                case KeyAction.Select_Intensity:
                    toolStripButtonEffectOn.Checked = true;
                    break;

                case KeyAction.Select_Shimmer:
                    toolStripButtonEffectShimmer.Checked = true;
                    break;

                case KeyAction.Select_Twinkle:
                    toolStripButtonEffectTwinkle.Checked = true;
                    break;

                case KeyAction.Select_DMX_Intensity:
                    toolStripButtonEffectDmx.Checked = true;
                    break;

                #endregion

                #region Prompt And Modify

                case KeyAction.Prompt_Effect_Maximum:
                    // The four Prompt keys other than Modify pass true, false first, then start
                    // and end levels as AddCurrentEffect does. Prompt_Effect_Modify alone passes
                    // false, true and no levels.
                    FindThenModify(true, false, true, true);
                    break;

                case KeyAction.Prompt_Effect_Minimum:
                    FindThenModify(true, false, false, false);
                    break;

                case KeyAction.Prompt_Effect_FadeDown:
                    FindThenModify(true, false, true, false);
                    break;

                case KeyAction.Prompt_Effect_FadeUp:
                    FindThenModify(true, false, false, true);
                    break;

                case KeyAction.Prompt_Effect_Modify:
                    FindThenModify(false, true, false, false);
                    break;

                case KeyAction.Modify_Effect:
                    ModifyEffects();
                    break;

                case KeyAction.Modify_FadeDown:
                    // ApplyRamp's two flags are start and end levels, so true, false ramps down
                    // and false, true ramps up.
                    ApplyRamp(true, false);
                    break;

                case KeyAction.Modify_FadeUp:
                    ApplyRamp(false, true);
                    break;

                case KeyAction.Modify_Minimum:
                    SetIntensityMin();
                    break;

                case KeyAction.Modify_Maximum:
                    SetIntensityMax();
                    break;

                #endregion

                #region Change View

                case KeyAction.Zoom_Rows_In:
                    // Row zoom steps the row height by one. The Fully variants jump straight to
                    // MaxRowHeight or MinRowHeight.
                    GridItemRowHeight++;
                    break;

                case KeyAction.Zoom_Rows_In_Fully:
                    GridItemRowHeight = MaxRowHeight;
                    break;

                case KeyAction.Zoom_Rows_Out:
                    GridItemRowHeight--;
                    break;

                case KeyAction.Zoom_Rows_Out_Fully:
                    GridItemRowHeight = MinRowHeight;
                    break;

                case KeyAction.Zoom_Time_In:
                    timeline_Control1.ZoomIn();
                    break;

                case KeyAction.Zoom_Time_In_Fully:
                    // Full zoom-in shows a quarter second across the grid, and full zoom-out shows
                    // 600 seconds, which is ten minutes.
                    timeline_Control1.ZoomSeconds(.25);
                    break;

                case KeyAction.Zoom_Time_Out:
                    timeline_Control1.ZoomOut();
                    break;

                case KeyAction.Zoom_Time_Out_Fully:
                    timeline_Control1.ZoomSeconds(600);
                    break;

                case KeyAction.Clear_Freeform_Range:
                    timeline_Control1.ClearSelectedRange(true);
                    break;

                #endregion

                #region Playback

                case KeyAction.Playback_Start_Stop:
                    SpaceBarPlayback(); // if fullscreen playback we want to turn that off with topmost keyboard key, spacebar do pause
                    break;

                case KeyAction.Playback_Start_Pause:
                    // From a stop, this plays only the marked range when the timeline holds a
                    // valid one, and the whole sequence otherwise. In any other state it swaps
                    // between playing and paused.
                    if (PlayState == PlayStateEnum.Stopped)
                    {
                        PlayPreview(timeline_Control1.HasValidPlayRange ? PlaybackRange.PlayPart : PlaybackRange.WholeSeq);
                    }
                    else
                    {
                        SetPlayState(PlayState == PlayStateEnum.Paused ? PlayStateEnum.Playing : PlayStateEnum.Paused, true);
                    }
                    break;

                case KeyAction.Toggle_View_Fades_As_Ramps:
                    // not displayed in the ribbon for some reason, so use registry as the "author"                    
                    SeqRegistry.Instance.ViewFadesAsRamps = !SeqRegistry.Instance.ViewFadesAsRamps;
                    // The flag is kept only in the registry, so after flipping it the grid is
                    // redrawn to show fades the new way.
                    InvalidateGrid();
                    break;

                case KeyAction.Toggle_Drag_Edges:
                    // The button's check is flipped first, and the same new value goes to
                    // ShowEffectHandles, keeping the two in step.
                    ShowEffectHandles = ribbonButtonNudgeDrag.Checked = !ribbonButtonNudgeDrag.Checked;
                    break;

                case KeyAction.Toggle_Play_Loops:
                    ribbonButtonPlayLoop.Checked = !ribbonButtonPlayLoop.Checked;
                    // The loop icon is refreshed after the check changes so that it shows the new
                    // loop state.
                    UpdatePlaybackLoopIcon();
                    break;

                case KeyAction.Audio_Beat_Wizard:
                    AudioWizardBeats();
                    break;

                case KeyAction.Audio_Tapper_Wizard:
                    AudioWizardTapper();
                    break;

                case KeyAction.Audio_MIDI_Wizard:
                    AudioWizardMidi();
                    break;

                case KeyAction.Audio_VU_Wizard:
                    AudioWizardVu();
                    break;

                #endregion

                #region General

                case KeyAction.Tooltip:
                    OpenTooltip();
                    break;

                case KeyAction.Help:
                case KeyAction.Playback_Stop:
                case KeyAction.Toggle_Playback_Window:

                case KeyAction.File_New_Musical:
                case KeyAction.File_New_Animation:

                case KeyAction.File_Open:
                case KeyAction.File_Save:
                case KeyAction.File_Save_As:
                case KeyAction.File_Save_Copy:
                case KeyAction.File_Close:
                case KeyAction.File_Close_All:
                case KeyAction.File_Export_Legacy:

                case KeyAction.Sequencer_Preferences:
                    // do nothing, as these are not used as part of a macro

                    break;

                default:
                    // do nothing
                    break;

                    #endregion
            }
        }

        #endregion

        #region Context Menu Actions

        /// <summary>
        /// Prompt the user to select a preview, and then a dialog to map items to new preview, then change the current sequence's preview.
        /// </summary>
        internal void ChangePreview()
        {
            // Nothing is changed without a main form to stop playback and own the dialogs, or
            // without a sequence.
            if (mainForm == null || Sequence == null)
            {
                return;
            }
            // Playback stops first, before any dialog opens.
            mainForm.StopPlayback(false);
            PreviewClass newPreview = null;
            PreviewClass oldPreview = Sequence.Preview;

            using (FormSelectPreview frm = new FormSelectPreview())
            {
                // The dialog opens with the current preview selected. Cancel leaves newPreview
                // null.
                frm.SelectedPreview = oldPreview;
                if (frm.ShowDialog(mainForm) == DialogResult.OK)
                {
                    newPreview = frm.SelectedPreview;
                }
            }

            // Cancelling, or choosing the preview already in use, ends here with nothing changed.
            if (newPreview == null || newPreview == oldPreview)
            {
                return;
            }
            ClearSelection(); // on-screen selection may be based on a dropped item, so clear it
            PreviewChangeMap map = new PreviewChangeMap(Sequence, newPreview, false);

            // Cancelling the mapping leaves the sequence unchanged, although the selection has
            // already been cleared above.
            using (FormPreviewMapping frm = new FormPreviewMapping(map))
            {
                // if we cancel, quit
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            // Unsaved preview edits are saved before the map is applied to the sequence.
            if (PreviewCollections.Previews.UnsavedChanges) mainForm.SavePreviewFile();

            // SetPreviewMap hands back any warnings, which are listed to the user at the end once
            // the grid is updated.
            string[] warningMessages = Sequence.SetPreviewMap(map, true);
            // clean up any motion effects that may not have channel names
            CheckForPixelItemsWithoutMotionRows();

            // The sequence is marked changed whether or not warnings came back.
            Sequence.UnsavedChanges = true;
            PropListUpdatedThreadSafe(); // update list is not smart for resizing itself after adding items, so resize within now

            if (warningMessages != null && warningMessages.Length > 0)
            {
                using (FormWarningList frm = new FormWarningList())
                {
                    frm.Heading = "The following messages were generated while changing the preview:";
                    frm.LoadWarnings(warningMessages);
                    frm.ShowDialog(this);
                }
            }
        }


        /// <summary>
        /// A pixel prop is edited either through motion rows or through its pixel channels; an
        /// item left with neither (its motion rows dropped by the preview change) gets its pixel
        /// channels back.
        /// </summary>
        private void CheckForPixelItemsWithoutMotionRows()
        {
            if (Sequence == null)
            {
                return;
            }

            foreach (SequenceItemProp item in Sequence.PreviewItems)
            {
                // Groups are skipped, and items whose pixel channels are already on are left
                // alone, so running this twice changes nothing more.
                if (!item.IsGroup && item.IsRgbPixels && item.MotionRowCount == 0 && !item.EnablePixelChannels)
                {
                    item.EnablePixelChannels = true;
                }
            }
        }

        #endregion

        #region Cut and Copy

        /// <summary>
        /// Copy the selected timing grid into the clipboard.
        /// </summary>
        /// <param name="isCut">True if this is triggered by a CUT operation, need special handling</param>
        internal void ClipboardCopy(bool isCut = false)
        {
            // Init sets DemoFeatureUsed when motion effects are kept without a licence that
            // supports them. From then on this tab refuses to cut or copy.
            if (DemoFeatureUsed)
            {
                FlexibleMessageBox.Show(mainForm, "A demo feature was used. Cut and copy functions are no longer possible.", "Clipboard Cut/Copy");
                return;
            }
            // A locked clipboard refuses the copy before any rows are read or any file is written.
            if (clipboard.Locked)
            {
                FlexibleMessageBox.Show(mainForm, "The current clipboard is locked. Cut and copy functions are disabled.", "Clipboard Cut/Copy");
                return;
            }
            // CheckTimelineAndSelection supplies the timing grid the copy counts cells on; null
            // ends the copy.
            TimingGridBase timingGrid = CheckTimelineAndSelection();
            if (timingGrid == null)
            {
                return;
            }

            IEnumerable<ISeqEventCollection> selectedRows;

            if (!isCut)
            {
                // We want to interrupt PlayPreview, but DON'T want it to set all items to off!
                StopLocalPlayback(false);
                selectedRows = GetSelectedRows(true);
            }
            else
            {
                // A cut stops playback through the main form, while a copy stops only this tab's
                // playback. Both then gather the same selected rows.
                mainForm?.StopPlayback(false);
                selectedRows = GetSelectedRows(true);
            }

            Exception ex = null;
            // The rows are turned into an array on the UI thread, so the worker reads a fixed
            // list.
            ClipboardCopyParms parms = new ClipboardCopyParms(timingGrid, clipboard.Filename, ClipboardName, isCut, selectedRows.ToArray());
            string actionName = isCut ? "Cutting..." : "Copying...";
            this.logger.LogInformation("{0} '{1}' TimingGrid={2} RowCnt={3} selectStartTime={4} selectEndTime={5}", actionName, ClipboardName, timingGrid.NameAndType, parms.Rows.Length,   selectStartTime, selectEndTime);
            // The modal form runs backgroundWorkerCutCopy with parms, and any exception from the
            // worker comes back through the form's Error.
            using (FormRunBackgroundWorker frm = new FormRunBackgroundWorker(actionName, backgroundWorkerCutCopy, parms))
            {
                frm.ShowDialog(mainForm);
                ex = frm.Error;
            }
            // A failure is logged and shown; the grid is still redrawn and intensities
            // recalculated below.
            if (ex != null)
            {
                LogUtils.Instance.SendErrorToLOR(logger, ex, "ClipboardCopy");
                FlexibleMessageBox.Show(mainForm, "A problem occurred while saving the clipboard '" + ClipboardName + "':\n\n" + ex.Message, "Clipboard");
            }

            InvalidateGrid();

            // Recalculation follows every copy, since a cut changes the rows' events.
            StartBackgroundCalcIntensities();
        }


        /// <summary>
        /// First field of a clipboard file's header line: "ZenriVelClipboard\tspanCSec\tcellCount";
        /// then one line per row, the row's ClipboardCopy text in base 64 (UTF-8).
        /// </summary>
        private const string ClipboardFileHeader = "ZenriVelClipboard";

        /// <summary>
        /// Writes the selected rows' events in the selected time range to the clipboard file; a
        /// cut then removes them from the rows.
        /// </summary>
        private void BackgroundWorkerCutCopy_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Without parameters, a sequence or a valid selection the worker returns quietly. No
            // file is written and a cut removes nothing.
            if (e.Argument is not ClipboardCopyParms parms || Sequence == null || !GetSelectionParms(out int t0, out int t1, out _, out _))
            {
                return;
            }

            // The timing index at max(t0, t1 − 1) minus the index at t0, plus one, gives the cell
            // count, and it is never less than one. For example, indexes 4 and 7 give 4 cells, and
            // an empty range still gives 1.
            int cellCount = Math.Max(1, SequenceClass.FindTimingIndex(parms.TimingGrid, Math.Max(t0, t1 - 1)) - SequenceClass.FindTimingIndex(parms.TimingGrid, t0) + 1);
            // The header keeps both the time span and the cell count, so a paste can repeat the
            // copy by time or by cell. A copy from 200 to 500 writes a span of 300.
            var lines = new List<string>
            {
                string.Join("\t", ClipboardFileHeader, (t1 - t0).ToString(System.Globalization.CultureInfo.InvariantCulture), cellCount.ToString(System.Globalization.CultureInfo.InvariantCulture))
            };
            // Each row's text is UTF-8 encoded and written as base 64. Text spanning several
            // lines, as FlipClipboardRow expects, still takes exactly one file line per row.
            lines.AddRange(parms.Rows.Select(row => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(row.ClipboardCopy(t0, t1)))));

            // The clipboard file's folder is created if needed. A bare file name has no folder and
            // skips this step.
            string folder = System.IO.Path.GetDirectoryName(parms.Filename);
            if (!string.IsNullOrEmpty(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }
            // WriteAllLines replaces any earlier clipboard contents.
            System.IO.File.WriteAllLines(parms.Filename, lines);

            // A cut clears the rows only after the file is written, and all the deletions share
            // one undo transaction.
            if (parms.IsCut)
            {
                using (Sequence.UndoRedo.StartTransaction("Cut"))
                {
                    foreach (ISeqEventCollection row in parms.Rows)
                    {
                        row.Delete(t0, t1);
                    }
                }
            }
        }

        /// <summary>
        /// Pastes the clipboard file into the target rows from the selection start. Clipboard rows
        /// go to the target rows in turn, repeated down repeatV times; each row is pasted repeatH
        /// times across (REPEAT fills the selection), spaced by the horizontal spacing in timing cells. By cell the
        /// copy covers as many timing cells as were copied; by time it keeps its length; STRETCH
        /// fits it to the selection.
        /// </summary>
        private void BackgroundWorkerPaste_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // p0 and p1 are the selection's row ends, used at the end to report how far the paste
            // reached. The time range t0–t1 sets where pasting starts and what STRETCH and REPEAT
            // fill.
            if (e.Argument is not ClipboardPasteParms parms || Sequence == null || !GetSelectionParms(out int t0, out int t1, out int p0, out int p1))
            {
                return;
            }

            // These exceptions end the worker. ClipBoardPaste gets them back from the progress
            // form and shows their message.
            if (!System.IO.File.Exists(parms.Filename))
            {
                throw new InvalidOperationException("The clipboard is empty.");
            }

            string[] lines = System.IO.File.ReadAllLines(parms.Filename);
            string[] header = lines.Length > 0 ? lines[0].Split('\t') : Array.Empty<string>();
            // The header needs the marker and two integers. Anything else is rejected before any
            // row is touched.
            if (header.Length < 3 || header[0] != ClipboardFileHeader ||
                !int.TryParse(header[1], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int span) ||
                !int.TryParse(header[2], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int cellCount))
            {
                throw new InvalidOperationException("The clipboard file is not in a known format.");
            }

            // A line that is not valid base 64 throws here, also before any change. A header with
            // no rows below it pastes nothing.
            string[] clipRows = lines.Skip(1).Select(line => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(line))).ToArray();
            if (clipRows.Length == 0)
            {
                return;
            }
            // A horizontal flip mirrors each clipboard row in time before pasting.
            if (parms.FlipH)
            {
                clipRows = clipRows.Select(FlipClipboardRow).ToArray();
            }

            int total = Sequence.TotalCentiseconds;
            bool byCell = parms.PasteMode == PasteMode.PasteByCell;
            // With repeatV at int.MaxValue, which is set when pasting through a node, every target
            // row is filled. Otherwise the limit is clipboard rows times repeatV, so 2 clipboard
            // rows and repeatV 3 fill up to 6 target rows.
            int rowLimit = parms.RepeatV == int.MaxValue ? int.MaxValue : clipRows.Length * Math.Max(1, parms.RepeatV);
            int pasted = 0;

            // All rows are pasted inside one undo transaction.
            using (Sequence.UndoRedo.StartTransaction("Paste"))
            {
                foreach (ISeqEventCollection row in parms.Rows)
                {
                    if (pasted >= rowLimit)
                    {
                        break;
                    }

                    // Clipboard rows are used in turn and then start over. With 2 clipboard rows,
                    // target rows 0, 2 and 4 get the first and rows 1, 3 and 5 get the second.
                    string cells = clipRows[pasted % clipRows.Length];
                    int start = t0;
                    // Each target row starts at the selection start. Copies are laid left to right
                    // until the sequence ends or the repeat rule below stops them.
                    for (int rep = 0; start < total; rep++)
                    {
                        // A positive repeatH gives exactly that many copies. Otherwise REPEAT
                        // keeps pasting while the next start is inside the selection, and every
                        // other mode pastes once, so ClipBoardPaste's default repeatH of −1 means
                        // one copy, or a filled selection in REPEAT mode.
                        bool more = parms.RepeatH > 0 ? rep < parms.RepeatH : (parms.PasteMode == PasteMode.REPEAT ? start < t1 : rep < 1);
                        if (!more)
                        {
                            break;
                        }

                        int end;
                        // STRETCH ends each copy at the selection end. By cell, a copy covers
                        // cellCount timing cells from the cell at its start, falling back to the
                        // copied span when that end does not lie after the start. By time, it
                        // keeps the copied span.
                        if (parms.PasteMode == PasteMode.STRETCH)
                        {
                            end = t1;
                        }
                        else if (byCell)
                        {
                            int startIdx = SequenceClass.FindTimingIndex(parms.TimingGrid, start);
                            end = Sequence.StartCentisecond(parms.TimingGrid, startIdx + cellCount);
                            if (end <= start)
                            {
                                end = start + span;
                            }
                        }
                        else
                        {
                            end = start + span;
                        }

                        // A copy is cut off at the sequence end, and one that would then be empty
                        // stops this row.
                        end = Math.Min(end, total);
                        if (end <= start)
                        {
                            break;
                        }

                        // The fourth argument is true only when pasting by time and not
                        // stretching.
                        row.PasteCell(start, end, cells, !byCell && parms.PasteMode != PasteMode.STRETCH, parms.DestForeground);

                        // With spacing 0 the next copy starts at the start of the cell holding
                        // this copy's end, or at the end itself when that is later. Each unit of
                        // horizontal spacing moves that start one further timing cell on.
                        int nextIdx = SequenceClass.FindTimingIndex(parms.TimingGrid, end) + Math.Max(0, parms.HorizontalSpacing);
                        start = Math.Max(end, Sequence.StartCentisecond(parms.TimingGrid, nextIdx));
                    }
                    // pasted counts target rows, and it feeds both the row-limit check and the
                    // cycling of clipboard rows.
                    pasted++;
                }
            }

            // The last row reached, counted from the selection's first row (or, flipped, up from
            // its last row), so the selection can be made to cover what was pasted.
            e.Result = new PasteResult(parms.FlipV ? p1 - (pasted - 1) : p0 + pasted - 1, parms.FlipV);
        }

        /// <summary>
        /// An event from s to t becomes span − t to span − s, its start and end intensities swap,
        /// and the event order reverses. With span 300, an event 0–100 fading 0 to 100 becomes
        /// 200–300 fading 100 to 0. Lines with fewer than five fields are dropped.
        /// </summary>
        private static string FlipClipboardRow(string cells)
        {
            // A clipboard row's text: the span on the first line, then "start end startIntensity endIntensity effect".
            string[] lines = cells.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Text whose first line is not an integer span is returned unflipped.
            if (lines.Length == 0 || !int.TryParse(lines[0].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int span))
            {
                return cells;
            }

            var flipped = lines.Skip(1).Select(line => line.Split('\t')).Where(f => f.Length >= 5).Reverse().Select(f =>
            {
                int s = int.Parse(f[0], System.Globalization.CultureInfo.InvariantCulture);
                int t = int.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture);
                return string.Join("\t", new[] { (span - t).ToString(System.Globalization.CultureInfo.InvariantCulture), (span - s).ToString(System.Globalization.CultureInfo.InvariantCulture), f[3], f[2] }.Concat(f.Skip(4)));
            });
            // The span line is kept, and the rebuilt text ends in a newline.
            return lines[0] + "\n" + string.Join("\n", flipped) + "\n";
        }

        private void BackgroundWorkerPaste_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Nothing changes on an error, a cancellation, a missing result or a negative row, or
            // when there is no selection tree.
            if (e.Error != null || e.Cancelled || e.Result is not PasteResult result || result.MaxRowIndex < 0 || selectTree == null)
            {
                return;
            }

            // The reported row is capped at the tree's last row.
            int last = Math.Min(result.MaxRowIndex, selectTree.RowCount - 1);
            // Take a selection from row 3 to row 5 filled with 6 rows: it reports row 8, and the
            // selection becomes 3 to 8. Flipped, with the last row at 5, it reports row 0, and the
            // selection runs from 5 up to 0.
            if (result.FlipVertical)
            {
                selectStartPropIdx = Math.Max(selectStartPropIdx, selectEndPropIdx);
                selectEndPropIdx = Math.Max(0, last);
            }
            else
            {
                selectStartPropIdx = Math.Min(selectStartPropIdx, selectEndPropIdx);
                selectEndPropIdx = last;
            }
            InvalidateGrid();
        }

        #endregion

        #region Paste And Paste Special

        /// <summary>
        /// Paste the clipboard into the selected timing grid.
        /// </summary>
        internal void ClipBoardPaste(bool srcForeground, bool srcBackground, bool destForeground, bool destBackground, PasteMode pasteMode, int repeatH = -1, int repeatV = -1, TreeNodeAdv? repeatThru = null, int horizontalSpacing = 0, bool flipH = false, bool flipV = false)
        {
            // Without a timing grid and a selection nothing is pasted and playback is not stopped.
            TimingGridBase timingGrid = CheckTimelineAndSelection();
            if (timingGrid == null)
            {
                return;
            }

            IEnumerable<ISeqEventCollection> selectedRows;

            // repeatThru means repeat through to that node
            if (repeatThru != null)
            {
                // Pasting through a node fills every row from the selection down to that node,
                // reversed when flipping vertically. repeatV is lifted to int.MaxValue so that the
                // worker's row limit never stops it.
                selectedRows = GetSelectedRows(true, 0, repeatThru);

                if (flipV)
                {
                    selectedRows = selectedRows.Reverse();
                }

                repeatV = int.MaxValue;

            }
            // normal paste, backwards? then reverse the rows selected
            else if (flipV)
            {
                // A vertical flip takes the selected rows bottom up. repeatV is raised to at least
                // 1, so the default −1 pastes each clipboard row once.
                selectedRows = GetSelectedRowsReverse();
                repeatV = Math.Max(1, repeatV);
            }
            // forward paste single row and repeat
            else
            {
                // repeatV of −1 becomes 1 here, so a plain paste fills as many target rows as the
                // clipboard holds: 3 clipboard rows land on the first 3 selected rows.
                selectedRows = GetSelectedRows(true, int.MaxValue);
                repeatV = Math.Max(1, repeatV);
            }

            mainForm?.StopPlayback(false);
            Exception ex = null;

            // The row sequence is made an array here, on the UI thread, before the worker starts.
            ClipboardPasteParms parms = new ClipboardPasteParms(timingGrid, clipboard.Filename, pasteMode, selectedRows.ToArray(), srcForeground, srcBackground, destForeground, destBackground, repeatH, repeatV, horizontalSpacing, flipH, flipV);


            // The stopwatch times only the modal paste, and the result is logged below.
            stopwatch.Restart();
            this.logger.LogInformation("ClipBoardPaste '{0}' mode={1} RowCnt={2} TimingGrid={3} SelectStartTime={4} SelectEndTime={5} srcFore={6} srcBack={7} destFore={8} destBack={9} repeatH={10} repeatV={11} hSpacing={12} flipH={13} flipV={14}", ClipboardName, parms.PasteMode, parms.Rows.Count(), timingGrid.NameAndType, selectStartTime, selectEndTime, srcForeground, srcBackground, destForeground, destBackground, repeatH, repeatV, horizontalSpacing, flipH, flipV);
            using (FormRunBackgroundWorker frm = new FormRunBackgroundWorker("Pasting...", backgroundWorkerPaste, parms))
            {
                frm.ShowDialog(mainForm);
                ex = frm.Error;
            }
            stopwatch.Stop();
            this.logger.LogInformation("ClipBoardPaste time=" + stopwatch.Elapsed.ToString());

            // A missing or unreadable clipboard file arrives here as the worker's exception and is
            // shown with the clipboard's name.
            if (ex != null)
            {
                LogUtils.Instance.SendErrorToLOR(logger, ex, "ClipBoardPaste");
                FlexibleMessageBox.Show(mainForm, "A problem occurred while reading the clipboard '" + ClipboardName + "':\n\n" + ex.Message, "Clipboard");
            }

            InvalidateGrid();

            // Intensities are recalculated after every paste, including a failed one.
            StartBackgroundCalcIntensities();

        }



        #endregion

        #region Delete Grid View

        /// <summary>
        /// Prompt the user to remove the selected grid view.
        /// </summary>
        internal void DeleteGridView()
        {
            GridView view = CurrentGridView;
            // System views cannot be deleted. With no view, a system view or no sequence, nothing
            // is asked.
            if (view == null || view.IsSystemView || Sequence == null)
            {
                return;
            }

            string message = "Are you sure you want to delete '" + view.Name + "'?";
            // Any answer but Yes leaves the view in place.
            if (FlexibleMessageBox.Show(mainForm, message, "Delete Grid View", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // whether it's a system or user defined grid view, deleting it will remove any effects 
            // that only appear with that grid view (shown)
            Sequence.GridViews.DeleteView(view);
            // The view control is rebuilt with null instead of a view to show, and the sequence is
            // then marked changed.
            UpdateGridViewControl(null, false);
            Sequence.UnsavedChanges = true;
        }



        #endregion


        #region Player Control

        internal void UpdateVolume(int newVolume)
        {
            // With no media window open, the new volume is not kept anywhere.
            if (mediaWindow != null)
            {
                mediaWindow.Volume = newVolume;
            }
        }

        #endregion

    }
}
