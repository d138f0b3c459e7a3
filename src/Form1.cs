using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Telemetry;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using static ZenriVel.DotNetShared.Global;

namespace ZenriVel.Sequencer
{
    /// <summary>
    /// The main run window of the sequencer.  This is the MDI parent form and where most of the menu
    /// and tab control stuff occurs, e.g. opening/closing/saving a sequence.
    /// </summary>
    public partial class Form1 : FormBaseSequencer, IProcessKey
    {
        #region Construction and shared state

        /// <summary>
        /// Put in front of a tab's text while its sequence has unsaved changes. GetFilename
        /// assumes it is two characters long.
        /// </summary>
        internal const string UnsavedPrefix = "* ";

        private const string DemoModeNoSave =
            "This sequence uses features that your license level does not include, so it cannot be saved.";

        /// <summary>Most recent files kept in the File menu's recent list.</summary>
        private const int MaxRecentFiles = 8;

        private delegate void StatusChangeDelegate(SequenceTab_Control sequenceControl, SequenceClass seq);

        /// <summary>Used by the dock windows to marshal a background worker's completion onto the UI thread.</summary>
        internal delegate void WorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e);

        /// <summary>The motion effect last picked for preview playback, with what it plays on.</summary>
        private sealed class CurrentEffectInfo
        {
            internal CurrentEffectInfo(EffectMixParms effect, PropOrGroupBase propOrGroup, object? intensityData, int startTick, int durationTicks)
            {
                Effect = effect;
                PropOrGroup = propOrGroup;
                IntensityData = intensityData;
                StartTick = startTick;
                DurationTicks = durationTicks;
            }

            internal EffectMixParms Effect { get; }
            internal PropOrGroupBase PropOrGroup { get; }
            internal object? IntensityData { get; }
            internal int StartTick { get; }
            internal int DurationTicks { get; }
        }

        private readonly ILogger logger = LogFactory.CreateLogger<Form1>();
        private readonly ILORActivation lorActivation;
        private readonly ISettings? settings;
        private readonly IPostInstall? postInstall;
        private readonly ISystemInfo? systemInfo;
        private readonly ShellCommands shellCommands;
        private readonly RecentFileList mruFiles;
        private readonly List<string> startPageFiles = new();
        private readonly FormCloseFileWait closeFileWait = new();
        private readonly List<int> timingClipboard = new();
        private FormSplash? splash;
        private Telemetry? telemetry;
        private FileSystemWatcher? fileSystemWatcherCommonData;
        private CurrentEffectInfo? currentEffect;
        private SequenceTab_Control? lastActiveSequenceControl;
        private bool closeAllCancelled;
        private int sequenceOpenCount;
        private DateTime startTime = DateTime.UtcNow;
        private double effectGenSeconds;

        // Dock windows, created in the constructor and placed by Form1_Load.
        private StartPage_Control? startPage;
        private PreviewPlayback_Control previewPlaybackWindow;
        private ControlLights_Control controlLightsWindow;
        private EffectSamples_Control effectSamplesWindow;
        private AudioSettings_Control audioSettingsWindow;

        /// <summary>Tool strip items of the A/B comparison toolbar; emptied while the window closes.</summary>
        private readonly List<ToolStripItem> ABToolbar = new();

        /// <summary>Points F1 help at the sequencer's help file.</summary>
        private HelpProvider HelpProvider { get; } = new();

        /// <summary>The program's folders (declared here so the name is not ambiguous with the LORPath type).</summary>
        private static ILORPath LORPath => Global.LORPath;

        public Form1(FormSplash? splash)
        {
            this.splash = splash;
            lorActivation = Services.GetService<ILORActivation>() ?? new LORActivationDemoMode();
            settings = Services.GetService<ISettings>();
            postInstall = Services.GetService<IPostInstall>();
            systemInfo = Services.GetService<ISystemInfo>();

            InitializeComponent();
            InitContent();

            var userDir = LORPath.GetDirectory(PathIds.UserSettings);
            shellCommands = new ShellCommands(Path.Combine(userDir, "ShellCommands.xml"));
            mruFiles = new RecentFileList(SeqRegistry.Instance.RecentFilesKey, MaxRecentFiles);
            EffectFavorites = new FavTreeModel(logger, "Favorites") { FileName = Path.Combine(userDir, "EffectFavorites.xml") };
            HelpProvider.HelpNamespace = HelpFile.HelpFilePath;

            // DockPanelSuite needs its theme before any content is shown.
            dockPanel1.Theme = SeqRegistry.Instance.Theme switch
            {
                Themes.Blue => new VS2015BlueThemeExt(),
                Themes.Dark => new VS2015DarkThemeExt(),
                _ => new VS2015LightThemeExt(),
            };

            startPage = new StartPage_Control();
            startPage.FileSelected += (_, path) => OpenMRU(path);
            previewPlaybackWindow = new PreviewPlayback_Control { Volume = SeqRegistry.Instance.PlaybackVolume };
            previewPlaybackWindow.VolumeChanged += (_, _) => SeqRegistry.Instance.PlaybackVolume = previewPlaybackWindow.Volume;
            PreviewMgmtWindow = new ManagePreviews_Control();
            controlLightsWindow = new ControlLights_Control();
            controlLightsWindow.LightControlChanged += (_, _) =>
                toolStripStatusLabelControlLights.Image = controlLightsWindow.LightsEnabled ? Properties.Resources.LightsOn : Properties.Resources.LightsOff;
            effectSamplesWindow = new EffectSamples_Control();
            audioSettingsWindow = new AudioSettings_Control();
            effectSamplesWindow.ThumbnailClicked += (_, _) => CurrentSeqCtl?.ProcessMotionSampleClick();
            effectSamplesWindow.ThumbnailDoubleClicked += (_, _) => CurrentSeqCtl?.ProcessMotionSampleClick();
            effectSamplesWindow.ColorClicked += (_, e) => CurrentSeqCtl?.ProcessColorSampleClick(e.StartColor, e.EndColor);
            effectSamplesWindow.SequenceMotionEffectsClicked += (_, _) =>
            {
                var tree = CurrentSeqCtl?.GetMotionEffects(EffectSamples_Control.FolderClosed);
                if (tree != null)
                {
                    effectSamplesWindow.LoadMotionEffectsSequence(tree);
                }
            };
            IntensityRangeCollection.DataUpdated += IntensityRangeCollection_DataUpdated;
            // A document shown or hidden by a tab switch runs the active-document handling too, as
            // ActiveDocumentChanged does not fire under Mono.
            dockPanel1.ContentAdded += (_, e) => e.Content.DockHandler.Form.VisibleChanged += (_, _) =>
            {
                if (!IsDisposed && CurrentSeqCtl != lastActiveSequenceControl)
                {
                    DockPanel1_ActiveDocumentChanged(dockPanel1, EventArgs.Empty);
                }
            };
        }

        /// <summary>Opens the files and runs the options given on a command line (without the program's own path).</summary>
        internal void ProcessCommandLineArgs(IEnumerable<string> commandLine)
        {
            var parser = new CommandLine.Parser(s => { s.HelpWriter = null; s.IgnoreUnknownArguments = true; });
            CommandLine.ParserResultExtensions.WithParsed(parser.ParseArguments<EditSequenceOptions>(commandLine), options =>
            {
                foreach (var file in options.Filepaths ?? Enumerable.Empty<string>())
                {
                    OpenFile(Path.GetFullPath(file));
                }

                if (options.Musical)
                {
                    CreateSequenceMusic(null);
                }

                if (options.Animation)
                {
                    CreateSequenceAnim(null);
                }
            });
        }

