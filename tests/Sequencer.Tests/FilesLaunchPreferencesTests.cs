/*
 * These tests drive the main window and its sequence tabs through their own private handlers,
 * reached by reflection with Call and Field, mostly on an STA thread through RunSta. The callback
 * given to RunSta answers the dialogs that open, and the texts RunSta returns are searched for the
 * prompts that were shown. MainWindow builds a shown window without its start-up work, and
 * NewAnimation opens a sequence in it as the File menu would. Tests that change shared preferences
 * save the old values first and restore them in finally. One test instead starts the built program
 * twice under mono and reads the first process's log.
 */
using System.ComponentModel;
using System.Diagnostics;
using WeifenLuo.WinFormsUI.Docking;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using ZenriVel.Telemetry;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>New sequences, files, the status bar, launch, preferences and telemetry, through the main window's own handlers.</summary>
public class FilesLaunchPreferencesTests
{
    /// <summary>The main window, shown and ready for tabs as at start, without its start-up work (command line, messages).</summary>
    private static Form1 MainWindow()
    {
        var form = new Form1(null);
        // A delegate made for the same instance and method equals the one wired to Shown, so this
        // removes the start-up handler. Without it, showing the form would run the command-line
        // and message work.
        form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_ShownAsync");
        var commClient = new CommClient();
        SharedOutput.Init(commClient);
        // The CommClient property is non-public, so reflection sets it to the same client that
        // SharedOutput was given.
        typeof(Form1).GetProperty("CommClient", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.SetValue(form, commClient);
        // Showing the form creates its handles, so the dock panel can take new tabs.
        form.Show();
        return form;
    }

    /// <summary>
    /// A new animation of the given length, on an empty preview unless props are given, opened by the main window as
    /// File > New > Animation Sequence does.
    /// </summary>
    private static SequenceTab_Control NewAnimation(Form1 form, int centiseconds, params PropClass[] props)
    {
        var seq = (SequenceClass)Call(form, "NewSequence", SequenceJobsTests.PreviewOf(props), true)!;
        // The length is set before the tab opens, so the tab starts with it; 1000 centiseconds
        // shows as "0:10.00".
        seq.SetTotalCentiseconds(centiseconds);
        Call(form, "OpenNewSequence", seq);
        // The tab just opened becomes the current one, which is what the callers then use.
        return form.CurrentSeqCtl!;
    }

    private static string StatusText(Form1 form) => Field<ToolStripStatusLabel>(form, "toolStripStatusLabelFiller").Text;

    [Fact]
    public void NewSequenceHasAFixedTenthOfASecondGridAsItsCurrentGrid()
    {
        RunSta(() =>
        {
            using var form = MainWindow();
            var grid = Assert.IsType<TimingGridFixed>(NewAnimation(form, 1000).CurrentTimingGrid);
            // Spacing is in centiseconds, so 10 means one tenth of a second.
            Assert.Equal(10, grid.Spacing);
        });
    }

    /// <summary>The status bar follows the tab that opens, the tab switched to, a length change and the selection.</summary>
    [Fact]
    public void StatusBarShowsTheActiveTabsLengthAndSelection()
    {
        RunSta(() =>
        {
            using var form = MainWindow();
            var first = NewAnimation(form, 1000, SequenceJobsTests.ThreeChannelProp("Arch", 1));
            NewAnimation(form, 2000);
            // The 20-second tab opened last is active, so its length is shown.
            Assert.Contains("Length 0:20.00", StatusText(form));

            first.Activate();
            // Activating the tab does not refresh the status bar by itself, so the dock panel's
            // change handler is called as the dock panel would call it.
            Call(form, "DockPanel1_ActiveDocumentChanged", null, EventArgs.Empty);
            Assert.Contains("Length 0:10.00", StatusText(form));

            // The private int overload is picked by its parameter types. At 150 cs on the 10 cs
            // grid the selected cell runs from 150 to 160, which reads "0:01.50 - 0:01.60".
            typeof(SequenceTab_Control).GetMethod("SelectColumn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, [typeof(int)], null)!.Invoke(first, [150]);
            first.UpdateStatusBar();
            Assert.Contains("Selection 0:01.50 - 0:01.60", StatusText(form));
        });
        // This run has a dialog answerer: the length dialog gets "0:30.00", and its OK handler
        // runs so the typed value is applied before OK is returned.
        RunSta(() =>
        {
            using var form = MainWindow();
            NewAnimation(form, 1000).ChangeSequenceLength();
            Assert.Contains("Length 0:30.00", StatusText(form));
        }, f =>
        {
            ((FormChangeSeqLength)f).StringValue = "0:30.00";
            Call(f, "ButtonOK_Click", null, EventArgs.Empty);
            return DialogResult.OK;
        });
    }

    /// <summary>A second launch with a relative path, from another folder, hands the running window the path it meant.</summary>
    [Fact]
    public void SecondLaunchFromAnotherFolderOpensItsRelativePathThere()
    {
        // A unique root keeps parallel or repeated runs apart and is deleted whole at the end.
        var root = Path.Combine(Path.GetTempPath(), "files-launch-" + Guid.NewGuid().ToString("N"));
        string home = Path.Combine(root, "home"), first = Path.Combine(root, "first"), second = Path.Combine(root, "second");
        foreach (var dir in new[] { home, first, second, Path.Combine(root, "tmp") }) Directory.CreateDirectory(dir);
        Process Launch(string folder, string args)
        {
            // The working folder is where a relative argument must resolve, so each launch gets
            // its own.
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sequencer.exe")}\" {args}") { WorkingDirectory = folder, UseShellExecute = false };
            // Both launches share this HOME and temp folder, which hold their settings and logs.
            // Removing XDG_CONFIG_HOME makes the configuration fall back under HOME.
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["TMPDIR"] = Path.Combine(root, "tmp");
            info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            return Process.Start(info)!;
        }

        using var running = Launch(first, string.Empty);
        // The running window's own log (named for its process) says what it was handed.
        bool LogSays(string text)
        {
            // The log is polled every 250 ms for up to 60 seconds before the check gives up.
            for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 60; Thread.Sleep(250))
            {
                // Only logs whose names end in the running process's id are read, searched at any
                // depth under HOME.
                foreach (var log in Directory.GetFiles(home, $"*-{running.Id}.log", SearchOption.AllDirectories))
                {
                    // FileShare.ReadWrite lets the log be read while the running process still
                    // holds it open for writing.
                    using var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                    if (reader.ReadToEnd().Contains(text)) return true;
                }
            }

            return false;
        }

        Process? next = null;
        try
        {
            // The second launch waits until this entry shows the first window is ready.
            Assert.True(LogSays("UpdateMRUMenu"), "the first launch never got ready");
            next = Launch(second, "show.loredit");
            // The path must be resolved against the second launch's folder, not the first's, and
            // appear in the running window's log.
            Assert.True(LogSays("Form1.OpenFile: " + Path.Combine(second, "show.loredit")));
        }
        finally
        {
            // next is null when the first wait failed, so only processes that exist and still run
            // are killed.
            foreach (var p in new[] { running, next }.Where(p => p != null && !p.HasExited)) p!.Kill();
            // Waiting lets the process let go of its files before the root is deleted.
            running.WaitForExit(10000);
            next?.Dispose();
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void ExitCancelledAtTheSavePromptLeavesNoWaitWindow()
    {
        RunSta(() =>
        {
            using var form = MainWindow();
            NewAnimation(form, 1000);
            // Every dialog is answered Cancel, so the save prompt for the unsaved new sequence
            // cancels the exit.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Call(form, "Form1_FormClosing", form, closing);
            Assert.True(closing.Cancel);
            // After a cancelled exit, the close wait window must not be left showing.
            Assert.False(Field<FormCloseFileWait>(form, "closeFileWait").Visible);
        }, _ => DialogResult.Cancel);
    }

    /// <summary>Yes at the exit prompt of a new sequence that is not the active tab opens Save New for that sequence.</summary>
    [Fact]
    public void ExitSavesThePromptedTabNotTheActiveOne()
    {
        // DialogForm boxes are cancelled and every other dialog gets Yes, so the exit prompt is
        // accepted and the save dialog that follows is recorded.
        var texts = RunSta(() =>
        {
            using var form = MainWindow();
            var first = NewAnimation(form, 1000).Sequence!;
            (first.Filepath, first.SaveAsNew, first.UnsavedChanges) = (Path.Combine(Path.GetTempPath(), "files-first" + SequenceClass.FileExtension), true, true);
            // The second tab is active but has nothing to save, so only the first tab can raise a
            // prompt.
            NewAnimation(form, 2000).Sequence!.UnsavedChanges = false;
            Call(form, "Form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }, d => d.GetType().Name == "DialogForm" ? DialogResult.Cancel : DialogResult.Yes);
        // The Save New prompt must name the first tab's file, not the active tab's.
        Assert.Contains(texts, t => t.StartsWith("Save New Sequence") && t.Contains("files-first"));
    }

    [Fact]
    public void ImportingTheSameGridTwiceGivesEachImportItsOwnId()
    {
        var file = Path.Combine(Path.GetTempPath(), $"files-import-{Guid.NewGuid():N}{SequenceClass.FileExtension}");
        RunSta(() =>
        {
            var seq = new SequenceClass(null, false, Activation);
            seq.SetTotalCentiseconds(1000);
            var grid = new TimingGridFree { Name = "Beats" };
            grid.AddTimingMark(250);
            grid.AddTimingMark(500);
            seq.AddTimingGrid(grid);
            // The sequence saves itself to the file its own imports then read back.
            seq.Save(file, false, new LORResult());
            for (int i = 0; i < 2; i++)
            {
                // Each pass uses a fresh dialog, as two separate imports would.
                using var import = new FormTimingImport(seq);
                Call(import, "LoadSequenceFile", file);
                Call(import, "DoStep2");
            }

            // The saved grid and the two imports must each have a distinct id, so a repeated
            // import cannot reuse an id.
            Assert.Equal(3, seq.TimingGrids.Select(g => g.Id).Distinct().Count());
        });
        File.Delete(file);
    }

    /// <summary>Converting a legacy animation keeps its fixed grid, so the new sequence has a grid to select cells by.</summary>
    [Fact]
    public void LegacyUpgradeKeepsTheFixedTimingGrid()
    {
        var file = Path.Combine(Path.GetTempPath(), $"files-legacy-{Guid.NewGuid():N}.las");
        File.WriteAllText(file, """
            <?xml version="1.0" encoding="utf-8"?>
            <sequence saveFileVersion="14">
              <channels><channel name="A1" color="255" centiseconds="1000" deviceType="LOR" network="0" unit="2" circuit="1" savedIndex="0" /></channels>
              <timingGrids><timingGrid saveID="0" type="fixed" name="Fixed Grid: 0.50" spacing="50" /></timingGrids>
            </sequence>
            """);
        RunSta(() =>
        {
            // The new sequence's path is the legacy file's with the current extension.
            var seq = new SequenceClass(Path.ChangeExtension(file, SequenceClass.FileExtension), true, Activation);
            using var upgrade = new LegacySequenceUpgrader(file, Activation);
            using var dialog = new FormUpgradeBuildPreview(upgrade, seq);
            dialog.Show();
            // OK runs the conversion with the preview the dialog built.
            Field<Button>(dialog, "buttonOK").PerformClick();
            // The preview the conversion added is removed from the shared collection, and the
            // collection saved, so no test preview is left behind.
            PreviewCollections.Previews.Remove(seq.Preview);
            PreviewCollections.Save();
            Assert.Equal(50, Assert.IsType<TimingGridFixed>(seq.TimingGrids.Single()).Spacing);
        });
        File.Delete(file);
    }

    [Fact]
    public void LoadWarningOfSeveralLinesIsListedWhole()
    {
        RunSta(() =>
        {
            using var form = new FormWarningList();
            // The warning's second line is the path, and it must appear as its own list item.
            form.LoadWarnings(new[] { "Media file is missing:" + Environment.NewLine + "/shows/song.mp3" });
            Assert.Contains("/shows/song.mp3", Field<ListBox>(form, "listBox").Items.Cast<string>());
        });
    }

    [Fact]
    public void ModifiedByTypedByTheUserIsKeptBySave()
    {
        Init();
        var file = Path.Combine(Path.GetTempPath(), $"files-modified-{Guid.NewGuid():N}{SequenceClass.FileExtension}");
        var seq = new SequenceClass(null, false, Activation) { ModifiedBy = "Typed Person" };
        // The save worker's body is called directly with a null sender, so the save finishes
        // before the next line.
        seq.SaveFile_DoWork(null, new DoWorkEventArgs(new SequenceClass.SaveFileParameters(file, false)));
        var loaded = new SequenceClass(file, false, Activation);
        loaded.LoadFile(null, new LORResult());
        // The file is deleted before the assert, so a failure leaves no file behind.
        File.Delete(file);
        Assert.Equal("Typed Person", loaded.ModifiedBy);
    }

    [Fact]
    public void ConvertToAnimationMakesTheSequenceAnAnimation()
    {
        RunSta(() =>
        {
            using var form = MainWindow();
            // This sequence has a music file and is opened as a plain sequence, so the conversion
            // has something to change; Yes answers its prompts.
            var seq = (SequenceClass)Call(form, "NewSequence", new PreviewClass(Guid.NewGuid().ToString()) { Name = "Files test" }, false)!;
            seq.ChangeMusicFile("/shows/song.wav");
            seq.SetTotalCentiseconds(1000);
            Call(form, "OpenNewSequence", seq);
            form.CurrentSeqCtl!.ConvertToAnimation();
            Assert.True(seq.IsAnimation);
        }, _ => DialogResult.Yes);
    }

    /// <summary>With "Run Windows Commands in the Sequencer" on, the sequence's command runs as its playback starts.</summary>
    [Fact]
    public void PlaybackRunsTheSequencesShellCommand()
    {
        var ran = Path.Combine(Path.GetTempPath(), $"files-ran-{Guid.NewGuid():N}");
        // The preference is shared, so it is kept here and restored in finally.
        var before = SeqRegistry.Instance.RunShellCommandsInSequencer;
        RunSta(() =>
        {
            using var form = MainWindow();
            var commands = Field<ShellCommands>(form, "shellCommands");
            // The command creates the marker file, which shows it ran.
            var key = commands.AddEntry("touch " + ran, 0);
            try
            {
                SeqRegistry.Instance.RunShellCommandsInSequencer = true;
                var tab = NewAnimation(form, 1000);
                tab.Sequence!.CommandKey = key;
                var clock = Stopwatch.StartNew();
                // Start/stop is pressed until the tab reports Playing, for up to 5 seconds, with
                // messages pumped in between.
                while (tab.PlayState != PlayStateEnum.Playing && clock.ElapsedMilliseconds < 5000)
                {
                    tab.ProcessKeyAction(KeyAction.Playback_Start_Stop);
                    Application.DoEvents();
                }

                tab.StopLocalPlayback(false);
            }
            finally
            {
                // The entry is deleted and the setting restored even when playback fails.
                commands.DeleteEntry(key);
                SeqRegistry.Instance.RunShellCommandsInSequencer = before;
            }
        });
        var waited = Stopwatch.StartNew();
        while (!File.Exists(ran) && waited.ElapsedMilliseconds < 5000) Thread.Sleep(50);
        Assert.True(File.Exists(ran), "the shell command did not run");
        File.Delete(ran);
    }

    [Fact]
    public void TooltipSettingsAreReadBackAtStart()
    {
        var stored = SequenceTooltipSettings.TooltipsOpenCSec;
        RunSta(() =>
        {
            using var form = MainWindow();
            try
            {
                SequenceTooltipSettings.TooltipsOpenCSec = 250;
                SequenceTooltipSettings.Save();
                // The in-memory value is changed after saving, so only a read-back at start can
                // bring back 250.
                SequenceTooltipSettings.TooltipsOpenCSec = 80;
                // This start-up handler was unhooked by MainWindow, so it is called here by hand.
                Call(form, "Form1_ShownAsync", null, EventArgs.Empty);
                Assert.Equal(250, SequenceTooltipSettings.TooltipsOpenCSec);
            }
            finally
            {
                // The user's stored value is written back after the test.
                SequenceTooltipSettings.TooltipsOpenCSec = stored;
                SequenceTooltipSettings.Save();
            }
        });
    }

    [Fact]
    public void PlaybackViewTakesTheBulbQualitySamples()
    {
        var before = SeqRegistry.Instance.AntiAlias;
        RunSta(() =>
        {
            try
            {
                // A value of 4 asks the view for four samples; more than one is enough to pass.
                SeqRegistry.Instance.AntiAlias = 4;
                using var window = new PreviewPlayback_Control();
                window.Show();
                // The control's GL context must be current before its sample count can be read.
                Field<OpenTK.GLControl>(window, "glControlPreview").MakeCurrent();
                OpenTK.Graphics.OpenGL.GL.GetInteger(OpenTK.Graphics.OpenGL.GetPName.Samples, out int samples);
                Assert.True(samples > 1, $"{samples} samples");
            }
            finally
            {
                SeqRegistry.Instance.AntiAlias = before;
            }
        });
    }

    [Fact]
    public void SaveAlsoSavesACopyWhenThePreferenceIsOn()
    {
        var folder = Path.Combine(Path.GetTempPath(), "files-copy-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        var reg = SeqRegistry.Instance;
        var (onSave, suffix, copyFolder) = (reg.SaveCopyOnSave, reg.SaveCopySuffix, reg.SaveCopyFolder);
        RunSta(() =>
        {
            try
            {
                (reg.SaveCopyOnSave, reg.SaveCopySuffix, reg.SaveCopyFolder) = (true, " - Copy", string.Empty);
                using var form = MainWindow();
                var seq = NewAnimation(form, 1000).Sequence!;
                (seq.Filepath, seq.SaveAsNew) = (Path.Combine(folder, "show" + SequenceClass.FileExtension), false);
                form.SaveFile();
            }
            finally
            {
                (reg.SaveCopyOnSave, reg.SaveCopySuffix, reg.SaveCopyFolder) = (onSave, suffix, copyFolder);
            }
        }, f => f is FormRunBackgroundWorker ? DialogResult.None : DialogResult.No);
        var saved = Directory.GetFiles(folder).Select(Path.GetFileName).ToList();
        Directory.Delete(folder, true);
        Assert.Contains("show - Copy" + SequenceClass.FileExtension, saved);
    }

    [Fact]
    public void PreferencesOffersTheVideoChoicesTheLicenceAllows()
    {
        var texts = RunSta(() =>
        {
            using var form = MainWindow();
            Call(form, "UpdatePreferences");
        });
        // An unlicensed run must be offered this note in Preferences.
        Assert.Contains(texts, t => t.Contains("Video playback is not supported at your license level"));
    }

    /// <summary>The preview design view's open time is added to the session, whose event is kept as the window closes.</summary>
    [Fact]
    public void ClosingTheWindowKeepsTheSessionTelemetry()
    {
        RunSta(() =>
        {
            using var form = MainWindow();
            // The shared telemetry instance is awaited synchronously on the STA thread and put
            // into the form's private field.
            var telemetry = Telemetry.GetInstanceAsync().GetAwaiter().GetResult();
            typeof(Form1).GetField("telemetry", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.SetValue(form, telemetry);
            form.PreviewMgmtWindow!.ModifyPreview(new PreviewClass(Guid.NewGuid().ToString()) { Name = "Files test" });
            // Modifying a preview in the design window adds its open time to the session count.
            Assert.True(Field<double>(telemetry, "previewDesignSeconds") > 0);

            // Lines already in the events file are counted, zero if it does not exist yet, so only
            // the close's new events are checked.
            var events = File.Exists(MixpanelClient.EventsFile) ? File.ReadAllLines(MixpanelClient.EventsFile).Length : 0;
            Call(form, "Form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            // Closing must add exactly one event, and it must be the session.
            Assert.StartsWith("Sequencer Session", File.ReadAllLines(MixpanelClient.EventsFile).Skip(events).Single());
        });
    }
}
