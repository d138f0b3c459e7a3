/*
 * Implements the construction, state and property layer of a sequence editing tab that combines a
 * tree of rows, a timing grid, an audio waveform or spectrogram, and media playback. The
 * design-time constructor sets empty menu and handle arrays and a demo activation. The runtime
 * constructor stores the sequence, main form and services, builds the designer controls, gathers
 * the context menus, and applies saved registry preferences to the ribbon, toolbars and cursors.
 * Properties read toolbar and ribbon check states as editing modes, and setters for waveform, row
 * height, filter and spectrogram settings change state and then call UpdateWaveform and/or
 * InvalidateGrid so the grid redraws. Playback methods start the media window at a tick position,
 * reset the tick counters and switch state through SetPlayState; StopLocalPlayback moves itself
 * onto the UI thread first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.MediaPlayer;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequence.MotionEffects.Audio;
using ZenriVel.Sequencer.Properties;
using Microsoft.Extensions.Logging;
using OpenTK.Graphics.OpenGL;
using WeifenLuo.WinFormsUI.Docking;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.Sequence;
using SkiaSharp;
using OpenTK;
using Timer = System.Windows.Forms.Timer;

namespace ZenriVel.Sequencer
{
    /// <summary>
    /// Represents a sequence tab control, providing functionality for managing sequence elements, timing grids, audio playback, and display settings.
    /// </summary>
    public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
    {
        #region Private Fields

        #region Main

        /// <summary>
        /// Evaluated once when the instance is created; LicenseManager reports Designtime when the
        /// control is built by a designer.
        /// </summary>
        private readonly bool designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        private readonly object playstateLock = new();
        private readonly Stopwatch stopwatch = new Stopwatch();

        private readonly Color timingMarkColor = Color.FromArgb(254, 129, 129, 129);

        /// <summary>
        /// Both events start unsignaled, so a waiting thread blocks until Set is called, and an
        /// AutoResetEvent resets itself after releasing a single waiter.
        /// </summary>
        private readonly AutoResetEvent sendPreviewFrameToLightsSignal = new(false);
        private readonly AutoResetEvent sendPreviewFrameToLightsDone = new(false);
        /// <summary>
        /// Effect drags and timing mark drags keep separate state; the constructor gives the timing
        /// mark drag a horizontal resize cursor.
        /// </summary>
        private readonly DragInfo effectDragInfo = new();
        private readonly DragInfo timingMarkDragInfo = new();
        private readonly Random random = new();
        private readonly MotionEffectIconCache iconCache = new();
        private readonly ILogger logger = ZenriVel.DotNetShared.Global.LogFactory.CreateLogger<SequenceTab_Control>();

        // Audio Wizard
        private bool audioWizardEntireSong = true;
        /// <summary>
        /// Remembered audio wizard choices, all starting enabled.
        /// </summary>
        private bool lastSrcForeground = true;
        private bool lastSrcBackground = true;
        private bool lastDestForeground = true;
        private bool lastDestBackground = true;

        /// <summary>
        /// Holds the last nonzero level stored by the WaveformHeight setter; it starts at 1 so a
        /// nonzero level is available before any has been set.
        /// </summary>
        private int lastWaveformVisibleHeight = 1;


        private bool mouseFirstClick = true;


        private bool canChangeSelectedTreeNode = true;

        private int playbackSpeed = FullPlaybackSpeed;
        private double playbackLoopSpeed = 1;

        /// <summary>
        /// Selection bounds, where -1 means unset; SelectionIsValid requires every start and end
        /// value to be zero or more.
        /// </summary>
        private int selectEndPropIdx = -1;
        private int selectEndTime = -1;
        private int selectEndTime0 = -1;
        private int selectStartPropIdx = -1;
        private int selectStartTime = -1;
        private int selectStartTime0 = -1;

        private Point tooltipLastCursorPosition = new Point(0, 0);

        /// <summary>
        /// Starting values for the intensity change and scale choices, kept between uses.
        /// </summary>
        private int lastIntensityChange = 10;
        private int lastIntensityScale = 50;

        /// <summary>
        /// Remembered skew choices, starting with effects and all timing grids included and a value
        /// of -5 centiseconds.
        /// </summary>
        private bool lastSkewEffects = true;
        private SkewTimingGrids lastSkewTimingMarks = SkewTimingGrids.all;
        private int lastSkewCSec = -5;
        /// <summary>
        /// Replaced as a whole, never mutated, through the ClipboardName setter, which also
        /// refreshes the ribbon lock state.
        /// </summary>
        private ClipboardSettings clipboard = new("Std Clipboard");

        #endregion

        #region Spectrogram
        /// <summary>
        /// The setters clamp the width to 1 through 100 and the center to 12 through 108;
        /// spectrogramDirty starts true so the first render builds the spectrogram.
        /// </summary>
        private int spectrogramFilterWidth = 25;
        private int spectrogramFilterCenter = 60;
        private bool spectrogramNoFilter = true;
        private bool spectrogramDirty = true;
        private double spectrogramFreqLow = -1;
        private double spectrogramFreqMid = -1;
        private double spectrogramFreqHigh = -1;
        private double spectrogramIntensity = 1;

        #endregion

        /// <summary>
        /// Starts true so the first draw uploads vertex data; UpdateWaveform sets it again whenever
        /// vertArray is rebuilt and also resets cursorX to -1.
        /// </summary>
        private bool updateVBO = true;
        private int cursorX = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Used only in design mode
        /// </summary>
        public SequenceTab_Control()
        {
            // The design-time constructor skips InitializeComponent, so these empty arrays keep
            // members such as ContextMenuVisible working without designer components.
            Font = SystemFonts.MessageBoxFont;

            contextMenus = Array.Empty<ContextMenuStrip>();

            grabHandles = Array.Empty<GrabHandleType>();

            lorActivation = new LORActivationDemoMode();
        }

        public SequenceTab_Control(SequenceClass newSeq, Form1 parent, 
            ZenriVel.MediaPlayer.FormMediaPlayer mediaWindow, CommClient commClient,
            ILORActivation lorActivation, ISettings settings)
        {
            logger.LogInformation("SequenceTab_Control constructor start");
            // Both required arguments are checked before anything else, so a null sequence or
            // parent throws before any control is built.
            Sequence = newSeq ?? throw new ArgumentNullException(nameof(newSeq));
            mainForm = parent ?? throw new ArgumentNullException(nameof(parent));
            this.commClient = commClient;
            this.lorActivation = lorActivation;
            this.settings = settings;
            Font = SystemFonts.MessageBoxFont;
            // Designer controls exist only after this call, so every following line that touches a
            // control or ribbon item must stay below it.
            InitializeComponent();

            // Set here and not cleared in this constructor.
            UseWaitCursor = true;
            // components is null when the designer created no components; the null check then
            // falls back to an empty array, which triggers the field scan below.
            contextMenus = components?.Components.OfType<ContextMenuStrip>().ToArray() ?? Array.Empty<ContextMenuStrip>();
            // Mono's ContextMenuStrip(IContainer) does not add the menu to the container: the menus are then read from the fields.
            if (contextMenus.Length == 0)
                contextMenus = GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Select(f => f.GetValue(this)).OfType<ContextMenuStrip>().ToArray();

            this.mediaWindow = mediaWindow;
            // The grid tooltip timer takes its interval from the shared tooltip settings.
            timerGridTip.Interval = SequenceTooltipSettings.TimerInterval;

            // Maps the saved default paste mode to its ribbon button; any other value, INSERT
            // included, selects paste by cell, and CurrentPasteMode maps that button back to
            // INSERT, so the choice survives a round trip.
            RibbonButton pasteModeMenuItem = SeqRegistry.Instance.PasteModeDefault switch
            {
                PasteMode.BY_TIME => ribbonButtonPasteByTime,
                PasteMode.STRETCH => ribbonButtonPasteStretch,
                PasteMode.REPEAT => ribbonButtonPasteRepeat,
                _ => ribbonButtonPasteByCell
            };
            ribbonComboBoxPasteMode.SelectedItem = pasteModeMenuItem;

            timingMarkDragInfo.DragCursor = Cursors.SizeWE;

            // The ramp cursors are built once here because the grab handle table below refers to
            // them.
            cursorRampUp = LORCursors.CreateRampUpCursor(logger);
            cursorRampDown = LORCursors.CreateRampDownCursor(logger);

            // Three handle kinds, each pairing the color a handle is drawn in with the cursor
            // shown over it.
            grabHandles = new[]
            {
                new GrabHandleType(Color.FromArgb(254, 255, 0, 0), Cursors.VSplit),
                new GrabHandleType(Color.FromArgb(254, 255, 190, 0), cursorRampUp),
                new GrabHandleType(Color.FromArgb(254, 255, 191, 0), cursorRampDown),
            };

            // Registry layout preferences are applied before the license and visibility updates,
            // so those updates act on the final layout.
            SetTimingToolbarLocation(SeqRegistry.Instance.TimingToolbarLocation);
            SetMaxRibbonItemSize(SeqRegistry.Instance.MaxRibbonItemSize);
            SetIconStyle(SeqRegistry.Instance.ToolLabels);
            EnableItemsPerLicense();
            UpdateColorButtonVisibility();
            UpdateButtonVisibility();

            // initialize the color drop down swatches
            SetColors(Sequence.SavedStartColor, Sequence.SavedEndColor, true);
            // Read once at construction: the source playback button is enabled only if the main
            // form has a current motion effect at this moment.
            toolStripButtonSourcePlayback.Enabled = mainForm.HasCurrentMotionEffect;

            selectionMode1 = SeqRegistry.Instance.SelectionMode1;
            selectionMode2 = SeqRegistry.Instance.SelectionMode2;
            // Any icon cache update redraws the grid through IconCache_IconsUpdated.
            iconCache.IconsUpdated += IconCache_IconsUpdated;
            logger.LogInformation("SequenceTab_Control constructor end");
        }

        private void IconCache_IconsUpdated(object? sender, EventArgs e)
        {
            InvalidateGrid();
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Event notifying about changes in the audio display.
        /// </summary>
        public event EventHandler AudioDataChanged;

        /// <summary>
        /// Event notifying about changes in the display type.
        /// </summary>
        public event EventHandler DisplayChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Counts as an animation when no sequence is loaded, which also affects the waveform
        /// button rule in WaveformHeight.
        /// </summary>
        public bool IsAnimation => Sequence == null || Sequence.IsAnimation;

        public IAudioEffectData AudioEffectData => Sequence?.Audio;

        public bool DisposeStarted { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the media player is muted.
        /// </summary>
        /// <remarks>
        /// Setting the <see cref="Mute"/> property to <see langword="true"/> mutes the media player,
        /// while setting it to <see langword="false"/> unmutes it. If the media player is not initialized,
        /// the <see cref="Mute"/> property will return <see langword="true"/> indicating
        /// that the player is muted and changing the property will have no effect.
        /// </remarks>
        public bool Mute
        {
            // Reports muted when there is no media window; the setter then does nothing.
            get => mediaWindow == null || mediaWindow.IsMuted;
            set
            {
                if (mediaWindow != null)
                    mediaWindow.IsMuted = value;
            }
        }

        internal SequenceClass Sequence { get; private set; }

        public bool HasAudio => Sequence?.Audio != null && Sequence.Audio.HasAudioData;

        /// <summary>
        /// Gets or sets the display type for audio visualization.
        /// </summary>
        public AudioDisplayType DisplayType
        {
            get => displayType;
            set
            {
                // Acts only on a real change: it marks the spectrogram for rebuild and redraws
                // only when audio is present, but DisplayChanged is raised either way.
                if (displayType != value)
                {
                    displayType = value;
                    spectrogramDirty = true;
                    if (HasAudio)
                        InvalidateGrid();
                    DisplayChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        internal int WaveformHeight
        {
            get => Sequence?.WaveformHeight ?? 0;
            set
            {
                // The level is clamped to 0 through 10 and mapped to pixels as round((1.08^h - 1)
                // × 500): h = 0 gives 0, h = 5 gives about 235, h = 10 gives about 579.
                int h = Math.Clamp(value, 0, 10);
                audioHeight = Convert.ToInt32((Math.Pow(1.08, h) - 1) * 500.0);
                // The first row of the left layout is sized to the timeline height plus the
                // waveform height.
                int triggerHeight = timeline_Control1.Height + audioHeight;
                tableLayoutPanelLeft.RowStyles[0].Height = triggerHeight;
                if (Sequence != null)
                    Sequence.WaveformHeight = h;
                // Zero is never stored here, so lastWaveformVisibleHeight always holds a visible
                // level.
                if (h > 0)
                    lastWaveformVisibleHeight = h;
                // The waveform button is disabled only when the height is zero and the sequence is
                // an animation.
                ribbonButtonWaveform.Enabled = h != 0 || !IsAnimation;
                UpdateWaveform();
                InvalidateGrid();
            }
        }

        /// <summary>
        /// True when no sequence is loaded, when it has no file path, or when the sequence itself
        /// asks for a new save.
        /// </summary>
        internal bool SaveAsNew => Sequence == null || string.IsNullOrEmpty(Sequence.Filepath) || Sequence.SaveAsNew;

        /// <summary>
        /// Gets the name of the current music file being played, or <see langword="null"/> if no music file is
        /// available.
        /// </summary>
        internal string MusicFilename => Sequence?.MediaFilename ?? Sequence?.MediaRelPath;

        internal PlayStateEnum PlayState { get; private set; }
        internal TimingGridBase CurrentTimingGrid => toolStripComboBoxTimingGrid.SelectedItem as TimingGridBase;
        internal bool DemoFeatureUsed { get; set; }
        internal DateTime StartTime { get; private set; }

        internal int SaveCount { get; private set; }

        internal int PlayCount { get; private set; }

        internal bool IsProtected => Sequence?.IsProtected ?? false;

        internal int TimelineDragMSec => timeline_Control1.TimelineDragMSec;

        internal string ClipboardName
        {
            get
            {
                return clipboard.Name;
            }
            private set
            {
                clipboard = new(value);
                ribbonButtonClipboardName.Text = value;
                ribbonButtonClipboardName.SmallImage = clipboard.Locked ? Resources.lock16 : Resources.unlock16;
                ribbonButtonClipboardName.LargeImage = clipboard.Locked ? Resources.lock32 : Resources.unlock32;
                ribbonButtonCut.Enabled = !clipboard.Locked;
                ribbonButtonCopy.Enabled = !clipboard.Locked;
            }
        }

        internal ToolbarAction CurrentToolbarAction
        {
            // Buttons are tested in a fixed order and the first checked one wins; with none
            // checked the result is None.
            get
            {
                if (toolStripRadioButtonSelect.Checked)
                    return ToolbarAction.Select;

                if (toolStripRadioButtonCreateEffect.Checked)
                    return ToolbarAction.Create_Effect;

                if (toolStripRadioButtonToggle.Checked)
                    return ToolbarAction.Toggle;

                if (toolStripRadioButtonFill.Checked)
                    return ToolbarAction.Fill;

                if (toolStripRadioButtonSplitChase.Checked)
                    return ToolbarAction.Chase;

                return toolStripRadioButtonChangeIntensity.Checked ? ToolbarAction.Change_Intensity : ToolbarAction.None;
            }
        }

        /// <summary>
        /// Keys are handled only when no audio wizard is open and focus is not in a NumericUpDown,
        /// so typing into numeric fields is left to that control.
        /// </summary>
        internal bool ReadyToProcessKey => currentAudioWizard == null && ActiveControl is not NumericUpDown;

        internal GridView CurrentGridView => toolStripComboBoxGridView.SelectedItem as GridView;

        #region Secondary Properties

        private bool MotionToolActive => toolStripRadioButtonMotion.Checked;

        private bool ChannelToolActive => toolStripRadioButtonChannel.Checked;
        private bool ColorFadeActive => toolStripRadioButtonColor.Checked;
        /// <summary>
        /// With the ignore-end-color box checked the end color equals the start color; when the
        /// color tool is not active both colors are white.
        /// </summary>
        private SKColor EndColor => ColorFadeActive
            ? SkiaSeqUtils.ToSKColor(
                toolStripCheckboxIgnoreEndColor.Checked
                    ? colorTransitionPanelSample.StartColor
                    : colorTransitionPanelSample.EndColor)
            : SKColors.White;
        private SKColor StartColor => ColorFadeActive
            ? SkiaSeqUtils.ToSKColor(colorTransitionPanelSample.StartColor)
            : SKColors.White;
        private bool SuperStarToolActive => toolStripRadioButtonSuperStar.Checked;

        private bool ShowEffectHandles
        {
            get => showEffectHandles;
            set
            {
                if (showEffectHandles != value)
                {
                    showEffectHandles = value;
                    InvalidateGrid();
                }
            }
        }

        private bool DraggingSelection
        {
            get => draggingSelection;
            set
            {
                if (draggingSelection == value)
                    return;

                draggingSelection = value;
                dragTimerCount = 0;
                timerDrag.Enabled = draggingSelection;
            }
        }

        private int GridItemRowHeight
        {
            // Never reports less than twice the tree font size, even if RowHeight is smaller.
            get => Math.Max(treeView1.RowHeight, Convert.ToInt32(treeView1.Font.Size * 2));
            set
            {
                // The value is clamped to the allowed range and the zoom buttons are disabled at
                // each limit; the font size is half the height capped at 12, so 30 gives 12 and 16
                // gives 8.
                int v = Math.Clamp(value, MinRowHeight, MaxRowHeight);
                ribbonButtonZoomShorter.Enabled = v > MinRowHeight;
                ribbonButtonZoomTaller.Enabled = v < MaxRowHeight;
                bool fontChanged = false;
                float fontSize = Math.Min(12, v / 2.0f);
                // adjust font size to not be so big
                if (Math.Abs(treeView1.Font.Size - fontSize) > 0.1)
                {
                    Font newFont = new(treeView1.Font.FontFamily, fontSize);
                    treeView0.Font = treeView1.Font = newFont;
                    fontChanged = true;
                }
                // The row is never shorter than the font, and the grid is redrawn only when the
                // font or row height really changed.
                int rowh = Math.Max(v, treeView1.Font.Height);
                if (fontChanged || treeView1.RowHeight != rowh)
                {
                    treeView0.RowHeight = treeView1.RowHeight = rowh;
                    if (treeView0.Visible)
                        UpdateMetaTreeViewHeight();
                    InvalidateGrid();
                }
            }
        }

        /// <summary>
        /// Bottom-up means the drag started on a row below the row where it ended.
        /// </summary>
        private bool SelectionIsBottomUp => selectStartPropIdx > selectEndPropIdx;

        /// <summary>
        /// Besides every bound being set, start and end times must differ, so a zero-width
        /// selection is not valid.
        /// </summary>
        private bool SelectionIsValid => selectStartPropIdx >= 0 && selectEndPropIdx >= 0 && selectStartTime >= 0 &&
                                         selectEndTime >= 0 && selectStartTime != selectEndTime && selectTree != null &&
                                         Sequence != null && Sequence.IsLoaded;

        private PasteMode CurrentPasteMode => ribbonComboBoxPasteMode.SelectedItem == ribbonButtonPasteByTime ? PasteMode.BY_TIME
            : ribbonComboBoxPasteMode.SelectedItem == ribbonButtonPasteStretch ? PasteMode.STRETCH
            : ribbonComboBoxPasteMode.SelectedItem == ribbonButtonPasteRepeat ? PasteMode.REPEAT
            : PasteMode.INSERT;

        /// <summary>
        /// DMX is chosen only under the channel tool; under the color tool a checked DMX button
        /// with none of On, Shimmer or Twinkle gives MIX, and with neither tool active the result
        /// is MIX.
        /// </summary>
        private ChannelEffectEnum ChannelEffect => toolStripRadioButtonChannel.Checked
                ? toolStripButtonEffectOn.Checked
                    ? ChannelEffectEnum.ON
                    : toolStripButtonEffectShimmer.Checked
                        ? ChannelEffectEnum.SHIMMER
                        : toolStripButtonEffectTwinkle.Checked
                            ? ChannelEffectEnum.TWINKLE
                            : toolStripButtonEffectDmx.Checked
                                ? ChannelEffectEnum.DMX
                                : ChannelEffectEnum.MIX
                : toolStripRadioButtonColor.Checked
                    ? toolStripButtonEffectOn.Checked
                        ? ChannelEffectEnum.ON
                        : toolStripButtonEffectShimmer.Checked
                            ? ChannelEffectEnum.SHIMMER
                            : toolStripButtonEffectTwinkle.Checked
                                ? ChannelEffectEnum.TWINKLE
                                : ChannelEffectEnum.MIX
                    : ChannelEffectEnum.MIX;

        private static int NudgeDistance
        {
            get
            {
                int distance = SeqRegistry.Instance.NudgeDistance;
                // Holding Control multiplies the saved distance by five, so a saved 10 nudges by
                // 50.
                return ModifierKeys.HasFlag(Keys.Control) ? 5 * distance : distance;
            }
        }

        #endregion

        #region IWaveform

        /// <summary>
        /// Gets or sets the scaling factor for the waveform display.
        /// </summary>
        public int WaveformScale
        {
            // The scale feeds WaveformScaledMaxValue, which is why the setter rebuilds the
            // waveform data and does not just redraw.
            get => waveformExtraHeight;
            set
            {
                waveformExtraHeight = value;
                UpdateWaveform();
                InvalidateGrid();
            }
        }

        /// <summary>
        /// Gets or sets the audio signal processing filter type.
        /// </summary>
        public AudioData.FilterType Filter
        {
            // Without audio the getter reports None and the setter is ignored; FilterFrequency
            // below follows the same rule.
            get => Sequence?.Audio == null ? AudioData.FilterType.None : Sequence.Audio.Filter;
            set
            {
                if (Sequence?.Audio != null)
                {
                    Sequence.Audio.Filter = value;
                    UpdateWaveform();
                    InvalidateGrid();
                }
            }
        }

        public int FilterFrequency
        {
            get => Sequence?.Audio == null ? 0 : Sequence.Audio.FilterFrequency;
            set
            {
                if (Sequence?.Audio != null)
                {
                    Sequence.Audio.FilterFrequency = value;
                    UpdateWaveform();
                    InvalidateGrid();
                }
            }
        }

        public double SpectrogramIntensity
        {
            get => spectrogramIntensity;
            // Unlike the other spectrogram setters, this one marks the spectrogram dirty and
            // redraws even when the value is unchanged.
            set
            {
                spectrogramIntensity = value;
                spectrogramDirty = true;
                InvalidateGrid();
            }
        }
        public bool SpectrogramNoFilter
        {
            get => spectrogramNoFilter;
            set
            {
                if (spectrogramNoFilter != value)
                {
                    spectrogramNoFilter = value;
                    spectrogramDirty = true;
                    InvalidateGrid();
                }
            }
        }

        public int SpectrogramFilterWidth
        {
            get => spectrogramFilterWidth;
            set
            {
                if (spectrogramFilterWidth != value)
                {
                    // The change check runs before clamping, so setting 500 while the width is
                    // already 100 still clamps to 100 and triggers a rebuild and redraw.
                    spectrogramFilterWidth = Math.Clamp(value, 1, 100);
                    spectrogramDirty = true;
                    InvalidateGrid();
                }
            }
        }

        public int SpectrogramFilterCenter
        {
            get => spectrogramFilterCenter;
            set
            {
                if (spectrogramFilterCenter != value)
                {
                    spectrogramFilterCenter = Math.Clamp(value, 12, 108);
                    spectrogramDirty = true;
                    InvalidateGrid();
                }
            }
        }
        #endregion
        #endregion

        #region Private Properties

        /// <summary>
        /// True while any context menu gathered by the constructor is open.
        /// </summary>
        private bool ContextMenuVisible => contextMenus.Any(m => m.Visible);

        /// <summary>
        /// Keeps only the selected rows that implement ISeqEventCollectionEffects; other row kinds
        /// are dropped.
        /// </summary>
        private IEnumerable<ISeqEventCollectionEffects> SelectedMotionRows =>
            GetSelectedRows(false, 0, null).OfType<ISeqEventCollectionEffects>();

        #endregion

        /// <summary>
        /// Tabs are listed by their tab text.
        /// </summary>
        public override string ToString() => TabText;

        #region Protected Methods

        private void UpdateWaveform()
        {
            // Rebuilds waveform vertex data for the visible part of the timeline at the current
            // grid width.
            int renderWidth = glControlGrid.Width;
            // The render height is limited to the waveform band, not the whole grid.
            int renderHeight = Math.Min(glControlGrid.Height, audioHeight);
            int timeSpanMSec = timeline_Control1.SpanMSec;
            
            // Only generate if we have valid audio, valid size and time span
            if (Sequence?.Audio == null || 
                !Sequence.Audio.HasAudioData || 
                renderWidth <= 0 || 
                renderHeight <= 0 || 
                timeSpanMSec <= 0) return;

            // Sample units per pixel, at least 1: a scaled maximum of 2000 over 200 pixels gives 2
            // × 2000 / 200 = 20.
            int resolution = Math.Max(1, 2 * WaveformScaledMaxValue / renderHeight);

            // Get waveform data
            vertArray = Sequence.Audio.GetWaveformData(
                renderWidth,
                resolution,
                timeline_Control1.FirstVisibleMSec,
                timeSpanMSec);

            updateVBO = true;
            // Setting vertArray alone is not enough: updateVBO tells the renderer to upload it
            // again, and the spectrogram is rebuilt as well.
            cursorX = -1;
            // Signal that spectrogram needs re-rendering
            spectrogramDirty = true;
        }
        
        /// <summary>
        /// Calculates the scaled maximum amplitude based on the WaveformScale
        /// </summary>
        private int WaveformScaledMaxValue
        {
            get
            {
                // The peak is floored at 500 and divided by (2 + WaveformScale) / 2 in integer
                // math: a peak of 300 with scale 2 gives 500 × 2 / 4 = 250, and a peak of 2000
                // with scale 0 gives 2000.
                int max;
                if (Sequence?.Audio != null)
                {
                    max = Sequence.Audio.MaxSampleValue;
                }
                else
                {
                    max = 0;
                }
                return Math.Max(500, max) * 2 / (2 + WaveformScale);
            }
        }

        #endregion

        #region Public Methods

        public void PlaybackFromAudioWizard(int startCSec, int endCSec, double speed, bool mute = false)
        {
            // The visible start is recorded as the playback start even when the checks below
            // prevent playback.
            timeline_Control1.VisibleRange(out int startMSec, out _);
            playbackStartMSec = startMSec;
            if (Sequence != null && Sequence.MediaFileExists && mediaWindow != null)
            {
                mediaWindow.Hide();
                // Positions are converted from centiseconds to ticks, and an end of zero or less
                // means the end of the sequence.
                playbackCurrentTick = EffectConstants.Centisecond2Tick(startCSec);
                playbackEndTick = EffectConstants.Centisecond2Tick(endCSec > 0 ? endCSec : Sequence.TotalCentiseconds);
                // The start position in seconds is the tick count times the timer period in
                // milliseconds, divided by 1000.
                double startSeconds = (double)playbackCurrentTick * EffectConstants.TimerMilliseconds / 1000.0;
                mediaWindow.IsMuted = mute;
                // On an error the message is shown and the method returns with the play state
                // unchanged, though the media window is already hidden and the mute setting
                // already applied.
                MediaPlayResult res = mediaWindow.Play(new MediaPlayArgs {StartTime = TimeSpan.FromSeconds(startSeconds), SpeedRatio = speed});
                if (!string.IsNullOrEmpty(res.ErrorMsg))
                {
                    ShowMessage(res.ErrorMsg);
                    return;
                }

                // initialize the playback clock's tick counters
                Interlocked.Exchange(ref tickIncrement, 0);
                Interlocked.Exchange(ref tickState, (int)TickUpdateStateEnum.INITIAL);
                resetLorCommands = true;
                SetPlayState(PlayStateEnum.Playing, false);
            }
        }

        public void StopLocalPlayback(bool selectColumn = false)
        {
            // Once disposal has begun, stop requests are ignored.
            if (DisposeStarted) {
                return;
            }
            // Calls from other threads are moved to the UI thread with Invoke, which blocks the
            // caller until the stop has run.
            if (InvokeRequired)
            {
                Invoke(() => StopLocalPlayback(selectColumn));
                return;
            }

            logger.LogInformation("SequenceTab_Control.StopLocalPlayback()");

            // The stop position in centiseconds is taken only if a column was requested and
            // playback was running; otherwise -1 keeps SelectColumn from being called.
            int cs = selectColumn && PlayState == PlayStateEnum.Playing ? playbackCurrentTick * EffectConstants.TimerCSec : -1;

            // The play state is changed before the lights are turned off and tree selection is
            // allowed again.
            SetPlayState(PlayStateEnum.Stopped, false);
            mainForm?.SetPreviewPlaybackLabel("Playback Stopped");
            LightsOff();
            canChangeSelectedTreeNode = true;
            // A column is selected only for a position strictly inside the sequence, so 0 and the
            // final centisecond are skipped.
            if (Sequence != null && cs > 0 && cs < Sequence.TotalCentiseconds)
                SelectColumn(cs);
        }

        public void PausePlayback()
        {
            // Pause and resume pass true to SetPlayState, where the start and stop paths pass
            // false.
            SetPlayState(PlayStateEnum.Paused, true);
        }

        public void ResumePlayback()
        {
            SetPlayState(PlayStateEnum.Playing, true);
        }

        #endregion
    }
}
