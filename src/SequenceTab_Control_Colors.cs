/*
 * Handles a sample picked by the active effect's callback by switching the toolbar. A colour
 * sample checks the colour tool and takes its start and end colours; a motion sample checks the
 * motion tool and the sample-source button. Both then check the create-effect button last.
 */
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
        // delegate methods for when the activeEffect has triggered a callback
        internal void ProcessColorSampleClick(SKColor newStartColor, SKColor newEndColor)
        {
            toolStripRadioButtonColor.Checked = true;
            SetColors(newStartColor, newEndColor, true);
            // Create-effect is checked only after the colours are set, so it is the last button
            // changed.
            this.toolStripRadioButtonCreateEffect.Checked = true;
        }

        internal void ProcessMotionSampleClick()
        {
            toolStripRadioButtonMotion.Checked = true;
            toolStripButtonSourceSamples.Checked = true;
            this.toolStripRadioButtonCreateEffect.Checked = true;
        }



    }
}