        /// <summary>
        /// The sequence tab shown in the document pane, if any. The pane's shown tab is used
        /// because DockPanelSuite only updates ActiveDocument from Windows focus hooks, which Mono lacks.
        /// </summary>
        internal SequenceTab_Control? CurrentSeqCtl
        {
            get
            {
                var pane = dockPanel1.ActiveDocumentPane
                    ?? dockPanel1.Panes.FirstOrDefault(p => p.DockState == WeifenLuo.WinFormsUI.Docking.DockState.Document && p.ActiveContent != null);
                return (pane?.ActiveContent ?? dockPanel1.ActiveDocument) as SequenceTab_Control;
            }
        }

        /// <summary>The dock window holding the focus; DockPanelSuite's ActiveContent stays null under Mono, which lacks its focus hooks.</summary>
        private WeifenLuo.WinFormsUI.Docking.IDockContent? CurrentDockContent =>
            dockPanel1.ActiveContent ?? dockPanel1.Panes.FirstOrDefault(p => p.ContainsFocus)?.ActiveContent;

        /// <summary>Every open sequence tab, in the order the tabs were opened.</summary>
        internal IEnumerable<SequenceTab_Control> OpenSequences => dockPanel1.Documents.OfType<SequenceTab_Control>();

        internal ManagePreviews_Control? PreviewMgmtWindow { get; private set; }

        internal FavTreeModel EffectFavorites { get; }

        /// <summary>True while a motion-effect dialog is open; playback and popups wait for it.</summary>
        internal bool EffectDialogVisible { get; private set; }

        /// <summary>True while first-run setup runs; closing then skips the unsaved-changes prompts.</summary>
        private bool DoingInitialSetup { get; set; }

        private string AppVersionText => postInstall?.AppVersionText ?? Application.ProductVersion;

        internal bool HasCurrentMotionEffect => currentEffect != null;

        internal EffectMixParms? CurrentMotionEffect => currentEffect?.Effect;

        internal EffectMixParms? EffectSamplesMotionEffect => effectSamplesWindow.SelectedMotionEffect;

        /// <summary>The prop the effect samples draw their thumbnails on.</summary>
        internal PropOrGroupBase CurrentThumbnailProp
        {
            set => effectSamplesWindow.ThumbnailPropOrGroup = value;
        }

        internal IEnumerable<int> TimingClipboardValues => timingClipboard;

        internal int TimingClipboardCount => timingClipboard.Count;

        /// <summary>Keeps copied timing marks (offsets from the first mark) for pasting into any tab.</summary>
        internal void TimingClipboardCopy(IEnumerable<int> values)
        {
            timingClipboard.Clear();
            timingClipboard.AddRange(values);
        }

        /// <summary>Names of the paste clipboards the open tabs use.</summary>
        internal List<string> GetClipboardsInUse() =>
            OpenSequences.Select(s => s.ClipboardName).Where(n => !string.IsNullOrEmpty(n)).Distinct().ToList();

        internal void DisplayAndLogMessage(string msg, string where)
        {
            logger.LogWarning("{where}: {msg}", where, msg);
            FlexibleMessageBox.Show(this, msg, Application.ProductName);
        }

        internal void DisplayAndLogException(string msg, Exception ex, string where)
        {
            LogUtils.Instance.SendErrorToLOR(logger, ex, where);
            FlexibleMessageBox.Show(this, msg + Environment.NewLine + ex.Message, Application.ProductName);
        }

