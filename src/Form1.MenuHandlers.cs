/*
 * Runs the sequencer main window's menu commands, dock-window handling, startup and keyboard
 * shortcuts. Most menu clicks forward to the active sequence tab (CurrentSeqCtl) and do nothing
 * when no tab is open, while the drop-down opening handlers recompute which items are visible,
 * enabled or checked from the current sequence and the license features. AddSequenceControl builds
 * a tab around a new media window and wires its sequence and close events, and the closing
 * handlers undo that wiring, show the close-wait dialog and send telemetry. Form1_Load restores
 * the window bounds and dock layout before Form1_ShownAsync loads shared data, connects the comm
 * client and starts watching the user settings folder. Key presses go through the keyboard maps to
 * either a main-window action or the current tab.
 */
namespace ZenriVel.Sequencer
{
    using ATL;
    using ZenriVel.CommonControls;
    using ZenriVel.DotNetShared;
    using ZenriVel.DotNetShared.Online;
    using ZenriVel.DotNetShared.OS.Interfaces;
    using ZenriVel.MediaPlayer;
    using ZenriVel.OS.Windows;
    using ZenriVel.Sequence;
    using Microsoft.Extensions.Logging;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class Form1 : FormBaseSequencer, IProcessKey
    {
        private void VisitZenriVelOnTheWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null lookup becomes a placeholder string, so the open attempt, the warning log and
            // the message box all have something to show.
            string url = LOROnlineLinks.Instance.GetUrl("HOMEPAGE") ?? "<NOT AVAILABLE>";
            try
            {
                NetworkUtils.OpenWebPage(url);
            }
            catch (Exception ex)
            {
                logger.LogWarning("{0}: unable to open {1}\n{2}",
                    nameof(VisitZenriVelOnTheWebToolStripMenuItem_Click), url, ex.ToString());
                // The full exception goes only to the log; the user sees just the URL that could
                // not be opened.
                MessageBox.Show("Unable to open " + url);
            }
        }

