/*
 * Renders the sequencer's OpenGL grid and handles the grid's row trees: painting, resizing,
 * scrolling, pixel-based hit tests, drag-and-drop of rows, saving and reloading tree layouts, the
 * timing-grid drop-down and effect edits on the selection. Painting builds the picture in layers:
 * a separator, each tree's section, timing marks, a drag preview mark, the playback marker, the
 * selection box, grab handles and playback sample squares. The hit tests read pixels back from the
 * front buffer and compare them with the exact colours painting used, so hit-testing depends on
 * those colours. Tree edits flow from the TreeViewAdv nodes into TreeState snapshots held by the
 * sequence or the GridView, and the trees are rebuilt from those snapshots. The grabHandles lists
 * are shared with the section painter: emptied before the sections paint, drawn, then emptied
 * again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS;
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.MediaPlayer;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;
using Microsoft.VisualBasic;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace ZenriVel.Sequencer
{
   public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
   {
      #region drawing sequence grid

      /// <summary>
      /// Each layer is drawn over the previous ones, so the playback marker and selection box sit
      /// above the timing marks, and sample squares sit above everything. A negative currentCSec
      /// means no playback position; only then is the status bar refreshed. w and h are the grid's
      /// pixel width and height.
      /// </summary>
      private void PaintSequenceGridUnprotected(int currentCSec, int w, int h)
      {
         GL.Color3(Color.Gray);
         GL.Begin(PrimitiveType.Lines);
         GL.Vertex2(0, SequenceGridVerticalOffset);
         GL.Vertex2(w, SequenceGridVerticalOffset);
         GL.End();

         int y = 0;
         List<PlaybackSample> pSamples = [];
         
         // Emptying the handle lists before the sections paint means the handle drawing below
         // shows only handles added during this pass.
         foreach (GrabHandleType handleType in this.grabHandles)
            handleType.Handles.Clear();

         float tv0Height = 0;

         // With the upper tree hidden, the main tree's section starts at the top; otherwise it
         // starts at the upper tree's pixel height. That y also splits the two bands for the
         // selection box further down.
         if (treeView0.Visible)
         {
            tv0Height = PaintSequenceGridSection(treeView0, w, 0, false, pSamples);

            y = treeView0.Height;
         }

         // Both sections append to the same pSamples list, which is drawn last so the squares stay
         // on top.
         float tv1Height = PaintSequenceGridSection(treeView1, w, y, true, pSamples);

         // Timing marks and the drag preview line span the taller of the two section heights, not
         // the full control height.
         float sequenceHeight = Math.Max(tv0Height, tv1Height);

         var timingGrid = this.CurrentTimingGrid;

         // draw timing marks
         if ((null != timingGrid) && (null != this.Sequence) && this.Sequence.IsLoaded)
         {
            this.UseWaitCursor = false;
            int numMarks = Sequence.TimingMarkCount(timingGrid);

            GL.Color4(this.timingMarkColor);
            GL.LineWidth(1f);

            GL.Begin(PrimitiveType.Lines);
            {
               // StartTime times 100 gives the centisecond passed to FindTimingIndex, so the loop
               // begins near the left edge of the view. Marks still left of the view are skipped
               // by the posn check below.
               for (int ix = timingGrid.FindTimingIndex((int)(timeline_Control1.StartTime * 100d)); ix < numMarks; ix++)
               {
                  int cs = timingGrid.GetCentisecond(ix);
                  int posn = this.timeline_Control1.Centisecond2Pixel(cs);
                  if (posn < 0)
                     continue;

                  float p = posn + SequenceGridHorizontalOffset;

                  // A mark is major when it falls on a whole second (a multiple of 100 centiseconds).
                  bool majorInterval = cs % 100 == 0;

                  // Only fixed grids highlight whole seconds. For cs = 300 the running Lines batch
                  // is closed, the mark is drawn alone in the seconds colour, and a new batch is
                  // reopened in the normal colour so later marks can keep adding vertex pairs; cs
                  // = 350 is just added to the open batch.
                  if ((timingGrid is TimingGridFixed) && SeqRegistry.Instance.HighlightSecondMarks && majorInterval)
                  {
                     GL.End();

                     GL.Color4(SeqRegistry.Instance.TimingMarkSecondsColor);

                     GL.Begin(PrimitiveType.Lines);

                     GL.Vertex2(p, 0);
                     GL.Vertex2(p, sequenceHeight);

                     GL.End();

                     GL.Color4(this.timingMarkColor);

                     GL.Begin(PrimitiveType.Lines);
                  }
                  else
                  {
                     GL.Vertex2(p, 0);
                     GL.Vertex2(p, sequenceHeight);
                  }

                  // The check comes after drawing, so the first mark beyond the right edge is
                  // still drawn and then the loop stops.
                  if (posn > w)
                     break;
               }
            }
            GL.End();

            // A negative LastDragMSec means the drag has no position yet, so no preview line is
            // drawn.
            if (timingMarkDragInfo.Active && (timingMarkDragInfo.LastDragMSec >= 0))
            {
               int p = this.timeline_Control1.Millisecond2Pixel(timingMarkDragInfo.LastDragMSec);
               if (p >= 0)
               {
                  // draw a temporal timing mark line at the desired location.
                  float tp = p + SequenceGridHorizontalOffset;

                  GL.Color4((byte)0, (byte)0, (byte)255, (byte)200);
                  GL.LineWidth(1f);
                  // Factor 1 with pattern 0x0f0f gives runs of four pixels on and four off.
                  // Stippling is switched off again right after, so later lines stay solid.
                  GL.LineStipple(1, 0x0f0f);
                  GL.Enable(EnableCap.LineStipple);
                  GL.Begin(PrimitiveType.Lines);

                  GL.Vertex2(tp, 0);
                  GL.Vertex2(tp, sequenceHeight);

                  GL.End();
                  GL.Disable(EnableCap.LineStipple);
               }
            }

            // draw playback marker
            if (currentCSec >= 0)
            {
               // posn is the unsnapped marker position; styles 2 and 3 may move it onto a nearby
               // timing mark.
               float posn = timeline_Control1.Centisecond2Pixel(currentCSec) + SequenceGridHorizontalOffset;

               var pmColor = SeqRegistry.Instance.PlaybackMarkerColor;

               int psMarker = SeqRegistry.Instance.PlaybackProgressIndicator;

               // PlaybackProgressIndicator picks the style: 0 draws a full-height line; 1 draws
               // thick white lines on the mark FindTimingIndex returns and the next one; 2 draws a
               // white line on the closest mark only when it is near; 3 does the same but
               // otherwise falls back to the plain marker; 4 draws the pair from 1 plus the plain
               // marker. Any other value draws nothing.
               switch (psMarker)
               {
                  case 0:
                     GL.Color3(pmColor);

                     GL.LineWidth(SeqRegistry.Instance.PlaybackMarkerWidth);

                     GL.Begin(PrimitiveType.Lines);
                     GL.Vertex2(posn, 0);
                     GL.Vertex2(posn, h);
                     GL.End();
                     break;

                  case 1:
                     {
                        // Both indices come from the same lookup. If the first is negative or the
                        // second is past the last mark, nothing is drawn.
                        int[] around = [timingGrid.FindTimingIndex(currentCSec), 1 + timingGrid.FindTimingIndex(currentCSec)];

                        if ((around[0] < 0) || (around[1] >= numMarks))
                           break;

                        GL.Color3(Color.White);
                        GL.LineWidth(3f);
                        GL.Begin(PrimitiveType.Lines);

                        foreach (int i in around)
                        {
                           float p = this.timeline_Control1.Centisecond2Pixel(timingGrid.GetCentisecond(i)) + SequenceGridHorizontalOffset;

                           GL.Vertex2(p, 0);
                           GL.Vertex2(p, h);
                        }
                     }
                     GL.End();
                     break;

                  case 2:
                     {
                        int centiNear = timingGrid.FindClosestTimingIndex(currentCSec);
                        if ((centiNear < 0) || (centiNear >= numMarks))
                           break;

                        int closestCSec = timingGrid.GetCentisecond(centiNear);
                        // The eight-centisecond window decides snapping: at 205 with the closest
                        // mark at 200 the line is drawn at 200; at 212 with the closest mark at
                        // 200 nothing is drawn for this style.
                        if (Math.Abs(currentCSec - closestCSec) > 8)
                           break;

                        pmColor = Color.White;
                        posn = timeline_Control1.Centisecond2Pixel(closestCSec) + SequenceGridHorizontalOffset;

                        GL.Color3(pmColor);

                        GL.LineWidth(SeqRegistry.Instance.PlaybackMarkerWidth);

                        GL.Begin(PrimitiveType.Lines);
                        GL.Vertex2(posn, 0);
                        GL.Vertex2(posn, h);
                        GL.End();
                     }
                     break;

                  case 3:
                     {
                        int centiNear = timingGrid.FindClosestTimingIndex(currentCSec);
                        if ((centiNear >= 0) && (centiNear < numMarks))
                        {
                           int closestCSec = timingGrid.GetCentisecond(centiNear);
                           // Same window as style 2, but outside it the marker is still drawn at
                           // its own position in the registry colour.
                           if (Math.Abs(currentCSec - closestCSec) <= 8)
                           {
                              pmColor = Color.White;
                              posn = timeline_Control1.Centisecond2Pixel(closestCSec) + SequenceGridHorizontalOffset;
                           }
                        }

                        GL.Color3(pmColor);

                        GL.LineWidth(SeqRegistry.Instance.PlaybackMarkerWidth);

                        GL.Begin(PrimitiveType.Lines);
                        GL.Vertex2(posn, 0);
                        GL.Vertex2(posn, h);
                        GL.End();
                     }
                     break;

                  case 4:
                     // The bracketing pair is drawn first so the plain marker added afterwards
                     // lies on top of it.
                     int[] around1 = [timingGrid.FindTimingIndex(currentCSec), 1 + timingGrid.FindTimingIndex(currentCSec)];

                     if ((around1[0] >= 0) && (around1[1] < numMarks))
                     {
                        GL.Color3(Color.White);
                        GL.LineWidth(3f);
                        GL.Begin(PrimitiveType.Lines);

                        foreach (int i in around1)
                        {
                           float p = this.timeline_Control1.Centisecond2Pixel(timingGrid.GetCentisecond(i)) + SequenceGridHorizontalOffset;

                           GL.Vertex2(p, 0);
                           GL.Vertex2(p, h);
                        }

                        GL.End();
                     }

                     GL.Color3(pmColor);

                     GL.LineWidth(SeqRegistry.Instance.PlaybackMarkerWidth);

                     GL.Begin(PrimitiveType.Lines);
                     GL.Vertex2(posn, 0);
                     GL.Vertex2(posn, h);
                     GL.End();
                     break;

                  default:
                     break;
               }
            }
            // The box is clipped to the band of the tree that owns the selection: treeView0 covers
            // 0 to y, treeView1 covers y downward with no lower limit.
            if ((null != this.selectTree) && GetSelectionParms(out int aCentiStart, out int aCentiEnd, out int aRowStart, out int aRowEnd))
            {
               GL.Color3(Color.Yellow);

               GL.LineWidth(3f);
               GL.LineStipple(1, 0x0f0f);
               GL.Enable(EnableCap.LineStipple);

               int firstVisibleRow = this.selectTree.FirstVisibleRow;
               int yTop = this.selectTree == this.treeView0 ? 0 : y;
               int yBot = this.selectTree == this.treeView0 ? y : int.MaxValue;

               float px0 = this.timeline_Control1.Centisecond2Pixel(aCentiStart) + SequenceGridHorizontalOffset;
               float px1 = this.timeline_Control1.Centisecond2Pixel(aCentiEnd) + SequenceGridHorizontalOffset;
               // Rows become pixels relative to the first visible row. For example, rows 5 to 7
               // with first visible row 3, RowHeight 20 and yTop 0 give py0 = 41 minus the
               // vertical offset and py1 = 101 minus the vertical offset. Rows scrolled above the
               // band are clamped to the band edge.
               float py0 = Math.Max(yTop, ((aRowStart - firstVisibleRow) * this.selectTree.RowHeight) + 1 + yTop - SequenceGridVerticalOffset);
               float py1 = Math.Min(yBot, ((aRowEnd - firstVisibleRow + 1) * this.selectTree.RowHeight) + 1 + yTop - SequenceGridVerticalOffset);

               GL.Begin(PrimitiveType.LineLoop);
               GL.Vertex2(px0, py0);
               GL.Vertex2(px1, py0);
               GL.Vertex2(px1, py1);
               GL.Vertex2(px0, py1);
               GL.End();

               GL.Disable(EnableCap.LineStipple);
            }

            // The status bar is refreshed only when there is no playback position, and only for a
            // loaded sequence that has a timing grid.
            if (currentCSec < 0)
               this.UpdateStatusBar();
         }

         // Each handle is stroked twice, 7 px pink and then 5 px in the handle colour, leaving a
         // one-pixel pink rim on each side. The inner stroke is in the exact HandleColor that
         // IsOnGrabHandle looks for in the pixels.
         foreach (GrabHandleType handleType in this.grabHandles)
         {
            GL.Color3(Color.Pink);
            GL.LineWidth(7f);

            GL.Begin(PrimitiveType.Lines);

            foreach (GrabHandle grabHandle in handleType.Handles)
            {
               // draw a small line up from the bottom, to draw a "handle" shape
               GL.Vertex2(grabHandle.X, grabHandle.Y);
               GL.Vertex2(grabHandle.X, grabHandle.Y - grabHandle.Height1);
            }

            GL.End();

            GL.Color4(handleType.HandleColor);
            GL.LineWidth(5f);

            GL.Begin(PrimitiveType.Lines);

            foreach (GrabHandle grabHandle in handleType.Handles)
            {
               // draw a small line up from the bottom, to draw a "handle" shape
               GL.Vertex2(grabHandle.X, grabHandle.Y);
               GL.Vertex2(grabHandle.X, grabHandle.Y - grabHandle.Height1);
            }

            GL.End();

            // Lists are emptied after drawing, so a handle is shown only in the pass that added
            // it.
            handleType.Handles.Clear();
         }

         // Each square is a filled quad spanning X0..X1 and Y0..Y1, drawn last so it covers the
         // grid beneath it.
         foreach (var playbackSample in pSamples)
         {
            GL.Color3(playbackSample.SquareColor);
            GL.LineWidth(1);

            GL.Begin(PrimitiveType.Quads);
            GL.Vertex2(playbackSample.X0, playbackSample.Y1);
            GL.Vertex2(playbackSample.X1, playbackSample.Y1);
            GL.Vertex2(playbackSample.X1, playbackSample.Y0);
            GL.Vertex2(playbackSample.X0, playbackSample.Y0);
            GL.End();
         }
      }

      #endregion

      #region open gl events

      /// <summary>
      /// Resizing does nothing unless the control is a live GLControl with a valid context, loading
      /// has finished and design mode is off. The viewport is set under the shared GL lock, and
      /// then the waveform and grid are redrawn for the new size.
      /// </summary>
      private void GLControlGrid_Resize(object? sender, EventArgs e)
      {
         if (sender is not GLControl controlGrid)
            return;

         if (controlGrid.IsDisposed || !controlGrid.HasValidContext || !this.glControlLoaded || this.designMode)
            return;

         lock (OpenGLUtils.LockObject)
         {
            OpenGLUtils.SetupViewport(this.glControlGrid);
         }

         UpdateWaveform();

         InvalidateGrid();
      }

      #endregion

      #region control events

      private void HScrollBar1_Scroll(object? sender, ScrollEventArgs e)
      {
         // deltaMSec is how far the start time can move: the sequence length in milliseconds minus
         // the visible span. With 60000 ms of sequence and a 10000 ms span it is 50000; with no
         // sequence it is negative, and scrolling does nothing.
         long deltaMSec = (long)((Sequence == null) ? 0 : Sequence.TotalCentiseconds * LORDotNetUtils.CentisecondToMillisecond) - this.timeline_Control1.SpanMSec;

         if (deltaMSec > 0)
         {
            // In WinForms the highest value a user can scroll to is Maximum + 1 - LargeChange, so
            // this maps the full thumb travel onto deltaMSec. With Maximum 999, LargeChange 100
            // and NewValue 450, the start becomes 450 * 50000 / 900 = 25000 ms.
            long span = hScrollBar1.Maximum + 1 - hScrollBar1.LargeChange;
            long startTime = e.NewValue * deltaMSec / span;
            this.timeline_Control1.SetStartMSec((int)startTime);

            UpdateWaveform();

            InvalidateGrid();
         }
      }

      /// <summary>
      /// A protected sequence refuses editing jobs: the user is told and true is returned.
      /// </summary>
      private bool CheckProtected(string caption)
      {
         if (!IsProtected)
            return false;

         ShowMessage("This sequence is protected and cannot be changed.", caption);
         return true;
      }

      /// <summary>
      /// Importing is refused on a protected sequence; the dialog is modal and owned by the main
      /// form.
      /// </summary>
      private void ImportTimingsToolStripMenuItem_Click(object? sender, EventArgs e)
      {
         if (null == this.Sequence)
            return;

         if (CheckProtected("Import Timings"))
            return;

         using FormTimingImport dlg = new(this.Sequence);
         dlg.ShowDialog(this.mainForm);
      }

      /// <summary>
      /// Exporting is refused on a protected sequence, the same as importing.
      /// </summary>
      private void ExportTimingsToolStripMenuItem_Click(object? sender, EventArgs e)
      {
         if (null == this.Sequence)
            return;

         if (CheckProtected("Export Timings"))
            return;

         using FormTimingExport dlg = new(this.Sequence);
         dlg.ShowDialog(this.mainForm);
      }

      #endregion

      #region hit tests (mouse)

      /// <summary>
      /// Reads a strip of up to five pixels (gridX-2 to gridX+2, clipped to the width) from the
      /// front buffer at row gridY and returns true if any pixel matches the colour exactly, alpha
      /// included. At gridX = 1 the strip is columns 0 to 3, four pixels. Any exception is logged
      /// with the inputs and intermediate values, and false is returned.
      /// </summary>
      private bool IsOnColor(int gridX, int gridY, Color color)
      {
         bool onColor = false;

         if (!this.glControlLoaded)
            return onColor;

         int leftX = -1;
         int rightX = -1;
         int totalX = -1;
         int i = -1;

         int width = this.glControlGrid.Width;
         int height = this.glControlGrid.Height;

         try
         {
            lock (OpenGLUtils.LockObject)
            {
               // The grid's context must be current before reading, and the read happens under the
               // same lock that resize uses.
               glControlGrid.MakeCurrent();

               if ((width <= 0) || (height <= 0) || (gridY > height))
                  return onColor;

               leftX = Math.Max(0, gridX - 2);
               rightX = Math.Min(width - 1, gridX + 2);
               totalX = rightX - leftX + 1;
               if (totalX <= 0)
                  return onColor;

               byte[] buffer = new byte[totalX * 4];

               GL.ReadBuffer(ReadBufferMode.Front);

               // OpenGL counts rows from the bottom, so window row gridY becomes height - gridY.
               GL.ReadPixels(leftX, height - gridY, totalX, 1, PixelFormat.Rgba, PixelType.UnsignedByte, buffer);

               for (i = 0; !onColor && (i < buffer.Length); i += 4)
               {
                  // The comparison is exact, so blended or anti-aliased edge pixels never count as
                  // a hit.
                  onColor = (buffer[i] == color.R) && (buffer[i + 1] == color.G) && (buffer[i + 2] == color.B) && (buffer[i + 3] == color.A);
               }
            }
         }
         catch (Exception ex)
         {
            LogUtils.Instance.SendErrorToLOR(logger, ex, "IsOnColor: " + gridX + "; " + gridY + "; " + color + "; " + width + "; " + height + "; " + leftX + "; " + rightX + "; " + totalX + "; " + i);
         }

         return onColor;
      }

      /// <summary>
      /// Timing marks can be dragged only when timing is unlocked, a free timing grid is selected
      /// and a sequence is loaded. Second highlighting applies only to fixed grids, so on a free
      /// grid every mark is drawn in timingMarkColor, which this pixel test looks for.
      /// </summary>
      private bool IsOnMovableTimingMark(int gridX, int gridY)
      {
         // prevent a drag of the normal timing marks, if lock-to-program is checked //
         if (this.toolStripButtonTimingLocked.Checked)
            return false;

         // free timing / program is active //
         if (!(this.toolStripComboBoxTimingGrid.SelectedItem is TimingGridFree))
            return false;

         if ((Sequence == null) || !Sequence.IsLoaded)
            return false;

         return this.IsOnColor(gridX, gridY, timingMarkColor);
      }

      /// <summary>
      /// handleIndex indexes grabHandles directly; the test matches the inner handle stroke drawn
      /// by the painter.
      /// </summary>
      private bool IsOnGrabHandle(int gridX, int gridY, int handleIndex)
      {
         return this.IsOnColor(gridX, gridY, this.grabHandles[handleIndex].HandleColor);
      }

      #endregion

      #region drag and drop

      /// <summary>
      /// The drop effect starts as None. Rows that share a parent may be reordered (Move). A row
      /// with a channel's events may be dropped onto a row whose parent has no parent of its own
      /// (Copy). All other combinations stay None.
      /// </summary>
      private void TreeView_DragOver(object? sender, DragEventArgs e)
      {
         // unsupported
         e.Effect = DragDropEffects.None;

         if (sender is not TreeViewAdv tree)
            return;

         if (!GetDragSrcDest(tree.DropPosition, e, out var dragSrc, out var dragDest))
            return;

         ModelNode? srcParent = GetDragParent(dragSrc);
         ModelNode? destParent = GetDragParent(dragDest);

         if (srcParent == destParent)
         {
            // reorder
            e.Effect = DragDropEffects.Move;
            return;
         }

         if (dragSrc.EventCollectionChannel != null && destParent is { Parent: null }) // trying to move data from something else to a top level row?
            e.Effect = DragDropEffects.Copy;
      }

      /// <summary>
      /// The dragged row is the first node the tree put in the drag data; the target is the node
      /// under the drop position. A row dropped on itself is no drop.
      /// </summary>
      private static bool GetDragSrcDest(DropPosition dropPosition, DragEventArgs e, out SequenceGridItem dragSrc, out SequenceGridItem dragDest)
      {
         // Both outputs are assigned first so every return path leaves them defined.
         dragSrc = null;
         dragDest = null;
         if (e.Data?.GetData(typeof(TreeNodeAdv[])) is not TreeNodeAdv[] { Length: > 0 } nodes)
            return false;

         // Only the first dragged node is used, even when several nodes were dragged.
         dragSrc = nodes[0].Tag as SequenceGridItem;
         dragDest = dropPosition.Node?.Tag as SequenceGridItem;
         return dragSrc != null && dragDest != null && !ReferenceEquals(dragSrc, dragDest);
      }

      private static ModelNode? GetDragParent(SequenceGridItem item) => item.Parent;

      /// <summary>
      /// Move puts the dragged row before or after the target under their common parent; Copy
      /// copies the dragged channel's events onto the target row.
      /// </summary>
      private void DoDragDrop(TreeViewAdv tree, SequenceGridItem dragSrc, SequenceGridItem dragDest, DragDropEffects effect)
      {
         if (Sequence == null)
            return;

         // Move example: siblings [A,B,C,D], dragging A after C gives destIndex 3, reduced to 2
         // because removing A shifts later items left, giving [B,C,A,D]. Dragging D before B keeps
         // destIndex 1, giving [A,D,B,C].
         if (effect == DragDropEffects.Move)
         {
            ModelNode? parent = GetDragParent(dragSrc);
            if (parent == null || parent != GetDragParent(dragDest))
               return;

            int srcIndex = parent.Nodes.IndexOf(dragSrc);
            int destIndex = parent.Nodes.IndexOf(dragDest);
            if (srcIndex < 0 || destIndex < 0)
               return;

            if (tree.DropPosition.Position == NodePosition.After)
               destIndex++;
            if (srcIndex < destIndex)
               destIndex--;

            parent.Nodes.RemoveAt(srcIndex);
            parent.Nodes.Insert(destIndex, dragSrc);
         }
         else if (effect == DragDropEffects.Copy && dragSrc.EventCollectionChannel != null && dragDest.EventCollection != null)
         {
            // The source channel's whole timeline (0 to TotalCentiseconds) is serialized to
            // clipboard text and pasted onto the target inside a single undo transaction.
            // Intensities are then recalculated in the background.
            int total = Sequence.TotalCentiseconds;
            string cells = dragSrc.EventCollectionChannel.ClipboardCopy(0, total);
            using (Sequence.UndoRedo.StartTransaction("Copy Row"))
            {
               dragDest.EventCollection.PasteCell(0, total, cells, true, true);
            }
            StartBackgroundCalcIntensities();
         }
      }

      /// <summary>
      /// The upper tree's drop edits its nodes directly and does not reload the main tree. The
      /// sequence is marked unsaved whenever a valid source and target exist, even if nothing
      /// moved.
      /// </summary>
      private void TreeView0_DragDrop(object? sender, DragEventArgs e)
      {
         if (null == Sequence)
            return;

         if (!GetDragSrcDest(treeView0.DropPosition, e, out var dragSrc, out var dragDest))
            return;

         // BeginUpdate and EndUpdate bracket the node changes so the tree redraws once.
         treeView0.BeginUpdate();
         DoDragDrop(treeView0, dragSrc, dragDest, e.Effect);
         treeView0.EndUpdate();

         Sequence.UnsavedChanges = true;
         InvalidateGrid();
      }

      private void TreeView1_DragDrop(object? sender, DragEventArgs e)
      {
         if (null == Sequence)
            return;

         if (!GetDragSrcDest(treeView1.DropPosition, e, out var dragSrc, out var dragDest))
            return;

         treeView1.BeginUpdate();
         DoDragDrop(treeView1, dragSrc, dragDest, e.Effect);
         treeView1.EndUpdate();
         // The view's layout is read from the tree, which shows the new order only after EndUpdate.
         GridTreeReloadMain();

         Sequence.UnsavedChanges = true;
         InvalidateGrid();
      }

      #endregion

      #region tree loading

      /// <summary>
      /// Animations get one top-level row per loop level, in display order, in a plain TreeModel.
      /// Beat sequences rebuild a SequenceTreeModel from the saved TreeRootBeats snapshot and the
      /// event maps. In both cases the tree and its scrollbar are hidden when there is no data.
      /// </summary>
      private void LoadTree0()
      {
         if (null == Sequence)
            return;

         if (Sequence.IsAnimation)
         {
            logger.LogInformation("LoadTree0: loops");

            bool haveData = Sequence.LoopChannels.ChannelCount > 0;

            this.treeView0.Visible = this.vScrollBar0.Visible = haveData;

            if (treeView0.Visible)
            {
               treeView0.SuspendLayout();

               TreeModel model = new TreeModel();

               foreach (var level in Sequence.LoopChannels.GetLoopLevelsInDisplayOrder())
               {
                  var loopLevelItem = SequenceGridItem.CreateEventCollection(level, false);
                  model.Nodes.Add(loopLevelItem);
                  loopLevelItem.RefreshText(false);
               }

               treeView0.Model = model;

               // The height must be computed after the model is assigned, because it depends on
               // the tree's RowCount.
               this.UpdateMetaTreeViewHeight();

               treeView0.ResumeLayout();
            }
         }
         else
         {
            // beat sequence
            var eventMap = new Dictionary<string, ISeqEventCollection>();
            var itemMap = new Dictionary<string, SequenceItemBase>();

            // The maps are filled from the beat channels and let model.Load link snapshot entries
            // to their event collections and items.
            SequenceClass.GetEventCollections(Sequence.BeatChannels, eventMap, itemMap);

            bool haveData = (eventMap.Count > 0) && (Sequence.TreeRootBeats != null) && (Sequence.TreeRootBeats.ChildCount > 0);
            treeView0.Visible = this.vScrollBar0.Visible = haveData;

            if (treeView0.Visible)
            {
               treeView0.SuspendLayout();

               var model = new SequenceTreeModel();

               TreeState? rootSeg = Sequence.TreeRootBeats;
               if (null != rootSeg)
                  model.Load(rootSeg, eventMap, itemMap);

               model.RefreshText(treeView0.HideOpenParents);

               treeView0.Model = model;

               RestoreExpandedNodeState(treeView0.Root);

               this.UpdateMetaTreeViewHeight();

               treeView0.ResumeLayout();
            }
         }
      }

      /// <summary>
      /// The tree model is built by the sequence for the given view. Motion tools are enabled or
      /// disabled only when the activation supports intensity files.
      /// </summary>
      private void LoadTree1(GridView view)
      {
         if (null == Sequence)
            return;

         logger.LogInformation("LoadTree1: " + view.Name);

         treeView1.SuspendLayout();

         var model = Sequence.GetTreeModel(view, this.treeView1.HideOpenParents);

         treeView1.Model = model;

         RestoreExpandedNodeState(treeView1.Root);

         treeView1.ResumeLayout();

         if (this.lorActivation.SupportsIntensityFiles)
         {
            bool hasMotionRows = model.HasMotionRowDescendants;
            EnableMotionTools(hasMotionRows);
         }
      }

      // from each tree node, we're going to copy the info needed into a new TreeState that will be held in the GridView
      private TreeState? GridViewCreateSegment(TreeNodeAdv treeNode)
      {
         // Recursively copies each node's id, category and expanded state into a TreeState. A
         // non-root node without a SequenceGridItem tag yields null, and its whole subtree is left
         // out. A node counts as expanded only if it can expand.
         TreeState? result = null;

         if (treeNode == null)
            return result;

         bool expanded = treeNode.CanExpand && treeNode.IsExpanded;

         if (treeNode.Tag is SequenceGridItem item)
         {
            result = new TreeState(item.Id, item.Category, expanded);
         }
         else if (treeNode.Parent == null)
         {
            // this is the root item
            // even if there are no children, we need to load the tree back with this entry
            result = new TreeState(string.Empty, GridItemCategory.Root, expanded);
         }

         // Only the tagged and root cases get past this point.
         if (null == result)
            return null;

         foreach (var child in treeNode.Children)
         {
            var childSeg = GridViewCreateSegment(child);
            if (null != childSeg)
               result.AddChild(childSeg);
         }

         return result;
      }

      // Keeps the beat tree's own edits (groups, names, hidden rows) in the sequence, from which LoadTree0 rebuilds it.
      private void GridViewPopulateBeats()
      {
         // Applies only to beat sequences whose upper tree is showing.
         if (Sequence != null && !Sequence.IsAnimation && treeView0.Visible)
            Sequence.TreeRootBeats = GridViewCreateSegment(treeView0.Root);
      }

      // we only populate the currently selected view
      private void GridViewPopulate(GridView view)
      {
         // The beat tree is saved before the null check, so it is stored even when no view is
         // given. An empty result clears the view's stored tree instead of keeping the old one.
         GridViewPopulateBeats();
         if (null == view)
            return;

         logger.LogInformation("GridViewPopulate: " + view.Name);

         TreeState? result = GridViewCreateSegment(treeView1.Root);

         if (null == result)
         {
            view.TreeRootMain.Clear();
            return;
         }

         view.TreeRootMain = result;
      }

      /// <summary>
      /// Loads both trees, then clears the selection because its row numbers no longer refer to the
      /// same rows.
      /// </summary>
      private void GridTreeLoad(GridView view)
      {
         LoadTree0();

         LoadTree1(view);

         ClearSelection();

         InvalidateGrid();
      }

      // called internally after changes to grid - preserve all current grid elements
      private void GridTreeReloadMain()
      {
         // Order matters: the current tree is written into the view, item references are updated,
         // and then the tree is rebuilt from the view. The top visible row is remembered and
         // scrolled back to only if it still exists.
         if (this.Sequence == null)
            return;

         int firstVisibleRow = (treeView1.Visible && treeView1.RowCount > 0) ? treeView1.FirstVisibleRow : -1;

         var gridView = CurrentGridView;

         GridViewPopulate(gridView); // update the grid to have any new changes (that preserves meta lines)

         Sequence.UpdateAllItemsGridView(); // make ISeqEventCollections that are in the current grid view to have proper references back to the line they are in

         if (null != gridView)
            LoadTree1(gridView); 

         if (treeView1.Visible && (firstVisibleRow >= 0) && (firstVisibleRow < treeView1.RowCount))
            treeView1.ScrollToRow(firstVisibleRow);

         ClearSelection();

         InvalidateGrid();
      }

      /// <summary>
      /// Expands each tagged child whose item has Expand set, then recurses into it. Untagged
      /// children and their subtrees are skipped.
      /// </summary>
      private void RestoreExpandedNodeState(TreeNodeAdv treeNode)
      {
         if (treeNode == null)
            return;

         foreach (var child in treeNode.Children)
         {
            if (child.Tag is SequenceGridItem item)
            {
               if (child.CanExpand && item.Expand)
                  child.Expand();

               RestoreExpandedNodeState(child);
            }
         }
      }

      private void UpdateMetaTreeViewHeight()
      {
         int rows = treeView0.RowCount;
         // The upper tree shows at most MaxMetaChannelRows rows; for example 10 rows with a
         // maximum of 4 and RowHeight 20 give 80 px. The scrollbar is kept the same height.
         int h = ((this.Sequence == null) || (rows == 0)) ? 0 : Math.Min(this.Sequence.MaxMetaChannelRows, rows);
         treeView0.Height = this.vScrollBar0.Height = h * treeView0.RowHeight;
      }

      #endregion

      #region chase timing

      // load the timing drop-downs from the sequence
      private void LoadTimingGrids(TimingGridBase? defaultGrid)
      {
         // Rebuilds the list from the sequence and selects defaultGrid if it is present, otherwise
         // the first entry. An empty list leaves nothing selected.
         this.toolStripComboBoxTimingGrid.Items.Clear();

         var sequence = Sequence;

         if (sequence != null)
         {
            toolStripComboBoxTimingGrid.Items.AddRange(sequence.TimingGridArray());
         }

         if ((null != defaultGrid) && this.toolStripComboBoxTimingGrid.Items.Contains(defaultGrid))
         {
            this.toolStripComboBoxTimingGrid.SelectedItem = defaultGrid;
         }
         else if (this.toolStripComboBoxTimingGrid.Items.Count > 0)
         {
            this.toolStripComboBoxTimingGrid.SelectedIndex = 0;
         }
      }
      #endregion

      #region aim context

      // only change the time if it's off screen
      private void MakeTimeVisibleMSec(int msec)
      {
         // The scrollbar is moved only when MakeVisible reports a change. Value is the start
         // fraction times Maximum + 1; for example StartPct 0.25 with Maximum 999 gives 250.
         if (!timeline_Control1.MakeVisible(msec))
            return;

         double scrollRange = hScrollBar1.Maximum + 1;
         this.hScrollBar1.Value = (int)(scrollRange * timeline_Control1.StartPct);
         UpdateWaveform();
      }

      // only change the time if region is off screen, in part or in whole
      private void MakeSelectionVisible()
      {
         // Same scrollbar sync as MakeTimeVisibleMSec, triggered only when MakeRangeVisible
         // changes the view.
         if (!timeline_Control1.MakeRangeVisible(this.selectStartTime * 10, this.selectEndTime * 10))
            return;

         double scrollRange = hScrollBar1.Maximum + 1;
         this.hScrollBar1.Value = (int)(scrollRange * timeline_Control1.StartPct);
         UpdateWaveform();
      }

      #endregion

      #region intensity motion/channel effect tools

      /// <summary>
      /// The selection bounds are read after the effect dialog has been awaited. All rows change
      /// inside one undo transaction, and a row may receive both the effect-mix change and the
      /// channel effect, with both counts added to the total.
      /// </summary>
      private async void ModifyEffects()
      {
         if (null == Sequence)
            return;

         if (null == CheckTimelineAndSelection())
            return;

         var cEffect = await GetCurrentEffectAsync();

         GetSelectionParms(out int centiStart, out int centiEnd, out _, out _);

         logger.LogInformation("ModifyEffects: " + centiStart + "-" + centiEnd);

         int changeCount = 0;

         using (Sequence.UndoRedo.StartTransaction(""))
         {
            foreach (var item in GetSelectedRows(false, 0))
            {
               if (item is ISeqEventCollectionEffects newEffects && cEffect.EffectMixParms is not null)
               {
                  changeCount += newEffects.Modify(centiStart, centiEnd, cEffect.EffectMixParms);
               }

               if ((item is SeqEventCollectionChannel channel) && (cEffect.ChannelEffect != ChannelEffectEnum.Off))
               {
                  changeCount += channel.Modify(centiStart, centiEnd, cEffect.ChannelEffect);
               }
            }
         }

         ReportChangeCount(changeCount);
      }
    
      /// <summary>
      /// A count of zero shows a warning and skips recalculating intensities; the grid is repainted
      /// either way.
      /// </summary>
      private void ReportChangeCount(int changeCount)
      {
         if (0 == changeCount)
         {
            FlexibleMessageBox.Show(this.mainForm, "No effects were changed.\nEffects to be changed must be completely contained within the selection box.", "Warning");
         }
         else
         {
            this.StartBackgroundCalcIntensities();
         }

         InvalidateGrid();
      }
      #endregion
   }
}
