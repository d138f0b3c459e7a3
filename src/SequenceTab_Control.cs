/*
 * Holds the private state of one part of the partial SequenceTab_Control, a LORDockContent tab
 * that also implements IAudioPlayback and IWaveformControl. Constants set the row-height limits, a
 * file-dialog filter, half-unit grid offsets and the geometry of a loop ellipse. Instance fields
 * hold the service references, mouse and drag state, playback tick positions, OpenGL resource ids
 * and cancellation sources for background work, followed by the controls, timers, background
 * workers and menu items that make up the tab. No methods are declared here, so every field is
 * shared state that the class's other partial parts read and write. The readonly fields can be set
 * only while an instance is being constructed.
 */
using Generic = System.Collections.Generic;
using Globalization = System.Globalization;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.CommonControls.TreeViewAdv.NodeControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.MediaPlayer;
using ZenriVel.OpenGL;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using SkiaSharp;
using ReadOnlyGridFileChannel = ZenriVel.Sequence.ReadOnlyGridFileChannel;

namespace ZenriVel.Sequencer;

public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
{
    #region Private Fields

    /// <summary>
    /// Lower end of the row-height range paired with MaxRowHeight. The range stays non-empty only
    /// while this value is below MaxRowHeight; with 14 and 40 the span is 40 - 14 = 26.
    /// </summary>
    private const int MinRowHeight = 14;
    /// <summary>
    /// Upper end of that range. A clamp written as Math.Clamp(value, MinRowHeight, MaxRowHeight)
    /// throws ArgumentException if the minimum ever exceeds the maximum, so the two constants must
    /// be changed together.
    /// </summary>
    private const int MaxRowHeight = 40;
    /// <summary>
    /// The embedded \n splits this text into two lines wherever it is drawn or shown with line
    /// breaks honored.
    /// </summary>
    private const string ProtectedMessage = "Protected Sequence\n(click for more information)";
    /// <summary>
    /// Windows Forms file-dialog filter syntax is a display label, a pipe, then the pattern. This
    /// single pair limits an open or save dialog to files matching *.lorchan. To add another
    /// choice, append a further label|pattern pair after one more pipe.
    /// </summary>
    private const string ChannelConfigFilter = "ZenriVel Channel Configuration (*.lorchan)|*.lorchan";
    private const int FullPlaybackSpeed = 100;
    /// <summary>
    /// Half-unit shift on the horizontal axis for the grid. Under a projection that maps one unit
    /// to one pixel, OpenGL integer coordinates fall on pixel edges. Adding 0.5 centers a one-pixel
    /// line on a single pixel column instead of letting it straddle two.
    /// </summary>
    private const float SequenceGridHorizontalOffset = 0.5f;
    /// <summary>
    /// The same half-unit shift for the vertical axis, so horizontal lines land on a single pixel
    /// row. Both offsets are floats, so the 0.5 is not lost to integer arithmetic.
    /// </summary>
    private const float SequenceGridVerticalOffset = 0.5f;
    /// <summary>
    /// Number of segments in a full ellipse, of which only half are drawn. Keep it even: with an
    /// odd value such as 15, the integer division below gives 15/2 + 1 = 8 points, which is seven
    /// segments and falls short of half a turn.
    /// </summary>
    private const int LoopEllipseTotalSegments = 16;
    /// <summary>
    /// With 16 segments this is 16/2 + 1 = 9 points. The eight segments of the half ellipse need
    /// one more point than they have segments.
    /// </summary>
    private const int LoopEllipseDrawnPoints = LoopEllipseTotalSegments / 2 + 1; // half ellipse + both endpoints
    /// <summary>
    /// Angle between neighboring points: 2π/16 = π/8, about 0.3927 rad or 22.5°. Stepping through 9
    /// points from angle 0 reaches 8 × π/8 = π, exactly half a turn. The value is a double, so C#
    /// needs an explicit cast where it feeds float math.
    /// </summary>
    private const double LoopEllipseRadians = 2 * Math.PI / LoopEllipseTotalSegments;
    /// <summary>
    /// Declared nullable, so the field can hold no media window at all. Code that uses it has to
    /// handle null.
    /// </summary>
    private FormMediaPlayer? mediaWindow;
    /// <summary>
    /// readonly fixes the array reference once construction ends, but the elements can still be
    /// overwritten. The same holds for contextMenus on the next line.
    /// </summary>
    private readonly GrabHandleType[] grabHandles;
    private readonly System.Windows.Forms.ContextMenuStrip[] contextMenus;
    /// <summary>
    /// These three services are readonly, so they can be assigned only in this class's constructors
    /// or initializers and then stay fixed for the tab's lifetime.
    /// </summary>
    private readonly CommClient commClient;
    private readonly ILORActivation lorActivation;
    private readonly ISettings settings;
    /// <summary>
    /// Unlike the services above, this field is not readonly, so the main-form reference can be set
    /// or replaced after construction.
    /// </summary>
    private Form1 mainForm;
    private FormSequenceGridTip tooltipForm;

    /// <summary>
    /// These three cursors are kept as fields, so one instance of each can be reused whenever the
    /// pointer changes. System.Windows.Forms.Cursor wraps a native handle and implements
    /// IDisposable.
    /// </summary>
    private Cursor cursorEdit;
    private Cursor cursorRampUp;
    private Cursor cursorRampDown;

    /// <summary>
    /// Drag and mouse state shared between event handlers. timerDrag and timerMouse are Windows
    /// Forms timers whose Tick runs on the UI thread. While these fields are touched only from
    /// UI-thread handlers, they need no locking.
    /// </summary>
    private bool draggingSelection;
    private int dragTimerCount;
    private int lastLorCommandSent;
    private bool lastRepeatPasteByTime;
    /// <summary>
    /// Point and Rectangle are value types, so these fields hold copies. Later changes to a point
    /// taken from an event do not alter the stored positions.
    /// </summary>
    private Point mouseDownPosition;
    private Point mouseUpLocation;
    private Rectangle doubleClickRectangle;
    private bool mouseDoubleClick;
    private int mouseElapsedTime;
    private bool resetLorCommands;
    private bool turnLightsOff;
    /// <summary>
    /// Playback positions are stored as plain ints. A range length is end minus start, for example
    /// 1000 - 250 = 750 ticks. That length stays non-negative only while the end tick is not before
    /// the start tick.
    /// </summary>
    private int playbackCurrentTick;
    private int playbackEndTick;
    private int playbackStartTick;
    private int playbackStartMSec;
    private int playbackLoopIndex;
    private string playbackLabel;
    private bool previewChecked;
    private int repeatCount;
    private ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv selectTree;
    private int tickIncrement;
    private int tickState;
    /// <summary>
    /// Created once with the instance. Because the field is readonly, the Stopwatch can be reset or
    /// restarted but never replaced, so every partial part sees the same one. A Stopwatch measures
    /// elapsed time on its own, however often the timers happen to fire.
    /// </summary>
    private readonly System.Diagnostics.Stopwatch playbackClock = new();
    /// <summary>
    /// An int counter kept beside the Stopwatch. Stopwatch reports elapsed time as long and double
    /// values, so holding a count in an int caps it at int.MaxValue.
    /// </summary>
    private int playbackClockTicks;
    private int tooltipsOpenCount;
    private int tooltipsVisbleMSec;
    private ZenriVel.OpenGL.OpenGLUtils.TextWriter protectedText;
    private IAudioWizard currentAudioWizard;
    private AudioWizards initAudioWizard;
    private bool showEffectHandles;
    /// <summary>
    /// There are two stored selection modes plus the one currently in effect. Because
    /// currentSelectionMode is a separate field, it can differ from both of the others.
    /// </summary>
    private SelectionMode selectionMode1;
    private SelectionMode selectionMode2;
    private SelectionMode currentSelectionMode;
    /// <summary>
    /// Like every bool field, these start as false until some code sets them.
    /// </summary>
    private bool lorNetworksChecked;
    private bool glControlLoaded;
    /// <summary>
    /// Intensity calculation and audio work have separate sources, so cancelling one leaves the
    /// other's token untouched. CancellationTokenSource implements IDisposable.
    /// </summary>
    private System.Threading.CancellationTokenSource intensityCalculationSource;
    private System.Threading.CancellationTokenSource audioCancellationSource;
    private int audioHeight;
    private Sequence.AudioDisplayType displayType;
    /// <summary>
    /// OpenGL object names are ids in which 0 means no object, so these int fields start out as
    /// "none" until a texture or buffer is generated. Such ids are valid only within the GL context
    /// that created them.
    /// </summary>
    private int spectrogramTextureId;
    private int waveformExtraHeight;
    private int vboId;
    /// <summary>
    /// Vertex data as PointF, which is two floats or 8 bytes per point. Copied into a GL buffer, an
    /// array of n points takes 8·n bytes; for example, 9 points take 72 bytes.
    /// </summary>
    private PointF[] vertArray;

#pragma warning disable CA2213  // Disposed in components.Dispose()
    private IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOuter;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLeft;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRight;
    /// <summary>
    /// For scroll bars moved by the user, Windows Forms keeps Value between Minimum and Maximum -
    /// LargeChange + 1. A value of Maximum is reachable only when set from code.
    /// </summary>
    private System.Windows.Forms.VScrollBar vScrollBar1;
    private System.Windows.Forms.HScrollBar hScrollBar1;
    /// <summary>
    /// OpenTK's GLControl owns an OpenGL context, and GL calls affect it only while that context is
    /// current. The glControlLoaded flag above starts as false, as every bool field does.
    /// </summary>
    private OpenTK.GLControl glControlGrid;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.FontDialog fontDialog1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndo;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedo;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripProps;
    /// <summary>
    /// A Windows Forms Timer raises Tick on the UI thread through the message loop. Its handler can
    /// touch controls directly, but ticks are delayed while that thread is busy. Interval is in
    /// milliseconds.
    /// </summary>
    private System.Windows.Forms.Timer timerDrag;
    private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem effectToolStripMenuItem;
    private ZenriVel.CommonControls.ToolStripEx toolStripTimingGrid;
    private System.Windows.Forms.ToolStripComboBox toolStripComboBoxTimingGrid;
    private ZenriVel.CommonControls.ToolStripEx toolStripPreview;
    private ZenriVel.CommonControls.ToolStripPictureBox toolStripPictureBoxPreviewCalc;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonTimingGrid;
    /// <summary>
    /// Another UI-thread timer. Because Windows Forms timers share the message loop, a slow handler
    /// on any of them delays ticks on the others.
    /// </summary>
    private System.Windows.Forms.Timer timerGridTip;
    private System.Windows.Forms.ToolStripMenuItem viewPropDefinitionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteSpecialToolStripMenuItem1;
    private TimelineControl timeline_Control1;
    private System.Windows.Forms.ToolStripMenuItem changeTimingGridNameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addNewFixedGridToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addNewFreeformGridToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem duplicateToNewFreeformGridToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteTimingGridToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem importTimingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeArchivePropToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem advancedToolsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem skewRowsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem promptForNewEffectToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem maxIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem minIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fadeDownToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fadeUpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem modifyExistingEffectsToolStripMenuItem1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPropDef;
    private System.Windows.Forms.ToolStripMenuItem displayThumbnailsUsingThisPropToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertTimingAtToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertMultipleTimingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem subdivideTimingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteSelectedTimingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeMotionEffectRowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem motionEffectRowPropertiesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportTimingsToolStripMenuItem;
    /// <summary>
    /// Two TreeViewAdv instances numbered 0 and 1, like vScrollBar0 and vScrollBar1. The selectTree
    /// field above has the same type and is not readonly, so it can be pointed at a different tree.
    /// </summary>
    private ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv treeView1;
    private ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv treeView0;
    private System.Windows.Forms.VScrollBar vScrollBar0;
    private ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBox1;
    private ZenriVel.CommonControls.TreeViewAdv.NodeControls.NodeTextBox nodeTextBox0;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelScroll;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripMetaChannels;
    private System.Windows.Forms.ToolStripMenuItem addBeatChannelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem modifyBeatChannelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeBeatChannelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem beatWizardToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mIDIWizardToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tapperWizardToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem vUWizardToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addChannelLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeChannelLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addLoopRowAboveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addLoopLevelBelowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeLoopLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeAllLoopsOnLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeSubsequenceToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExpandCollapse;
    private System.Windows.Forms.ToolStripMenuItem modifySubsequenceToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripMenuItem copyTimingToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteTimingAt0ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteTimingAtToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMultipleTimingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sortChannelsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem byNameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem byColorToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem reverseToolStripMenuItem;
    private ZenriVel.CommonControls.TableLayoutToolStrip toolStripGridView;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonGridViewMenu;
    private System.Windows.Forms.ToolStripMenuItem condensedViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showLinesToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem insertPropsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertPropsAboveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertPropsBelowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem convertToGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem duplicateChildrenToNewGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem degroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hideItemToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorBeats;
    private System.Windows.Forms.ToolStripMenuItem convertToGroupToolStripMenuItemBeats;
    private System.Windows.Forms.ToolStripMenuItem duplicateChildrenToNewGroupToolStripMenuItemBeats;
    private System.Windows.Forms.ToolStripMenuItem degroupToolStripMenuItemBeats;
    private System.Windows.Forms.ToolStripMenuItem removeChannelFromGridViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem changeGroupNameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem changeGroupNameToolStripMenuItemBeats;
    private System.Windows.Forms.ToolStripMenuItem copyToOtherGridViewToolStripMenuItemProps;
    private System.Windows.Forms.ToolStripMenuItem saveViewAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem renameViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorGridViews;
    private System.Windows.Forms.ToolStripMenuItem appendPropsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem resetPropsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
    private System.Windows.Forms.ToolStripMenuItem beatChannelRowCountToolStripMenuItem;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ToolStripMenuItem superStarToolStripMenuItem;
    /// <summary>
    /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and RunWorkerCompleted
    /// are raised through the synchronization context that was current when RunWorkerAsync was
    /// called, which is the UI thread when it is started from a control.
    /// </summary>
    private BackgroundWorker backgroundWorkerUpdateLights;
    private System.Windows.Forms.ToolStripMenuItem byRowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem byColumnToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
    private System.Windows.Forms.ToolStripMenuItem addNewViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem resetBeatChannelsToolStripMenuItem;
    /// <summary>
    /// Cut/copy and paste each have their own worker, so each keeps its own IsBusy flag. Calling
    /// RunWorkerAsync on a worker that is still busy throws InvalidOperationException.
    /// </summary>
    private BackgroundWorker backgroundWorkerCutCopy;
    private BackgroundWorker backgroundWorkerPaste;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFadeDown;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFadeUp;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMax;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMin;
    private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem twinkleToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem shimmerToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem soundLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fadeDownEachCellToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fadeUpEachCellToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem matchingFillToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertOnEffectToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem backgroundEffectsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem foregroundEffectsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertToolbarEffectAsFadeDownToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertToolbarEffectAsFadeUpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertToolbarEffectAtMaxIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertToolbarEffectAtMinIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem modifyFadeDownToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem modifyFadeUpToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem modifyMaxIntensityToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem modifyMinIntensityToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem modifyExistingEffectsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem applyColorToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem applyHueToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem increaseIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toggleToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem capAtMaxIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem decreaseIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem changeToFadeDownToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem changeToFadeUpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem floorAtMinIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertMotionEffectToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem gridConfigurationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem subsequenceToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem loopLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rGBAggregateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem scaleIntensityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem chaseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem modifyRGBAggregateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteRGBAggregateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hideShowGroupMembersToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertLoopToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem resizeTimingsToToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem resizeTimingsToEqualTimesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem beatChannelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem setChannelNameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem customChaseToolStripMenuItem;
    /// <summary>
    /// Another Windows Forms timer, so its Tick handler also runs on the UI thread and shares the
    /// message loop with timerPlayback on the next lines.
    /// </summary>
    private System.Windows.Forms.Timer timerPlayRepeat;
    /// <summary>
    /// The playback clock: a Windows Forms timer that runs while playing and hands DoTick the whole
    /// ticks playbackClock has measured since the last call, then calls UpdatePlayState.
    /// </summary>
    private System.Windows.Forms.Timer timerPlayback;
    private System.Windows.Forms.ToolStripMenuItem insertTimingAtSelectionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sortFirstLevelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem byPhysicalChannelToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton toolStripButtonPreview;
    /// <summary>
    /// The ribbon's tabs, panels and buttons are held as separate fields, so code can reach any
    /// button directly without searching the ribbon's item collections.
    /// </summary>
    private System.Windows.Forms.Ribbon ribbon1;
    private System.Windows.Forms.RibbonTab ribbonTab1;
    private System.Windows.Forms.RibbonPanel ribbonPanel1;
    private System.Windows.Forms.RibbonButton ribbonButtonSave;
    private System.Windows.Forms.RibbonButton ribbonButtonUndo;
    private System.Windows.Forms.RibbonButton ribbonButtonRedo;
    private System.Windows.Forms.RibbonPanel ribbonPanelVisibility;
    private System.Windows.Forms.RibbonButton ribbonButtonPlaybackWindow;
    private System.Windows.Forms.RibbonButton ribbonButtonWaveform;
    private System.Windows.Forms.RibbonPanel ribbonPanelZoom;
    private System.Windows.Forms.RibbonPanel ribbonPanelClipboard;
    private System.Windows.Forms.RibbonPanel ribbonPanelPlay;
    private System.Windows.Forms.RibbonPanel ribbonPanelNudge;
    private System.Windows.Forms.RibbonButton ribbonButtonZoomShorter;
    private System.Windows.Forms.RibbonButton ribbonButtonZoomTaller;
    private System.Windows.Forms.RibbonButton ribbonButtonZoomTimeOut;
    private System.Windows.Forms.RibbonButton ribbonButtonZoomTimeIn;
    private System.Windows.Forms.RibbonButton ribbonButtonClipboardName;
    /// <summary>
    /// Ribbon combo boxes with related buttons declared beside them. For paste,
    /// ribbonComboBoxPasteMode sits next to the by-cell, by-time, stretch and repeat buttons.
    /// </summary>
    private System.Windows.Forms.RibbonComboBox ribbonComboBoxPasteMode;
    private System.Windows.Forms.RibbonButton ribbonButtonPasteByCell;
    private System.Windows.Forms.RibbonButton ribbonButtonPasteByTime;
    private System.Windows.Forms.RibbonButton ribbonButtonPasteStretch;
    private System.Windows.Forms.RibbonButton ribbonButtonPasteRepeat;
    private System.Windows.Forms.RibbonButton ribbonButtonCut;
    private System.Windows.Forms.RibbonButton ribbonButtonCopy;
    private System.Windows.Forms.RibbonButton ribbonButtonPaste;
    private System.Windows.Forms.RibbonButton ribbonButtonPasteSpecial;
    private System.Windows.Forms.RibbonButton ribbonButtonRepeat;
    private System.Windows.Forms.RibbonButton ribbonButtonPlayAll;
    private System.Windows.Forms.RibbonButton ribbonButtonPlayStartToHere;
    private System.Windows.Forms.RibbonButton ribbonButtonPlayHereToEnd;
    private System.Windows.Forms.RibbonButton ribbonButtonPlayVisible;
    private System.Windows.Forms.RibbonButton ribbonButtonPlaySelection;
    private System.Windows.Forms.RibbonButton ribbonButtonPause;
    private System.Windows.Forms.RibbonButton ribbonButtonStop;
    private System.Windows.Forms.RibbonButton ribbonButtonPlayLoop;
    private System.Windows.Forms.RibbonComboBox ribbonComboBoxPlaySpeed;
    private System.Windows.Forms.RibbonButton ribbonButtonSpeed1_2x;
    private System.Windows.Forms.RibbonButton ribbonButtonSpeed3_4x;
    private System.Windows.Forms.RibbonButton ribbonButtonSpeedNormal;
    private System.Windows.Forms.RibbonButton ribbonButtonSpeed2x;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelToolbarTop;
    private System.Windows.Forms.RibbonButton ribbonButtonNudgeLeft;
    private System.Windows.Forms.RibbonButton ribbonButtonNudgeRight;
    private System.Windows.Forms.RibbonButton ribbonButtonNudgeShorten;
    private System.Windows.Forms.RibbonButton ribbonButtonNudgeLengthen;
    private System.Windows.Forms.RibbonButton ribbonButtonNudgeDrag;
    private System.Windows.Forms.RibbonPanel ribbonPanelPasteMode;
    /// <summary>
    /// This is the only nullable control field in this list, so it may hold no panel, and code that
    /// uses it needs a null check.
    /// </summary>
    private System.Windows.Forms.FlowLayoutPanel? flowLayoutPanelSelectActions;
    private ZenriVel.CommonControls.ToolStripEx toolStripSelectAction;
    private ZenriVel.CommonControls.ToolStripRadioButtonSplit toolStripRadioButtonSelect;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonCreateEffect;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonToggle;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonFill;
    private ZenriVel.CommonControls.ToolStripRadioButtonSplit toolStripRadioButtonSplitChase;
    private System.Windows.Forms.ToolStripMenuItem rowModeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem chaseAutomaticToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem chaseEachRowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem chaseEachPropToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearSelectionFirstToolStripMenuItem;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonChangeIntensity;
    private ZenriVel.CommonControls.ToolStripEx toolStripIntensity;
    /// <summary>
    /// A pair of numeric up-down items. toolStripNumericUpDownDmx1 and Dmx2 further down form a
    /// second pair of the same type.
    /// </summary>
    private ZenriVel.CommonControls.ToolStripNumericUpDown toolStripNumericUpDown1;
    private ZenriVel.CommonControls.ToolStripNumericUpDown toolStripNumericUpDown2;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonIntensityPresets;
    private System.Windows.Forms.ToolStripMenuItem fullScale0100ToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem lowerHalf050ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem upperHalf50100ToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
    private System.Windows.Forms.ToolStripMenuItem manageIntensityPresetsToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripToolbar3;
    private System.Windows.Forms.ToolStripMenuItem iconAndTextToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem iconOnlyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAction;
    private System.Windows.Forms.Label labelSelectAction;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRange;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEffectCategory;
    private System.Windows.Forms.Label labelCurrentEffect;
    private ZenriVel.CommonControls.ToolStripEx toolStripEffectType;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonChannel;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonColor;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonMotion;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonSuperStar;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelChannelEffect;
    private System.Windows.Forms.ToolStrip toolStripChannelEffect;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonEffectOn;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonEffectShimmer;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonEffectTwinkle;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonEffectDmx;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelChannelDmxIntensity;
    private System.Windows.Forms.ToolStrip toolStripDmxIntensity;
    private ZenriVel.CommonControls.ToolStripNumericUpDown toolStripNumericUpDownDmx1;
    private ZenriVel.CommonControls.ToolStripNumericUpDown toolStripNumericUpDownDmx2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColorStart;
    private System.Windows.Forms.ToolStrip toolStripColorFav;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorSave;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ToolStrip toolStripColorBoth;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorBothRandom;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorBothSwap;
    private System.Windows.Forms.ToolStrip toolStripColorEnd;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorEndChoose;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorEndRandom;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorEndCopy;
    private System.Windows.Forms.ToolStrip toolStripColorStart;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorStartChoose;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorStartRandom;
    private System.Windows.Forms.ToolStripButton toolStripButtonColorStartCopy;
    private ZenriVel.CommonControls.ColorTransitionPanel colorTransitionPanelSample;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSourceMotion;
    private System.Windows.Forms.ToolStrip toolStripSourceMotion;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonSourceNew;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonSourcePlayback;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripButtonSourceSamples;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSourceSuperStar;
    private System.Windows.Forms.ToolStrip toolStripSourceSuperStar;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonSuperStarNew;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.ToolStripMenuItem selectCellsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectEffectsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectRowsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectFreeformToolStripMenuItem;
    private ZenriVel.CommonControls.ToolStripCheckbox toolStripCheckboxIgnoreEndColor;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.ToolStrip toolStripColorClick;
    private ZenriVel.CommonControls.ToolStripCheckbox toolStripCheckboxColorFillOnClick;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGrid;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColorSample;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColorEnd;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColorBoth;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColorFav;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColorClick;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTiming;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripToolbar2;
    private System.Windows.Forms.ToolStripMenuItem largeRibbonToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mediumRibbonToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem compactRibbonToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem timingMarkToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    /// <summary>
    /// A ComboBoxEx held under a toolStrip name. Its declared type is ComboBoxEx, not
    /// ToolStripComboBox, so only ComboBoxEx members are available through this field.
    /// </summary>
    private ZenriVel.CommonControls.ComboBoxEx toolStripComboBoxGridView;
    private System.Windows.Forms.ToolStripButton toolStripButtonTimingLocked;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem dragEventsWithTimingsToolStripMenuItem1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripToolbar1;
    private System.Windows.Forms.ToolStripMenuItem timingToolbarLeftToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem timingToolbarRightToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sameRowTypeToolStripMenuItem;
    /// <summary>
    /// Another UI-thread Windows Forms timer. mouseElapsedTime and the other mouse fields above are
    /// plain fields that share its thread.
    /// </summary>
    private System.Windows.Forms.Timer timerMouse;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem withCTRLKeyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectCellsToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem selectEffectsToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem selectRowsToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem selectFreeformToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem selectModeSaveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem highlightTimingsOnTheSecondToolStripMenuItem;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonMax;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonMin;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonFadeUp;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonFadeDown;
    private ZenriVel.CommonControls.ToolStripRadioButton toolStripRadioButtonDragFade;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem clickingEffectTypeSelectsCreateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem essentialColorButtonsOnlyToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTimeline;
    private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom5SecondsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom10SecondsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom15SecondsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
    private System.Windows.Forms.ToolStripMenuItem setPlayRangeStartToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem setPlayRangeEndToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
    private System.Windows.Forms.ToolStripMenuItem showAudioSettingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoomToPlayRangeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem playbackMarkerToolStripMenuItem;
    /// <summary>
    /// Five marker menu items numbered 0 through 4. Any code that picks one by number has exactly
    /// these five fields to choose from.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMarker0;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMarker1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMarker2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMarker3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMarker4;
    private System.Windows.Forms.ToolStripMenuItem addMotionEffectRowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem subdivideIntoSectionsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
    private System.Windows.Forms.ToolStripMenuItem effectSegmentsToolStripMenuItem;
    /// <summary>
    /// Last field of the list. Together with effectSegmentsToolStripMenuItem above, it is the
    /// second of two same-named items that differ only by the trailing 2.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem effectSegmentsToolStripMenuItem2;

#pragma warning restore CA2213

    #endregion Private Fields
}
