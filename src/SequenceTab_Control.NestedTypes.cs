/*
 * Holds the small helper types and static helpers that the sequence tab uses for painting,
 * dragging, clipboard work and background audio loading. PaintRowInfo is driven one row at a time:
 * StartRow fixes the row's vertical bounds, CreateHandles is called for each effect along the row,
 * and FinishHandles closes the row, filling the Handles lists of the GrabHandleType entries it was
 * given. AudioLoadState pairs a background call to LoadMediaFile with OnMediaFileLoaded as its
 * completion step; the two share the media path, the owning control and a cancellation source.
 * Most of the remaining types are read-only bundles of values passed between the control's
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Microsoft.Extensions.Logging;

using SkiaSharp;

using WeifenLuo.WinFormsUI.Docking;

using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer
{
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        /// <summary>
        /// The sine and cosine of LoopEllipseRadians are computed once when the type is
        /// initialised, so callers reuse them instead of recomputing them.
        /// </summary>
        private static readonly float LoopEllipseSin = (float)Math.Sin(LoopEllipseRadians);
        private static readonly float LoopEllipseCos = (float)Math.Cos(LoopEllipseRadians);

        /// <summary>
        /// Six multipliers, indexed 0 to 5, ranging from 1 up to 128.
        /// </summary>
        private static readonly int[] DragSpeedFactor = { 1, 2, 4, 8, 32, 128 };

        /// <summary>
        /// Only LOR devices are checked, and such a prop is out of range when its first channel's
        /// network number is above lorActivation.MaxLorNetwork. Every other device type returns
        /// false.
        /// </summary>
        private bool IsBeyondMaxLorNetwork(PropClass p)
        {
            if (p.DeviceType == LORDeviceType.LOR)
            {
                return p.FirstChannel.NetworkNumber > lorActivation.MaxLorNetwork;
            }

            return false;
        }

        /// <summary>
        /// XORs every byte of array in place with the characters of s, starting over at the
        /// beginning of s when it runs out. Each character is cast to byte, so only its low 8 bits
        /// are used. Because XOR undoes itself, a second call with the same s restores the bytes,
        /// and an empty s leaves array untouched.
        /// </summary>
        internal static void xorFile(string s, IList<byte> array)
        {
            if (s.Length < 1)
            {
                return;
            }

            int keyIndex = 0;
            for (int i = 0; i < array.Count; i++)
            {
                byte c = (byte)s[keyIndex];
                array[i] ^= c;
                // Wraps the key position. For example, with a 3-character s, bytes 0, 1, 2 and 3
                // use characters 0, 1, 2 and 0.
                keyIndex = (keyIndex + 1) % s.Length;
            }
        }
        //-------------------------------------------------------------------------

        // Used by the progress indicators which highlight the current row of LEDs during playback
        private readonly struct PlaybackSample
        {
            public PlaybackSample(int x0, int x1, int y0, int y1, Color color)
            {
                X0 = x0;
                X1 = x1;
                Y0 = y0;
                Y1 = y1;
                SquareColor = color;
            }

            internal int X0 { get; }
            internal int X1 { get; }
            internal int Y0 { get; }
            internal int Y1 { get; }
            internal Color SquareColor { get; }
        }

        //-------------------------------------------------------------------------

        // Coordinates for the grips which modify selected effects
        private readonly struct GrabHandle
        {
            /// <summary>
            /// PaintRowInfo pairs Y with a height so that Y minus Height1 lands on the row's top,
            /// whether Y is the row bottom with the full event height or the fade base with the
            /// fade height.
            /// </summary>
            public GrabHandle(int x, int y, int ht)
            {
                X = x;
                Y = y;
                Height1 = ht;
            }

            public int X { get; }
            public int Y { get; }
            public int Height1 { get; }
        }

        //-------------------------------------------------------------------------

        private class ClipboardCopyParms
        {
            /// <summary>
            /// Carries everything a copy or cut needs as one object, and IsCut tells a cut apart
            /// from a copy.
            /// </summary>
            public ClipboardCopyParms(TimingGridBase timingGrid, string filename, string shortname, bool isCut, ISeqEventCollection[] rows)
            {
                TimingGrid = timingGrid;
                Filename = filename;
                Shortname = shortname;
                IsCut = isCut;
                Rows = rows;
            }

            public TimingGridBase TimingGrid { get; }
            public string Filename { get; }
            public string Shortname { get; }
            public bool IsCut { get; }
            public ISeqEventCollection[] Rows { get; }
        }

        //-------------------------------------------------------------------------

        private class ClipboardPasteParms
        {
            /// <summary>
            /// Bundles a paste request: which layers to take from the source and write to the
            /// destination, the horizontal and vertical repeat counts, the spacing, and the two
            /// flip flags.
            /// </summary>
            public ClipboardPasteParms(TimingGridBase timingGrid, string filename, PasteMode pasteMode, ISeqEventCollection[] rows,
                bool srcForeground, bool srcBackground, bool destForeground, bool destBackground,
                int repeatH, int repeatV, int horizontalSpacing, bool flipH, bool flipV)
            {
                TimingGrid = timingGrid;
                Filename = filename;
                PasteMode = pasteMode;
                Rows = rows;
                SrcForeground = srcForeground;
                SrcBackground = srcBackground;
                DestForeground = destForeground;
                DestBackground = destBackground;
                RepeatH = repeatH;
                RepeatV = repeatV;
                HorizontalSpacing = horizontalSpacing;
                FlipH = flipH;
                FlipV = flipV;
            }

            public TimingGridBase TimingGrid { get; }
            public string Filename { get; }
            public PasteMode PasteMode { get; }
            public ISeqEventCollection[] Rows { get; }
            public bool SrcForeground { get; }
            public bool SrcBackground { get; }
            public bool DestForeground { get; }
            public bool DestBackground { get; }
            public int RepeatH { get; }
            public int RepeatV { get; }
            public int HorizontalSpacing { get; }
            public bool FlipH { get; }
            public bool FlipV { get; }
        }

        //-------------------------------------------------------------------------

        // Manages dragging the cursor to resize an effect while the mouse button is held down
        private class DragInfo
        {
            /// <summary>
            /// A new DragInfo starts inactive with LastDragMSec at -1, the same value StartDrag
            /// resets it to.
            /// </summary>
            public DragInfo()
            {
                Active = false;
                LastDragMSec = -1;
            }

            public bool Active { get; private set; }
            public int LastDragMSec { get; set; }
            public int StartCSec { get; private set; }
            public TreeViewAdv Tree { get; set; }
            public int SelectedIndex { get; set; }
            public Cursor DragCursor { get; set; }
            public EffectAdjust AdjustType { get; set; }

            /// <summary>
            /// Sets Active, resets the last drag time and records the start time. Tree,
            /// SelectedIndex, DragCursor and AdjustType are set separately and keep their values
            /// here.
            /// </summary>
            public void StartDrag(int csec)
            {
                Active = true;
                LastDragMSec = -1;
                StartCSec = csec;
            }

            /// <summary>
            /// Only clears Active, so StartCSec and the other properties keep their last values.
            /// </summary>
            public void StopDrag()
            {
                Active = false;
            }
        }

        //-------------------------------------------------------------------------

        private class GrabHandleType
        {
            public GrabHandleType(Color handleColor, Cursor dragCursor)
            {
                HandleColor = handleColor;
                DragCursor = dragCursor;
                Handles = new List<GrabHandle>();
            }

            public Color HandleColor { get; }
            public Cursor DragCursor { get; }
            public List<GrabHandle> Handles { get; }
        }

        //-------------------------------------------------------------------------

        // Used to create and paint grip handles onto tree view items
        private class PaintRowInfo
        {
            //--------------------------------------------------------------------------------------
            // We won't draw handles on effects that are less than 15 pixels wide
            private const int MinimumPixelWidth = 15;

            //--------------------------------------------------------------------------------------

            private readonly GrabHandleType[] grabHandles;
            /// <summary>
            /// Half the event height, rounded down, used as the height of fade grips.
            /// </summary>
            private readonly int fadeHt;
            /// <summary>
            /// Y of the fade grips for the current row, which StartRow sets to Top plus fadeHt.
            /// </summary>
            private int fadeBase;

            // When fading from one effect to the next, we don't draw right grip in the prior effect
            private int lastEventWidth;
            /// <summary>
            /// Right edge of the previous effect in this row, or -1 before any effect.
            /// CreateHandles uses it to add that effect's right grip late and to spot effects that
            /// touch.
            /// </summary>
            private int lastX1 = -1;
            /// <summary>
            /// End intensity of the previous effect. The starting value -1 has non-zero low 24
            /// bits.
            /// </summary>
            private int lastEndIntensity = -1;

            /// <summary>
            /// Passing createHandles false stores null, which turns CreateHandles and FinishHandles
            /// into no-ops while Scale100 and the row bounds still work. When handles are on,
            /// grabHandles needs at least three entries: 0 for edges, 1 for start fades and 2 for
            /// end fades. For example, rowHeight 21 gives EventHt 20 and fadeHt 10.
            /// </summary>
            public PaintRowInfo(GrabHandleType[] grabHandles, bool createHandles, int gridWidth, int rowHeight)
            {
                this.grabHandles = createHandles ? grabHandles : null;
                GridWidth = gridWidth;
                RowHeight = rowHeight;
                EventHt = rowHeight - 1;
                fadeHt = EventHt / 2;
            }

            public int Bottom { get; private set; }
            public int Top { get; private set; }
            public int EventHt { get; }
            public int GridWidth { get; }
            public int RowHeight { get; }

            /// <summary>
            /// Call before each row's effects. It sets the bounds from baseY and clears the
            /// previous-effect state, so grips from one row never join the next. For example, baseY
            /// 100 with EventHt 20 gives Top 80 and fadeBase 90.
            /// </summary>
            public void StartRow(int baseY)
            {
                Bottom = baseY;
                fadeBase = baseY - EventHt + fadeHt;
                Top = baseY - EventHt;

                lastX1 = -1;
                lastEndIntensity = -1;
                lastEventWidth = 0;
            }

            // Convert intensity value (0 - 100) to the proper height on the tree view
            public int Scale100(int intensity)
            {
                // Multiplies before dividing so that integer division does not drop the fraction
                // early. Intensity 0 yields Bottom and SequenceClass.MaxIntensity yields Top. For
                // example, Bottom 100, EventHt 20 and intensity 50 of 100 give 90.
                return Bottom - EventHt * intensity / SequenceClass.MaxIntensity;
            }

            // Create lists of locations where grip handles will be drawn on tree view items
            public void CreateHandles(int x0, int x1, int startIntensity, int endIntensity, bool effectChanged)
            {
                // Null when handle creation was turned off in the constructor.
                if (grabHandles == null)
                {
                    return;
                }

                int w = x1 - x0;

                // The previous effect's right grip is added only now, once the next effect is
                // known, and only if that earlier effect was wide enough. Touching effects are
                // recognised by comparing x0 with the previous x1, so effects are passed in order
                // along the row.
                if ((lastX1 >= 0) && (lastEventWidth >= MinimumPixelWidth))  // When fading from one effect to the next, we don't draw right grip in the prior effect
                {
                    grabHandles[0].Handles.Add(new GrabHandle(lastX1, Bottom, EventHt));

                    // An end-fade grip for the previous effect needs a non-zero end level in the
                    // low 24 bits. It is then kept when this effect starts at zero, is a different
                    // effect, or leaves a gap.
                    if ((lastEndIntensity & 0x00ffffff) != 0)
                    {
                        // Don't show 2nd edit grip on transitions from dark color to 2nd color
                        if (((startIntensity & 0x00ffffff) == 0) || effectChanged || (x0 != lastX1))
                        {
                            grabHandles[2].Handles.Add(new GrabHandle(lastX1 - 2, fadeBase, fadeHt));
                        }
                    }
                }

                // This effect's own grips need at least MinimumPixelWidth pixels. For example, x0
                // 40 and x1 52 give w 12, so neither its left edge grip nor its start-fade grip is
                // added.
                if (w >= MinimumPixelWidth)
                {
                    // When this effect begins exactly where the previous one ended, the right grip
                    // added above already marks that spot. For example, effects 0-40 and 40-100
                    // produce edge grips at 0, 40 and 100 only.
                    if (x0 != lastX1)
                    {
                        grabHandles[0].Handles.Add(new GrabHandle(x0, Bottom, EventHt));
                    }

                    // Mirrors the end-fade rule. A start-fade grip needs a non-zero start level
                    // and is skipped only for a hand-over from a non-zero end of the same effect
                    // with no gap.
                    if ((startIntensity & 0x00ffffff) != 0)
                    {
                        if (((lastEndIntensity & 0x00ffffff) == 0) || effectChanged || (x0 != lastX1))
                        {
                            grabHandles[1].Handles.Add(new GrabHandle(x0 + 2, fadeBase, fadeHt));
                        }
                    }
                }

                // Saved even for narrow effects, so the next call can tell whether this effect's
                // right grip should be drawn.
                lastX1 = x1;
                lastEndIntensity = endIntensity;
                lastEventWidth = w;         
            }

            /// <summary>
            /// Call after the row's last CreateHandles to add the final effect's held-back right
            /// grip. Without this call, the last effect in every row would get no right-edge or
            /// end-fade grip.
            /// </summary>
            public void FinishHandles()
            {
                if (grabHandles != null)
                {
                    if ((lastX1 >= 0) && (lastEventWidth >= MinimumPixelWidth))    // When fading from one effect to the next, we don't draw right grip in the prior effect
                    {
                        grabHandles[0].Handles.Add(new GrabHandle(lastX1, Bottom, EventHt));

                        if ((lastEndIntensity & 0x00ffffff) != 0)
                        {
                            grabHandles[2].Handles.Add(new GrabHandle(lastX1 - 2, fadeBase, fadeHt));
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------

        private class PasteResult
        {
            public PasteResult(int maxRowIndex, bool flipVertical)
            {
                MaxRowIndex = maxRowIndex;
                FlipVertical = flipVertical;
            }

            public int MaxRowIndex { get; }
            public bool FlipVertical { get; }
        }

        //-------------------------------------------------------------------------

        private class PasteHelper
        {
            public PasteHelper(int maxRowIndex, ISeqEventCollection collection)
            {
                MaxRowIndex = maxRowIndex;
                Collection = collection;
            }

            public int MaxRowIndex { get; }
            public ISeqEventCollection Collection { get; }
        }

        //-------------------------------------------------------------------------

        private readonly struct CurrentEffect
        {
            /// <summary>
            /// Takes minIntensity before maxIntensity, and each is assigned to its matching
            /// property.
            /// </summary>
            public CurrentEffect(EffectMixParms effectMixParms, ChannelEffectEnum channelEffect, int minIntensity, int maxIntensity)
            {
                EffectMixParms = effectMixParms;
                ChannelEffect = channelEffect;
                MaxIntensity = maxIntensity;
                MinIntensity = minIntensity;
            }

            public EffectMixParms EffectMixParms { get; }
            public ChannelEffectEnum ChannelEffect { get; }
            public int MinIntensity { get; }
            public int MaxIntensity { get; }
        }


        private sealed class AudioLoadState
        {
            /// <summary>
            /// Holds the path returned by LoadMediaFile so that the completion step can read it.
            /// </summary>
            public string mediaFile;
            public SequenceTab_Control owner;
            /// <summary>
            /// Its token is passed to the load, and OnMediaFileLoaded checks it first.
            /// </summary>
            public CancellationTokenSource tokenSource;


            public AudioLoadState()
            {
            }

            /// <summary>
            /// Runs the sequence's load with a null first argument and this instance's token, then
            /// stores the returned path in mediaFile and also returns it.
            /// </summary>
            internal string LoadMediaFile()
            {
                return mediaFile = owner.Sequence.LoadMediaFile(null, tokenSource.Token);
            }

            /// <summary>
            /// Completion step for load task t. The stopwatch and wait cursor are reset before
            /// anything else, so they are cleared even when the control has gone or the load
            /// failed.
            /// </summary>
            internal void OnMediaFileLoaded(Task<string> t)
            {
                owner.stopwatch.Stop();
                owner.UseWaitCursor = false;

                // Nothing more is done once the sequence is gone or the control is disposed.
                if (owner.Sequence is null || owner.IsDisposed)
                {
                    return;
                }

                // A requested cancellation is only logged, and it takes precedence over any
                // exception the task carries.
                if (tokenSource.IsCancellationRequested)
                {
                    owner.logger.LogInformation($"Loading audio cancelled: {owner.Sequence.MediaFilename}");
                }
                else if (t.Exception != null)
                {
                    string errmsg = string.Empty;

                    // Flatten unwraps nested aggregate exceptions so that each cause is handled
                    // once.
                    foreach (Exception exception in t.Exception.Flatten().InnerExceptions)
                    {
                        switch (exception)
                        {
                            // Cancellations add no text, so a failure made up only of
                            // cancellations shows no message.
                            case OperationCanceledException _:
                                break;

                            case OutOfMemoryException _:
                                // The advice depends on whether the operating system is 64-bit,
                                // not on whether the process is.
                                errmsg += Environment.Is64BitOperatingSystem ? "\n\nYour system ran out of memory.\nAdd more memory, run fewer programs at one time, or use shorter audio/video files." : "\n\nYour system ran out of memory.\nYou should run this program on 64-bit Windows.";
                                break;

                            default:
                                owner.logger.LogError(exception, "LoadAudioInBackground");
                                errmsg += "\n\n" + exception.Message;
                                break;
                        }
                    }

                    // The timeline note and message appear only when at least one failure other
                    // than a cancellation added text.
                    if (!string.IsNullOrEmpty(errmsg) && owner.Sequence != null)
                    {
                        owner.timeline_Control1.UserMessage = $"Unable to load: {owner.Sequence.MediaFilename}";
                        owner.ShowMessage($"A problem occurred while loading the audio waveform from:\n\n{owner.Sequence.MediaFilename}{errmsg}", null);
                    }
                }
                else if (t.IsCompletedSuccessfully && !string.IsNullOrEmpty(mediaFile))
                {
                    // Reached only when the task succeeded and returned a non-empty path. An empty
                    // path silently skips all of this.
                    owner.logger.LogInformation("audio waveform load time=" + owner.stopwatch.Elapsed.ToString());

                    owner.timeline_Control1.UserMessage = string.Empty;
                    owner.timeline_Control1.ZoomSeconds(owner.Sequence.SavedZoomWidth);
                    
                    // An unassigned saved height falls back to 1.
                    owner.WaveformHeight = owner.Sequence.WaveformHeightUnassigned ? 1 : owner.Sequence.WaveformHeight;

                    owner.LoadMediaPlayerAndStartAudioWizard(mediaFile);

                    // Start calculating effects intensities the background; use the new audio waveform if available
                    owner.StartBackgroundCalcIntensities();
                }
            }
        }

        private enum EffectAdjust
        {
            move,
            fadein,
            fadeout
        }




        //---------------------------------------------------------------------------

        internal enum PlaybackRange
        {
            visible,
            full,
            beginning2visible,
            visible2end,
            selection,
            selection2end,
            /// <summary>
            /// PlayPart and WholeSeq are aliases with the same values as selection and full, so a
            /// switch cannot list them as separate case labels alongside those members.
            /// </summary>
            PlayPart = selection,
            WholeSeq = full
        }



        private enum ProgressIndicator
        {
            MovingMarker,
            HighlightColumn,
            HighlightMarker,
            MovingAndHighlightMarker,
            MovingAndHighlightColumn
        }

        private delegate void UpdateUndoRedo(bool hasItems);

    }
}
