using System;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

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
        /// <summary>
        /// Move the selection earlier by a page.
        /// </summary>
        internal void MoveSelectionPageLeft(bool changeStart)
        {
            TimingGridBase timingGrid = CheckTimelineAndSelection();
            if (timingGrid == null || Sequence == null)
            {
                return;
            }

            // the selection moves by the window width, converted from milliseconds
            // to centiseconds by dividing by 10
            int weight = timeline_Control1.SpanMSec / 10;
            if (weight <= 0)
            {
                return;
            }

            Sequence.FindTimingIndex(timingGrid, selectStartTime, out int startIdx, out bool startExact);
            Sequence.FindTimingIndex(timingGrid, selectEndTime, out int endIdx, out bool endExact);

            // if only one timing grid marker selected, then set end to start
            if (startExact && endExact && startIdx + 1 == endIdx)
            {
                endIdx = startIdx;
                selectStartTime = selectEndTime;
            }

            // find the end of the current selection in previous window. if no move, then we are done
            int previousEventEndCs = Math.Max(0, selectEndTime - weight);

            if (endIdx > 0)
            {
                // The loop steps back at least one interval, then keeps stepping back until an
                // interval ends at or before the target or index 0 is reached.
                do
                {
                    endIdx--;
                } while (endIdx > 0 && Sequence.EndCentisecond(timingGrid, endIdx) > previousEventEndCs);
            }

            if (changeStart && selectTree != null)
            {
                // for changeStart, save end so start timing can be found then return to end
                selectTree.SelectedIndex = selectStartPropIdx = selectEndPropIdx;
                startIdx = endIdx + 1;
                selectStartTime = Sequence.StartCentisecond(timingGrid, startIdx);
            }
            selectEndTime = Sequence.StartCentisecond(timingGrid, endIdx);
            // The repeat count is reset, because a moved selection starts a new repeat run.
            repeatCount = 0;
            MakeSelectionVisible();
            InvalidateGrid();
        }
    }
}
