/*
 * Drives the main window, its preferences and key-map dialogs, the help menu and the crash handler
 * through their private handlers, called by name with the TestHost Call and Field helpers, mostly
 * inside RunSta. RunSta returns a list of texts, and some tests assert on those texts. The tests
 * that change stored settings or user files snapshot them first and write them back in finally, so
 * later tests and runs see the same state. A second Form1, or a freshly built registry or key-map
 * instance, shows what the next start would read back.
 */
using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.VisualBasic.ApplicationServices;
using WeifenLuo.WinFormsUI.Docking;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.OS.Windows;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using ZenriVel.Telemetry;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>The main window's jobs, run through the program's own handlers.</summary>
public class WindowJobsTests
{
    /// <summary>
    /// Resolves a file name inside one of the user directories known to Global.LORPath; the layout
    /// and key-map tests use it to snapshot and restore their files.
    /// </summary>
    private static string UserFile(PathIds dir, string name) => Path.Combine(Global.LORPath.GetDirectory(dir), name);

    [Fact]
    public void ThemeAndLayoutComeBackAtNextStart()
    {
        RunSta(() =>
        {
            var reg = SeqRegistry.Instance;
            // Window bounds are read under the location key with 0 for a missing value, so the
            // finally block writes back every name, including ones that were absent.
            var (theme, defaults, key) = (reg.Theme, reg.DefaultWindowsAtStart, reg.WindowLocationKey);
            var bounds = new[] { "Left", "Top", "Width", "Height", "Maximized" }.ToDictionary(n => n, n => LORRegistry.GetIntegerValue(key, n, 0));
            var layout = UserFile(PathIds.UserSettings, "SequencerLayout.xml");
            // A null snapshot means the file did not exist, and the finally block then deletes
            // whatever the save created.
            var saved = File.Exists(layout) ? File.ReadAllBytes(layout) : null;
            try
            {
                reg.Theme = Themes.Dark;
                reg.DefaultWindowsAtStart = false;
                // The first window sets the state to persist: dark theme, no default windows, and
                // the lights window hidden, then saved by SaveFormLocations.
                var first = new Form1(null);
                Call(first, "Form1_Load", null, EventArgs.Empty);
                Field<DockContent>(first, "controlLightsWindow").Hide();
                Call(first, "SaveFormLocations");

                // A second window loaded afresh must come up dark and with the lights window
                // Hidden; that is only possible if both were stored.
                var next = new Form1(null);
                Call(next, "Form1_Load", null, EventArgs.Empty);
                Assert.IsType<VS2015DarkThemeExt>(Field<DockPanel>(next, "dockPanel1").Theme);
                Assert.Equal(DockState.Hidden, Field<DockContent>(next, "controlLightsWindow").DockState);
            }
            finally
            {
                (reg.Theme, reg.DefaultWindowsAtStart) = (theme, defaults);
                foreach (var b in bounds) LORRegistry.SetIntegerValue(key, b.Key, b.Value);
                if (saved != null) File.WriteAllBytes(layout, saved); else File.Delete(layout);
            }
        });
    }