        private void HelpIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LORHelpFile.Instance.ShowHelpIndex();
        }

        private void HelpSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LORHelpFile.Instance.ShowHelpSearch();
        }

        private void FileReferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ShowFileReferences();
        }

        /// <summary>
        /// All three outputs are set to empty strings first, so the caller always gets non-null
        /// text, even when the tag library throws on an unreadable or missing file.
        /// </summary>
        private void GetMusicTags(string mediaFile, out string artist, out string title, out string album)
        {
            artist = string.Empty;
            title = string.Empty;
            album = string.Empty;
            try
            {
                var m = new Track(mediaFile);
                artist = m.Artist;
                title = m.Title;
                album = m.Album;
            }
            catch (Exception ex)
            {
                // Errors are reported through LogUtils and swallowed; tag reading never stops the
                // caller.
                LogUtils.Instance.SendErrorToLOR(logger, ex, "GetMusicTags " + mediaFile);
            }
        }

        /// <summary>
        /// Builds the media window a new sequence tab plays through; returns null after logging and
        /// telling the user when construction throws.
        /// </summary>
        internal FormMediaPlayer? CreateMediaWindow()
        {
            FormMediaPlayer? mediaPlayer = null;
            try
            {
                // The new media window starts at the same volume as the preview playback window,
                // so a newly opened tab does not jump in loudness.
                mediaPlayer = new FormMediaPlayer(this)
                {
                    Volume = this.previewPlaybackWindow.Volume
                };
            }
            catch (Exception e)
            {
                LogUtils.Instance.SendErrorToLOR(logger, e, "Form1.CreateMediaWindow");
                // That one COM HResult gets the dedicated message from MediaUtils; every other
                // failure shows the generic text followed by the exception message.
                var msg = e is COMException && e.HResult == unchecked((int)0x80040154) ? MediaUtils.WindowsMediaPlayerMissingError() :
                    "A problem occurred while opening the media player:\n\n" + e.Message;

                _ = FlexibleMessageBox.Show(this, msg, Application.ProductName);
                mediaPlayer = null;
            }

            return mediaPlayer;
        }

        /// <summary>True when the sequence has a media file that is there to play.</summary>
        internal bool CheckOpenMedia(SequenceClass sequence) => !sequence.IsAnimation && sequence.MediaFileExists;

        /// <summary>
        /// Adds a sequence to the UI as a child window.
        /// </summary>
        /// <param name="seq">The sequence to build the child window against.</param>
        /// <returns>The SequenceTab_Control created for the new child window</returns>
        private SequenceTab_Control? AddSequenceControl(SequenceClass seq, string tabName, AudioWizards audioWizard)
        {
            // No tab is built without a working OpenGL check and loaded settings; both failures
            // return null before any window is created.
            if (!this.CheckOpenGLOk() || this.settings == null)
            {
                return null;
            }

            logger.LogInformation("{method} {name}", nameof(AddSequenceControl), tabName);

            SequenceTab_Control? newSeqControl = null;

            // The media window is created before the tab because the tab's constructor takes it; a
            // null media window or a missing comm client ends the call with null.
            FormMediaPlayer? newMediaWindow = this.CreateMediaWindow();
            if (newMediaWindow == null || this.CommClient == null)
            {
                return null;
            }

            // The wait cursor covers construction, showing and Init; both the success path and the
            // catch put the old cursor back.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                newSeqControl = new SequenceTab_Control(seq, this, newMediaWindow, this.CommClient,
                this.lorActivation, this.settings)
                {
                    TabText = tabName,
                    ToolTipText = seq.Filepath ?? string.Empty
                };
                // The tab is shown in the dock panel as a document before UpdateTheme and Init run
                // on it.
                newSeqControl.Show(this.dockPanel1, DockState.Document);
                newSeqControl.UpdateTheme();
                newSeqControl.Init(audioWizard);

                // Called once by hand so the tab shows the sequence's current unsaved state; the
                // subscription below only covers later changes.
                this.HandleUnsavedStatusChange(newSeqControl, seq);
                Cursor.Current = oldCursor;

                // These lambdas capture this tab and sequence, so each sequence's events update
                // only its own tab.
                seq.UnsavedStatusChanged += (_, _) => this.HandleUnsavedStatusChange(newSeqControl, seq);
                seq.FilenameChanged += (_, _) => this.HandleFilenameChanged(newSeqControl, seq);
                // Both close handlers are removed again in SeqControl_FormClosed.
                newSeqControl.FormClosing += this.SeqControl_FormClosing;
                newSeqControl.FormClosed += this.SeqControl_FormClosed;

                this.InvalidatePlaybackPreview();
                // The open count and the playback preview refresh happen only when every step
                // above succeeded.
                this.sequenceOpenCount++;
            }
            catch (Exception ex)
            {
                Cursor.Current = oldCursor;
                this.DisplayAndLogException("A problem occurred while opening the sequence", ex, nameof(AddSequenceControl));
                // A half-built tab is closed on failure, and the method returns null as in the
                // early exits.
                newSeqControl?.Close();
                newSeqControl = null;
            }

            return newSeqControl;
        }

        /// <summary>
        /// Runs after a tab has closed: detaches the handlers AddSequenceControl attached, forces a
        /// garbage collection and always hides the close-wait dialog that SeqControl_FormClosing
        /// showed.
        /// </summary>
        private void SeqControl_FormClosed(object? sender, FormClosedEventArgs e)
        {
            try
            {
                if (sender is SequenceTab_Control stc)
                {
                    stc.FormClosing -= this.SeqControl_FormClosing;
                    stc.FormClosed -= this.SeqControl_FormClosed;

                    logger.LogInformation("SeqControl_FormClosed: GC start");
                    // Forces a full collection straight after the tab closes; the log lines around
                    // it record when it starts and ends.
                    GC.Collect();
                    logger.LogInformation("SeqControl_FormClosed: GC end");
                }
            }
            catch (Exception)
            {
                //do nothing
            }
            finally
            {
                // In finally so the wait dialog is hidden even if unhooking or collection throws.
                this.closeFileWait.Hide();
            }
        }

        private void SeqControl_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // A close already cancelled by another handler is left alone, and nothing here runs
            // for senders that are not sequence tabs.
            if (sender is not SequenceTab_Control stc || e.Cancel)
            {
                return;
            }

            // On a Windows shutdown the save check is skipped so the tab never blocks the session
            // ending; otherwise a false result from CheckBeforeClosing keeps the tab open.
            if (e.CloseReason != CloseReason.WindowsShutDown && !this.CheckBeforeClosing(stc))
            {
                e.Cancel = true;
                // The cancel is also recorded in closeAllCancelled, the form-level flag for this
                // case.
                this.closeAllCancelled = true;
                return;
            }

            logger.LogInformation("SeqControl_FormClosing: reason={reason}", e.CloseReason);

            //this is a subform so show the close wait dialog and refresh - otherwise the UI will just freeze
            try
            {
                // Shown only once even when several tabs close in a row; DoEvents lets it paint
                // before the close work starts.
                if (!this.closeFileWait.Visible)
                {
                    this.closeFileWait.ShowCenter(this);
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
                //do nothing
            }

            try
            {
                // The current effect is stopped and the tab's calculations cancelled before it
                // goes away.
                this.StopCurrentEffect();

                // The file path is read before CancelCalculations so the MRU menu gets the closed
                // file; unsaved sequences with no path are not added.
                var fname = stc.Sequence?.Filepath;
                stc.CancelCalculations();

                if (!string.IsNullOrEmpty(fname))
                {
                    this.UpdateMRUMenu(fname);
                }
            }
            catch (Exception ex)
            {
                this.DisplayAndLogException("A problem occurred while closing the sequence:", ex, nameof(SeqControl_FormClosing));
            }

            try
            {
                if (stc.Sequence != null)
                {
                    // Session length in seconds from the tab's StartTime to now; telemetry may be
                    // null and any failure in reporting is ignored.
                    var duration = (DateTime.UtcNow - stc.StartTime).TotalSeconds;
                    this.telemetry?.SequenceClosing(duration, stc.Sequence, this.AppVersionText, stc.SaveCount, stc.PlayCount, this.lorActivation);
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// The author for new sequences: the registry setting when it is non-empty, else the
        /// license holder when that is non-empty, else the registry value as read.
        /// </summary>
        private string GetDefaultAuthor()
        {
            var author = SeqRegistry.Instance.NewSequenceAuthor;
            if (string.IsNullOrEmpty(author) && !string.IsNullOrEmpty(this.lorActivation.LicenseHolder))
            {
                return this.lorActivation.LicenseHolder;
            }

            return author;
        }

        private void NewMusicalSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateSequenceMusic(null);
        }

        private void NewAnimationSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateSequenceAnim(null);
        }

        private void SaveZoomPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var seq = this.CurrentSeqCtl;
            if (seq != null)
            {
                seq.GetZoom(out var zoomH, out var zoomW);
                // Width is stored as an integer percentage and height as is; a width factor of
                // 1.25 is written as 125, and the apply handler divides by 100 to get 1.25 back.
                LORRegistry.SetIntegerValue(SeqRegistry.Instance.SettingsKey, "ZoomWidth", (int)(zoomW * 100));
                LORRegistry.SetIntegerValue(SeqRegistry.Instance.SettingsKey, "ZoomHeight", zoomH);
            }
        }

        private void ApplySavedPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var seq = this.CurrentSeqCtl;
            if (seq != null)
            {
                int zoomW = LORRegistry.GetIntegerValue(SeqRegistry.Instance.SettingsKey, "ZoomWidth", -1);
                // Height falls back to 20 when nothing is saved, the same height the
                // system-defaults handler passes.
                int zoomH = LORRegistry.GetIntegerValue(SeqRegistry.Instance.SettingsKey, "ZoomHeight", 20);
                seq.SetZoom(zoomH, zoomW / 100d);
            }
        }

        private void ApplySystemDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.SetZoom(20, -1);
        }

        private void SequenceInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.EditSequenceInfo();
        }

        private void MediaFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog runs only with a selected tab; a protected animation sequence is refused
            // before the prompt.
            var seq = this.CurrentSeqCtl;
            if (seq == null)
            {
                _ = FlexibleMessageBox.Show(this, "No sequence is selected", "Change Media File");
                return;
            }

            if (seq.IsProtected && seq.Sequence != null && seq.Sequence.IsAnimation)
            {
                _ = FlexibleMessageBox.Show(this, "Cannot assign a media file to an animation sequence that is protected",
                    "Change Media File");
                return;
            }

            // The prompt starts from the tab's current music file and hands back both the new file
            // and an offset; nothing changes when it returns false.
            if (MediaUtils.PromptForMediaFile(this, seq.MusicFilename, out string newMediaFile, out int newOffset))
            {
                seq.ChangeMediaFile(newMediaFile, newOffset);
            }
        }

        private void ConvertToAnimationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ConvertToAnimation();
        }

        private void ChangeSequenceLengthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ChangeSequenceLength();
        }

        /// <summary>
        /// Assigns a shell command to the current sequence by key; the command texts live in
        /// shellCommands and the sequence keeps only the key.
        /// </summary>
        private void WindowsCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.lorActivation.SupportsShellCommands)
            {
                this.DisplayAndLogMessage("Windows shell commands are not supported at this license level.", nameof(this.WindowsCommandToolStripMenuItem_Click));
                return;
            }

            var seq = this.CurrentSeqCtl;
            if (seq == null)
            {
                _ = FlexibleMessageBox.Show(this, "No sequence is selected", "Windows Shell Command");
                return;
            }

            // A tab without a sequence exits silently, without the message the missing-tab case
            // shows.
            if (seq.Sequence == null)
            {
                return;
            }

            var originalKey = seq.Sequence.CommandKey;

            using var dlg = new FormShellCommand(this.shellCommands, originalKey);
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Null stands for no command: it stays null when None is chosen, and also when New is
            // chosen with blank text.
            string? newCmdKey = null;

            if (!dlg.IsNone)
            {
                var newCmd = dlg.ShellCommand;
                // New non-blank text is added to the shared list with its window style and gets a
                // fresh key, while an existing pick reuses its key.
                if (dlg.IsNew && !string.IsNullOrWhiteSpace(newCmd))
                {
                    //save it if it's new
                    newCmdKey = this.shellCommands.AddEntry(newCmd, dlg.WindowStyle);
                }
                else if (dlg.IsExisting)
                {
                    newCmdKey = dlg.ExistingKey;
                }
            }

            // The sequence is marked unsaved only when the key actually changed; picking the
            // command it already had, or None on a sequence without one, leaves it clean.
            if (newCmdKey != originalKey)
            {
                seq.Sequence.CommandKey = newCmdKey;
                seq.Sequence.UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Runs the command bound to the key in commandInfo; returns null without running anything
        /// when the preference turns shell commands off or the key is not in shellCommands,
        /// otherwise whatever WinShellCommand.Execute returns.
        /// </summary>
        internal string? RunShellCommand(IShellCommandInfo commandInfo)
        {
            if (!SeqRegistry.Instance.RunShellCommandsInSequencer)
            {
                return null;
            }

            if (!this.shellCommands.TryGetEntry(commandInfo.CommandKey, out string? cmd, out int style))
            {
                return null;
            }

            return WinShellCommand.Execute(cmd, style, commandInfo, logger);
        }

        private void SequenceToolStripMenuItem_DropDownOpening(object? sender, EventArgs e)
        {
            // Recomputed each time the Sequence menu opens; with no sequence open every flag below
            // is false, so the editing items are hidden.
            var curSeq = this.CurrentSeqCtl?.Sequence;
            var isAnimation = curSeq != null && curSeq.IsAnimation;
            var isMusic = curSeq != null && !curSeq.IsAnimation;
            var isEditable = curSeq != null && !curSeq.IsProtected;

            this.convertToAnimationToolStripMenuItem.Visible = isEditable;
            // Visible for any editable sequence, but only clickable when it is still a music
            // sequence.
            this.convertToAnimationToolStripMenuItem.Enabled = isMusic;
            this.skewToolStripMenuItem.Visible = isEditable;
            this.changeSequenceLengthToolStripMenuItem.Visible = isEditable;
            this.manageArchivedPropsToolStripMenuItem.Visible = isEditable;
            this.manageRGBAggregatesToolStripMenuItem.Visible = isEditable;
            this.managePictureEffectsToolStripMenuItem.Visible = isEditable && this.lorActivation.SupportsIntensityFiles;
            this.gridConfigToolStripMenuItem.Visible = isEditable;
            // Only offered when the sequence has a path that exists on disk, so unsaved sequences
            // don't show it.
            this.viewSequenceFolderToolStripMenuItem.Visible = curSeq != null && !string.IsNullOrEmpty(curSeq.Filepath) && File.Exists(curSeq.Filepath);
            // Mirrors CheckOpenMedia: only a music sequence whose media file exists can be
            // converted.
            this.convertMediaToWAVFileToolStripMenuItem.Visible = curSeq != null && !curSeq.IsAnimation && curSeq.MediaFileExists;
            this.deleteGridRowsToolStripMenuItem.Visible = isEditable && this.lorActivation.SupportsIntensityFiles;
            this.addNewToolStripMenuItem.Visible = isEditable;
            this.addLoopLevelToolStripMenuItem.Visible = isEditable && isAnimation;
            this.addEmptyBeatChannelToolStripMenuItem.Visible = isEditable && isMusic;
            this.addSubsequenceToolStripMenuItem.Visible = isEditable && this.lorActivation.SupportsSubsequence;
            this.smoothToFadesLevelToolStripMenuItem.Visible = isEditable;

            // The ranges cover every integer, so with a sequence open exactly one level is
            // checked: 2 checks Mild, 4 checks Moderate, 7 checks Aggressive and a negative value
            // checks None.
            this.noneToolStripMenuItem.Checked = (curSeq != null && curSeq.MergeEffectsDelta <= 0);
            this.mildToolStripMenuItem.Checked = (curSeq != null && curSeq.MergeEffectsDelta >= 1 && curSeq.MergeEffectsDelta < 3);
            this.moderateToolStripMenuItem.Checked = (curSeq != null && curSeq.MergeEffectsDelta >= 3 && curSeq.MergeEffectsDelta < 5);
            this.aggressiveToolStripMenuItem.Checked = (curSeq != null && curSeq.MergeEffectsDelta >= 5);
        }

        private void ToolsToolStripMenuItem_DropDownOpening(object? sender, EventArgs e)
        {
            var curSeq = this.CurrentSeqCtl?.Sequence;

            //handle no sequence
            if (this.CurrentSeqCtl == null || curSeq == null)
            {
                this.zoomPreferencesToolStripMenuItem.Enabled = false;
                this.mIDIWizardToolStripMenuItem.Enabled = false;
                this.beatWizardToolStripMenuItem.Enabled = false;
                this.vUWizardToolStripMenuItem.Enabled = false;
                this.tapperWizardToolStripMenuItem.Enabled = false;
                this.effectGeneratorToolStripMenuItem.Enabled = true;
                return;
            }

            // The wizards need an unprotected music sequence; MIDI media allows only the MIDI
            // wizard, other media the beat and VU wizards, and the tapper works with either.
            var isMusicNormal = !curSeq.IsProtected && !curSeq.IsAnimation;
            var isMidiMedia = curSeq.IsMidiMedia;

            this.zoomPreferencesToolStripMenuItem.Enabled = true;
            this.mIDIWizardToolStripMenuItem.Enabled = isMusicNormal && isMidiMedia;
            this.beatWizardToolStripMenuItem.Enabled = isMusicNormal && !isMidiMedia;
            this.vUWizardToolStripMenuItem.Enabled = isMusicNormal && !isMidiMedia;
            this.tapperWizardToolStripMenuItem.Enabled = isMusicNormal;
            // The effect generator is only enabled while the tab's toolbar is in Select mode.
            this.effectGeneratorToolStripMenuItem.Enabled = this.CurrentSeqCtl.CurrentToolbarAction == ToolbarAction.Select;
        }

        private void WindowsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Each window entry is enabled only while its window is hidden, since
            // MakeWindowVisible does nothing useful for a window already shown as a document or
            // floating.
            this.playbackWindowToolStripMenuItem.Enabled = this.previewPlaybackWindow.DockState == DockState.Hidden;

            var pm = this.PreviewMgmtWindow;
            if (pm != null)
            {
                this.previewsToolStripMenuItem.Enabled = pm.DockState == DockState.Hidden;
            }

            this.controlLightsToolStripMenuItem.Enabled = this.controlLightsWindow.DockState == DockState.Hidden;

            var sp = this.startPage;
            if (sp != null)
            {
                this.viewStartPageToolStripMenuItem.Enabled = sp.DockState == DockState.Hidden;
            }

            this.viewCurrentEffectWindowToolStripMenuItem.Enabled = this.effectSamplesWindow.DockState == DockState.Hidden;
            this.viewAudioSettingsWindowToolStripMenuItem.Enabled = this.audioSettingsWindow.DockState == DockState.Hidden;

            var activeContent = this.CurrentDockContent;
            // Floating is offered only when the active content allows the Float area and is not
            // already floating.
            this.floatCurrentWindowToolStripMenuItem.Enabled = activeContent != null &&
                activeContent.DockHandler.DockAreas.HasFlag(WeifenLuo.WinFormsUI.Docking.DockAreas.Float) &&
                activeContent.DockHandler.IsFloat == false;
            // Tidies separators that can end up next to each other in this drop-down.
            FormUtils.RemoveDupSeparators(this.windowsToolStripMenuItem.DropDownItems);
        }

        /// <summary>
        /// Shows the window when it is hidden and hides it in every other state, including
        /// auto-hide and floating.
        /// </summary>
        private static void ToggleWindowVisibility(WeifenLuo.WinFormsUI.Docking.IDockContent contentWindow)
        {
            if (contentWindow.DockHandler.DockState == WeifenLuo.WinFormsUI.Docking.DockState.Hidden)
            {
                contentWindow.DockHandler.Show();
            }
            else
            {
                contentWindow.DockHandler.Hide();
            }
        }

        /// <summary>
        /// Brings a dock window into view without moving it more than needed: hidden windows are
        /// shown, auto-hide windows are pinned to their own side, docked ones are activated, and
        /// documents and floating windows stay as they are.
        /// </summary>
        private static void MakeWindowVisible(WeifenLuo.WinFormsUI.Docking.IDockContent? contentWindow)
        {
            if (contentWindow == null)
            {
                return;
            }

            switch (contentWindow.DockHandler.DockState)
            {
                case DockState.Hidden:
                    contentWindow.DockHandler.Show();
                    break;

                // Switching from an auto-hide state to the plain docked state on the same side
                // pins the window open.
                case DockState.DockBottomAutoHide:
                    contentWindow.DockHandler.DockState = DockState.DockBottom;
                    break;

                case DockState.DockRightAutoHide:
                    contentWindow.DockHandler.DockState = DockState.DockRight;
                    break;

                case DockState.DockTopAutoHide:
                    contentWindow.DockHandler.DockState = DockState.DockTop;
                    break;

                case DockState.DockLeftAutoHide:
                    contentWindow.DockHandler.DockState = DockState.DockLeft;
                    break;

                case DockState.DockBottom:
                case DockState.DockRight:
                case DockState.DockTop:
                case DockState.DockLeft:
                    //to bring to the front
                    contentWindow.DockHandler.Activate();
                    break;

                case DockState.Document:
                case DockState.Float:
                default:
                    //just leave it alone
                    break;
            }
        }

        private void PlaybackWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MakeWindowVisible(this.previewPlaybackWindow);
        }

        private void PreviewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The preview management window may be null; then the click does nothing.
            var pm = this.PreviewMgmtWindow;
            if (pm != null)
            {
                MakeWindowVisible(pm);
            }
        }

        private void ControlLightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MakeWindowVisible(this.controlLightsWindow);
        }

        private void ViewEffectSamplesWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MakeWindowVisible(this.effectSamplesWindow);
        }

        private void ViewAudioSettingsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowAudioSettingsWindow();
        }

        private void ViewStartPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MakeWindowVisible(this.startPage);
        }

        private void SequencerPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.UpdatePreferences();
        }

        private void SkewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.SkewAll();
        }

        private void ManageArchivedPropsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ManageArchivedProps();
        }

        private void ExportAsProtectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Playback is stopped first, so it runs even when one of the checks below rejects the
            // export.
            this.StopPlayback(false);
            var seq = this.CurrentSeqCtl;
            // Checks run in order: an active sequence, not already protected, no demo features
            // used, a license that allows protected sequences, and a previous regular save.
            if (seq == null || seq.Sequence == null)
            {
                _ = FlexibleMessageBox.Show(this, "There is no active sequence to save", "Export As Protected");
                return;
            }
            if (seq.IsProtected)
            {
                _ = FlexibleMessageBox.Show(this, "This sequence is already protected", "Export As Protected");
                return;
            }
            if (seq.DemoFeatureUsed)
            {
                _ = FlexibleMessageBox.Show(this, DemoModeNoSave, "Export As Protected");
                return;
            }
            if (!this.lorActivation.SupportsCreatingProtectedSequences)
            {
                _ = FlexibleMessageBox.Show(this, "Creation of protected sequences is not supported at this license level.", "Export As Protected");
                return;
            }

            string sFname = seq.Sequence.Filepath;

            // A sequence never saved, or one still marked SaveAsNew, has no real file to base the
            // export on, so a regular save is required first.
            if (seq.SaveAsNew || string.IsNullOrEmpty(sFname))
            {
                _ = FlexibleMessageBox.Show(this, "You must perform a regular save before performing this operation", "Export As Protected");
                return;
            }

            // The suggested export name is the sequence's path with the .lorprot extension, in the
            // same folder.
            string sExportFile = Path.ChangeExtension(sFname, ".lorprot");

            DialogResult result;
            using (FormMultilineText frm = new())
            {
                frm.Text = "Export As Protected";
                frm.Prompt = "Enter text that will be displayed when the protected sequence is opened in the Sequencer:";
                result = frm.ShowDialog(this);
                // The trimmed text is stored on the sequence as soon as the dialog closes.
                seq.Sequence.ProtectedText = frm.TextEntry.Trim();
            }

            if (result != DialogResult.OK) //cancelled
            {
                return;
            }

            string newfile;
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.DefaultExt = ".lorprot";
                saveFileDialog.Filter = "LOR S5 Protected Sequence (*.lorprot)|*.lorprot";

                saveFileDialog.InitialDirectory = Path.GetDirectoryName(sExportFile);
                saveFileDialog.FileName = Path.GetFileName(sExportFile);
                saveFileDialog.Title = "Export As Protected";
                saveFileDialog.AddExtension = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;

                result = saveFileDialog.ShowDialog(this);
                newfile = saveFileDialog.FileName;
            }

            if (result != DialogResult.OK) //cancelled
            {
                return;
            }

            // The extension is forced to .lorprot whatever the user typed, so "show.txt" is saved
            // as "show.lorprot".
            string newfileLORProt = Path.ChangeExtension(newfile, ".lorprot");
            logger.LogInformation("ExportAsProtected() " + newfileLORProt);
            // The second argument to SaveFile is true here, unlike a plain save of the tab.
            _ = seq.SaveFile(newfileLORProt, true);
        }

        private void BeatWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AudioWizardBeats();
        }

        private void MidiWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AudioWizardMidi();
        }

        private void TapperWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AudioWizardTapper();
        }

        private void VuWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AudioWizardVu();
        }

        private void ExportFseqV1UncompressedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.CreateFalconFile(SequenceClass.FseqFormat.FSEQ_V1);
        }

        private void ExportFseqV2UncompressedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.CreateFalconFile(SequenceClass.FseqFormat.FSEQ_V2);
        }

        private void AddEmptyBeatChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty string is passed as the name for the added beat channel.
            this.CurrentSeqCtl?.AddBeatChannels(string.Empty);
        }

        private void AddLoopLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AddLoopChannel();
        }

        private void AddSubsequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AddSubsequence();
        }

        private void AddRGBAggregateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.AddRGBAggregate(this);
        }

        private void ExportChannelConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ExportGridConfig();
        }

        private void ImportChannelConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ImportGridConfig();
        }

        private void WarnAboutBeta()
        {
            // The message box appears only when the activation returns a non-empty beta message.
            var msg = this.lorActivation.GetBetaMessage();
            if (!string.IsNullOrEmpty(msg))
            {
                _ = MessageBox.Show(this, msg, "Beta Licensing");
            }
        }

        private void ShortcutKeysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpFile.ShowHelpTopic(HelpFile.Topics.keyboard);
        }

        private void DeleteGridRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.DeleteGridRows();
        }

        /// <summary>
        /// Popups are held back while an effect dialog is visible or while the current tab says it
        /// cannot show one; with no tab open only the effect dialog matters.
        /// </summary>
        private bool CanShowPopup()
        {
            var seq = this.CurrentSeqCtl;
            return !this.EffectDialogVisible && (seq == null || seq.CanShowPopup());
        }

        /// <summary>
        /// The watcher only enables the timer, so a burst of Changed events for the user .xml files
        /// ends in one check on the next tick.
        /// </summary>
        private void FileSystemWatcherCommonData_Changed(object? sender, FileSystemEventArgs e)
        {
            logger.LogInformation("fileSystemWatcher: {0} {1}", e.ChangeType, e.Name);
            this.timerFileWatcher.Enabled = true;
        }

        private void TimerFileWatcher_Tick(object? sender, EventArgs e)
        {
            // While a popup is not allowed the timer stays enabled, so the check is retried every
            // tick until it is.
            if (!this.CanShowPopup())
            {
                return;
            }

            // The timer is turned off before checking, so each batch of changes is reported once.
            this.timerFileWatcher.Enabled = false;
            List<string> updatedFiles = this.CheckCommonDataFiles().ToList();
            if (updatedFiles.Count == 0)
            {
                return;
            }

            // Files are listed one per line between the lead text and the restart request.
            var msg = "One or more key files have been changed by an external program.\n\n" +
                string.Join(Environment.NewLine, updatedFiles) +
                "\n\nPlease restart the application to load the updates.";
            this.DisplayAndLogMessage(msg, nameof(this.TimerFileWatcher_Tick));
        }

        private void DockPanel1_ActiveDocumentChanged(object? sender, EventArgs e)
        {
            logger.LogInformation("DockPanel1_ActiveDocumentChanged");

            // Playback on the previously active tab is stopped unless that tab is already being
            // disposed.
            if (this.lastActiveSequenceControl != null && !this.lastActiveSequenceControl.DisposeStarted)
            {
                this.lastActiveSequenceControl.StopLocalPlayback(false);
            }

            this.StopCurrentEffect();

            var newSeqCtl = this.CurrentSeqCtl;
            // The new tab takes the focus, stops any playback of its own, becomes the tracked
            // last-active tab and pushes its status, playback state and waveform height to the
            // shared windows.
            if (newSeqCtl != null && !newSeqCtl.DisposeStarted)
            {
                this.ActiveControl = newSeqCtl;

                newSeqCtl.StopLocalPlayback(false);
                this.lastActiveSequenceControl = newSeqCtl;
                newSeqCtl.UpdateStatusBar();
                newSeqCtl.UpdatePlaybackWindowStatus(this.HasCurrentMotionEffect);
                this.audioSettingsWindow.SetTimelineControl(newSeqCtl, newSeqCtl.WaveformHeight);
            }
            else
            {
                // With no active tab the status bar gets -1 placeholders and the audio settings
                // window is detached from any timeline.
                this.lastActiveSequenceControl = null;
                this.UpdateStatusBar(-1, -1, -1, null, false);
                this.audioSettingsWindow.SetTimelineControl(null, 0);
            }

            this.UpdatePlaybackWindowToolbar();
            // The effect samples window's sequence button follows whether a tab is active.
            this.effectSamplesWindow.SequenceButtonEnabled = newSeqCtl != null;

            this.EnableMenuItems();
            this.InvalidatePlaybackPreview();
        }

        private CommClient? CommClient { get; set; }

        /// <summary>File holding the dock layout between runs.</summary>
        private static string LayoutFile => Path.Combine(Global.LORPath.GetDirectory(PathIds.UserSettings), "SequencerLayout.xml");

        private void Form1_Load(object? sender, EventArgs e)
        {
            // Window bounds from the last run, kept only when they still fall on a screen.
            var key = SeqRegistry.Instance.WindowLocationKey;
            // Each stored coordinate defaults to the form's current value, so a missing registry
            // entry keeps the designer's position or size.
            var bounds = new System.Drawing.Rectangle(LORRegistry.GetIntegerValue(key, "Left", Left), LORRegistry.GetIntegerValue(key, "Top", Top),
                LORRegistry.GetIntegerValue(key, "Width", Width), LORRegistry.GetIntegerValue(key, "Height", Height));
            // The saved bounds are applied only if they touch the working area of some screen, so
            // a window saved on a monitor that is now gone opens where it would by default.
            if (Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
            {
                Bounds = bounds;
            }

            if (LORRegistry.GetIntegerValue(key, "Maximized", 0) != 0)
            {
                WindowState = FormWindowState.Maximized;
            }

            // The default layout is used when the preference asks for it, when no layout file
            // exists or when LoadLayout reports failure.
            if (SeqRegistry.Instance.DefaultWindowsAtStart || !File.Exists(LayoutFile) || !this.LoadLayout())
            {
                this.SetDefaultLayout();
            }

            // The dock windows take the theme's colours once they are in the dock panel.
            this.PreviewMgmtWindow?.UpdateTheme();
            this.controlLightsWindow.UpdateTheme();
            this.effectSamplesWindow.UpdateTheme();
            this.audioSettingsWindow.UpdateTheme();
        }

        private async void Form1_ShownAsync(object? sender, EventArgs e)
        {
            // Clears the splash reference at the start of the Shown handler.
            this.splash = null;
            try
            {
                this.CheckOpenGLOk();
                ZenriVel.Preview.PreviewCollections.Load();
                this.PreviewMgmtWindow?.LoadListOfPreviews();

                this.effectSamplesWindow.Init(string.Empty);
                // Favourites are loaded only when their file exists; InitCollection runs in both
                // cases.
                if (this.EffectFavorites.FileExists())
                {
                    _ = await this.EffectFavorites.LoadAsync(new Progress<int>(), CancellationToken.None);
                }
                // The user's folder comes before the read-only shared favourites installed beside the program.
                this.EffectFavorites.InitCollection(null);
                this.EffectFavorites.ReadSharedFavorites(Path.Combine(Application.StartupPath, "SharedFavorites.xml"));
                this.effectSamplesWindow.ReloadEffectTreeFavs(this.EffectFavorites);

                // The comm client is created before SharedOutput.Init, which takes it, and before
                // the light controller is set on SharedOutput.
                this.CommClient = new CommClient();
                SharedOutput.Init(this.CommClient);
                SharedOutput.Instance.SetMasterLightController(this.controlLightsWindow);
                // Lights are enabled at start, if the preferences ask for it, only when the Control Panel
                // answers; the failure message is hooked up afterwards, as a Control Panel not running is no fault here.
                this.controlLightsWindow.LightsEnabled = SeqRegistry.Instance.ControlLightsAtStart;
                // The &= clears the enabled flag when the client did not connect, so lights are on
                // only when both the preference and the connection allow it.
                this.controlLightsWindow.LightsEnabled &= this.CommClient.IsConnected;
                this.CommClient.ConnectionFailure += this.CommClient_ConnectionFailure;

                var userDir = Global.LORPath.GetDirectory(PathIds.UserSettings);
                // SynchronizingObject makes the watcher raise Changed on the UI thread, so its
                // handler can touch the timer directly.
                this.fileSystemWatcherCommonData = new FileSystemWatcher(userDir, "*.xml") { SynchronizingObject = this };
                this.fileSystemWatcherCommonData.Changed += this.FileSystemWatcherCommonData_Changed;
                this.fileSystemWatcherCommonData.EnableRaisingEvents = true;

                KeyMaps.Instance.Load();
                SequenceTooltipSettings.Load();
                // Telemetry is fetched last; if any earlier step throws, it stays unset, which the
                // closing code allows by using a null-conditional call.
                this.telemetry = await Telemetry.GetInstanceAsync();
            }
            catch (Exception ex)
            {
                this.DisplayAndLogException("A problem occurred while starting the sequencer:", ex, nameof(Form1_ShownAsync));
            }

            // These run whether or not startup threw, so the menus, status bar and command-line
            // files are always processed.
            this.UpdateMRUMenu();
            this.EnableMenuItems();
            this.UpdateStatusBar(-1, -1, -1, null, false);
            this.WarnAboutBeta();
            // The first command-line element is the program path, so it is skipped.
            this.ProcessCommandLineArgs(Environment.GetCommandLineArgs().Skip(1));
        }

        /// <summary>Keeps the main window's bounds in the registry and the dock layout in the user folder.</summary>
        private void SaveFormLocations()
        {
            var key = SeqRegistry.Instance.WindowLocationKey;
            // When maximized or minimized, RestoreBounds is saved instead of the current bounds so
            // the next start gets a normal-sized window; maximized state is stored separately.
            var bounds = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
            LORRegistry.SetIntegerValue(key, "Left", bounds.Left);
            LORRegistry.SetIntegerValue(key, "Top", bounds.Top);
            LORRegistry.SetIntegerValue(key, "Width", bounds.Width);
            LORRegistry.SetIntegerValue(key, "Height", bounds.Height);
            LORRegistry.SetIntegerValue(key, "Maximized", this.WindowState == FormWindowState.Maximized ? 1 : 0);
            this.dockPanel1.SaveAsXml(LayoutFile);
        }

        /// <summary>Places the dock windows as saved; false when the saved layout cannot be used.</summary>
        private bool LoadLayout()
        {
            // Only these windows can be placed from the saved layout; null entries are skipped.
            var windows = new IDockContent?[] { this.startPage, this.previewPlaybackWindow, this.PreviewMgmtWindow, this.controlLightsWindow,
                this.effectSamplesWindow, this.audioSettingsWindow };
            try
            {
                // The layout file stores each window by its type name, and the callback returns
                // the window whose runtime type matches; unknown names get null.
                this.dockPanel1.LoadFromXml(LayoutFile, persist => windows.FirstOrDefault(w => w != null && w.GetType().ToString() == persist));
                return true;
            }
            catch (Exception ex)
            {
                // Any load failure is logged as a warning and reported as false, and Form1_Load
                // then falls back to SetDefaultLayout.
                logger.LogWarning("LoadLayout: {0}", ex.Message);
                return false;
            }
        }

        /// <summary>The start page as a document, previews and effect samples on the left, playback and lights on the right, audio settings below.</summary>
        private void SetDefaultLayout()
        {
            // The start page and preview management window may be null and are skipped then; the
            // rest are always shown.
            this.startPage?.Show(this.dockPanel1, DockState.Document);
            this.PreviewMgmtWindow?.Show(this.dockPanel1, DockState.DockLeft);
            this.effectSamplesWindow.Show(this.dockPanel1, DockState.DockLeft);
            this.previewPlaybackWindow.Show(this.dockPanel1, DockState.DockRight);
            this.controlLightsWindow.Show(this.dockPanel1, DockState.DockRight);
            this.audioSettingsWindow.Show(this.dockPanel1, DockState.DockBottomAutoHide);
        }

        internal void TogglePreviewWindow()
        {
            ToggleWindowVisibility(this.previewPlaybackWindow);
        }

        internal void MakeVisibleEffectSamples()
        {
            MakeWindowVisible(this.effectSamplesWindow);
        }

        internal void ShowAudioSettingsWindow()
        {
            MakeWindowVisible(this.audioSettingsWindow);
        }

        private void ViewSequenceFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var path = this.CurrentSeqCtl?.Sequence?.Filepath;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                // Only opened when the sequence has a path that exists; the null-forgiving
                // operator relies on that check.
                NetworkUtils.OpenFolder(Path.GetDirectoryName(path)!);
            }
        }

        /// <summary>
        /// Writes the current sequence's media as a 16-bit WAV file (the decoded audio, mixed down
        /// to one channel) and makes it the sequence's media file.
        /// </summary>
        private void ConvertMediaToWavFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var seq = this.CurrentSeqCtl;
            var media = seq?.Sequence?.MediaFilename;
            // Nothing happens when there is no tab, no media name or the media file is missing.
            if (seq == null || string.IsNullOrEmpty(media) || !File.Exists(media))
            {
                return;
            }

            using var dlg = new SaveFileDialog
            {
                Title = "Convert Media to WAV File",
                Filter = "WAV files (*.wav)|*.wav",
                InitialDirectory = Path.GetDirectoryName(media),
                FileName = Path.GetFileNameWithoutExtension(media) + ".wav",
                OverwritePrompt = true,
            };
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The WAV cannot overwrite the media it is being read from.
            if (FileUtils.PathsMatch(dlg.FileName, media!))
            {
                this.DisplayAndLogMessage("Choose a file name other than the media file itself.", nameof(this.ConvertMediaToWavFileToolStripMenuItem_Click));
                return;
            }

            var oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var source = MediaFile.OpenMediaFile(media!);
                // All samples are read into memory in one call and written as a single-channel
                // 16-bit file at the source's sample rate.
                var samples = source.ReadMonoSamples();
                using (var writer = new NAudio.Wave.WaveFileWriter(dlg.FileName, new NAudio.Wave.WaveFormat(source.SampleRate, 16, 1)))
                {
                    writer.WriteSamples(samples, 0, samples.Length);
                }

                // The writer is disposed first so the file is complete before the sequence
                // switches to it; the second argument is the duration times 100, truncated, so
                // 183.456 seconds gives 18345.
                seq.ChangeMediaFile(dlg.FileName, (int)(source.Duration * 100));
            }
            catch (Exception ex)
            {
                this.DisplayAndLogException("A problem occurred while converting the media file:", ex, nameof(this.ConvertMediaToWavFileToolStripMenuItem_Click));
            }
            finally
            {
                // The previous cursor comes back in finally, after success or failure alike.
                this.Cursor = oldCursor;
            }
        }

        private void ManageRGBAggregatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ManageRGBAggregates(this);
        }

        private void ManagePictureEffectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrentSeqCtl?.ManagePictureEffects();
        }

        /// <summary>Sets how strongly runs of effects are merged into fades; the menu buckets are 0, 1-2, 3-4 and 5 up.</summary>
        private void SetMergeEffectsDelta(int delta)
        {
            var seq = this.CurrentSeqCtl?.Sequence;
            // Setting the level the sequence already has does not mark it unsaved.
            if (seq != null && seq.MergeEffectsDelta != delta)
            {
                seq.MergeEffectsDelta = delta;
                seq.UnsavedChanges = true;
            }
        }

        private void NoneToolStripMenuItem_Click(object sender, EventArgs e) => this.SetMergeEffectsDelta(0);

        private void MildToolStripMenuItem_Click(object sender, EventArgs e) => this.SetMergeEffectsDelta(1);

        private void ModerateToolStripMenuItem_Click(object sender, EventArgs e) => this.SetMergeEffectsDelta(3);

        private void AggressiveToolStripMenuItem_Click(object sender, EventArgs e) => this.SetMergeEffectsDelta(5);

        private void SetSmoothToFadesDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var seq = this.CurrentSeqCtl?.Sequence;
            if (seq != null)
            {
                // Saves the current sequence's level as the registry default; the sequence itself
                // is unchanged.
                SeqRegistry.Instance.SmoothToFadesLevel = seq.MergeEffectsDelta;
            }
        }

        private void KeyboardPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using var form = new FormKeyboardPreferences();
            form.ShowDialog(this);
        }

        /// <summary>Offers the three themes; DockPanelSuite only takes a new theme before windows are shown, so it applies at the next start.</summary>
        private void ThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh context menu is built on every click, with the stored theme checked.
            var menu = new ContextMenuStrip();
            foreach (Themes theme in Enum.GetValues(typeof(Themes)))
            {
                var item = new ToolStripMenuItem(theme.ToString()) { Checked = SeqRegistry.Instance.Theme == theme };
                item.Click += (_, _) =>
                {
                    // Picking the theme already stored does nothing and shows no message.
                    if (SeqRegistry.Instance.Theme != theme)
                    {
                        SeqRegistry.Instance.Theme = theme;
                        _ = FlexibleMessageBox.Show(this, "The new theme is used the next time the sequencer starts.", "Theme");
                    }
                };
                menu.Items.Add(item);
            }

            // Dispose is posted with BeginInvoke so it runs after the Closed event has finished,
            // not while the menu is still handling it.
            menu.Closed += (_, _) => this.BeginInvoke(new MethodInvoker(menu.Dispose));
            menu.Show(Cursor.Position);
        }

        private void FloatCurrentWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var content = this.CurrentDockContent;
            // Same Float-area check as the Windows menu uses, so the command does nothing for
            // windows that cannot float.
            if (content != null && content.DockHandler.DockAreas.HasFlag(DockAreas.Float))
            {
                content.DockHandler.DockState = DockState.Float;
            }
        }

        private void ResetWindowLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every dock window is hidden first so SetDefaultLayout places all of them again from
            // scratch; null windows are skipped.
            foreach (var window in new DockContent?[] { this.startPage, this.PreviewMgmtWindow, this.effectSamplesWindow, this.previewPlaybackWindow,
                this.controlLightsWindow, this.audioSettingsWindow })
            {
                window?.DockHandler.Hide();
            }

            this.SetDefaultLayout();
        }

        /// <summary>
        /// Runs the keyboard map: keys bound in the current map (plus the default map when the
        /// current one includes it) run their actions, unless a text or number field has the focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When a text-taking control has the focus the key goes straight to the base handler;
            // otherwise a key the map handles is reported handled and base processing is skipped.
            return (!FocusedControlTakesText() && this.ProcessKey(keyData)) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Runs the actions the keyboard map binds to the key; false when none is bound. Other windows (the media window) hand their keys here.</summary>
        public bool ProcessKey(Keys keyData)
        {
            // Every bound action runs in order, and the key counts as handled when at least one
            // action was bound.
            var actions = GetKeyActions(keyData);
            foreach (var action in actions)
            {
                this.ProcessKeyAction(action);
            }

            return actions.Count > 0;
        }

        private static List<KeyAction> GetKeyActions(Keys keyData)
        {
            var maps = KeyMaps.Instance;
            // The current map is used, or the default map when none is set; the default map is
            // searched as well only when the current one misses the key, is not itself the default
            // and IncludeDefaults is set.
            var current = maps.CurrentMap ?? maps.DefaultMap;
            var entry = current.Mapping.FirstOrDefault(m => m.Key == keyData);
            if (entry == null && current != maps.DefaultMap && current.IncludeDefaults)
            {
                entry = maps.DefaultMap.Mapping.FirstOrDefault(m => m.Key == keyData);
            }

            // Returns a new list in every case, empty when no entry matches.
            return entry?.KeyActions.ToList() ?? new List<KeyAction>();
        }

        private bool FocusedControlTakesText()
        {
            // Follows nested containers' ActiveControl down to the innermost focused control, so a
            // text box inside a docked tab is found.
            Control? c = this.ActiveControl;
            while (c is ContainerControl cc && cc.ActiveControl != null)
            {
                c = cc.ActiveControl;
            }

            // Text boxes, up-down fields and editable combo boxes take typed keys; a DropDownList
            // combo does not, so shortcuts still work on it.
            return c is TextBoxBase || c is UpDownBase || (c is ComboBox cb && cb.DropDownStyle != ComboBoxStyle.DropDownList);
        }

        /// <summary>Main-window actions are run here; the others go to the current sequence tab.</summary>
        private void ProcessKeyAction(KeyAction action)
        {
            switch (action)
            {
                case KeyAction.File_New_Musical: this.CreateSequenceMusic(null); break;
                case KeyAction.File_New_Animation: this.CreateSequenceAnim(null); break;
                case KeyAction.File_Open: this.OpenFile(); break;
                case KeyAction.File_Save: this.SaveFile(); break;
                case KeyAction.File_Save_As: this.SaveFileAs(); break;
                case KeyAction.File_Save_Copy: this.SaveFileCopy(); break;
                case KeyAction.File_Close: this.CloseCurrentSequence(); break;
                case KeyAction.File_Close_All: this.CloseAllAndUpdateMRU(); break;
                case KeyAction.File_Export_Legacy: this.ExportAsLegacy(); break;
                case KeyAction.Exit_Program: this.Close(); break;
                case KeyAction.Help: HelpFile.ShowHelpTopic(HelpFile.Topics.main); break;
                case KeyAction.Sequencer_Preferences: this.UpdatePreferences(); break;
                case KeyAction.Toggle_Playback_Window: this.TogglePreviewWindow(); break;
                case KeyAction.Playback_Stop: this.StopPlayback(false); break;
                case KeyAction.Motion_Effect_Generator: this.ShowMotionEffectDialog(); break;
                case KeyAction.Next_Sequence_Tab: this.ActivateSequenceTab(1); break;
                case KeyAction.Previous_Sequence_Tab: this.ActivateSequenceTab(-1); break;
                // Actions not handled by the main window go to the current tab, and only when it
                // reports ReadyToProcessKey; otherwise they are dropped.
                default:
                    var seq = this.CurrentSeqCtl;
                    if (seq != null && seq.ReadyToProcessKey)
                    {
                        seq.ProcessKeyAction(action);
                    }

                    break;
            }
        }

        /// <summary>Activates the next (1) or previous (-1) sequence tab, wrapping around.</summary>
        private void ActivateSequenceTab(int step)
        {
            var tabs = this.OpenSequences.ToList();
            if (tabs.Count < 2)
            {
                return;
            }

            var index = tabs.IndexOf(this.CurrentSeqCtl!);
            // The double modulo keeps the index in range for negative steps: with 3 tabs and the
            // first active, step -1 gives ((0 - 1) % 3 + 3) % 3 = 2, the last tab.
            tabs[((index + step) % tabs.Count + tabs.Count) % tabs.Count].Activate();
        }
    }
}