        /// <summary>Asks for a sequence file and opens it.</summary>
        private void OpenFile()
        {
            var dir = SeqRegistry.Instance.LastDirectory;
            openFileDialogSeq.InitialDirectory = !string.IsNullOrEmpty(dir) && Directory.Exists(dir) ? dir : LORPath.GetDirectory(PathIds.Sequences);
            openFileDialogSeq.Filter = "Sequences (*.loredit;*.lorprot;*.lms;*.las)|*.loredit;*.lorprot;*.lms;*.las|All files (*.*)|*.*";
            openFileDialogSeq.Multiselect = true;
            openFileDialogSeq.Title = "Open Sequence";
            if (openFileDialogSeq.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            SeqRegistry.Instance.LastDirectory = Path.GetDirectoryName(openFileDialogSeq.FileName) ?? string.Empty;
            foreach (var file in openFileDialogSeq.FileNames)
            {
                OpenFile(file);
            }
        }

        /// <summary>Opens a file from the recent list; a file that is gone is offered for removal from the list.</summary>
        private void OpenMRU(string? lorpath)
        {
            if (string.IsNullOrEmpty(lorpath))
            {
                return;
            }

            if (!File.Exists(lorpath))
            {
                if (FlexibleMessageBox.Show(this, "This file no longer exists:\n\n" + lorpath + "\n\nRemove it from the recent files list?",
                    Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    mruFiles.RemoveFile(lorpath!);
                    mruFiles.Save();
                    UpdateMRUMenu();
                }

                return;
            }

            OpenFile(lorpath!);
        }

        /// <summary>Saves the current sequence: in place, or through Save New when it has never been saved.</summary>
        internal void SaveFile()
        {
            StopPlayback(false);
            var cur = CurrentSeqCtl;
            if (cur == null || cur.Sequence == null)
            {
                return;
            }

            if (cur.DemoFeatureUsed)
            {
                DisplayAndLogMessage(DemoModeNoSave, nameof(SaveFile));
                return;
            }

            if (cur.SaveAsNew || string.IsNullOrEmpty(cur.Sequence.Filepath))
            {
                SaveFileNew();
                return;
            }

            if (cur.SaveFile(string.Empty, false))
            {
                mruFiles.AddFile(cur.Sequence.Filepath);
                mruFiles.Save();
                UpdateMRUMenu();
                if (SeqRegistry.Instance.SaveCopyOnSave)
                {
                    cur.SaveFileCopy();
                }
            }
        }

        /// <summary>Stops playback in every open tab and any current-effect preview.</summary>
        internal void StopPlayback(bool selectPlayColumn)
        {
            foreach (var seq in OpenSequences)
            {
                seq.StopLocalPlayback(selectPlayColumn);
            }

            StopCurrentEffect();
        }

        /// <summary>Makes the effect the current one and plays it on its prop in the playback window.</summary>
        internal void SetCurrentEffect(EffectMixParms effect, PropOrGroupBase propOrGroup, object? intensityData, int startTick, int durationTicks)
        {
            currentEffect = new CurrentEffectInfo(effect, propOrGroup, intensityData, startTick, durationTicks);
            UpdateCurrentEffectLabel();
            previewPlaybackWindow.PlayEffect(effect, propOrGroup, startTick, durationTicks);
            CurrentSeqCtl?.UpdatePlaybackWindowStatus(HasCurrentMotionEffect);
            InvalidatePlaybackPreview();
        }

        internal void StopCurrentEffect()
        {
            previewPlaybackWindow.StopEffect();
        }

        private void SetPlaybackWindowText(string text) => previewPlaybackWindow.EffectText = text;

        internal void SetPreviewPlaybackLabel(string text) => previewPlaybackWindow.StatusText = text;

        internal void InvalidatePlaybackPreview() => previewPlaybackWindow.InvalidatePreview();

        /// <summary>Adds the time a preview design view was open to the session's telemetry.</summary>
        internal void AddPreviewDesignTime(double seconds) => telemetry?.AddPreviewDesignTime(seconds);

        /// <summary>Shows the playback window's toolbar for the current tab's preview.</summary>
        internal void UpdatePlaybackWindowToolbar()
        {
            var preview = CurrentSeqCtl?.Sequence?.Preview;
            previewPlaybackWindow.PreviewName = preview?.Name;
        }

        /// <summary>Left status text plus the sequence length and selection times; -1 clears a field. The last flag is not read.</summary>
        internal void UpdateStatusBar(int totalCSec, int startCSec, int endCSec, string? text, bool unused)
        {
            toolStripStatusLabelLeft.Text = text ?? string.Empty;
            var parts = new List<string>();
            if (totalCSec >= 0)
            {
                parts.Add("Length " + LORTime.FormatCSec(totalCSec));
            }

            if (startCSec >= 0 && endCSec >= 0)
            {
                parts.Add("Selection " + LORTime.FormatCSec(startCSec) + " - " + LORTime.FormatCSec(endCSec) +
                          " (" + LORTime.FormatCSec(endCSec - startCSec) + ")");
            }

            toolStripStatusLabelFiller.Text = string.Join("   ", parts);
        }

        /// <summary>Enables the menu items that need an open sequence.</summary>
        internal void EnableMenuItems()
        {
            var cur = CurrentSeqCtl;
            var hasSeq = cur?.Sequence != null;
            foreach (var item in new ToolStripItem[] { saveToolStripMenuItem, saveAsToolStripMenuItem, saveCopyToolStripMenuItem,
                exportAsS4ToolStripMenuItem, exportAsProtectedToolStripMenuItem, exportFSEQFileToolStripMenuItem, closeToolStripMenuItem,
                closeAllToolStripMenuItem })
            {
                item.Enabled = hasSeq;
            }

            sequenceToolStripMenuItem.Enabled = hasSeq;
        }

        /// <summary>
        /// Checks once that OpenGL can be used, which every sequence tab needs; tells the user
        /// when it cannot.
        /// </summary>
        private bool CheckOpenGLOk()
        {
            OpenglVersion ??= ZenriVel.OpenGL.OpenGLUtils.QueryVersion();
            if (OpenglVersion != null)
            {
                return true;
            }

            DisplayAndLogMessage("OpenGL is not available on this computer, so sequences cannot be displayed.", nameof(CheckOpenGLOk));
            return false;
        }

        private ZenriVel.OpenGL.OpenGLVersion? OpenglVersion { get; set; }

        /// <summary>Names of the common data files changed on disk by another program since they were loaded.</summary>
        private IEnumerable<string> CheckCommonDataFiles()
        {
            if (EffectFavorites.FileExists() && File.GetLastWriteTimeUtc(EffectFavorites.FileName) > EffectFavorites.LastWriteTimeUtc)
            {
                yield return EffectFavorites.FileName;
            }
        }

        /// <summary>Writes the current previews collection to disk.</summary>
        internal void SavePreviewFile()
        {
            try
            {
                PreviewCollections.Save();
            }
            catch (Exception ex)
            {
                DisplayAndLogException("A problem occurred while saving the previews:", ex, nameof(SavePreviewFile));
            }
        }

        /// <summary>
        /// The motion effect generator on its own: edits the current motion effect (or the
        /// selected sample), which then becomes the current effect on the same prop.
        /// </summary>
        private void ShowMotionEffectDialog()
        {
            var prop = currentEffect?.PropOrGroup ?? effectSamplesWindow.ThumbnailPropOrGroup;
            var result = RunMotionEffectDialog(CurrentMotionEffect ?? EffectSamplesMotionEffect, "Motion Effect Generator");
            if (result != null && prop != null)
            {
                SetCurrentEffect(result, prop, currentEffect?.IntensityData, currentEffect?.StartTick ?? 0, currentEffect?.DurationTicks ?? 0);
            }
        }

        /// <summary>
        /// The motion-effect editor for a row and time range, opened on effect (null: a new
        /// effect); gives the edited effect, or null when the user cancels.
        /// </summary>
        internal Task<EffectMixParms?> ShowMotionEffectDialog(ISeqEventCollectionEffects collection, EffectMixParms? effect, int startCSec, int endCSec)
        {
            var title = "Motion Effect " + LORTime.FormatCSec(startCSec) + " - " + LORTime.FormatCSec(endCSec);
            return Task.FromResult(RunMotionEffectDialog(effect, title));
        }

        /// <summary>Shows the motion effect editor modally; EffectDialogVisible is set while it is open.</summary>
        private EffectMixParms? RunMotionEffectDialog(EffectMixParms? effect, string title)
        {
            StopPlayback(false);
            EffectDialogVisible = true;
            var opened = DateTime.UtcNow;
            try
            {
                using var form = new FormMotionEffect(effect) { Text = title, Favorites = EffectFavorites };
                form.FavoritesChanged += EffectDialogOnFavoritesChanged;
                return form.ShowDialog(this) == DialogResult.OK ? form.Result : null;
            }
            finally
            {
                EffectDialogVisible = false;
                effectGenSeconds += (DateTime.UtcNow - opened).TotalSeconds;
            }
        }

        /// <summary>Starts a new musical sequence on the given preview (asked for when null), as long as the chosen media file.</summary>
        internal void CreateSequenceMusic(PreviewClass? preview)
        {
            StopPlayback(false);
            preview ??= SelectPreview("New Musical Sequence");
            if (preview == null || !MediaUtils.PromptForMediaFile(this, null, out string mediaFile, out int mediaCSec))
            {
                return;
            }

            var seq = NewSequence(preview, false);
            seq.ChangeMusicFile(mediaFile);
            seq.SetTotalCentiseconds(mediaCSec);
            OpenNewSequence(seq);
        }

        /// <summary>Starts a new animation sequence on the given preview (asked for when null), with a length the user enters.</summary>
        internal void CreateSequenceAnim(PreviewClass? preview)
        {
            StopPlayback(false);
            preview ??= SelectPreview("New Animation Sequence");
            if (preview == null)
            {
                return;
            }

            using var form = new FormChangeSeqLength { Text = "New Animation Sequence", Label = "Enter the length of the new animation:", StringValue = LORTime.FormatCSec(6000) };
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var seq = NewSequence(preview, true);
            seq.SetTotalCentiseconds(form.TimeValue);
            OpenNewSequence(seq);
        }

        /// <summary>Asks which preview a new sequence uses; null when cancelled or when there is none.</summary>
        private PreviewClass? SelectPreview(string title)
        {
            if (PreviewCollections.Previews.Count == 0)
            {
                DisplayAndLogMessage("There are no previews yet. Create a preview in the Previews window first.", title);
                return null;
            }

            using var form = new FormSelectPreview { Text = title };
            return form.ShowDialog(this) == DialogResult.OK ? form.SelectedPreview : null;
        }

        /// <summary>An empty, never-saved sequence on the preview, with the default author and smoothing level.</summary>
        private SequenceClass NewSequence(PreviewClass preview, bool isAnimation) =>
            new SequenceClass(null, SeqRegistry.Instance.SplitRGB, lorActivation)
            {
                IsAnimation = isAnimation,
                Author = GetDefaultAuthor(),
                MergeEffectsDelta = SeqRegistry.Instance.SmoothToFadesLevel,
                SaveAsNew = true,
                Preview = preview,
            };

        private void OpenNewSequence(SequenceClass seq)
        {
            // One fixed grid in its plainest form is the new sequence's current grid (SavedTimingGridIdx 0).
            seq.AddTimingGrid(new TimingGridFixed { Name = "Fixed 0.10" });
            seq.FinishLoad();
            seq.UndoRedo.ClearUndoRedo();
            seq.UnsavedChanges = true;
            AddSequenceControl(seq, "noname", seq.IsMidiMedia ? AudioWizards.MIDI_WIZARD : AudioWizards.NONE);
        }

        /// <summary>Edits the sequencer preferences and applies them to the open tabs.</summary>
        private void UpdatePreferences()
        {
            StopPlayback(false);
            using var form = new FormPreferences();
            // The video choices follow the licence; this runs after the form's own Load has set them from the settings.
            form.Load += (_, _) => form.EnableVideoOptions(lorActivation.SupportsVideo, lorActivation.SupportsFullScreenVideo);
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            foreach (var seq in OpenSequences)
            {
                seq.UpdateTheme();
                seq.Invalidate(true);
            }

            UpdateMRUMenu();
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Opens a .loredit or .lorprot file and runs the full load: construct, load under a
        /// progress dialog, offer a backup restore, reconcile the preview, relocate missing media,
        /// then collect warnings. Returns null when the sequence can't be constructed, the matching
        /// preview is missing, or the user cancels the preview mapping. If loading fails with no
        /// backup on disk, the unloaded sequence is still returned, so callers must check IsLoaded.
        /// </summary>
        private SequenceClass OpenSequenceFile(string lorFullpath)
        {
            logger.LogInformation("Form1.Loading: " + lorFullpath);

            // open the new sequence
            SequenceClass sequence = null;
            string errmsg = null;
            try
            {
                sequence = new SequenceClass(lorFullpath, SeqRegistry.Instance.SplitRGB, lorActivation);
            }
            catch (Exception e)
            {
                LogUtils.Instance.SendErrorToLOR(logger, e, "OpenSequenceFile/start");
                errmsg = TextUtils.GetExceptionMessage("A problem occurred while opening the sequence:", e);
            }
            // Either a thrown exception or a null result counts as failure. The fallback text only
            // applies when nothing was thrown.
            if ( sequence == null || errmsg != null )
            {
                errmsg = errmsg ?? "A problem occurred while opening the sequence.";
                DisplayAndLogMessage(errmsg, "OpenSequenceFile");
                return null;
            }

            //
            // Show the loading dialog
            //
            var result = new LORResult();
            Exception extask_err = null;
            // LoadFile runs inside the modal task dialog. Failures arrive through runtask.Error
            // and IsLoaded rather than as exceptions, so both are checked after the dialog closes.
            using (var runtask = new FormRunTask("The sequence is loading...", (prog, res) => sequence.LoadFile(prog, res), result))
            {
                runtask.ShowDialog(this);
                extask_err = runtask.Error;
            }

            // IsLoaded decides success, not extask_err. A load can fail without raising an error,
            // and this message is still built for that case.
            if (sequence.IsLoaded == false)
            {
                string message = "Unable to read: " + sequence.Filepath;
                if (extask_err != null)
                {
                    message += "\n\n" + extask_err.Message;
                }

                //
                // See if we have a backup copy that we can restore from--this can happen if there is a problem when saving
                //
                if (!string.IsNullOrEmpty(sequence.Filepath) && File.Exists(sequence.BackupFilename))
                {
                    // The restore prompt appears only when a backup file exists next to a known
                    // path. Otherwise the plain failure message is shown instead.
                    message += "\n\nRestore from backup copy?";

                    if (FlexibleMessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        try
                        {
                            //
                            // Restore the backup file
                            //
                            if (File.Exists(sequence.Filepath))
                                File.Delete(sequence.Filepath);
                            // The current file is deleted first because File.Move won't overwrite
                            // an existing target. The backup is consumed by the move, so a second
                            // failure has nothing left to restore from.
                            File.Move(sequence.BackupFilename, sequence.Filepath);

                            //
                            // Retry loading it
                            //
                            result.Clear();
                            // A fresh SequenceClass is built for the retry so nothing from the
                            // failed load carries over. The result was cleared above for the same
                            // reason, so only warnings from the retry get shown.
                            sequence = new SequenceClass(lorFullpath, SeqRegistry.Instance.SplitRGB, lorActivation);
                            using (var runtask = new FormRunTask("The sequence is loading...", (prog, res) => sequence.LoadFile(prog, res), result))
                            {
                                runtask.ShowDialog(this);
                                extask_err = runtask.Error;
                            }
                        }
                        catch (Exception e)
                        {
                            LogUtils.Instance.SendErrorToLOR(logger, e, "Restoring backup sequence");
                            FlexibleMessageBox.Show(this, "Unable to restore the backup sequence file:\n\n" + e.Message, Application.ProductName);
                            // On restore failure the method returns null. Any warnings already
                            // collected in result are still displayed before returning.
                            sequence = null;
                        }
                    }
                }
                else
                {
                    DisplayAndLogMessage(message, "OpenSequenceFile");
                }
            }

            // Everything below runs only for a loaded sequence that has a preview. Warnings
            // gathered here are shown together at the end instead of one dialog per problem.
            if (sequence != null && sequence.IsLoaded && sequence.Preview != null)
            {
                // The sequence holds its own copy of the preview, so it's reconciled against the
                // installed preview with the same Id.
                if (!PreviewCollections.Previews.Contains(sequence.Preview))
                {
                    //Load matching preview, compare, prompt then update sequence with existing preview
                    var previewClass = PreviewCollections.Previews.FindById(sequence.Preview.Id);

                    if (previewClass == null)
                    {
                        DisplayAndLogMessage("Unable to locate preview that goes with this sequence!", "OpenSequenceFile");
                        return null;
                    }

                    var previewChangeMap = new PreviewChangeMap(sequence, previewClass, false);

                    if (!previewChangeMap.EverythingMatches)
                    {
                        using (var form = new FormPreviewMapping(previewChangeMap))
                        {
                            // Cancelling the mapping dialog abandons the open entirely, and no
                            // warnings are shown.
                            if (form.ShowDialog(this) != DialogResult.OK)
                                return null;
                        }

                        // Revert/Update and Import As New Preview change the installed previews.
                        if (PreviewCollections.Previews.UnsavedChanges)
                            SavePreviewFile();
                    }

                    if (!previewChangeMap.UsesSequencePreview)
                    {
                        var warnings = sequence.SetPreviewMap(previewChangeMap, true);

                        if (warnings != null)
                        {
                            foreach (var w in warnings)
                                result.AddWarning(w);
                        }
                        // Mapping onto the installed preview changes the sequence, so it is marked
                        // unsaved and the user is prompted before closing.
                        sequence.UnsavedChanges = true;
                    }
                }

                //
                // Check to see if the media file exists in its current location
                // If not, check to see if there's one in the same location as the sequence file
                // and use it if there is (and log a warning)
                //
                if (sequence.IsAnimation == false && sequence.MediaFileExists == false)
                {
                    // Only the file name of the media path is kept. If a file with that name sits
                    // next to the sequence, it replaces the old location.
                    var dirName = Path.GetDirectoryName(sequence.Filepath);
                    var fileName = Path.GetFileName(sequence.MediaRelPath);
                    // Path.GetDirectoryName returns null for a root or empty path. This check
                    // skips the relocation in that case.
                    if (dirName != null && fileName != null)
                    {
                        var mediaPath = Path.Combine(dirName, fileName);
                        if (File.Exists(mediaPath))
                        {
                            sequence.ChangeMusicFile(mediaPath);
                            result.AddWarning("Updated media file location to:" + Environment.NewLine + mediaPath);
                        }
                        else
                        {
                            result.AddWarning("Media file is missing:" + Environment.NewLine + sequence.MediaFilename);
                        }
                    }
                }

                //
                // Check for any groups that have arrangements of None, but have MGs (a sign that
                // the sequence author probably made a mistake).
                //
                var groupsWithMgsButArrNone = sequence.GroupsWithArrNoneAndMotionRows;
                if (groupsWithMgsButArrNone.Length > 0)
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine(@"These groups have their arrangement set to 'none'.");
                    sb.AppendLine(@"Their motion effects will not control lights until the arrangement is changed.");
                    sb.AppendLine(@"Double-click on the group's name in the sequence grid to change the setting.");
                    foreach (var group in groupsWithMgsButArrNone)
                    {
                        sb.AppendLine(@"   " + group);
                    }
                    result.AddWarning(sb.ToString());
                }

                //
                // Check for MG filereferences that can't be found
                // but ignore embedded filereferences
                //
                var missingFiles = sequence.GetMotionEffectFileReferences().Where(f => !ImageCache.IsEmbbedFileReference(f) && !File.Exists(f)).ToArray();
                if (missingFiles.Length > 0)
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine(@"Number of files referenced by motion effects that cannot be found: " + missingFiles.Length);
                    sb.AppendLine("Go to Sequence > File References to fix these.");
                    foreach (var f in missingFiles)
                    {
                        // Paths are shortened to 80 characters so long entries fit in the warning
                        // list.
                        sb.AppendLine(@"   " + LORPath.ShortenPathname(f, 80));
                    }
                    result.AddWarning(sb.ToString());
                }
            }

            //
            // Display the warnings
            //
            if (result.WarningCount > 0)
            {
                using (var warnForm = new FormWarningList())
                {
                    warnForm.Heading = "The following messages were generated while loading the sequence:";
                    warnForm.LoadWarnings(result.Warnings);
                    warnForm.ShowDialog(this);
                }
            }

            return sequence;
        }

        #region Open / Import
        private void OpenFile(string lorFullpath)
        {
            // This may be called off the UI thread. It re-enters itself on the UI thread because
            // it shows dialogs and changes tabs.
            if (this.InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(() => OpenFile(lorFullpath)));
                return;
            }

            logger.LogInformation("Form1.OpenFile: " + lorFullpath);

            var ext = Path.GetExtension(lorFullpath).ToLower();
            // Every opened file is keyed by its .loredit name, including legacy files that convert
            // to .loredit. That key is used both for the duplicate-tab check and for the new
            // file's path.
            var lorFileName = Path.ChangeExtension(lorFullpath, ".loredit");
            var tabText = Path.GetFileNameWithoutExtension(lorFileName);

            var curSeqCtl = FindSequenceByFilename(lorFileName);
            if (curSeqCtl != null)
            {
                DisplayAndLogMessage("This file is already open in another tab.\nYou cannot have the same file open in two separate tabs.", "OpenFile");
                return;
            }

            // The count is captured before loading because conversion may add a preview, and the
            // preview window is refreshed if the count changes.
            var currentPreviewCount = PreviewCollections.Previews.Count;
            SequenceClass seq = null;

            if (FileUtils.IsLegacySequenceFile(lorFullpath))
            {
                //
                // Old, xml-based sequence file - upgrade it
                //
                logger.LogInformation("Form1.OpenFile convert legacy sequence: " + lorFullpath);

                BaseSequencePreview preview;
                SequenceStoreInfo.BaseType type;
                string title;
                bool isGeneric;
                // For store sequences, preview arrives as the matching store preview. Answering No
                // clears it so the generic upgrade path below runs, and Cancel aborts with no
                // message.
                if (SequenceStoreInfo.Instance.IsBaseSequence(lorFullpath, out type, out preview, out title, out isGeneric))
                {
                    var dr = FlexibleMessageBox.Show(this, @"This looks like a ZenriVel store sequence. Would you like to use the
official ZenriVel store preview to convert this sequence to the S5 format?", title, MessageBoxButtons.YesNoCancel);
                    if (dr == DialogResult.Cancel)
                        return;
                    else if (dr == DialogResult.No)
                        preview = null;
                }
                
                if (preview == null)
                {
                    try
                    {
                        // A new empty sequence at the .loredit path. The upgrade dialog fills it
                        // from the legacy file.
                        seq = new SequenceClass(lorFileName, true, lorActivation);

                        using (var upgrade = new LegacySequenceUpgrader(lorFullpath, lorActivation))
                        using (var dialog = new FormUpgradeBuildPreview(upgrade, seq))
                        {
                            dialog.ShowDialog(this);
                            if (dialog.Success)
                            {
                                // matching preview & assignment happens in here.
                                seq.FinishLoad();
                                // Undo history from the conversion is cleared so the user can't
                                // undo back into a half-built sequence. SaveAsNew forces the first
                                // save to prompt for a location instead of writing silently.
                                seq.UndoRedo.ClearUndoRedo();
                                seq.UnsavedChanges = true;
                                seq.SaveAsNew = true;
                            }
                            else
                            {
                                seq = null;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogUtils.Instance.SendErrorToLOR(logger, e, "Form1.OpenFile/Upgrade");
                        FlexibleMessageBox.Show(this, @"A problem occurred while upgrading the sequence:

" + e.Message, "Open Legacy Sequence");
                    }
                }
                else
                {
                    //
                    // This is an official zenrivel store sequence, so 
                    // we'll upgrade it with the official store preview
                    //
                    try
                    {
                        using (var cancel = new CancellationTokenSource())
                        {
                            // The download is awaited synchronously, and the token is never
                            // cancelled, so this can't be stopped from here.
                            preview.DownloadPreview(LORPath, cancel.Token);
                        }

                        //
                        // Load the preview
                        //
                        var lorPreview = preview.GetStorePreview(LORPath);
                        if (lorPreview == null)
                            throw new ApplicationException("Unable to get the LOR Store preview");

                        //
                        // Need to load the store sequence & create a new .lms file
                        //
                        using (var upgrade = new StoreSequenceUpgrader(lorFullpath, lorPreview, lorActivation))
                        {
                            upgrade.UpgradeBaseSequence();
                            seq = upgrade.NewSequence;
                            // The upgrader may produce no sequence. seq then stays null and the
                            // generic "not loaded" message is shown below.
                            if ( seq != null )
                            {
                                seq.SaveAsNew = true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogUtils.Instance.SendErrorToLOR(logger, e, "Form1.OpenFile/Store Sequence");
                        FlexibleMessageBox.Show(this, @"A problem occurred while loading the store sequence:

" + e.Message, "Open Legacy Sequence");
                    }
                }

                logger.LogInformation("Form1.OpenFile convert legacy sequence finished");
            }
            else if (ext == ".loredit" || ext == ".lorprot")
            {
                //
                // Can open these formats
                //
                seq = OpenSequenceFile(lorFullpath);
            }
            else
            {
                DisplayAndLogMessage("Unknown file extension: " + ext, "OpenFile");
                return;
            }

            //
            // Check to see if an additional preview got created, and if so,
            // update the list of previews
            //
            if (currentPreviewCount != PreviewCollections.Previews.Count)
                if (PreviewMgmtWindow != null)
                    PreviewMgmtWindow.LoadListOfPreviews();

            // A sequence with no preview or zero length isn't opened in a tab, even if loading
            // succeeded.
            if (seq != null && seq.IsLoaded && seq.HasPreview && seq.TotalCentiseconds > 0)
            {
                //
                // Wrap it in a sequence control and add it to our tab strip
                // and add it to our chronological list of open sequences
                //
                AddSequenceControl(seq, tabText, AudioWizards.NONE);

                //
                // Add to the Most Recently Used list, if this is a published sequence (*.lorEdit)
                //
                if (ext == ".loredit")
                {
                    //
                    // Add to our "recent file list" of opened sequences and save it
                    //
                    mruFiles.AddFile(lorFullpath);
                    mruFiles.Save();
                    UpdateMRUMenu();
                }
            }
            else
            {
                DisplayAndLogMessage("Sequence not loaded.", "OpenFile");
            }
        }
        #endregion // Open/Import

        /// <summary>
        /// Finds the control that represents the specified file/tab.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>the ctl or null if no match</returns>
        private SequenceTab_Control FindSequenceByFilename(string filename)
        {
            // Every open tab is scanned and the last match wins. Normally there is at most one,
            // because opens and saves refuse duplicates.
            SequenceTab_Control foundMatch = null;

            foreach ( var ctl in OpenSequences )
            {
                if (ctl.Sequence != null)
                {
                    //
                    // NOTE: we compare the full paths ignoring case (to avoid user error opening
                    //       the same file w/ different capitalization)
                    //
                    if (filename.Equals(ctl.Sequence.Filepath, StringComparison.CurrentCultureIgnoreCase))
                        foundMatch = ctl;
                }
            }

            return foundMatch;
        }
        
        /// <summary>
        /// Fills the fixed recent-file menu slots and the start page list from the MRU list,
        /// skipping files already open. fileThatIsClosing is still listed even though its tab is
        /// open, because it's about to close.
        /// </summary>
        private void UpdateMRUMenu(string fileThatIsClosing = null)
        {
            logger.LogInformation("UpdateMRUMenu: " + fileThatIsClosing);

            int mruIndex = 0;
            startPageFiles.Clear();
            foreach (ToolStripMenuItem menuItem in recentFilesToolStripMenuItem.DropDownItems)
            {
                bool found = false;
                // mruIndex is shared across menu items. Each slot takes the next entry that isn't
                // skipped, so skipped entries don't leave gaps. Slots left without an entry are
                // hidden.
                for (; mruIndex < mruFiles.Count && found == false; ++mruIndex)
                {
                    var lorpath = mruFiles.GetEntry(mruIndex);

                    //
                    // Skip files that are open in a different tab
                    //
                    if (FindSequenceByFilename(lorpath) != null &&
                        (fileThatIsClosing == null || !fileThatIsClosing.Equals(lorpath, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        continue;
                    }

                    var name = LORPath.ShortenPathname(lorpath, 90);
                    menuItem.Tag = lorpath;
                    menuItem.Text = name;
                    found = true;
                    if (startPageFiles.Count < SeqRegistry.Instance.StartPageMaxFiles)
                        startPageFiles.Add(lorpath);
                }
                menuItem.Visible = found;
            }

            //
            // See if we need to add any more to our file list
            //
            for (int i = Math.Min(SeqRegistry.Instance.StartPageMaxFiles, mruFiles.Count); mruIndex < i; ++mruIndex)
            {
                var lorpath = mruFiles.GetEntry(mruIndex);

                //
                // Skip files that are open in a different tab
                //
                if (FindSequenceByFilename(lorpath) != null &&
                    (fileThatIsClosing == null || !fileThatIsClosing.Equals(lorpath, StringComparison.CurrentCultureIgnoreCase)))
                {
                    continue;
                }

                startPageFiles.Add(lorpath);
            }

            if (startPage != null)
                startPage.UpdateMRU(startPageFiles);
        }
        #endregion // Private functions


        #region Private event handlers

        private void OpenMRUFile(object sender, EventArgs e)
        {
            var clickedItem = (ToolStripMenuItem)sender;
            OpenMRU(clickedItem.Tag as string);
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        
        /// <summary>
        /// Adds or strips UnsavedPrefix on the tab text to match seq.UnsavedChanges. Checking first
        /// keeps the prefix from ever being doubled.
        /// </summary>
        private void HandleUnsavedStatusChange(SequenceTab_Control sequenceControl, SequenceClass seq)
        {
            if (sequenceControl.InvokeRequired)
            {
                sequenceControl.Invoke(new StatusChangeDelegate(HandleUnsavedStatusChange), sequenceControl, seq);
                return;
            }

            string text = sequenceControl.TabText;
            if (seq.UnsavedChanges)
            {
                if (!text.StartsWith(UnsavedPrefix))
                    text = UnsavedPrefix + text;
            }
            else
            {
                if (text.StartsWith(UnsavedPrefix))
                    text = text.Substring(UnsavedPrefix.Length, text.Length - UnsavedPrefix.Length);
            }
            sequenceControl.TabText = text;
        }

        private void HandleFilenameChanged(SequenceTab_Control sequenceControl, SequenceClass seq)
        {
            if (sequenceControl.InvokeRequired)
            {
                Action<SequenceTab_Control, SequenceClass> next = HandleFilenameChanged;
                sequenceControl.Invoke(next, sequenceControl, seq);
                return;
            }

            // A sequence with no path yet shows as "noname".
            string name = System.IO.Path.GetFileNameWithoutExtension(seq.Filepath ?? "noname");
            if (seq.UnsavedChanges)
            {
                name = UnsavedPrefix + name;
            }

            sequenceControl.TabText = sequenceControl.Text = name;
            sequenceControl.ToolTipText = seq.Filepath;
        }

        private void SaveFileAs(string filename, string initialDir, string title)
        {
            this.StopPlayback(false);

            var currentSequence = CurrentSeqCtl;
            if (currentSequence == null)
            {
                FlexibleMessageBox.Show(this, "There is no active sequence to save", "File Save As");
                return;
            }

            try
            {
                string defaultExt;
                string filter;

                FileNameConstants.GetDefaultExtAndFilter(lorActivation,
                    currentSequence.IsProtected,
                    out defaultExt, out filter);

                using var fileDialog = new SaveFileDialog();

                //
                // Prompt the user for where to save the file
                //
                fileDialog.InitialDirectory = (initialDir == null) ? string.Empty : initialDir;
                fileDialog.FileName = Path.ChangeExtension(filename, defaultExt);
                fileDialog.Title = title;
                fileDialog.DefaultExt = defaultExt;
                fileDialog.Filter = filter;
                fileDialog.AddExtension = true;
                fileDialog.OverwritePrompt = true;
                fileDialog.CheckPathExists = true;

                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen name is forced onto the default extension, even if the user typed
                    // another one.
                    var lorpath = Path.ChangeExtension(fileDialog.FileName, fileDialog.DefaultExt);

                    //
                    // Check to see if there is currently an open window matching this filename
                    //
                    SequenceTab_Control curTab = currentSequence;
                    // The duplicate check uses lorpath, the name that will actually be written. It
                    // blocks saving over a file that is open in a different tab, while re-saving
                    // the active tab's own file is allowed.
                    SequenceTab_Control tabMatch = FindSequenceByFilename(lorpath);
                    if (tabMatch != null && curTab != tabMatch)
                    {
                        //
                        // big problem - dup window
                        //
                        DisplayAndLogMessage("There is already a tab open with this file name.\nYou cannot have two files with the same name open at the same time.", "SaveFileAs");
                        return;
                    }

                    logger.LogInformation("SaveFileAs" + "\n" +
                        "FROM: " + filename + "\n" +
                        "TO: " + lorpath);

                    currentSequence.SaveFile(lorpath, false);

                    //
                    // Add to our "recent file list" of opened sequences and save it
                    //
                    mruFiles.AddFile(lorpath);
                    mruFiles.Save();
                    UpdateMRUMenu();
                }
            }
            catch (Exception e)
            {
                DisplayAndLogException("A problem occurred while saving:\n", e, "SaveFileAs");
            }
        }
        
        private void SaveFileNew()
        {
            var curSequence = CurrentSeqCtl;
            if ( curSequence == null || curSequence.Sequence == null )
            {
                return;
            }

            if (curSequence.DemoFeatureUsed)
            {
                DisplayAndLogMessage(DemoModeNoSave, "SaveFileNew");
                return;
            }

            // A sequence that has never been saved starts in the last used directory if it still
            // exists, otherwise in the sequences documents folder.
            if (string.IsNullOrEmpty(curSequence.Sequence.Filepath))
            {
                //
                // New file
                //
                String filename = GetFilename(curSequence);

                var lorPath = SeqRegistry.Instance.LastDirectory;
                var initialDir = (!string.IsNullOrEmpty(lorPath) && Directory.Exists(lorPath)) ? lorPath : LORPath.GetDirectory(PathIds.LOR_SEQ_DOCUMENTS);
                SaveFileAs(filename, initialDir, "Save New Sequence");
            }
            else
            {
                //
                // Save existing as new/template
                //
                SaveFileAs(Path.GetFileName(curSequence.Sequence.Filepath), 
                           Path.GetDirectoryName(curSequence.Sequence.Filepath),
                           "Save New Sequence");
            }
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileAs();
        }

        private void SaveFileAs()
        {
            var curSequence = CurrentSeqCtl;
            if (curSequence == null || curSequence.Sequence == null)
            {
                return;
            }

            var currentSequenceFilePath = curSequence.Sequence.Filepath;
            if (curSequence.DemoFeatureUsed)
            {
                DisplayAndLogMessage(DemoModeNoSave, "SaveFileAs");
                return;
            }

            // Converted sequences (SaveAsNew) and unsaved new ones go through the new-file flow,
            // so they aren't saved next to their source.
            if (curSequence.SaveAsNew || string.IsNullOrEmpty(currentSequenceFilePath))
            {
                SaveFileNew();
            }
            else
            {
                SaveFileAs(Path.GetFileName(curSequence.Sequence.Filepath),
                           Path.GetDirectoryName(curSequence.Sequence.Filepath),
                           "Save As");
            }
        }

        private void SaveCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileCopy();
        }

        private void SaveFileCopy()
        {
            var curSequence = CurrentSeqCtl;
            if ( curSequence == null )
            {
                FlexibleMessageBox.Show(this, "No sequence window is active.", "Save A Copy");
                return;
            }

            curSequence.SaveFileCopy();
        }

        private static string GetFilename(SequenceTab_Control sequenceControl)
        {
            // The 2 here assumes UnsavedPrefix is two characters long. HandleUnsavedStatusChange
            // uses UnsavedPrefix.Length instead.
            return sequenceControl.TabText.StartsWith(UnsavedPrefix) ? sequenceControl.TabText.Substring(2, sequenceControl.TabText.Length - 2) : sequenceControl.TabText;
        }

        private void IntensityRangeCollection_DataUpdated(object sender, EventArgs e)
        {
            // The common-data watcher is paused during the save so this app's own write doesn't
            // trigger a reload. It's then put back to its previous state, which was possibly
            // already disabled.
            var watchEvents = true;
            var watch = fileSystemWatcherCommonData;
            if (watch != null)
            {
                watchEvents = watch.EnableRaisingEvents;
                watch.EnableRaisingEvents = false;
            }

            try
            {
                IntensityRangeCollection.Save();
            }
            catch (Exception exc)
            {
                LogUtils.Instance.SendErrorToLOR(logger, exc, "IntensityRangeCollection.Save");
            }

            if (watch != null)
            {
                watch.EnableRaisingEvents = watchEvents;
            }
        }

        /// <summary>
        /// Returns false only if the user cancels. Choosing No discards the changes. Demo-mode
        /// sequences are never prompted because they can't be saved.
        /// </summary>
        private bool CheckBeforeClosing(SequenceTab_Control sequenceControl)
        {
            bool okToClose = true;
            
            sequenceControl.StopLocalPlayback(false);

            if (sequenceControl.Sequence != null && sequenceControl.Sequence.UnsavedChanges && !sequenceControl.DemoFeatureUsed)
            {
                //
                // Hide the close file("waiting") form then prompt the user if they really want to close!
                //
                this.closeFileWait.Hide();

                string promptMsg = "Save changes to \"" + GetFilename(sequenceControl) + "\" before closing?";
                var dr = FlexibleMessageBox.Show(this, promptMsg, @"Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                switch (dr)
                {
                    case DialogResult.Cancel:
                        {
                            okToClose = false;
                            break;
                        }
                    case DialogResult.Yes:
                        {
                            logger.LogInformation("CheckBeforeClosing: saving changes before closing");

                            // Sequences that must be saved as new open the Save New dialog rather
                            // than writing in place; their tab is made the active one first, as
                            // the dialog saves the active tab. If the user cancels that dialog,
                            // closing still goes ahead.
                            if (sequenceControl.SaveAsNew == false)
                            {
                                sequenceControl.SaveFile("", false);
                            }
                            else
                            {
                                sequenceControl.Activate();
                                this.SaveFileNew();
                            }
                            break;
                        }
                }
            }
            return okToClose;
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseAllAndUpdateMRU();
        }

        private void CloseAllAndUpdateMRU()
        {
            CloseAllSequences();
            UpdateMRUMenu();
            GC.Collect();
        }

        private void CloseAllSequences()
        {
            closeAllCancelled = false;

            var all = OpenSequences.ToArray();

            logger.LogInformation($"{nameof(CloseAllSequences)}: {all.Length}");

            // closeAllCancelled is reset first and checked each pass, so cancelling one tab's
            // prompt stops the rest. DoEvents lets each close finish before the next one starts.
            for (int i = 0; !closeAllCancelled && i < all.Length; i++)
            {
                all[i].Close();
                Application.DoEvents();
            }
        }

        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseCurrentSequence();
        }

        private void CloseCurrentSequence()
        {
            var current = CurrentSeqCtl;
            if ( current == null )
            {
                DisplayAndLogMessage("No sequences to close", "CloseCurrentSequence");
                return;
            }

            current.Close();
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( systemInfo == null )
            {
                return;
            }

            var SysInfo_Assembly = Assembly.GetExecutingAssembly();
            String copyRight = null;

            var copyRightAttrib = SysInfo_Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false)[0] as System.Reflection.AssemblyCopyrightAttribute;
            if (copyRightAttrib != null)
                copyRight = copyRightAttrib.Copyright;
            using ( var form = new FormAbout())
            {
                form.SetText(systemInfo, copyRight, OpenglVersion?.VersionString, AppVersionText);
                form.ShowDialog(this);
            }
        }

        private void UpgradeZenriVelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (postInstall != null)
            {
                FormUtils.ShowActivationDialog(this, postInstall.AppVersion);
            }
        }

        private void EffectDialogOnFavoritesChanged(object sender, EventArgs eventArgs)
        {
            effectSamplesWindow.ReloadEffectTreeFavs(EffectFavorites);
        }

        private void UpdateCurrentEffectLabel()
        {
            if ( currentEffect == null )
            {
                SetPlaybackWindowText("No Motion Effect Selected");
                return;
            }

            var secondaryLabel = string.IsNullOrEmpty(currentEffect.PropOrGroup.Name) ? string.Empty : " on " + currentEffect.PropOrGroup.Name;

            // Check for favorites first; these use user-supplied label instead of plugin name.
            var name = EffectFavorites?.GetFavName(currentEffect.Effect);
            if (string.IsNullOrEmpty(name))
            {
                SetPlaybackWindowText(currentEffect.Effect.UserDescription + secondaryLabel);
            }
            else
            {
                SetPlaybackWindowText("Fav: " + name + secondaryLabel);
            }
        }

        private async void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With command queue mode on, closing the output connections can refuse, and a refusal
            // cancels the app close.
            if (!e.Cancel && SharedOutput.Instance.CommandQueueMode)
            {
                e.Cancel = !SharedOutput.Instance.CloseConnections(true);
            }

            if (!e.Cancel)
            {
                EffectThumbnails.Instance.StopGenerator();
                if (SequenceCollections.ColorTransitions.UnsavedChanges)
                {
                    SequenceCollections.ColorTransitions.Save();
                }

                // shutdown some of the stuff running on our UI thread
                // that might cause re-entrancy problems while we are closing down
                // the form: prob don't really need to do this...
                this.ABToolbar.Clear();
                this.HelpProvider.HelpNamespace = null;

                // During first-run setup the app closes without prompting about unsaved sequences.
                if ( this.DoingInitialSetup )
                {
                    // if the user closed the window while we are runnning the first time setup we shouldn't prompt 
                    // if all of the sequences are closed yet
                    return;
                }

                // trap the close form event if we have 
                // files that are currently opened to see if it is ok to continue
                // close the form
                var openSeqs = OpenSequences.ToArray();
                // All stops at the first Cancel, so later tabs aren't prompted. Tabs before it may
                // already have been saved.
                bool okToClose = openSeqs.All(CheckBeforeClosing);
                e.Cancel = !okToClose;
                // The session's telemetry is saved once closing goes ahead; a failure never stops the exit.
                if (okToClose && this.telemetry != null && this.systemInfo != null)
                {
                    try
                    {
                        await this.telemetry.SequencerClosing((DateTime.UtcNow - startTime).TotalSeconds, effectGenSeconds, PreviewCollections.Previews.Count,
                            EffectFavorites.FavCount, sequenceOpenCount, AppVersionText, OpenglVersion?.VersionString ?? string.Empty, systemInfo, lorActivation);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (okToClose == false)
                {
                    //
                    // The exit was cancelled at a save prompt: the "closing files" wait window is put away, as nothing is closing
                    //
                    this.closeFileWait.Hide();
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            var logFactory = Global.Services.GetService<LORLogFactory>();
            // Shutdown work is skipped if startup never got far enough to create these.
            if (logFactory == null || postInstall == null)
                return;
            try
            {
                //
                // Save off where all our windows are now
                //
                SaveFormLocations();

                if (PreviewCollections.Previews.UnsavedChanges)
                    SavePreviewFile();
                PreviewCollections.Dispose();

                //
                // Check if we counted any internal errors
                //
                if (LogUtils.Instance.ErrorCount > 0)
                {
                    logger.LogError("Internal error count: {count}", LogUtils.Instance.ErrorCount);
                    var logFilepath = logFactory.GetNewestLogfile();
                    // This blocks the closing thread until the error log has been sent. The empty
                    // catch means a failed send never stops the exit.
                    LogTransmit.SendInternalErrorsAsync(Application.ProductName, AppVersionText, logFilepath, postInstall.TelemetryOption).GetAwaiter().GetResult();
                }
            }
            catch (Exception)
            {
            }
        }

        private void AssignPreviewToSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var curSeq = CurrentSeqCtl;
            if ( curSeq != null )
            {
                curSeq.ChangePreview();
            }
        }
        
        private void EffectGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMotionEffectDialog();
        }

        /// <summary>
        /// Handle the menu click for Export to Legacy format
        /// </summary>
        private void ExportAsLegacyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportAsLegacy();
        }

        /// <summary>
        /// Export the current sequence to LAS and LMS formats
        /// </summary>
        private void ExportAsLegacy()
        {
            var curSequence = CurrentSeqCtl;
            if (curSequence == null)
            {
                FlexibleMessageBox.Show(this, "No sequence window is active.", "Export As LMS/LAS Format");
                return;
            }
            curSequence.ExportAsLegacy();
        }

        private void ConnectionFailure()
        {
            // The failure event may come from a communication thread, so the call is moved onto
            // the UI thread before showing a message box.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => ConnectionFailure()));
                return;
            }


            //
            // Shut everything down
            //
            SharedOutput.Instance.CloseConnections();
            // Connections are closed before playback stops, so nothing else is sent to the lights.
            StopPlayback(false);

            FlexibleMessageBox.Show(this, 
@"Connection to the ZenriVel Control Panel has been lost.
No longer controlling lights.

To fix this:
  1) make sure the ZenriVel Control Panel is running, then
  2) re-enable Control Lights", Application.ProductName);
        }

        private void CommClient_ConnectionFailure(object sender, EventArgs e)
        {
            ConnectionFailure();
        }
        #endregion // Private event handlers

        #region TimingGrid Setup methods

        private void OpenDesignViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CurrentSeqCtl != null)
            {
                this.CurrentSeqCtl.ShowDesignView();
            }
        }
        #endregion

        private void ViewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpFile.ShowHelpTopic(HelpFile.Topics.main);
        }

    }
}
