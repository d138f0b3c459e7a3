/*
 * Paints the sequence editor's OpenGL grid control by splitting it vertically into an audio strip
 * on top (waveform or spectrogram plus a cursor line) and the sequence grid below. The grid part
 * shows either a protected-sequence notice or the normal grid, then adds dashed play-range markers
 * when a range is set. PaintSequenceGridSection walks the visible tree nodes and, per row, calls
 * PaintChannel, PaintLoopRow or PaintMotionRow, depending on which event collection the row's item
 * carries, or fills an empty row with a stipple. These methods share one PaintRowInfo that tracks
 * the current row's bounds and collects grab handles through CreateHandles, followed by
 * FinishHandles. The row painters issue immediate-mode GL calls only, so they depend on the
 * context, viewport and y-down ortho projection that the paint handler sets up under
 * OpenGLUtils.LockObject.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenriVel.DotNetShared;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer.Colormaps;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        private void GLControlGrid_Paint(object sender, PaintEventArgs e)
        {
            // Skips the frame when there is nothing to draw or the GL control cannot be used;
            // MakeCurrent and the GL calls below need a live, loaded control with a valid context.
            if (Sequence == null || mainForm == null || sender is not OpenTK.GLControl grid || grid.IsDisposed || !glControlLoaded || !grid.HasValidContext)
            {
                return;
            }

            try
            {
                // The shared lock serialises GL work with other users of OpenGLUtils.LockObject,
                // and MakeCurrent is called inside it so the context switch and the drawing cannot
                // interleave with another control's rendering.
                lock (OpenGLUtils.LockObject)
                {
                    grid.MakeCurrent();

                    // select the modelview matrix
                    OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);

                    var width  = grid.Width;
                    var height = grid.Height;

                    // A value of -1 marks "stopped"; otherwise the tick count is multiplied by
                    // EffectConstants.TimerCSec. The value is used for auto-scrolling here and is
                    // also passed on to PaintSequenceGridUnprotected.
                    var playbackTimeMSec = PlayState == PlayStateEnum.Stopped ? -1 : playbackCurrentTick * EffectConstants.TimerCSec;

                    // Auto-scrolls to keep the playhead on screen while playing, but not while the
                    // effect dialog is showing; the value is multiplied by 10 before it is handed
                    // to MakeTimeVisibleMSec.
                    if (playbackTimeMSec >= 0 && (mainForm.EffectDialogVisible == false))
                    {
                        MakeTimeVisibleMSec(playbackTimeMSec * 10);
                    }

                    // The audio strip is clamped to the control height so seqWinHeight never goes
                    // negative: with height 300 and audioHeight 80 the grid gets 220 pixels; with
                    // height 50 the audio gets all 50 and the grid gets 0.
                    var audioWinHeight = Math.Min(height, audioHeight);
                    var seqWinHeight   = height - audioWinHeight;

                    // make audio window on top of the grid window
                    if (audioWinHeight > 0)
                    {
                        // audio window viewport
                        OpenTK.Graphics.OpenGL.GL.Viewport(0, seqWinHeight, width, audioWinHeight);
                        // GL viewports start at the bottom-left, so a y origin of seqWinHeight
                        // places the strip at the top. The scissor is needed because Clear ignores
                        // the viewport and would otherwise wipe the whole control.
                        OpenTK.Graphics.OpenGL.GL.Scissor(0, seqWinHeight, width, audioWinHeight);
                        OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.ScissorTest);

                        var backColor = SkiaSeqUtils.ToColor(SeqRegistry.Instance.CustomBackColor);
                        var foreColor = SkiaSeqUtils.ToColor(SeqRegistry.Instance.CustomForeColor);
                        var markerColor = SeqRegistry.Instance.CustomMarkerColor;

                        // When spectrogram colours are enabled and the scheme resolves, the strip
                        // takes its background and foreground from the two ends of the colormap
                        // (index 0 and 0xff) and its marker colour from the colormap, replacing
                        // the custom registry colours.
                        var colormap = Colormap.GetColormap(SeqRegistry.Instance.SpectrogramColorScheme);
                        if (colormap != null && SeqRegistry.Instance.UseSpectrogramColors)
                        {
                            backColor   = colormap.GetColor(0);
                            foreColor   = colormap.GetColor(0xff);
                            markerColor = colormap.MarkerColor;
                        }

                        OpenTK.Graphics.OpenGL.GL.ClearColor(backColor);
                        OpenTK.Graphics.OpenGL.GL.Clear(OpenTK.Graphics.OpenGL.ClearBufferMask.ColorBufferBit | OpenTK.Graphics.OpenGL.ClearBufferMask.DepthBufferBit);

                        if (HasAudio)
                        {
                            // The buffer id is generated once, the first time audio is painted,
                            // and reused afterwards; a value of 0 means no buffer exists yet.
                            if (vboId == 0)
                            {
                                OpenTK.Graphics.OpenGL.GL.GenBuffers(1, out vboId);
                            }

                            // Display types not listed here draw nothing, but the strip is still
                            // cleared and the cursor is still drawn.
                            switch (DisplayType)
                            {
                                case AudioDisplayType.WaveForm:
                                    PaintWaveform(foreColor, width, audioWinHeight);
                                    break;
                                case AudioDisplayType.Spectrogram:
                                case AudioDisplayType.SpectrogramLog:
                                case AudioDisplayType.SpectrogramLogLog:
                                case AudioDisplayType.SpectrogramMel:
                                    PaintSpectrogram(width, audioWinHeight);
                                    break;
                            }

                            // A negative cursorX means no cursor. The ortho maps x to pixels and y
                            // to -1..1, so the line from -1 to 1 spans the full strip height.
                            if (cursorX >= 0)
                            {
                                OpenTK.Graphics.OpenGL.GL.LoadIdentity();
                                OpenTK.Graphics.OpenGL.GL.Ortho(0, width, -1, 1, -1, 1);

                                OpenTK.Graphics.OpenGL.GL.LineWidth(1.0f);
                                OpenTK.Graphics.OpenGL.GL.Color3(markerColor.Red, markerColor.Green, markerColor.Blue);
                                OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
                                OpenTK.Graphics.OpenGL.GL.Vertex2(cursorX, -1);
                                OpenTK.Graphics.OpenGL.GL.Vertex2(cursorX, 1);
                                OpenTK.Graphics.OpenGL.GL.End();
                            }
                        }
                    }

                    // sequence grid window viewport
                    OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, width, seqWinHeight);
                    // The grid occupies the lower seqWinHeight pixels. The ortho set below flips y
                    // so that 0 is the top and y grows downward, which matches the row coordinates
                    // used by the row painters.
                    OpenTK.Graphics.OpenGL.GL.Scissor(0, 0, width, seqWinHeight);
                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.ScissorTest);

                    OpenTK.Graphics.OpenGL.GL.ClearColor(Color.Black);
                    OpenTK.Graphics.OpenGL.GL.Clear(OpenTK.Graphics.OpenGL.ClearBufferMask.ColorBufferBit | OpenTK.Graphics.OpenGL.ClearBufferMask.DepthBufferBit);

                    OpenTK.Graphics.OpenGL.GL.LoadIdentity();
                    OpenTK.Graphics.OpenGL.GL.Ortho(0, width, seqWinHeight, 0, -1, 1);
                    OpenTK.Graphics.OpenGL.GL.LineWidth(1.0f);

                    if (IsProtected)
                    {
                        // Clears the wait cursor because the protected view draws immediately
                        // without loading the grid.
                        UseWaitCursor = false;

                        // The text writer is rebuilt only when none exists or the width has
                        // changed by more than 5 pixels, so small resizes and ordinary repaints
                        // reuse the rendered text. The old writer is disposed before it is
                        // replaced.
                        if (protectedText == null || Math.Abs(protectedText.MaxWidth - width) > 5)
                        {
                            protectedText?.Dispose();

                            var s = ProtectedMessage;

                            if (!string.IsNullOrEmpty(Sequence.ProtectedText))
                            {
                                s += "\n\n" + Sequence.ProtectedText;
                            }

                            protectedText = new OpenGLUtils.TextWriter(s, Color.Black, Color.LightGray, Font.FontFamily, 14f, width);
                        }

                        // The quad runs to the full control height rather than seqWinHeight; the
                        // scissor test enabled above keeps it inside the grid strip.
                        OpenTK.Graphics.OpenGL.GL.Color3(Color.LightGray);
                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(0, 0);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(width, 0);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(width, height);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(0, height);
                        OpenTK.Graphics.OpenGL.GL.End();

                        protectedText.Draw(width, height);

                        // Status bar positions of -1 are passed along with the "Protected" text.
                        mainForm?.UpdateStatusBar(-1, -1, -1, "Protected", false);
                    }
                    else
                    {
                        PaintSequenceGridUnprotected(playbackTimeMSec, width, height);

                        // The play-range markers are drawn after the grid so they sit on top.
                        // Turning the scissor off and resetting the viewport lets the two dashed
                        // lines run the whole control height, across the audio strip as well.
                        if (timeline_Control1.HasValidPlayRange)
                        {
                            // User has set a play range.  Show where it is in the sequence.
                            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.ScissorTest);
                            OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, width, height); // without this the Ortho() is wrong.  This resets it to the full window.
                            OpenTK.Graphics.OpenGL.GL.Color3(Color.Red);
                            OpenTK.Graphics.OpenGL.GL.LineWidth(3.0f);
                            // With factor 1, the pattern 0x0f0f alternates 4 lit and 4 unlit
                            // pixels along each 3-pixel-wide line; stippling is turned off again
                            // afterwards so later lines are solid.
                            OpenTK.Graphics.OpenGL.GL.LineStipple(1, 0x0f0f);
                            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.LineStipple);
                            var x1 = timeline_Control1.Millisecond2Pixel(timeline_Control1.TimelineMarkerMSec1);
                            var x2 = timeline_Control1.Millisecond2Pixel(timeline_Control1.TimelineMarkerMSec2);
                            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
                            OpenTK.Graphics.OpenGL.GL.Vertex2(x1, 0);
                            OpenTK.Graphics.OpenGL.GL.Vertex2(x1, height);
                            OpenTK.Graphics.OpenGL.GL.Vertex2(x2, 0);
                            OpenTK.Graphics.OpenGL.GL.Vertex2(x2, height);
                            OpenTK.Graphics.OpenGL.GL.End();
                            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.LineStipple);
                        }
                    }

                    // Presents the frame. SwapBuffers is reached only if every step above
                    // completed without throwing.
                    grid.SwapBuffers();
                }
            }
            catch (Exception ex)
            {
                // Any exception during painting is logged as a warning and not rethrown, so a
                // failing frame is skipped rather than ending the paint handler.
                logger.LogWarning("SequenceTab_Control.GLControlGrid_Paint:\n" + ex);
            }
        }

        /// <summary>
        /// Draws one row of motion effects as quads whose top edge slopes from the start intensity
        /// to the end intensity. In icon mode the quads are textured; otherwise they are flat and
        /// may be stippled. Hold events connect to the event just before them.
        /// </summary>
        private void PaintMotionRow(ISeqEventCollectionEffects effectCollection, PaintRowInfo rowInfo)
        {
            var previousMask = string.Empty;
            // rangeIndex alternates between 0 and 1 and picks one of two MotionEffectColors. It
            // starts at 1 because the first event's mask always differs from the empty string,
            // which flips it to 0. For masks A, A, B, A the indexes come out as 0, 0, 1, 0.
            var rangeIndex   = 1;

            var prevTexId  = 0;
            var prevEndCs  = -1;

            // The icon cache is given the current audio and drains its queue before any texture id
            // is read in the loop below.
            iconCache.AudioData = Sequence?.Audio;
            iconCache.ProcessOutputQueue();

            var startCs        = 0;
            var endCs          = 0;
            var startIntensity = 0;
            var endIntensity   = 0;
            EffectMixParms mixParams = default;

            for (var i = 0; i < effectCollection.EventCount; i++)
            {
                // The ref locals are reused as out-buffers for every event, so each call
                // overwrites all five values.
                effectCollection.GetEvent(i, ref startCs, ref endCs, ref startIntensity, ref endIntensity, ref mixParams);

                var gridStartX = timeline_Control1.Centisecond2Pixel(startCs);
                var gridEndX   = timeline_Control1.Centisecond2Pixel(endCs);
                var unitMask   = mixParams.ToString();

                var maskChanged = unitMask != previousMask;
                // The mask comparison and hold flag are computed before culling, so off-screen
                // events still advance rangeIndex and keep the colour alternation consistent when
                // scrolling.
                var isHold      = mixParams.FirstEffect.Effect.IsHold;

                if (maskChanged)
                {
                    previousMask = unitMask;
                    rangeIndex   = 1 - rangeIndex;
                }

                // Only events that overlap the visible range of 0 to GridWidth are drawn and given
                // handles. The bookkeeping at the end of the loop still runs for culled events, so
                // a hold just inside the left edge can find its predecessor.
                if (gridStartX < rowInfo.GridWidth && gridEndX >= 0)
                {
                    var startY = rowInfo.Scale100(startIntensity);
                    var endY   = rowInfo.Scale100(endIntensity);

                    int  textureId;
                    bool useStipple;

                    if (isHold == false)
                    {
                        if (SeqRegistry.Instance.MotionEffectDisplay == MotionEffectDisplay.icons
                            && mixParams.TextureId == 0
                            && mixParams.IsSuperStarEffect == false)
                        {
                            // An icon is requested only when the event has no texture yet and is
                            // not a SuperStar effect. While textureId is still 0, the event is
                            // drawn by the flat-colour branch below.
                            iconCache.Check(mixParams, startCs);
                        }

                        textureId   = mixParams.TextureId;
                        useStipple  = false;
                    }
                    else
                    {
                        // set equals to the previous effect's style so hold connects to it
                        if (startCs == prevEndCs)
                        {
                            // adjacent to the previous effect, so it just adopts the previous texture
                            textureId  = prevTexId;
                            // A hold counts as touching the previous event only when its start
                            // equals that event's end exactly, in centiseconds.
                            useStipple = false;
                        }
                        else
                        {
                            // an gap, incorporating the previous texture or not has no effect since you
                            // won't be able to look "between" the two effects
                            textureId  = 0;
                            // A hold after a gap is drawn untextured and stippled, with the hold
                            // effect's own stipple pattern.
                            useStipple = true;
                        }
                    }

                    if (SeqRegistry.Instance.MotionEffectDisplay == MotionEffectDisplay.icons && textureId != 0)
                    {
                        // DisplayType icons
                        OpenTK.Graphics.OpenGL.GL.Color4(Color.White);

                        OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
                        OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, textureId);

                        // The horizontal texture coordinate is the quad width divided by the row's
                        // event height, so the icon repeats at its own aspect ratio. For example,
                        // a 96-pixel-wide event in a row with an event height of 32 spans 3 icon
                        // widths.
                        var maxS = (float)(gridEndX - gridStartX) / rowInfo.EventHt;

                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
                        // The top edge's vertical texture coordinate follows intensity over
                        // MaxIntensity, so the sloped top crops the icon instead of stretching it
                        // to fit.
                        var startTextureIntensity = (float)startIntensity / ZenriVel.Sequence.SequenceClass.MaxIntensity;
                        OpenTK.Graphics.OpenGL.GL.TexCoord2(0.0f, startTextureIntensity);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, startY);
                        var endTextureIntensity = (float)endIntensity / ZenriVel.Sequence.SequenceClass.MaxIntensity;
                        OpenTK.Graphics.OpenGL.GL.TexCoord2(maxS, endTextureIntensity);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX, endY);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2(maxS, 0.0f);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2(0.0f, 0.0f);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.End();

                        OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

                        // Icon outline with rangeIndex color
                        OpenTK.Graphics.OpenGL.GL.Color3(isHold ? Color.Red : SeqRegistry.Instance.MotionEffectColors[rangeIndex]);
                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineLoop);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX + 1, startY);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX + 1, endY);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX + 1, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX + 1, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.End();
                    }
                    else
                    {
                        // Letters mode always stipples with the first effect's pattern; in other
                        // modes only untextured holds after a gap are stippled.
                        var isStippled = useStipple || SeqRegistry.Instance.MotionEffectDisplay == MotionEffectDisplay.letters;

                        OpenTK.Graphics.OpenGL.GL.Color3(SeqRegistry.Instance.MotionEffectColors[rangeIndex]);

                        if (isStippled)
                        {
                            OpenTK.Graphics.OpenGL.GL.PolygonStipple(mixParams.FirstEffect.Effect.StipplePattern);
                            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                        }

                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, startY);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX, endY);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Bottom);

                        OpenTK.Graphics.OpenGL.GL.End();

                        if (isStippled)
                        {
                            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                        }
                    }

                    // Handles are created for each visible event. maskChanged tells the row where
                    // one mix ends and the next begins.
                    rowInfo.CreateHandles(gridStartX, gridEndX, startIntensity, endIntensity, maskChanged);
                }

                // save state for next iteration and for hold propagation
                prevTexId   = isHold ? prevTexId   : mixParams.TextureId;
                prevEndCs   = endCs;
            }

            // Called once after the loop so PaintRowInfo can finish the handle set for this row.
            rowInfo.FinishHandles();
        }

        /// <summary>
        /// Fills the row white and draws each loop event as a labelled half-ellipse arc spanning
        /// the event's time range.
        /// </summary>
        private void PaintLoopRow(SeqEventCollectionLoops loopCollection, PaintRowInfo rowInfo)
        {
            OpenTK.Graphics.OpenGL.GL.Color3(Color.White);
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            OpenTK.Graphics.OpenGL.GL.Vertex2(rowInfo.GridWidth, rowInfo.Bottom);
            OpenTK.Graphics.OpenGL.GL.Vertex2(0, rowInfo.Bottom);
            OpenTK.Graphics.OpenGL.GL.Vertex2(0, rowInfo.Top);
            OpenTK.Graphics.OpenGL.GL.Vertex2(rowInfo.GridWidth, rowInfo.Top);
            OpenTK.Graphics.OpenGL.GL.End();

            for (var i = 0; i < loopCollection.EventCount; i++)
            {
                loopCollection.GetEvent(i, out var startCs, out var endCs, out _, out _, out var loop);

                var startX = timeline_Control1.Centisecond2Pixel(startCs);
                var endX   = timeline_Control1.Centisecond2Pixel(endCs);

                // The arc is centred on the event's horizontal midpoint and sits on the row
                // bottom. Its horizontal radius is half the event width and its vertical radius is
                // one pixel less than the event height.
                var xMiddle = (startX + endX) / 2.0f;
                var yMiddle = rowInfo.Bottom;
                var xLen    = (endX - startX) / 2.0f;
                var yLen    = rowInfo.EventHt - 1;

                // The unit point starts at (-1, 0), the arc's left end. Each step rotates it by
                // the fixed angle encoded in LoopEllipseCos and LoopEllipseSin, and scaling by
                // xLen and yLen turns the circle into an ellipse.
                float x1 = -1, y1 = 0;

                OpenTK.Graphics.OpenGL.GL.Color3(Color.Blue);
                // The label is centred on the midpoint, 2 pixels above the row bottom, at a size
                // of one tenth of the event height.
                ZenriVel.OpenGL.OpenGLVectorText.DrawString(loop.GridLabel, xMiddle, rowInfo.Bottom - 2, rowInfo.EventHt / 10f, center:true);

                OpenTK.Graphics.OpenGL.GL.Color3(Color.Black);
                OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineStrip);
                for (var j = 0; j < LoopEllipseDrawnPoints; j++)
                {
                    OpenTK.Graphics.OpenGL.GL.Vertex2((x1 * xLen) + xMiddle, (y1 * yLen) + yMiddle);
                    // The old x1 is kept in x2 because y1's rotation must use the value from
                    // before x1 was overwritten.
                    var x2 = x1;
                    x1 = (LoopEllipseCos * x1) - (LoopEllipseSin * y1);
                    y1 = (LoopEllipseSin * x2) + (LoopEllipseCos * y1);
                }

                OpenTK.Graphics.OpenGL.GL.End();
            }
        }

        /// <summary>
        /// Paint a section of the sequence grid starting at the given Y coordinate with the given width.
        /// </summary>
        /// <returns>Actual Y coordinate after painting</returns>
        private float PaintSequenceGridSection(ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv tree, int gridWidth, int offsetY, bool includePartialRow, List<PlaybackSample> playbackSamples)
        {
            // Walks the visible tree rows from top to bottom, draws a separator line and the row's
            // content for each one, and appends a colour sample for each playing channel row to
            // playbackSamples. It returns the y of the last separator drawn, or offsetY when there
            // are no rows.
            var row               = new PaintRowInfo(grabHandles, ShowEffectHandles, gridWidth, tree.RowHeight);
            // The width of each playback colour sample in pixels. For an event height of 10 and a
            // sample size of 3 it is 10 × 5 = 50. A sample size of 0 gives a negative width, and
            // the check below then skips adding samples.
            var playbackSampleInc = row.EventHt * ((SeqRegistry.Instance.PlaybackColorSampleSize * 2) - 1);

            // inclusive double drawing avoids dots at the right time end point
            // put a row of blank space above the grid to allow for seeing the last row of channels and selecting it as well as ensuring it renders
            int y = offsetY + row.RowHeight + 1;

            // the actual drawing goes from -0.5 to +0.5 around the rect for a single pixel line
            float actualY = offsetY;

            // Samples are taken only while playing, with a non-negative tick, because
            // GetIntensityValue below is read at playbackCurrentTick.
            var playbackHappening = PlayState != PlayStateEnum.Stopped && playbackCurrentTick >= 0;

            foreach (ZenriVel.CommonControls.TreeViewAdv.TreeNodeAdv node in tree.GetVisibleNodes(includePartialRow))
            {
                IChannel collectionChannel = null;
                ISeqEventCollectionEffects collectionEffects = null;
                SeqEventCollectionLoops collectionLoop = null;

                var displayedItem = GetDisplayedItem(node);
                if (displayedItem != null)
                {
                    collectionChannel = displayedItem.EventCollectionIChannel;
                    collectionEffects = displayedItem.EventCollectionEffects;
                    collectionLoop = displayedItem.EventCollectionLoops;
                }

                // is the model for this row a child of the same prop as the model the row below it
                var nextNode = node.NextSibling;

                // color it before doing the lines for odd/even, just in case the grid lines overwrite for any reason
                row.StartRow(y - 1);

                // The separator position is shifted by SequenceGridVerticalOffset. The value from
                // the last node is what the method returns.
                actualY = y - SequenceGridVerticalOffset;

                OpenTK.Graphics.OpenGL.GL.Color3(Color.Gray);

                // A dashed separator is drawn only when this row and its next sibling hold
                // different effect collections that belong to the same SeqItem; every other
                // separator is solid gray.
                if (nextNode?.Tag is SequenceGridItem nextSeqItem &&
                    collectionEffects != null &&
                    nextSeqItem.EventCollectionEffects != null &&
                    collectionEffects.SeqItem == nextSeqItem.EventCollectionEffects.SeqItem &&
                    collectionEffects != nextSeqItem.EventCollectionEffects)
                {
                    //  if the row is an effect and different effect collections for the same model then put a dashed line between them
                    OpenTK.Graphics.OpenGL.GL.LineStipple(1, 0x0f0f);
                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.LineStipple);
                    OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(0, actualY);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(gridWidth, actualY);
                    OpenTK.Graphics.OpenGL.GL.End();
                    OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.LineStipple);
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(0, actualY);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(gridWidth, actualY);
                    OpenTK.Graphics.OpenGL.GL.End();
                }

                if (collectionChannel != null)
                {
                    PaintChannel(collectionChannel, row);

                    // A sample is taken only for channel rows with a valid IntensityIndex (0 or
                    // more) and a positive sample width.
                    if (playbackHappening &&
                        displayedItem?.EventCollectionChannel is { IntensityIndex: >= 0 } &&
                        playbackSampleInc > 0)
                    {
                        // get the playback sample color
                        var seqItem = displayedItem.EventCollectionChannel.SeqItem;
                        Color playbackColor = Color.Black;
                        if (displayedItem.EventCollectionChannel.IsRgbChannel)
                        {
                            if (displayedItem.EventCollectionChannel.PropOrGroup is PropClass prop)
                            {
                                // For RGB and single-colour strings the white channel is added to
                                // each of R, G and B, with the result capped at 255. For example,
                                // red 200 and white 100 give 255.
                                if (prop.StringType is PropStringType.RGB or PropStringType.SingleColor)
                                {
                                    // add white into each color
                                    var rIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetR;
                                    var gIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetG;
                                    var bIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetB;
                                    var wIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetW;
                                    seqItem.GetIntensityValue(rIndex, playbackCurrentTick, out var redVal, out _);
                                    seqItem.GetIntensityValue(gIndex, playbackCurrentTick, out var grnVal, out _);
                                    seqItem.GetIntensityValue(bIndex, playbackCurrentTick, out var bluVal, out _);
                                    seqItem.GetIntensityValue(wIndex, playbackCurrentTick, out var wtVal,  out _);
                                    playbackColor = Color.FromArgb(Math.Min(255, redVal + wtVal), Math.Min(255, grnVal + wtVal), Math.Min(255, bluVal + wtVal));
                                }
                                else
                                {
                                    // Other string types use R, G and B only. RGB channels whose
                                    // PropOrGroup is not a PropClass keep the black default.
                                    var rIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetR;
                                    var gIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetG;
                                    var bIndex = displayedItem.EventCollectionChannel.IntensityIndex + prop.OffsetB;
                                    seqItem.GetIntensityValue(rIndex, playbackCurrentTick, out var redVal, out _);
                                    seqItem.GetIntensityValue(gIndex, playbackCurrentTick, out var grnVal, out _);
                                    seqItem.GetIntensityValue(bIndex, playbackCurrentTick, out var bluVal, out _);
                                    playbackColor = Color.FromArgb(redVal, grnVal, bluVal);
                                }
                            }
                        }
                        else
                        {
                            seqItem.GetIntensityValue(displayedItem.EventCollectionChannel.IntensityIndex, playbackCurrentTick, out var intensity, out _);
                            // Non-RGB channels use their channel colour passed through
                            // DarkenOpaque with intensity / 255, so an intensity of 255 passes 1.0
                            // and 0 passes 0.0.
                            playbackColor = displayedItem.EventCollectionChannel.ChannelColor.DarkenOpaque(intensity / 255.0).ToColor();
                        }

                        // The sample spans from x 0 to playbackSampleInc and covers the row's full
                        // height, from Bottom to Top.
                        playbackSamples.Add(new PlaybackSample(0, playbackSampleInc, row.Bottom, row.Top, playbackColor));
                    }
                }
                else if (collectionLoop != null)
                {
                    // row is a loop type effect
                    PaintLoopRow(collectionLoop, row);
                }
                else if (collectionEffects != null)
                {
                    // row is an effect type
                    PaintMotionRow(collectionEffects, row);
                }
                else
                {
                    // Rows with no channel, loop or effect collection get a light gray
                    // twinkle-stippled fill covering the row, from y - 1 up to y - RowHeight.
                    OpenTK.Graphics.OpenGL.GL.Color3(Color.LightGray);
                    OpenTK.Graphics.OpenGL.GL.PolygonStipple(OpenGLUtils.StippleTwinkle);
                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                    OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(gridWidth, y - 1);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(0, y - 1);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(0, y - row.RowHeight);
                    OpenTK.Graphics.OpenGL.GL.Vertex2(gridWidth, y - row.RowHeight);
                    OpenTK.Graphics.OpenGL.GL.End();
                    OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                }

                // Moves y to the next row's bottom edge plus one; rows are stacked RowHeight
                // apart.
                y += row.RowHeight;
            }

            return actualY;
        }

        /// <summary>
        /// Shimmer and twinkle events are drawn through a polygon stipple; this turns it on for
        /// them and returns true, so the caller turns it off after drawing.
        /// </summary>
        private static bool StartChannelStipple(ChannelEffectEnum effect)
        {
            // Every effect other than Shimmer and Twinkle maps to null; no stipple is enabled for
            // them and false is returned, so the caller does not disable anything.
            byte[] pattern = effect switch
            {
                ChannelEffectEnum.Shimmer => OpenGLUtils.StippleShimmer,
                ChannelEffectEnum.Twinkle => OpenGLUtils.StippleTwinkle,
                _ => null
            };
            if (pattern == null)
            {
                return false;
            }

            OpenTK.Graphics.OpenGL.GL.PolygonStipple(pattern);
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
            return true;
        }

        /// <summary>
        /// Draws one channel row in one of three styles: a horizontal colour gradient for each RGB
        /// event, a trapezoid ramp when ViewFadesAsRamps is set, or otherwise a full-height quad
        /// whose colour blends from the background towards the channel colour by intensity. Each
        /// visible event gets handles, and FinishHandles is called once at the end.
        /// </summary>
        private void PaintChannel(IChannel channelItem, PaintRowInfo rowInfo)
        {
            // lastType starts as Intensity, so a first event of type Intensity is not marked as a
            // change, while a first event of any other type is.
            ChannelEffectEnum lastType = ChannelEffectEnum.Intensity;

            if (channelItem.IsRgbChannel)
            {
                // RGB Channel - draw block horizontal gradient between each transition
                for (var i = 0; i < channelItem.EventCount; i++)
                {
                    channelItem.GetEvent(i, out var startCs, out var endCs, out var startRgb, out var endRgb, out var eType);

                    var gridStartX  = timeline_Control1.Centisecond2Pixel(startCs);
                    var gridEndX    = timeline_Control1.Centisecond2Pixel(endCs);

                    if (gridStartX < rowInfo.GridWidth && gridEndX >= 0)
                    {
                        // RGB needs to pretend like stipple is enabled to use the properly styled line
                        var forceStipple = StartChannelStipple(eType);

                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

                        // With GL's smooth shading, the start colour on the left edge and the end
                        // colour on the right edge give a left-to-right gradient across the event.
                        OpenTK.Graphics.OpenGL.GL.Color3(Color.FromArgb(startRgb));
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Top);
                        OpenTK.Graphics.OpenGL.GL.Color3(Color.FromArgb(endRgb));
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX,   rowInfo.Top);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX,   rowInfo.Bottom);

                        OpenTK.Graphics.OpenGL.GL.End();

                        // if we did a stipple we need to reset it
                        if (forceStipple)
                        {
                            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                        }

                        var maskChanged = eType != lastType;
                        rowInfo.CreateHandles(gridStartX, gridEndX, startRgb, endRgb, maskChanged);
                    }

                    // lastType is updated for every event, including culled ones, so maskChanged
                    // compares each event with the event just before it in the collection.
                    lastType = eType;
                }

                // The RGB path returns here without drawing the channel background, so gaps
                // between RGB events show what was cleared before.
                rowInfo.FinishHandles();
                return;
            }

            // Non-RGB rows are first filled with the channel background colour; the events are
            // then drawn on top of it.
            var bgColor = SeqRegistry.Instance.ChannelBackground;
            OpenTK.Graphics.OpenGL.GL.Color3(bgColor.Red, bgColor.Green, bgColor.Blue);
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            OpenTK.Graphics.OpenGL.GL.Vertex2(rowInfo.GridWidth, rowInfo.Bottom);
            OpenTK.Graphics.OpenGL.GL.Vertex2(0, rowInfo.Bottom);
            OpenTK.Graphics.OpenGL.GL.Vertex2(0, rowInfo.Top);
            OpenTK.Graphics.OpenGL.GL.Vertex2(rowInfo.GridWidth, rowInfo.Top);
            OpenTK.Graphics.OpenGL.GL.End();

            if (SeqRegistry.Instance.ViewFadesAsRamps)
            {
                // old trapezoidal view style
                for (var i = 0; i < channelItem.EventCount; i++)
                {
                    channelItem.GetEvent(i, out var cStart, out var cEnd, out var start, out var end, out var eType);
                    // alpha channel is onoff, so no height for the flash shape
                    var maxIntensity = eType == ChannelEffectEnum.Alpha ? 255 : SequenceClass.MaxIntensity;

                    var gridStartX = timeline_Control1.Centisecond2Pixel(cStart);
                    var gridEndX   = timeline_Control1.Centisecond2Pixel(cEnd);
                    if (gridStartX < rowInfo.GridWidth && gridEndX >= 0)
                    {
                        var forceStipple = StartChannelStipple(eType);

                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

                        // 256 values -1 (255) * the row height (32) / 255 (some intensity) means we have to use 255 to make the math work correctly

                        var jumpStart = rowInfo.EventHt * start / maxIntensity;
                        // When these values are integers the division truncates. For example, with
                        // an event height of 32, an intensity of 5 and a scale of 255, 32 × 5 /
                        // 255 = 0, which is why the check below exists.
                        var jumpEnd   = rowInfo.EventHt * end / maxIntensity;

                        // diff intensities can round down to the same jump point.
                        // this gives them at least one level of difference if they are different, so all the
                        // transitions line up and they don't look like solid steps or skip the transitions
                        if (jumpStart == 0 && jumpEnd == 0)
                        {
                            // The bump to 1 applies only when both ends are 0, and only to an end
                            // whose intensity is non-zero; a truly zero end stays flat on the row
                            // bottom.
                            if (start > 0)
                            {
                                jumpStart = 1;
                            }

                            if (end > 0)
                            {
                                jumpEnd = 1;
                            }
                        }

                        // y grows downward, so subtracting the heights from Bottom raises the top
                        // edge of the trapezoid.
                        var startY = rowInfo.Bottom - jumpStart;
                        var endY   = rowInfo.Bottom - jumpEnd;

                        var c = channelItem.ChannelColor;
                        OpenTK.Graphics.OpenGL.GL.Color3(c.Red, c.Green, c.Blue);

                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, startY);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX,   endY);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX,   rowInfo.Bottom);

                        OpenTK.Graphics.OpenGL.GL.End();

                        if (forceStipple)
                        {
                            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                        }

                        var maskChanged = eType != lastType;
                        rowInfo.CreateHandles(gridStartX, gridEndX, start, end, maskChanged);
                    }

                    lastType = eType;
                }

                rowInfo.FinishHandles();
            }
            else
            {
                for (var i = 0; i < channelItem.EventCount; i++)
                {
                    channelItem.GetEvent(i, out var startCs, out var endCs, out var startIntensity, out var endIntensity, out var eType);
                    // alpha channel is onoff, so no height for the flash shape
                    var maxIntensity = eType == ChannelEffectEnum.Alpha ? 255 : SequenceClass.MaxIntensity;

                    var gridStartX = timeline_Control1.Centisecond2Pixel(startCs);
                    var gridEndX   = timeline_Control1.Centisecond2Pixel(endCs);
                    if (gridStartX < rowInfo.GridWidth && gridEndX >= 0)
                    {
                        var forceStipple = StartChannelStipple(eType);

                        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

                        // An intensity of 0 gives the plain channel background and the full scale
                        // gives the channel colour; values in between blend proportionally.
                        var startPercentage = (double)startIntensity / maxIntensity;
                        var startColor      = ZenriVel.DotNetShared.ColorUtils.Get2ColorBlend(SeqRegistry.Instance.ChannelBackground, channelItem.ChannelColor, startPercentage);

                        var endPercentage = (double)endIntensity / maxIntensity;
                        var endColor      = ZenriVel.DotNetShared.ColorUtils.Get2ColorBlend(SeqRegistry.Instance.ChannelBackground, channelItem.ChannelColor, endPercentage);

                        OpenTK.Graphics.OpenGL.GL.Color3(startColor.Red, startColor.Green, startColor.Blue);

                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Bottom);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridStartX, rowInfo.Top);

                        OpenTK.Graphics.OpenGL.GL.Color3(endColor.Red, endColor.Green, endColor.Blue);

                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX, rowInfo.Top);
                        OpenTK.Graphics.OpenGL.GL.Vertex2(gridEndX, rowInfo.Bottom);

                        OpenTK.Graphics.OpenGL.GL.End();

                        if (forceStipple)
                        {
                            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.PolygonStipple);
                        }

                        var maskChanged = eType != lastType;
                        rowInfo.CreateHandles(gridStartX, gridEndX, startIntensity, endIntensity, maskChanged);
                    }

                    lastType = eType;
                }

                // Closes the handle set for the blended-colour style, as the ramp style does
                // above.
                rowInfo.FinishHandles();
            }
        }
    }
}
