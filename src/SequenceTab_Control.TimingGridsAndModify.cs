/*
 * Handles the sequence grid's timing-grid menu commands, its selection bookkeeping and the
 * add-or-modify flow for effects on motion, channel and loop rows. A right-click first goes
 * through ContextMenuStripGrid_Opening, which enables menu items by the type of the row under the
 * selection start. Menu handlers such as InsertLoopToolStripMenuItem_Click call FindThenModify,
 * which sends the work to a motion, channel or loop routine by that row's collection type. Each
 * routine reads the selection through GetSelectionParms, opens a dialog seeded from any existing
 * effect, and then changes or adds events. The select* fields hold the selection shared by these
 * methods; ClearSelection resets them to -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SkiaSharp;
using OpenTK.Graphics.OpenGL;
using Microsoft.Extensions.Logging;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.NameIdCollection;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer.Properties;


namespace ZenriVel.Sequencer;

public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
{
    /// <summary>
    /// Returns true when there is no sequence or nothing needs recalculating, so callers can go on
    /// at once. Otherwise it runs the sequence's intensity calculation in a modal progress dialog
    /// and returns false only if that work reported an exception.
    /// </summary>
    private bool CalcIntensitiesWithWait()
    {
        if (Sequence is null)
        {
            return true;
        }

        // only item that needs calc and add it to list
        List<SequenceItemChannels> items = Sequence.ItemsNeedingRecalc();
        if (items.Count == 0)
        {
            return true;
        }

        bool success = true;
        Exception? error = null;
        using (BackgroundWorker worker = new()
               {
                   WorkerReportsProgress = true
               })
        {
            worker.DoWork += Sequence.CalcIntensities_DoWork;
            using (FormRunBackgroundWorker dlg = new("Calculating intensities...", worker, items))
            {
                // ShowDialog blocks until the worker finishes; the dialog keeps any exception from
                // the worker so it can be reported here on the UI thread.
                dlg.ShowDialog(mainForm);
                error = dlg.Error;
            }
        }

        if (error != null)
        {
            LogUtils.Instance.SendErrorToLOR(logger, error, nameof(CalcIntensitiesWithWait));
            ShowMessage($"A problem occurred while calculating intensities:\n\n{error.Message}");
            success = false;
        }

        return success;
    }

    /// <summary>
    /// Moves the selection's far edge to pixel x and returns true if the start time, end time or
    /// end row changed, so the caller can redraw only when needed.
    /// </summary>
    private bool CalcNewDragPosition(int x)
    {
        if (Sequence is null || selectTree is null)
        {
            return false;
        }

        int newStartTime = selectStartTime;
        // The pixel is turned into centiseconds and clamped at 0, so a drag to the left of the
        // timeline cannot give a negative time.
        int newEndTime = Math.Max(0, timeline_Control1.Pixel2Centisecond(x));
        // Outside freeform mode the range snaps to whole timing-grid cells and always keeps the
        // anchor cell (selectStartTime0 to selectEndTime0). For example, with an anchor of
        // 100–150, a drag into the cell 200–250 gives 100–250, and a drag into the cell 20–50
        // gives 20–150.
        if (currentSelectionMode != SelectionMode.freeform)
        {
            TimingGridBase? t = CurrentTimingGrid;
            if (t is not null)
            {
                int idx = SequenceClass.FindTimingIndex(t, newEndTime);
                newStartTime = Math.Min(selectStartTime0, Sequence.StartCentisecond(t, idx));
                newEndTime = Math.Max(selectEndTime0, Sequence.EndCentisecond(t, idx));
            }
        }

        // The end row comes from the tree's current index, so a vertical drag also counts as a
        // change.
        int newEndPropIdx = selectTree.SelectedIndex;
        bool changed = newStartTime != selectStartTime || selectEndTime != newEndTime ||
                       selectEndPropIdx != newEndPropIdx;
        selectStartTime = newStartTime;
        selectEndTime = newEndTime;
        selectEndPropIdx = newEndPropIdx;
        return changed;
    }

    private void ChangeTimingGridNameToolStripMenuItem_Click(object sender, EventArgs e)
    {
        TimingGridBase? tg = CurrentTimingGrid;
        if (Sequence == null || tg == null)
        {
            return;
        }

        string oldName = tg.Name;
        string message = $"Enter new name for \"{oldName}\"";
        DialogResult answer = InputBox.ShowDialog("Change Timing Grid Name", message, oldName, out string newName);
        if (answer != DialogResult.OK)
        {
            return;
        }

        // TimingGridRename returns error text; null or empty means the rename succeeded.
        string? result = Sequence.TimingGridRename(tg, newName);
        if (!string.IsNullOrEmpty(result))
        {
            string msg = $"A problem occurred while changing the timing grid name:\n\n{result}";
            ShowMessage(msg, "Change Timing Grid Name");
        }
    }

    /// <summary>
    /// Gives the current timing grid only when there is a valid cell selection. It returns null
    /// silently when there is no grid, and shows a prompt before returning null when the selection
    /// is invalid.
    /// </summary>
    private TimingGridBase? CheckTimelineAndSelection()
    {
        TimingGridBase? rtn = CurrentTimingGrid;
        if (rtn is null)
        {
            return null;
        }

        if (!SelectionIsValid)
        {
            ShowMessage("Select one or more cells on the grid first.");
            return null;
        }

        return rtn;
    }

    /// <summary>
    /// -1 marks each index and time as unset; selectTree is cleared too, so later selection checks
    /// find nothing selected.
    /// </summary>
    private void ClearSelection()
    {
        selectTree = null;
        selectStartPropIdx = -1;
        selectEndPropIdx = -1;
        selectStartTime = -1;
        selectEndTime = -1;
    }

    private void ContextMenuStripGrid_Opening(object sender, CancelEventArgs e)
    {
        // if we didn't click an item or nothing selected
        if (Sequence is null || PlayState != PlayStateEnum.Stopped || IsProtected || mouseDownPosition.Y < 0)
        {
            e.Cancel = true;
            return;
        }

        // The selection is adjusted to the click first, so selectStartPropIdx names the row used
        // to decide every item's state.
        AdjustMouseSelection();
        SequenceGridItem? item = GetDisplayedItem(selectStartPropIdx);
        bool selectionIsValid = SelectionIsValid;
        bool isLoopCollection = item?.EventCollectionLoops != null;
        // A row can take intensity effects only if it is not a loop row and does not come from a
        // command prop.
        bool isModifiable = item != null && item.EventCollectionLoops == null &&
                            item.Source != CollectionSource.CommandProp;
        bool supportsColors = item?.EventCollection != null && item.EventCollection.IsRgbChannel;
        bool addable = !Sequence.IsAnimation;
        bool isMotionRow = item?.EventCollectionEffects != null;
        insertLoopToolStripMenuItem.Enabled = isLoopCollection;
        insertOnEffectToolStripMenuItem.Enabled = !isLoopCollection;
        shimmerToolStripMenuItem.Enabled = isModifiable;
        twinkleToolStripMenuItem.Enabled = isModifiable;
        insertMotionEffectToolStripMenuItem.Enabled = isMotionRow;
        superStarToolStripMenuItem.Enabled = isMotionRow;
        toolStripMenuItemFadeDown.Enabled = isModifiable;
        toolStripMenuItemFadeUp.Enabled = isModifiable;
        toolStripMenuItemMax.Enabled = isModifiable;
        toolStripMenuItemMin.Enabled = isModifiable;
        chaseToolStripMenuItem.Enabled = isModifiable;
        customChaseToolStripMenuItem.Enabled = isModifiable;
        matchingFillToolStripMenuItem.Enabled = isModifiable;
        promptForNewEffectToolStripMenuItem.Enabled = !isLoopCollection;
        backgroundEffectsToolStripMenuItem.Enabled = selectionIsValid && isModifiable;
        foregroundEffectsToolStripMenuItem.Enabled = selectionIsValid && isModifiable;
        advancedToolsToolStripMenuItem.Enabled = selectionIsValid;
        toolStripMenuItemCut.Enabled =
            toolStripMenuItemCopy.Enabled = mouseDownPosition.Y >= 0 && !clipboard.Locked;
        timingMarkToolStripMenuItem.Enabled = !isLoopCollection;
        // Sound-level effects are offered only for non-animation sequences that have audio data.
        soundLevelToolStripMenuItem.Visible = addable && Sequence.Audio.HasAudioData;
        applyColorToolStripMenuItem.Visible = supportsColors;
        applyHueToolStripMenuItem.Visible = supportsColors;
        minIntensityToolStripMenuItem.Visible = isModifiable;
        fadeDownToolStripMenuItem.Visible = isModifiable;
        fadeUpToolStripMenuItem.Visible = isModifiable;
        fadeDownEachCellToolStripMenuItem.Visible = isModifiable;
        fadeUpEachCellToolStripMenuItem.Visible = isModifiable;
        toggleToolStripMenuItem.Visible = isModifiable;
        // Hiding items can leave separators next to each other; this tidies them after all
        // visibility changes.
        FormUtils.RemoveDupSeparators(contextMenuStripGrid.Items);
    }

    private void InsertLoopToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Add only (no modify), with the start and end intensities both at the maximum of the
        // range.
        FindThenModify(true, false, true, true);
    }

    private void CopyToolStripButton_Click(object sender, EventArgs e)
    {
        ClipboardCopy(false);
    }

    private void CutToolStripButton_Click(object sender, EventArgs e)
    {
        ClipboardCopy(true);
    }

    private void DeleteTimingGridToolStripMenuItem_Click(object sender, EventArgs e)
    {
        TimingGridBase? tg = CurrentTimingGrid;
        if (Sequence != null && tg != null)
        {
            string message = $"Are you sure you want to delete \"{tg.Name}\"?";
            if (FlexibleMessageBox.Show(mainForm, message, "Delete Timing Grid",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Sequence.DeleteTimingGrid(tg);
            }
        }
    }

    private void DeleteViewToolStripMenuItem_Click(object sender, EventArgs e)
    {
        DeleteGridView();
    }

    private void DragEventsWithTimingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (Sequence != null)
        {
            Sequence.DragEventsWithTimings = !Sequence.DragEventsWithTimings;
        }
    }

    private void ToolStripButtonTimingLocked_CheckedChanged(object sender, EventArgs e)
    {
        if (toolStripButtonTimingLocked.Checked) //on
        {
            // The items are copied into a new list first because AddRange re-parents each item and
            // removes it from its current owner, which changes the collection being read (Mono does
            // not remove them, so the old menu is cleared beside it). Locking
            // moves the timing items under the grid menu, and unlocking moves them back into their
            // own menu.
            List<ToolStripItem?> items = contextMenuStripTiming.Items.OfType<ToolStripItem>().ToArray().ToList();
            contextMenuStripTiming.Items.Clear();
            timingMarkToolStripMenuItem.DropDownItems.AddRange(items.ToArray());
            // While locked, a right-click on the grid opens the grid menu, so the timing items can
            // be reached only through the timing-mark submenu.
            glControlGrid.ContextMenuStrip = contextMenuStripGrid;
            toolStripButtonTimingLocked.Image = Resources.lock16;
            toolStripButtonTimingLocked.ToolTipText = "Timing marks are locked";
        }
        else
        {
            //off
            List<ToolStripItem?> items =
                timingMarkToolStripMenuItem.DropDownItems.OfType<ToolStripItem>().ToArray().ToList();
            timingMarkToolStripMenuItem.DropDownItems.Clear();
            contextMenuStripTiming.Items.AddRange(items.ToArray());
            // While unlocked, the grid's right-click opens the timing menu directly.
            glControlGrid.ContextMenuStrip = contextMenuStripTiming;
            toolStripButtonTimingLocked.Image = Resources.unlock16;
            toolStripButtonTimingLocked.ToolTipText = "Timing marks can be moved by dragging";
        }
    }

    private void DuplicateToNewFreeformGridToolStripMenuItem_Click(object sender, EventArgs e)
    {
        TimingGridBase? tg = CurrentTimingGrid;
        if (Sequence != null && tg != null)
        {
            // The suggested name is made unique, but the user can replace it; the out argument
            // overwrites newName with what was typed.
            string newName = Sequence.TimingGridUniqueName(tg.Name + " - Copy");
            if (InputBox.ShowDialog("Duplicate to New Freeform Timing Grid",
                    "Enter a name for the new timing grid: ", newName, out newName) == DialogResult.OK)
            {
                TimingGridBase newTg = Sequence.DuplicateTimingGrid(tg, newName);
                AddTimingGrid(newTg);
            }
        }
    }

    /// <summary>
    /// Adds the grid to the sequence and selects it in the combo box, which makes it the current
    /// timing grid.
    /// </summary>
    private void AddTimingGrid(TimingGridBase? newGrid)
    {
        if (Sequence != null && newGrid != null)
        {
            Sequence.AddTimingGrid(newGrid);
            toolStripComboBoxTimingGrid.SelectedItem = newGrid;
        }
    }

    private void EnablePlaybackButtons(bool enabled)
    {
        // enable buttons
        bool playEnabled = enabled && Sequence != null && Sequence.HasPreview;
        ribbonButtonPlayAll.Enabled = playEnabled;
        ribbonButtonPlayHereToEnd.Enabled = playEnabled;
        ribbonButtonPlayStartToHere.Enabled = playEnabled;
        ribbonButtonPlayVisible.Enabled = playEnabled;
        ribbonButtonPlaySelection.Enabled = playEnabled;
        // Pause starts disabled whatever the argument is; it only makes sense once playback has
        // started.
        ribbonButtonPause.Enabled = false;
    }

    /// <summary>
    ///     Are motion effects supported by the license?
    /// </summary>
    /// <returns></returns>
    private bool LicenseSupportsMotionEffects()
    {
        const string Msg = "Your license does not support adding motion effects to sequences";
        // The motion-effect permission is read from the license's intensity-file flag, and the
        // message is shown each time the check fails.
        bool rtn = lorActivation.SupportsIntensityFiles;
        if (!rtn)
        {
            ShowMessage(Msg);
        }

        return rtn;
    }
    
    /// <summary>
    /// Async void: it returns to the caller at its first await, so the grid may change while the
    /// dialog is open.
    /// </summary>
    private async void FindThenModifyMotionEffects(bool canAdd, bool canModify, bool startMax, bool endMax)
    {
        if (!LicenseSupportsMotionEffects())
        {
            return;
        }

        if (!canAdd && !canModify) // nothing to do?
        {
            return;
        }

        if (!GetSelectionParms(out int selStartTime, out int selEndTime, out int selStartProp, out int selEndProp))
        {
            ShowMessage("Nothing selected!");
            return;
        }

        // true if at least one effect is within the selection boundary
        bool hasExitingEffect = false;
        int effectStartTime = selStartTime, effectEndTime = selEndTime;
        EffectMixParms? effect = null;
        ISeqEventCollectionEffects? collection = null;
        ISeqEventCollectionEffects? firstCollection = null;
        // Rows are scanned from the top of the selection until the first row whose effects
        // collection reports an effect boundary in the selected time range; collection and the
        // effect times keep that row's values.
        for (int propIdx = selStartProp; propIdx <= selEndProp && !hasExitingEffect; propIdx++)
        {
            collection = GetDisplayedItem(propIdx)?.EventCollectionEffects;
            if (collection is null)
            {
                continue;
            }

            // The first row with an effects collection is remembered as the default target when no
            // existing effect is found.
            firstCollection ??= collection;
            if (collection.GetEventBoundary(selStartTime, selEndTime, out effect, out effectStartTime,
                    out effectEndTime))
            {
                hasExitingEffect = true;
            }
        }

        if (firstCollection is null)
        {
            ShowMessage("No motion effect rows selected!");
            return;
        }

        if (!canAdd)
        {
            if (!hasExitingEffect)
            {
                ShowMessage(
                    "No effects selected. Effects to be changed must be completely contained within the selection box.");
                return;
            }

            // An effect that reaches outside the selection may still be edited when one row is
            // selected: the selection is widened to that effect and the bounds are read again.
            if (effectStartTime < selStartTime || effectEndTime > selEndTime)
            {
                if (selStartProp == selEndProp)
                {
                    SelectEffect();
                    GetSelectionParms(out selStartTime, out selEndTime, out selStartProp, out selEndProp);
                }
                else
                {
                    ShowMessage(
                        "Effect is partially selected. Effects to be changed must be completely contained within the selection box.");
                    return;
                }
            }
        }

        // Without an existing effect the new effect spans exactly the selection on the first
        // motion row.
        if (!hasExitingEffect)
        {
            // no effect found, use the first visible row as default
            collection = firstCollection;
            effectStartTime = selStartTime;
            effectEndTime = selEndTime;
        }

        // SuperStar effects open their own editor instead of the motion dialog, and only for a
        // single row.
        if (effect is not null && effect.IsSuperStarEffect)
        {
            if (selStartProp != selEndProp)
            {
                ShowMessage("Exactly 1 row must be selected when modifying a SuperStar effect!");
                return;
            }
            EffectParms firstEffect = effect.FirstEffect;
            // The first parameter of the first effect holds the escaped file path; it is unescaped
            // and resolved against the SuperStar folder before the editor is called.
            string effectFile = LORPath.ResolveFilePath(Uri.UnescapeDataString(firstEffect.GetEffectParameters()[0]), PathIds.SuperstarFolder);
            effect = CallSuperStar(collection, effectStartTime, effectEndTime, effectFile);
        }
        else
        {
            effect = await ShowMotionEffectDialog(collection, effect, effectStartTime, effectEndTime);
        }

        // null = cancel was clicked
        if (effect is null)
        {
            return;
        }

        // Modifying changes every effect row in the selection box, not just the row where the
        // effect was found, and the total count is reported.
        if (hasExitingEffect & canModify)
        {
            // modify everything in the selection box
            int cnt = 0;
            for (int propIdx = selStartProp; propIdx <= selEndProp; propIdx++)
            {
                collection = GetDisplayedItem(propIdx)?.EventCollectionEffects;
                if (collection is not null)
                {
                    cnt += collection.Modify(selStartTime, selEndTime, effect);
                }
            }

            ReportChangeCount(cnt);
            return;
        }

        if (!canAdd) // can't add a new effect
        {
            return;
        }

        // get range
        GetIntensityRange100(out int iMin, out int iMax);
        // startMax and endMax pick the ends of the 0–100 intensity range, so true, false gives a
        // fade from the maximum to the minimum.
        int startIntensity = startMax ? iMax : iMin;
        int endIntensity = endMax ? iMax : iMin;

        // add the new effect
        for (int propIdx = selStartProp; propIdx <= selEndProp; propIdx++)
        {
            collection = GetDisplayedItem(propIdx)?.EventCollectionEffects;
            // Rows without an effects collection are skipped by the null-conditional call.
            collection?.Add(selStartTime, selEndTime, startIntensity, endIntensity, effect, true,
                true,
                true, true);
        }

        InvalidateGrid();
        // The new effects need their intensities computed again, which is started in the
        // background.
        StartBackgroundCalcIntensities();

    }

    private void FindThenModifyChannelEffects(IChannel eventCollection, bool canAdd, bool canModify, bool startMax,
        bool endMax)
    {
        if (Sequence is null)
        {
            return;
        }

        // Only the selection's time range is used here; the row comes from the eventCollection
        // argument.
        GetSelectionParms(out int selStartTime, out int selEndTime,out _, out _);

        ChannelEffectEnum effect = ChannelEffect;
        int startIntensity = 0, endIntensity = 0;
        int effectIdx = -1;
        bool isRgbChannel = eventCollection.IsRgbChannel;
        if (canModify)
        {
            // modify event overlapping the start of the selection region
            effectIdx = eventCollection.FindEventIndexInside(selStartTime, selEndTime);
            if (effectIdx >= 0)
            {
                // found an effect that starts in the selected region
                eventCollection.GetEvent(effectIdx, out _, out _, out startIntensity,
                    out endIntensity, out effect);
            }
        }

        // Without an event to change and without permission to add, there is nothing to do, so a
        // warning is shown.
        if (effectIdx < 0 && !canAdd)
        {
            FlexibleMessageBox.Show(mainForm,
                "Nothing to change.\nEffects to be changed must be completely contained within the selection box.",
                "Warning");
            return;
        }

        if (isRgbChannel)
        {
            using FormChannelEffectRGB dlg = new();
            // For RGB channels the intensity values hold packed ARGB colors; with no existing
            // event the tab's current start and end colors are used.
            SKColor startColor = effectIdx >= 0 ? ColorUtils.FromArgb(startIntensity) : StartColor;
            SKColor endColor = effectIdx >= 0 ? ColorUtils.FromArgb(endIntensity) : EndColor;
            dlg.SetColors(startColor, endColor);
            dlg.Effect = effect;

            if (dlg.ShowDialog(mainForm) == DialogResult.OK)
            {
                // The chosen colors are made fully opaque before they are packed back into
                // intensity values.
                startColor = ColorUtils.ToOpaque(dlg.StartColor);
                endColor = ColorUtils.ToOpaque(dlg.EndColor);
                if (effectIdx >= 0 & canModify) // modifying
                {
                    ModifyRGBChannels(dlg.Effect, ColorUtils.ToArgb32(startColor), ColorUtils.ToArgb32(endColor));
                }
                else if (canAdd) // adding
                {
                    AddEffect(dlg.Effect, null, ColorUtils.ToArgb32(startColor), ColorUtils.ToArgb32(endColor), true, true, true, true);
                }
            }
        }
        else
        {
            using FormChannelEffect dlg = new();
            // The dialog's intensity option is shown only when an existing event is being
            // modified.
            bool intensityVis = effectIdx >= 0 & canModify;
            dlg.Effect = effect;
            if (effectIdx >= 0) // modify
            {
                dlg.StartIntensity = startIntensity;
                dlg.EndIntensity = endIntensity;
            }
            else if (effect is ChannelEffectEnum.DmxEnumType) // add dmx
            {
                GetIntensityRangeDMX(out int iMin, out int iMax);
                dlg.StartIntensity = startMax ? iMax : iMin;
                dlg.EndIntensity = endMax ? iMax : iMin;
            }
            else // add
            {
                GetIntensityRange100(out int iMin, out int iMax);
                dlg.StartIntensity = startMax ? iMax : iMin;
                dlg.EndIntensity = endMax ? iMax : iMin;
            }

            dlg.IntensityOptionVisible = intensityVis;
            if (dlg.ShowDialog(mainForm) == DialogResult.OK)
            {
                if (intensityVis)
                {
                    // modify all existing effects within selection boundary
                    int changeCount = 0;
                    // All changes share one undo transaction, so a single undo reverts every
                    // modified row.
                    using (Sequence.UndoRedo.StartTransaction(""))
                    {
                        // Modification reaches every selected non-RGB channel row, not only the
                        // row that supplied the template event.
                        var items = GetSelectedRows(false, 0, null).OfType<SeqEventCollectionChannel>()
                            .Where(ch => !ch.IsRgbChannel);
                    
                        foreach (SeqEventCollectionChannel ch in items)
                        {
                            // When the dialog's ChangeIntensity is set, the new intensities are
                            // written as well; otherwise only the effect type changes.
                            changeCount += dlg.ChangeIntensity
                                ? ch.Modify(selStartTime, selEndTime, dlg.Effect, dlg.StartIntensity,
                                    dlg.EndIntensity)
                                : ch.Modify(selStartTime, selEndTime, dlg.Effect);
                        }
                    }

                    ReportChangeCount(changeCount);
                }
                else if (canAdd) // otherwise, add a new one
                {
                    AddEffect(dlg.Effect, null, dlg.StartIntensity, dlg.EndIntensity, true, true, true, true);
                }
            }
        }
    }

    private void FindThenModifyLoopEffects(SeqEventCollectionLoops eventCollection, bool canAdd, bool canModify)
    {
        if (Sequence is null)
        {
            return;
        }

        GetSelectionParms(out int selStartTime, out int selEndTime, out _, out _);

        // If a loop is found in the range, its own start and end replace the selection times, so
        // any edit covers the whole loop.
        int effectIdx = eventCollection.FindEventIndex(selStartTime, selEndTime);
        using FormLoopEffect dlg = new();
        if (effectIdx >= 0)
        {
            eventCollection.GetEvent(effectIdx, out selStartTime, out selEndTime, out _, out _,
                out LoopEffect existingEffect);
            dlg.LoopBackCount = existingEffect.LoopCount;
            dlg.SpeedModifier = existingEffect.SpeedModifierPercent;
        }

        // & binds tighter than && and ||, so this reads: (existing loop and modify allowed) or (no
        // loop, add allowed, and the loop channels accept a new loop over the range); CanAddEffect
        // runs only in the second case.
        if (effectIdx >= 0 & canModify ||
            effectIdx < 0 & canAdd && Sequence.LoopChannels.CanAddEffect(eventCollection.Index,
                selStartTime,
                selEndTime))
        {
            // The loop's base duration in centiseconds lets the dialog relate loop count and speed
            // to real time.
            dlg.BaseDurationCSec = selEndTime - selStartTime;
            if (dlg.ShowDialog(mainForm) == DialogResult.OK)
            {
                LoopEffect effect = new(dlg.LoopBackCount, dlg.SpeedModifier);
                // Loops are always stored at maximum intensity at both ends; only the count and
                // speed vary.
                eventCollection.Add(selStartTime, selEndTime, SequenceClass.MaxIntensity, SequenceClass.MaxIntensity, effect,
                    true,
                    true, true, true);
                InvalidateGrid();
            }
        }
        else
        {
            // The messages separate the three failures: nothing to modify, an overlap blocking an
            // add, and an existing loop when modifying is not allowed.
            if (effectIdx < 0 && !canAdd)
            {
                ShowMessage("No loop to modify in this region");
            }
            else if (effectIdx < 0 & canAdd)
            {
                ShowMessage("Unable to add due to an overlapping loop");
            }
            else
            {
                ShowMessage("Unable to add to or modify this region");
            }
        }
    }

    /// <summary>
    /// The row at the selection's start decides the handler for the whole selection; motion,
    /// channel and loop collections are checked in that order, and a row with none of them does
    /// nothing.
    /// </summary>
    private void FindThenModify(bool canAdd, bool canModify, bool startMax, bool endMax)
    {
        if (!SelectionIsValid)
        {
            return;
        }

        SequenceGridItem? item = GetDisplayedItem(selectStartPropIdx);
        if (item is null)
        {
            return;
        }

        logger.LogInformation("FindThenModify() {0} {1}", item.Source.ToString(), item.Text);

        if (item.EventCollectionEffects != null)
        {
            FindThenModifyMotionEffects(canAdd, canModify, startMax, endMax);
            return;
        }

        if (item.EventCollectionIChannel != null)
        {
            FindThenModifyChannelEffects(item.EventCollectionIChannel, canAdd, canModify, startMax, endMax);
            return;
        }

        if (item.EventCollectionLoops != null)
        {
            FindThenModifyLoopEffects(item.EventCollectionLoops, canAdd, canModify);
        }
    }

    /// <summary>
    /// The motion-effect editor (Form1's effect dialog) for a row and time range, opened on effect
    /// (null: a new effect); gives the edited effect, or null when the user cancels.
    /// </summary>
    private Task<EffectMixParms?> ShowMotionEffectDialog(ISeqEventCollectionEffects collection, EffectMixParms? effect, int startCSec, int endCSec)
    {
        // Without a main form this completes with null, which callers treat the same as a cancel.
        return mainForm == null
            ? Task.FromResult<EffectMixParms?>(null)
            : mainForm.ShowMotionEffectDialog(collection, effect, startCSec, endCSec);
    }

    /// <summary>
    /// Bundles the effect to apply with its intensity range: the DMX range for DMX effects,
    /// otherwise 0–100.
    /// </summary>
    private async Task<CurrentEffect> GetCurrentEffectAsync()
    {
        // default to existing colors if not using background colors
        var effect = ChannelEffect;

        int minIntensity,maxIntensity;
        if (effect == ChannelEffectEnum.DmxEnumType)
        {
            GetIntensityRangeDMX(out minIntensity, out maxIntensity);
        }
        else
        {
            GetIntensityRange100(out minIntensity, out maxIntensity);
        }

        // When there is no motion effect from the active source, the channel effect is converted
        // into a mix that ramps from the start color to the end color.
        EffectMixParms effectMixParms = await GetCurrentMotionEffect() ??
                                EffectMixParms.ConvertChannelEffect(effect, StartColor, EndColor); // Default to a color ramp
        
        return new CurrentEffect(effectMixParms, effect, minIntensity, maxIntensity);
    }

    /// <summary>
    /// Checking the network limit comes first; the Regular-network unit limit is checked only when
    /// all networks are within the license. The result is an empty string when neither limit is
    /// exceeded.
    /// </summary>
    private string? GetLorNetworkCheckMessage(int maxLorNetwork, int maxLorRegUnit)
    {
        StringBuilder sb = new();
        if (maxLorNetwork > lorActivation.MaxLorNetwork)
        {
            sb.AppendFormat(
                "This sequence uses LOR networks that are not supported by your license level ({0}). ",
                lorActivation.FeatureLevelName);
            sb.Append("Only the supported networks will control lights. ");
            // The first LOR prop whose first channel is on a network above the license limit is
            // named as an example.
            PropClass? prop = Sequence?.Preview?.Props.FirstOrDefault(p =>
                    p.DeviceType == LORDeviceType.LOR &&
                    p.FirstChannel.NetworkNumber > lorActivation.MaxLorNetwork);

            if (prop != null)
            {
                string lorName =
                    NetworkPreferences.Instance.GetLorNetName(prop.FirstChannel.NetworkNumber);
                sb.AppendFormat("For example, '{0}' will not be controlled because it uses {1}.", prop.Name,
                    lorName);
            }
        }
        else if (maxLorRegUnit > lorActivation.MaxLorUnit)
        {
            sb.AppendFormat(
                "This sequence uses Unit IDs on the Regular network that are not supported by your license level ({0}). ",
                lorActivation.FeatureLevelName);
            // X2 prints the unit limit as two hex digits, so a limit of 16 is shown as "10".
            sb.AppendFormat(
                "On the LOR Regular network, only Unit IDs from 01 to {0:X2} will control lights.",
                lorActivation.MaxLorUnit);
        }

        return sb.ToString();
    }

    /// <summary>
    /// The motion effect comes from whichever source button is checked, tested in the order New,
    /// Playback, Samples; null means no source, no license, an inactive motion tool or a cancelled
    /// dialog.
    /// </summary>
    private async Task<EffectMixParms?> GetCurrentMotionEffect()
    {
        if (mainForm != null && MotionToolActive && LicenseSupportsMotionEffects())
        {
            if (toolStripButtonSourceNew.Checked)
            {
                // The selected effect is played first, then the editor opens on the first selected
                // motion row, seeded with the main form's current motion effect.
                PlaySelectedEffect();
                GetSelectionParms(out int startTime, out int endTime, out _, out _);
                ISeqEventCollectionEffects? motionCol = SelectedMotionRows.FirstOrDefault();
                if (motionCol is null)
                {
                    ShowMessage("Select one or more cells on a motion effect row.");
                    return null;
                }

                return await ShowMotionEffectDialog(motionCol, mainForm.CurrentMotionEffect, startTime, endTime);
            }

            if (toolStripButtonSourcePlayback.Checked)
            {
                return mainForm.CurrentMotionEffect;
            }

            if (toolStripButtonSourceSamples.Checked)
            {
                return mainForm.EffectSamplesMotionEffect;
            }
        }

        return null;
    }
  
    private void GLControlGrid_Load(object sender, EventArgs e)
    {
        // Records that the GL control's Load event has fired.
        glControlLoaded = true;
    }
}
