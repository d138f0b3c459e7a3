/*
 * Handles mouse input on the sequence grid's OpenGL control and paints the audio waveform and
 * spectrogram strips above it. MouseDown records the press in grid coordinates and starts one of
 * four things: a timing-mark drag, an effect grab-handle drag, a Shift-extended selection, or a
 * new selection. MouseMove keeps the tree row, drag feedback and cursor current. MouseUp ends
 * whichever drag is active or runs the toolbar tool on the selection. With the registry's
 * wait-for-double-click setting on, MouseUp starts timerMouse and TimerMouse_Tick later decides
 * between single and double click; otherwise the DoubleClick event sets a flag that the next
 * MouseUp consumes. Fields such as mouseDownPosition, selectStartTime/selectEndTime, selectTree
 * and the two drag infos carry state between these handlers.
 */
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer.Colormaps;
using Microsoft.Extensions.Logging;
using OpenTK.Graphics.OpenGL;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer;

public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
{
    private void GLControlGrid_MouseDown(object sender, MouseEventArgs e)
    {
        HideTooltip();

        // The press is stored in grid coordinates: Y is shifted up by the audio strip height, so a
        // click at control Y 130 with audioHeight 50 gives grid Y 80. It is stored before the
        // early returns, and MouseUp later compares its X with the release X.
        mouseDownPosition = e.Location;
        mouseDownPosition.Offset(0, -audioHeight);
        // The selection mode is reset to the primary mode on every press; a Control-only press
        // switches it further down.
        currentSelectionMode = selectionMode1;

        // Grid edits need a loaded sequence and a fully stopped player; paused also counts as not
        // stopped.
        if (Sequence == null || (PlayState != PlayStateEnum.Stopped))
        {
            return;
        }

        logger.LogDebug("grid MouseDown");

        if (IsProtected)
        {
            ShowMessage("This is a protected sequence.\n\n" +
            "You can use this sequence in your shows, and play it in the Sequencer, but (generally speaking)\n" +
            "you cannot modify it, or view its grid.  There are some exceptions, including:\n\n" +
            "    • You can view and modify the sequence's preview (Sequence > Preview Design);\n\n" +
            "    • You can modify the location of the sequence's media file (Sequence > Media File);\n\n" +
            "    • You can modify the sequence's Windows shell command (Sequence > Windows Command).");
            return;
        }

        // The timeline converts X to centiseconds; this value is the anchor for every drag begun
        // below.
        int csec = timeline_Control1.Pixel2Centisecond(mouseDownPosition.X);
       
        // Only the left button can grab a timing mark. The return runs even when no drag starts
        // (csec of 1 or less), so such a press never changes the selection.
        if (IsOnMovableTimingMark(e.X, e.Y) && e.Button == MouseButtons.Left)
        {
            if(csec > 1)
                timingMarkDragInfo.StartDrag(csec);
            return;
        }
        // Picks the row under the pointer in whichever tree covers that grid Y. If both trees
        // report a selected node, the checks below let treeView1 win because it is tested last.
        UpdateSelectedTreeNode(mouseDownPosition.Y);

        TreeViewAdv tempSelectTree = null;

        if (treeView0.SelectedNode != null)
        {
            tempSelectTree = treeView0;
        }

        if (treeView1.SelectedNode != null)
        {
            tempSelectTree = treeView1;
        }

        // A Shift-extend is only allowed when the press lands in the same tree as the existing
        // selection.
        bool startDrag = (selectTree != null && selectTree == tempSelectTree);
        TimingGridBase timingGrid = CurrentTimingGrid;

        // Shift without Control keeps the selection anchor and moves its far edge to the pointer,
        // instead of starting a new selection.
        if (startDrag && ModifierKeys.HasFlag(Keys.Shift) && !ModifierKeys.HasFlag(Keys.Control))
        {
            DraggingSelection = true;
            CalcNewDragPosition(mouseDownPosition.X);
            InvalidateGrid();
            return;
        }

        // A right-click inside the current selection leaves the selection, selectTree and the grid
        // untouched. Any other press replaces selectTree, which may become null when no row was
        // hit.
        if (e.Button != MouseButtons.Right || tempSelectTree == null || !SelectionContains(tempSelectTree, tempSelectTree.SelectedIndex, csec))
        {
            selectTree                     = tempSelectTree;

            // Selecting needs a timing grid and a valid row index in the hit tree.
            if ((timingGrid != null) && (tempSelectTree != null) && (tempSelectTree.SelectedIndex >= 0))
            {
                bool selectionEndpointDragStarted = false;

                if (ShowEffectHandles && (e.Button == MouseButtons.Left))
                {
                    // The loop stops at the first handle hit. The handle index is cast to
                    // EffectAdjust, so the order of grabHandles must match that enum.
                    for (var i = 0; (i < grabHandles.Length) && !selectionEndpointDragStarted; i++)
                    {
                        if (IsOnGrabHandle(e.X, e.Y, i))
                        {
                            effectDragInfo.StartDrag(csec);
                            effectDragInfo.DragCursor = grabHandles[i].DragCursor;
                            effectDragInfo.AdjustType = (EffectAdjust)i;
                            // Tree and row are saved with the drag so that ProcessEffectDragDrop
                            // at MouseUp acts on the row that was grabbed, even if the hover
                            // selection has moved since.
                            effectDragInfo.Tree = tempSelectTree;
                            effectDragInfo.SelectedIndex = tempSelectTree.SelectedIndex;
                            selectionEndpointDragStarted = true;
                        }
                    }
                }

                if (!selectionEndpointDragStarted)
                {
                    DraggingSelection = true;
                    // Control counts only when Shift is not also held; Control+Shift uses the
                    // primary mode.
                    bool controlPressed = ModifierKeys.HasFlag(Keys.Control) && !ModifierKeys.HasFlag(Keys.Shift);
                    currentSelectionMode = controlPressed ? selectionMode2 : selectionMode1;
                    
                    // Freeform starts as a zero-width span at the pointer. The other modes snap to
                    // the start and end of the timing interval that FindTimingIndex returns for
                    // csec.
                    if (currentSelectionMode == SelectionMode.freeform)
                    {
                        selectStartTime = selectEndTime = csec;
                    }
                    else
                    {
                        int timingIndex = SequenceClass.FindTimingIndex(timingGrid, csec);
                        selectStartTime = Sequence.StartCentisecond(timingGrid, timingIndex);
                        selectEndTime = Sequence.EndCentisecond(timingGrid, timingIndex);
                    }
                    // Start and end row are both the pressed row. The *0 copies keep the initial
                    // span separate from the live endpoints.
                    selectStartPropIdx = selectEndPropIdx = tempSelectTree.SelectedIndex;
                    selectStartTime0 = selectStartTime;
                    selectEndTime0 = selectEndTime;
                }
            }
            InvalidateGrid ();
        }
    }

    /// <summary>
    /// True only when a valid selection exists in this same tree and the cell (propIndex, csec)
    /// lies within its time and row ranges, with both ends inclusive.
    /// </summary>
    private bool SelectionContains(TreeViewAdv tree, int propIndex, int csec)
    {
        if (SelectionIsValid && (selectTree == tree))
        {
            GetSelectionParms(
                out int selectedTimeStart,
                out int selectedTimeEnd,
                out int selectedPropStartIndex,
                out int selectedPropEndIndex);
            return (selectedTimeStart <= csec) && (csec <= selectedTimeEnd) && (selectedPropStartIndex <= propIndex) && (propIndex <= selectedPropEndIndex);
        }
        return false;
    }

    private void GLControlGrid_MouseEnter(object sender, EventArgs e)
    {
        // The open-tooltip count is reset only when no tooltip form exists at all.
        if (tooltipForm == null)
        {
            tooltipsOpenCount = 0;
        }

        if (!timerGridTip.Enabled && !IsProtected)
        {
            timerGridTip.Enabled = true;
        }
    }

    /// <summary>
    /// Leave can be raised while the pointer is still inside the client rectangle, so the real
    /// pointer position is tested before any state is cleared. Nothing happens while the effect
    /// dialog is showing.
    /// </summary>
    private void GLControlGrid_MouseLeave(object sender, EventArgs e)
    {
        if (mainForm == null || mainForm.EffectDialogVisible)
        {
            return;
        }

        bool contains = glControlGrid.ClientRectangle.Contains(glControlGrid.PointToClient(MousePosition));

        if (!contains)
        {
            // -1 marks "no cursor". It also makes the next MouseMove's deltaCursorX nonzero for
            // any X of 0 or more, so the cursor is redrawn when the pointer comes back.
            cursorX = -1;
            timerGridTip.Enabled = false;
            ResetMouseTimer();
            InvalidateGrid();
        }

        // With tooltips on, the tooltip closes when the pointer truly leaves, or on any Leave at
        // all when the close-on-mouseover setting is set.
        if (SequenceTooltipSettings.TooltipsEnabled && (SequenceTooltipSettings.TooltipsCloseOnMouseover || !contains))
        {
            HideTooltip();
        }

        // The hover row selection is cleared only on a real exit, and only while the tree
        // selection is allowed to change.
        if (!contains && canChangeSelectedTreeNode)
        {
            treeView0.SelectedNode = null;
            treeView1.SelectedNode = null;
        }
    }

    /// <summary>
    /// The grid stacks treeView0 rows above treeView1 rows, and tv0v is treeView0's height, or 0
    /// when it is hidden. With treeView0 200 px tall, grid Y 250 selects the treeView1 row at Y 50.
    /// </summary>
    private void UpdateSelectedTreeNode(int gridY)
    {
        int tv0v = treeView0.Visible ? treeView0.Height : 0;

        // During a selection drag the row stays in selectTree even when the pointer crosses into
        // the other tree, so a selection never spans both trees.
        if (draggingSelection && selectTree != null)
        {
            int yPos = (selectTree == treeView0) ? gridY : gridY - tv0v;
            selectTree.SelectNodeAt(new Point(0, yPos), false);
        }
        else if (treeView0.Visible && (gridY < tv0v)) // if mouse is in grid0
        {
            treeView0.SelectNodeAt(new Point(0, gridY), false);
            treeView1.SelectNode(null, false);
        }
        else if (treeView1.Visible)
        {
            treeView0.SelectNode(null, false);
            treeView1.SelectNodeAt(new Point(0, gridY - tv0v), false);
        }
    }

    private void GLControlGrid_MouseMove(object sender, MouseEventArgs e)
    {
        // Moves are ignored while the effect dialog is open or while a double click waits to be
        // processed.
        if (mainForm == null || mainForm.EffectDialogVisible || mouseDoubleClick)
        {
            return;
        }

        tooltipsOpenCount = 0;

        // The delta is taken against the previous cursorX before cursorX is overwritten; after a
        // Leave set it to -1, the delta is always nonzero.
        var deltaCursorX = e.X - cursorX;

        var mouseY = e.Y - audioHeight;

        // A horizontal move only forces a redraw here when an audio strip is shown.
        bool cursorXchanged = (audioHeight > 0) && (deltaCursorX != 0);

        cursorX = e.X;

        if (canChangeSelectedTreeNode)
        {
            UpdateSelectedTreeNode(mouseY);
        }

        // Only the first matching branch runs, in this order: selection drag, timing-mark drag,
        // effect drag, hovering a timing mark, hovering a grab handle, and plain hovering.
        if (DraggingSelection && ((treeView0.SelectedNode != null) || (treeView1.SelectedNode != null)))
        {
            // CalcNewDragPosition's return value decides the redraw, so moves that leave the
            // selection unchanged cost no repaint.
            if (CalcNewDragPosition(e.X))
            {
                InvalidateGrid();
            }
        }
        else if (timingMarkDragInfo.Active)
        {
            glControlGrid.Cursor = timingMarkDragInfo.DragCursor;

            // Timing-mark feedback is tracked in milliseconds; the grid is repainted only when
            // that value changes.
            int currentDragMSec = timeline_Control1.Pixel2Millisecond(e.X);
            
            if (currentDragMSec != timingMarkDragInfo.LastDragMSec)
            {
                timingMarkDragInfo.LastDragMSec = currentDragMSec;
                InvalidateGrid();
            }
        }
        else if (effectDragInfo.Active)
        {
            glControlGrid.Cursor = effectDragInfo.DragCursor;
        }
        else if (IsOnMovableTimingMark(e.X, e.Y))
        {
            glControlGrid.Cursor = timingMarkDragInfo.DragCursor;
        }
        else if (ShowEffectHandles)
        {
            // A handle hit sets its cursor and returns early, which skips UpdateCursor and the
            // cursor-line redraw.
            for (var i=0; i < grabHandles.Length; i++)
            {
                if (IsOnGrabHandle(e.X, e.Y, i))
                {
                    glControlGrid.Cursor = grabHandles[i].DragCursor;
                    return;
                }
            }
            
            UpdateCursor();
            
            if (cursorXchanged)
            {
                InvalidateGrid();
            }
        }
        else
        {
            UpdateCursor();
            
            if (cursorXchanged)
            {
                InvalidateGrid();
            }
        }
    }

    /// <summary>
    /// The Select tool always shows the default arrow. Other tools show the edit cursor over a row
    /// that can take the action, and Cursors.No otherwise, which includes no row at all.
    /// </summary>
    private void UpdateCursor()
    {
        ToolbarAction actionType = CurrentToolbarAction;
        if (actionType == ToolbarAction.Select)
        {
            glControlGrid.Cursor = Cursors.Default;
            return;
        }

        // The edit cursor is created once, on first need, and then reused.
        if (cursorEdit == null)
        {
            cursorEdit = LORCursors.CreateEditCursor(logger);
        }

        SequenceGridItem item;

        // Motion and SuperStar creation test the row's EventCollectionEffects; every other case
        // tests EventCollection.
        if ((actionType == ToolbarAction.Create_Effect) && (MotionToolActive || SuperStarToolActive))
        {
            item = GetSelectedTreeItem(true);
            glControlGrid.Cursor = item?.EventCollectionEffects != null ? cursorEdit : Cursors.No;
            return;
        }

        item = GetSelectedTreeItem(true);
        glControlGrid.Cursor = item?.EventCollection != null ? cursorEdit : Cursors.No;
    }

    private void GLControlGrid_MouseUp(object sender, MouseEventArgs e)
    {
        logger.LogDebug("grid MouseUp");

        // Drag state and repeatCount are cleared before the protected check, so a protected
        // sequence still ends any selection drag.
        DraggingSelection = false;
        repeatCount = 0;

        // The release is converted to grid coordinates just as in MouseDown. ProcessDoubleClick
        // and TimerMouse_Tick read it later.
        mouseUpLocation = e.Location;
        mouseUpLocation.Offset(0, -audioHeight);
        int mouseUpCSec = timeline_Control1.Pixel2Centisecond(mouseUpLocation.X);

        if (IsProtected)
        {
            return;
        }

        // In immediate mode WinForms raises DoubleClick before the second MouseUp, so the flag set
        // there is consumed here.
        if (!SeqRegistry.Instance.WaitForDoubleClickTimeBeforeGridAction && mouseDoubleClick)
        {
            mouseDoubleClick = false;
            ProcessDoubleClick();
        }
        else if (timingMarkDragInfo.Active)
        {
            timingMarkDragInfo.StopDrag();
            // The mark moves only on a free timing grid in a loaded sequence. The early return
            // also skips the final repaint.
            var timingGridFree = toolStripComboBoxTimingGrid.SelectedItem as TimingGridFree;
            if (timingGridFree == null || Sequence == null || !Sequence.IsLoaded)
            {
                return;
            }

            // The mark is found as the one closest to the drag's start centisecond, so a press
            // that is slightly off the mark still moves it.
            int closestTimingIndex = timingGridFree.FindClosestTimingIndex(timingMarkDragInfo.StartCSec);
            MoveTimingMarkResult result = Sequence.MoveTimingMark(timingGridFree, closestTimingIndex, mouseUpCSec);

            // Result values not listed here pass silently.
            switch (result)
            {
                case MoveTimingMarkResult.OK:
                    ClearSelection();
                    break;
                case MoveTimingMarkResult.ErrorLocked:
                    ShowMessage("Cannot move one timing mark over another one", "Move Timing Mark");
                    break;
                case MoveTimingMarkResult.ErrorMove:
                    ShowMessage("Unable to move one or more events with the timing mark", "Move Timing Mark");
                    break;
            }
        }
        else if (effectDragInfo.Active)
        {
            effectDragInfo.StopDrag();
            ProcessEffectDragDrop(effectDragInfo, mouseUpCSec);
        }
        else
        {
            // A selection dragged from right to left is stored reversed, start after end, as a
            // freeform drag leaves it; a timing-grid drag leaves it in order, so it is swapped.
            // Tools run later (Intelligent Fade, the keyboard moves) read the direction from it.
            bool rightToLeft = mouseDownPosition.X > mouseUpLocation.X;
            // Only an ordered span is swapped. A freeform drag that ends leftward already has
            // start after end and is left alone.
            if (rightToLeft && selectStartTime < selectEndTime)
            {
                int tempTime = selectEndTime;
                selectEndTime = selectStartTime;
                selectStartTime = tempTime;
            }

            // Only left-button releases run tools or count toward a double click.
            if (e.Button == MouseButtons.Left)
            {
                if (SeqRegistry.Instance.WaitForDoubleClickTimeBeforeGridAction)
                {
                    if (mouseFirstClick)
                    {
                        mouseFirstClick = false;
                        // The double-click rectangle is centred on the first release. With a 4×4
                        // DoubleClickSize at (100,50), it is Rectangle(98,48,4,4), which accepts X
                        // 98 to 101 and Y 48 to 51.
                        doubleClickRectangle = new Rectangle(e.X - SystemInformation.DoubleClickSize.Width / 2, e.Y - SystemInformation.DoubleClickSize.Height / 2,
                            SystemInformation.DoubleClickSize.Width, SystemInformation.DoubleClickSize.Height);
                        timerMouse.Start();
                    }
                    else if (doubleClickRectangle.Contains(e.Location) && mouseElapsedTime < SystemInformation.DoubleClickTime)
                    {
                        mouseDoubleClick = true;
                        logger.LogDebug("GLControlGrid_MouseUp: mouseDoubleClick set to true");
                    }
                }
                else if (!ModifierKeys.HasFlag(Keys.Shift | Keys.Control))
                {
                    AdjustMouseSelection();
                    // hasMoved compares only X, so a purely vertical drag counts as a click.
                    RunSelectedTool(mouseDownPosition.X != e.X, rightToLeft);
                }
            }
        }
        InvalidateGrid();
    }

    private void GlControlGrid_DoubleClick(object sender, EventArgs e)
    {
        // In timed mode the timer does the double-click detection, so this event is ignored there.
        if (!SeqRegistry.Instance.WaitForDoubleClickTimeBeforeGridAction && !IsProtected)
        {
            mouseDoubleClick = true;
            logger.LogDebug("GlControlGrid_DoubleClick: mouseDoubleClick set to true");
        }
    }

    private void AdjustMouseSelection()
    {
        switch (currentSelectionMode)
        {
            case SelectionMode.effect:
                SelectEffect();
                break;
            case SelectionMode.EffectSegment:
                SelectEffectSegment();
                break;
            case SelectionMode.rows:
                // Rows mode widens the span to the whole sequence, 0 to TotalCentiseconds, or to
                // 0..0 without a sequence. The effect modes leave the span to their selectors.
                selectStartTime = 0;
                selectEndTime = Sequence == null ? 0 : Sequence.TotalCentiseconds;
                InvalidateGrid();
                break;
        }
    }

    private void TimerMouse_Tick(object sender, EventArgs e)
    {
        // Time is counted in timer intervals. With a 50 ms interval and a 500 ms DoubleClickTime,
        // the decision comes on the tenth tick.
        mouseElapsedTime += timerMouse.Interval;

        if (mouseElapsedTime < SystemInformation.DoubleClickTime)
        {
            return;
        }

        // The flag is captured first because ResetMouseTimer clears it.
        bool doubleClick = mouseDoubleClick;
        ResetMouseTimer();

        if (IsProtected)
        {
            return;
        }

        if (doubleClick)
        {
            ProcessDoubleClick();
            return;
        }

        logger.LogInformation("Single-click()");
        AdjustMouseSelection();
        // The single click is replayed from the positions stored by the last MouseDown and
        // MouseUp.
        bool rightToLeft = mouseDownPosition.X > mouseUpLocation.X;
        RunSelectedTool(mouseDownPosition.X != mouseUpLocation.X, rightToLeft);
    }

    private void ResetMouseTimer()
    {
        // Returns the detector to waiting for a first click, with no pending double click and zero
        // elapsed time.
        timerMouse.Stop();
        mouseFirstClick = true;
        mouseDoubleClick = false;
        mouseElapsedTime = 0;
        logger.LogDebug("ResetMouseTimer: mouseDoubleClick set to false");
    }

    private void ProcessDoubleClick()
    {
        logger.LogInformation("ProcessDoubleClick");
        // All drags are stopped so that the double click's own release cannot also finish a drag.
        DraggingSelection = false;
        timingMarkDragInfo.StopDrag();
        effectDragInfo.StopDrag();

        // A negative grid Y whose magnitude is below audioHeight means the release was on the
        // audio strip. With audioHeight 60, control Y 20 becomes -40 and opens the audio settings.
        if ((mouseUpLocation.Y < 0) && (-mouseUpLocation.Y < audioHeight) && HasAudio)
        {
            mainForm?.ShowAudioSettingsWindow();
        }
        else
        {
            SelectEffectMouseDown();
            FindThenModify(true, true, true, true);
        }
    }

    private static void ProcessEffectDragDrop(DragInfo dragInfo, int mouseUpCSec)
    {
        // Nothing changes when the tree is missing, the row index is outside RowMap, or the handle
        // was released at its start centisecond.
        if ((dragInfo.Tree == null) || (dragInfo.SelectedIndex < 0) || (dragInfo.SelectedIndex >= dragInfo.Tree.RowMap.Count) || (dragInfo.StartCSec == mouseUpCSec))
        {
            return;
        }

        SequenceGridItem item = GetDisplayedItem(dragInfo.Tree.RowMap[dragInfo.SelectedIndex]);
        if ((item == null) || (item.EventCollection == null))
        {
            return;
        }

        // The handle type chooses between moving a boundary and building a fade between the start
        // and end centiseconds; any other value does nothing.
        switch (dragInfo.AdjustType)
        {
            case EffectAdjust.move:
                item.EventCollection.MoveEffectBoundary(dragInfo.StartCSec, mouseUpCSec);
                break;

            case EffectAdjust.fadein:
                item.EventCollection.CreateFadeIn(dragInfo.StartCSec, mouseUpCSec);
                break;

            case EffectAdjust.fadeout:
                item.EventCollection.CreateFadeOut(dragInfo.StartCSec, mouseUpCSec);
                break;
        }
    }

    private void ProcessChangeIntensity(bool hasMoved, bool rightToLeft)
    {
        if (Sequence == null)
        {
            return;
        }

        // With the drag-fade option checked, a click without horizontal movement does nothing; any
        // drag, or the option off, applies the ramp.
        if (!toolStripRadioButtonDragFade.Checked || hasMoved)
        {
            GetSelectionParms(out int selectedTimeStart, out int selectedTimeEnd, out int selectedPropStartIndex, out int selectedPropEndIndex);
            GetIntensityRange255(out int minIntensity, out int maxIntensity);
            GetStartEndIntensities(rightToLeft, minIntensity, maxIntensity, out int startIntensity, out int endIntensity);

            // All rows are ramped inside one undo transaction, so a single undo reverts the whole
            // change.
            using (Sequence.UndoRedo.StartTransaction())
            {
                foreach (var row in GetSelectedRows(false))
                {
                    row.ApplyRamp(selectedTimeStart, selectedTimeEnd, startIntensity, endIntensity);
                }
            }
            InvalidateGrid();
        }
    }

    private async void ApplyIntelligentFade()
    {
        CurrentEffect currentEffect = await GetCurrentEffectAsync();

        // Direction comes from the stored endpoints: a right-to-left selection is stored reversed.
        bool rightToLeft = selectEndTime < selectStartTime;
        // A reversed span fades from max to min; with min 0 and max 100, right-to-left gives 100
        // down to 0.
        int startIntensity = rightToLeft ? currentEffect.MaxIntensity : currentEffect.MinIntensity;
        int endIntensity = rightToLeft ? currentEffect.MinIntensity : currentEffect.MaxIntensity;

        AddEffect(currentEffect.ChannelEffect, currentEffect.EffectMixParms, startIntensity, endIntensity, true, true, true, true);
    }

    /// <summary>
    /// Tool families are tested in order (channel or motion, colour fade, SuperStar), and nothing
    /// happens while the effect dialog is open. The method is async void, so RunSelectedTool
    /// returns before the effect is fetched and added.
    /// </summary>
    private async void ProcessCreateEffect(bool hasMoved, bool rightToLeft)
    {
        if (mainForm == null || mainForm.EffectDialogVisible)
        {
            return;
        }

        if (ChannelToolActive || MotionToolActive)
        {
            if (!toolStripRadioButtonDragFade.Checked || hasMoved)
            {
                CurrentEffect currentEffect = await GetCurrentEffectAsync();

                GetStartEndIntensities(rightToLeft, currentEffect.MinIntensity,
                    currentEffect.MaxIntensity, out int startIntensity, out int endIntensity);

                AddEffect(currentEffect.ChannelEffect, currentEffect.EffectMixParms, startIntensity, endIntensity, true, true, true, true);
            }
        }
        else if (ColorFadeActive)
        {
            mainForm.StopCurrentEffect();

            // With fill-on-click checked, a colour-fade click without movement fills instead of
            // adding a ramped effect.
            if (toolStripCheckboxColorFillOnClick.Checked && !hasMoved)
            {
                FillEffect();
            }
            else
            {
                CurrentEffect currentEffect = await GetCurrentEffectAsync();

                GetStartEndIntensities(rightToLeft, currentEffect.MinIntensity,
                    currentEffect.MaxIntensity, out int startIntensity, out int endIntensity);
                AddEffect(currentEffect.ChannelEffect, currentEffect.EffectMixParms, startIntensity, endIntensity, true, true, true, true);
            }

        }
        else if (SuperStarToolActive)
        {
            InsertSuperStarEffect();
        }
    }

    private void RunSelectedTool(bool hasMoved, bool rightToLeft)
    {
        ToolbarAction action = CurrentToolbarAction;

        logger.LogInformation("RunSelectedTool action={0} hasMoved={1} rightToLeft={2}", action.ToString(), hasMoved, rightToLeft);

        // Toolbar actions not listed here do nothing on release.
        switch (action)
        {
            case ToolbarAction.Select:
                PlaySelectedEffect();
                break;

            case ToolbarAction.Create_Effect:
                ProcessCreateEffect(hasMoved, rightToLeft);
                break;

            case ToolbarAction.Chase:
                CreateChase(false);
                break;

            case ToolbarAction.Fill:
                FillEffect();
                break;

            case ToolbarAction.Toggle:
                ToggleSelection();
                break;

            case ToolbarAction.Change_Intensity:
                ProcessChangeIntensity(hasMoved, rightToLeft);
                break;
        }
    }

    private void PaintWaveform(Color waveColor, int width, int height)
    {
        if ((width <= 0) || (height <= 0))
        {
            return;
        }

        // The projection maps -imageMax..imageMax onto the strip height. pixelHeight is data units
        // per screen pixel, at least 1: imageMax 1000 and height 100 give 20.
        int imageMax = WaveformScaledMaxValue;
        var pixelHeight = Math.Max(1, 2 * imageMax / height);

        GL.LoadIdentity();
        GL.Ortho(0, width, -imageMax, imageMax, -1, 1);
        GL.LineWidth(1);
        GL.Color3(waveColor);

        if ((vboId != 0) && (vertArray != null))
        {
            // The vertex buffer is uploaded only when updateVBO is set; later frames redraw from
            // GPU memory.
            if (updateVBO)
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, vboId);
                // The byte size counts 8 bytes per vertArray element, two 4-byte floats, which
                // matches VertexPointer's two floats per vertex and the vertArray.Length vertices
                // drawn as separate line segments.
                GL.BufferData(
                    BufferTarget.ArrayBuffer,
                    (IntPtr) (vertArray.Length * 4 * 2),
                    vertArray,
                    BufferUsageHint.StaticDraw);

                updateVBO = false;
            }
            GL.BindBuffer(BufferTarget.ArrayBuffer, vboId);
            GL.EnableClientState(ArrayCap.VertexArray);
            GL.VertexPointer(2, VertexPointerType.Float, 0, 0);
            GL.DrawArrays(PrimitiveType.Lines, 0, vertArray.Length);
            GL.DisableClientState(ArrayCap.VertexArray);
        }
        // When a filter is active, a closed outline is drawn at the top right: 20 px wide at the
        // top, narrowing to a 4 px stem. Its vertical offsets are scaled by pixelHeight so they
        // stay fixed in screen pixels.
        if (Filter != AudioData.FilterType.None)
        {
            GL.Begin(PrimitiveType.LineLoop);
            int y1 = imageMax - pixelHeight * 2;
            int y2 = y1 - pixelHeight * 8;
            int y3 = y2 - pixelHeight * 8;
            GL.Vertex2(width - 22, y1);
            GL.Vertex2(width - 2, y1);
            GL.Vertex2(width - 10, y2);
            GL.Vertex2(width - 10, y3);
            GL.Vertex2(width - 14, y3);
            GL.Vertex2(width - 14, y2);
            GL.End();
        }
    }

    private static void PaintSpecLabel(double freq, int y, Color foreColor, Color backColor)
    {
        // A negative frequency means no label; PaintSpectrogram stores -1 when there is none.
        if (freq < 0)
        {
            return;
        }

        string noteName = MathUtils.FreqToNoteName(freq);
        string s = $"{freq:F0} Hz {noteName}";

        // An outline is made by drawing the text twice in the background colour with thick lines,
        // offset one pixel each way, then once on top in the foreground colour with thin lines.
        GL.LineWidth(6);
        GL.Color3(backColor);
        OpenGLVectorText.DrawString(s, 4, y - 1, 2, 2);
        OpenGLVectorText.DrawString(s, 6, y + 1, 2, 2);

        GL.LineWidth(1);
        GL.Color3(foreColor);
        OpenGLVectorText.DrawString(s, 5, y, 2, 2);
    }

    private void PaintSpectrogram(int wi, int ht)
    {
        if (Sequence?.Audio == null)
        {
            return;
        }

        if ((spectrogramTextureId == 0) || spectrogramDirty)
        {
            // Delete current texture if any
            if (spectrogramTextureId != 0)
            {
                GL.DeleteTexture(spectrogramTextureId);
                spectrogramTextureId = 0;
            }
            // The labels are reset first so they stay hidden if the rebuild below fails.
            spectrogramFreqLow = spectrogramFreqMid = spectrogramFreqHigh = -1;

            // Create a new texture
            double filterFreq = SpectrogramNoFilter ? -1 : MathUtils.MidiNoteToFreq(SpectrogramFilterCenter);
            // Without a filter, -1 is passed as the frequency and 100 as the width.
            int filterWidth = SpectrogramNoFilter ? 100 : SpectrogramFilterWidth;
            Spectrogram.ImageInfo imageInfo = Sequence.Audio.GetSpectrogram(timeline_Control1.StartTime, timeline_Control1.EndTime,
                        filterFreq, filterWidth, ht, SpectrogramIntensity, DisplayType);
            // The dirty flag is cleared only after a texture is built, so a failed build is
            // retried on the next paint.
            if ((imageInfo != null) && (imageInfo.AudioImage != null) && (imageInfo.Width > 0) && (imageInfo.Height > 0) && (Colormap.Current != null))
            {
                spectrogramTextureId = OpenGLUtils.LoadTexture(imageInfo.AudioImage, imageInfo.Width, imageInfo.Height, Colormap.Current);
                spectrogramFreqLow = imageInfo.FreqLow;
                spectrogramFreqMid = imageInfo.FreqMid;
                spectrogramFreqHigh = imageInfo.FreqHigh;
                spectrogramDirty = false;
            }
        }

        if (spectrogramTextureId == 0)
        {
            return;
        }

        GL.LoadIdentity();
        GL.Ortho(0, wi, 0, ht, -1, 1);
        GL.Color3(Color.Transparent);
        GL.Enable(EnableCap.Texture2D);
        GL.BindTexture(TextureTarget.Texture2D, spectrogramTextureId);
        GL.Begin(PrimitiveType.Quads);
        // Texture V is flipped, with 1 at Y 0 at the bottom and 0 at the top, so the image's first
        // row is drawn at the top of the strip.
        GL.TexCoord2(0, 1);
        GL.Vertex2(0, 0);
        GL.TexCoord2(1, 1);
        GL.Vertex2(wi, 0);
        GL.TexCoord2(1, 0);
        GL.Vertex2(wi, ht);
        GL.TexCoord2(0, 0);
        GL.Vertex2(0, ht);
        GL.End();
        GL.Disable(EnableCap.Texture2D);

        // Labels are drawn only when the strip is at least 50 px tall. The middle label also needs
        // the height to reach 100 px.
        if (ht >= 50)
        {
            var cm = Colormap.GetColormap(SeqRegistry.Instance.SpectrogramColorScheme);
            // With spectrogram colours on and a colormap found, labels use its two ends, entry 0
            // as the background and entry 255 as the text. Otherwise they use the custom registry
            // colours.
            Color backColor = (cm != null && SeqRegistry.Instance.UseSpectrogramColors) ? cm.GetColor(0) : SeqRegistry.Instance.CustomBackColor.ToColor();
            Color foreColor = (cm != null && SeqRegistry.Instance.UseSpectrogramColors) ? cm.GetColor(255) : SeqRegistry.Instance.CustomMarkerColor.ToColor();

            PaintSpecLabel(spectrogramFreqLow, 5, foreColor, backColor);
            if (ht >= 100)
            {
                PaintSpecLabel(spectrogramFreqMid, (ht / 2) - 9, foreColor, backColor);
            }
            PaintSpecLabel(spectrogramFreqHigh, ht - 18, foreColor, backColor);
        }
    }
}