    [Fact]
    public void ResetWindowLayoutShowsHiddenWindows()
    {
        RunSta(() =>
        {
            var form = new Form1(null);
            Call(form, "Form1_Load", null, EventArgs.Empty);
            var lights = Field<DockContent>(form, "controlLightsWindow");
            lights.Hide();
            // Reset must bring the hidden lights window back, docked on the right.
            Call(form, "ResetWindowLayoutToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(DockState.DockRight, lights.DockState);
        });
    }

    [Fact]
    public void SecondLaunchHandsItsFileToOpenFile()
    {
        var texts = RunSta(() =>
        {
            // Init returns the application object, which is driven below through
            // WindowsFormsApplicationBase's non-public members.
            var app = Init();
            var form = new Form1(null);
            // The window is already up: its start-up work (and the test host's own command line) stays out.
            form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_ShownAsync");
            // OnStartupNextInstance works against the application's main form, so the bare form is
            // installed as MainForm through the non-public setter first.
            typeof(WindowsFormsApplicationBase).GetProperty("MainForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.SetValue(app, form);
            typeof(WindowsFormsApplicationBase).GetMethod("OnStartupNextInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
                .Invoke(app, [new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(["second-launch.txt"]), true)]);
        });
        // The second launch's argument reaches the file opener, and its unknown-extension message
        // in the collected texts shows the handover happened.
        Assert.Contains(texts, t => t.Contains("Unknown file extension: .txt"));
    }

    [Fact]
    public void PreferencesOkStoresWhatItShows()
    {
        RunSta(() =>
        {
            var before = SeqRegistry.Instance.ControlLightsAtStart;
            try
            {
                using var form = new FormPreferences();
                // Load fills the checkbox from the stored value; flipping it afterwards makes sure
                // OK has a changed value to store.
                Call(form, "FormPreferences_Load", null, EventArgs.Empty);
                Field<CheckBox>(form, "checkBoxControlLights").Checked = !before;
                Call(form, "ButtonOK_Click", null, EventArgs.Empty);
                // FreshRegistry reads the stored settings anew, so this passes only if OK wrote
                // the value out rather than just keeping it in memory.
                Assert.Equal(!before, SettingsTests.FreshRegistry().ControlLightsAtStart);
            }
            finally
            {
                SeqRegistry.Instance.ControlLightsAtStart = before;
            }
        });
    }

    [Fact]
    public void SavedKeyMapIsReadBackAtNextStart()
    {
        Init();
        var file = UserFile(PathIds.Workingfiles, "CustomKeyMaps.xml");
        // Keeps the key-map file and its .bak as bytes, or null when absent, for restoring in
        // finally.
        var files = new[] { file, file + ".bak" }.ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllBytes(f) : null);
        var (maps, before) = (KeyMaps.Instance, SeqRegistry.Instance.CurrentKeyMap);
        var map = new KeyMap("Test map");
        map.AddEntry(new KeyMap.Entry(Keys.F9, KeyAction.Help));
        try
        {
            RunSta(() =>
            {
                // The test map (F9 mapped to Help) is made current before OK, so the dialog's save
                // writes it as the current map.
                maps.AddCustomMap(map);
                maps.CurrentMap = map;
                using var form = new FormKeyboardPreferences();
                Call(form, "ButtonOK_Click", null, EventArgs.Empty);
            });
            // A new instance, made through the non-public constructor and loaded from disk, reads
            // the files as a later start would.
            var next = (KeyMaps)Activator.CreateInstance(typeof(KeyMaps), nonPublic: true);
            next.Load();
            Assert.Equal(map.Name, next.CurrentMap.Name);
            Assert.Contains(next.CurrentMap.Mapping, m => m.Key == Keys.F9 && m.KeyActions.Contains(KeyAction.Help));
            // A map written without indentation keeps each of a key's actions.
            var packed = KeyMap.Load(System.Xml.XmlReader.Create(new StringReader("<keymap name=\"m\"><key base=\"F9\"><action>Help</action><action>Repeat</action></key></keymap>")));
            // The single F9 key in the unindented XML carries two action elements; both come back,
            // in document order.
            Assert.Equal(new[] { KeyAction.Help, KeyAction.Repeat }, packed.Mapping.Single().KeyActions.ToArray());
        }
        finally
        {
            // RemoveCurrentMap removes whichever map is current, so the test map is made current
            // first, then the default map is reinstated.
            maps.CurrentMap = map;
            maps.RemoveCurrentMap();
            maps.CurrentMap = maps.DefaultMap;
            SeqRegistry.Instance.CurrentKeyMap = before;
            foreach (var f in files)
            {
                if (f.Value != null) File.WriteAllBytes(f.Key, f.Value); else File.Delete(f.Key);
            }
        }
    }

    [Fact]
    public void HelpMenuGoesToTheHelpViewer()
    {
        // Clearing the recorded requests leaves only this test's two menu clicks for the
        // assertion.
        HtmlHelp.HtmlHelpViewer.Requests.Clear();
        RunSta(() =>
        {
            var form = new Form1(null);
            Call(form, "ViewHelpToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(form, "HelpSearchToolStripMenuItem_Click", null, EventArgs.Empty);
        });
        // View Help asks for the main.htm topic in the help file; Search asks only for the file
        // itself.
        Assert.Equal(["topic|" + HelpFile.HelpFilePath + "|main.htm", "search|" + HelpFile.HelpFilePath], HtmlHelp.HtmlHelpViewer.Requests);
    }

    [Fact]
    public void CrashCopiesTheLogIntoErrorsAndOffersTheReport()
    {
        Init();
        // The crash path shuts down the log of the services current at the time, so it gets its own.
        var services = Global.Services;
        var app = new Program.SequencerApp();
        var errors = Path.Combine(Global.Services.GetRequiredService<LORLogFactory>().LogDirectory, "Errors");
        // Listing the Errors folder first lets Except find the one file the crash adds.
        var before = Directory.Exists(errors) ? Directory.GetFiles(errors) : [];
        try
        {
            // The handler returns a Task, which is waited on inside RunSta so the dialog it shows
            // is captured in the texts.
            var texts = RunSta(() => ((Task)Call(app, "ProcessUnhandledException", "Unhandled Exception", new InvalidOperationException("test crash"), null)!).GetAwaiter().GetResult());
            var copy = Assert.Single(Directory.GetFiles(errors).Except(before));
            // The copy is removed at once so repeated runs do not pile files into the Errors
            // folder.
            File.Delete(copy);
            Assert.Contains(texts, t => t.Contains(copy) && t.Contains("click 'Yes' to send a report"));
        }
        finally
        {
            // The flag is cleared so this test's crash does not carry over into later tests.
            LogTransmit.ReceivedUnhandled = false;
            Global.Init(services);
        }
    }

    [Fact]
    public void EffectSamplesTreeFillsItsNodeBoxInTheDarkTheme()
    {
        RunSta(() =>
        {
            var reg = SeqRegistry.Instance;
            var (theme, defaults) = (reg.Theme, reg.DefaultWindowsAtStart);
            try
            {
                (reg.Theme, reg.DefaultWindowsAtStart) = (Themes.Dark, true);
                var form = new Form1(null);
                Call(form, "Form1_Load", null, EventArgs.Empty);
                var samples = Field<EffectSamples_Control>(form, "effectSamplesWindow");
                var tree = Field<TreeView>(samples, "treeView1");
                // Reading Handle creates the native tree, so the added node gets real bounds to
                // draw into.
                _ = tree.Handle;
                var node = tree.Nodes.Add("Color Transition Favorites");
                // Mono fills the node's box white before it raises DrawNode.
                using var bitmap = new Bitmap(tree.Width, tree.Height);
                using var g = Graphics.FromImage(bitmap);
                // The white fill matches what Mono paints before DrawNode; a pixel inside the node
                // box equal to the tree's dark back colour proves the handler repainted the box.
                g.Clear(Color.White);
                Call(samples, "TreeView1_DrawNode", tree, new DrawTreeNodeEventArgs(g, node, node.Bounds, TreeNodeStates.Default));
                Assert.Equal(tree.BackColor.ToArgb(), bitmap.GetPixel(node.Bounds.X + 1, node.Bounds.Y + 1).ToArgb());
            }
            finally
            {
                (reg.Theme, reg.DefaultWindowsAtStart) = (theme, defaults);
            }
        });
    }
}
