using System.Reflection;
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.DropDownControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>Jobs that Mono's runtime stood in the way of: the tab's tool panels, dialogs that refuse input, and the rest.</summary>
public class MonoRuntimeTests
{

    /// <summary>
    /// Runs body on the tab of a ten-second sequence of one three-channel prop, set up by prepare before it is loaded,
    /// docked in a 1600×1000 host.
    /// </summary>
    private static void WithTab(Action<SequenceClass> prepare, Action<SequenceTab_Control, Form> body) => RunSta(() =>
    {
        using var mainForm = new Form1(null);
        using var host = new Form { Size = new Size(1600, 1000) };
        var seq = new SequenceClass(null, false, Activation) { Preview = SequenceJobsTests.PreviewOf(SequenceJobsTests.ThreeChannelProp("Arch", 1)) };
        seq.SetTotalCentiseconds(1000);
        prepare(seq);
        seq.FinishLoad();
        body(SequenceJobsTests.OpenTab(mainForm, host, seq), host);
    });

    /// <summary>
    /// The tool panels stand in one row above the grid, each as wide as its contents and its buttons in one line; the
    /// intensity spinners are tall enough to use, and ticking off Ignore frees the end colour's buttons.
    /// </summary>
    [Fact]
    public void ToolPanelsStandInARowAndWork()
    {
        WithTab(_ => { }, (tab, host) =>
        {
            var flow = Field<FlowLayoutPanel>(tab, "flowLayoutPanelSelectActions");
            var panels = flow.Controls.Cast<Control>().Where(p => p.Visible).ToList();
            Assert.Equal(4, panels.Count);
            Assert.All(panels, p => Assert.Equal(panels[0].Top, p.Top));
            Assert.All(panels, p => Assert.Equal(p.GetPreferredSize(Size.Empty).Width, p.Width));
            Assert.True(flow.Height < 2 * panels[0].Height);
            var strip = Field<ToolStrip>(tab, "toolStripSelectAction");
            Assert.True(strip.Height < 2 * strip.Items[0].Height);
            Assert.True(Field<ToolStripNumericUpDown>(tab, "toolStripNumericUpDown1").Height >= new NumericUpDown().PreferredHeight);

            var ignore = Field<ToolStripCheckbox>(tab, "toolStripCheckboxIgnoreEndColor");
            Assert.True(ignore.Checked);
            Call(ignore.CheckBoxControl, "OnClick", EventArgs.Empty);
            Assert.False(ignore.Checked);
            Assert.True(Field<ToolStripItem>(tab, "toolStripButtonColorEndRandom").Enabled);
        });
    }

    /// <summary>Import Timings: once a label file is read, step 2's page is shown with its grid, and the button imports it.</summary>
    [Fact]
    public void TimingImportShowsStepTwo()
    {
        var file = Path.Combine(Path.GetTempPath(), $"labels-{Guid.NewGuid():N}.txt");
        File.WriteAllText(file, "1.0\t1.0\tone\n2.5\t2.5\ttwo\n4\t4\tthree\n");
        RunSta(() =>
        {
            var seq = new SequenceClass(null, false, Activation) { Preview = new PreviewClass(Guid.NewGuid().ToString()) };
            seq.SetTotalCentiseconds(1000);
            using var form = new FormTimingImport(seq);
            form.Show();
            Call(form, "LoadAudacityFile", file);
            var tabs = Field<TabControl>(form, "tabControl1");
            Assert.True(Field<TabPage>(form, "tabPage2").Visible);
            Assert.Equal(1, Field<DataGridView>(form, "dataGridView1").RowCount);
            Call(form, "ButtonDoStep_Click", null, EventArgs.Empty);
            Assert.Contains(seq.TimingGrids, g => g.Name == Path.GetFileNameWithoutExtension(file));
        });
    }

    /// <summary>
    /// A dialog that refuses its input stays open with the user's changes (Preferences marks a save-copy suffix that
    /// cannot stand in a file name; Skew says "No action specified!"); corrected, OK closes it.
    /// </summary>
    [Fact]
    public void RefusedDialogsStayOpen()
    {
        RunSta(() =>
        {
            using (var prefs = new FormPreferences())
            {
                var prompt = Field<RadioButton>(prefs, "radioButtonSaveCopyPrompt");
                var wasPrompt = prompt.Checked;
                StaysOpenWhenRefused(prefs, () =>
                {
                    Field<RadioButton>(prefs, "radioButtonSaveCopyText").Checked = true;
                    Field<TextBox>(prefs, "textBoxSaveCopyText").Text = "copy/of";
                }, () => (wasPrompt ? prompt : Field<RadioButton>(prefs, "radioButtonSaveCopyDate")).Checked = true);
            }

            using var skew = new FormSkewRows();
            StaysOpenWhenRefused(skew, () => (skew.SkewEffects, skew.SkewTimingMarks) = (false, SkewTimingGrids.none), () => skew.SkewEffects = true);
        }, f => f is FormPreferences or FormSkewRows ? DialogResult.None : DialogResult.No);
    }

    /// <summary>Skew's OK and Cancel are shown whole inside the dialog under Mono's fonts, not cut to a sliver.</summary>
    [Fact]
    public void SkewButtonsAreShownWhole()
    {
        RunSta(() =>
        {
            using var skew = new FormSkewRows();
            skew.Show();
            foreach (var button in new[] { Field<Button>(skew, "buttonOK"), Field<Button>(skew, "buttonCancel") })
            {
                Assert.True(button.Height >= button.GetPreferredSize(Size.Empty).Height);
                Assert.True(skew.ClientRectangle.Contains(skew.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))));
            }
        });
    }

    /// <summary>
    /// The preview mapping dialog's Continue and Cancel, and Shell Command's Select..., draw their labels: scaled to Mono's
    /// font, no button is shorter than the runtime sizes one for its text (shorter, Mono draws none).
    /// </summary>
    [Fact]
    public void ScaledButtonsHoldTheirText()
    {
        RunSta(() =>
        {
            var preview = SequenceJobsTests.PreviewOf(SequenceJobsTests.ThreeChannelProp("Arch", 1));
            using var mapping = new FormPreviewMapping(new PreviewChangeMap(new SequenceClass(null, false, Activation) { Preview = preview }, preview, false));
            using var shell = new FormShellCommand(new ShellCommands(Path.Combine(Path.GetTempPath(), $"shell-{Guid.NewGuid():N}.xml")), null);
            mapping.Show();
            shell.Show();
            foreach (var button in new[] { Field<Button>(mapping, "buttonOK"), Field<Button>(mapping, "buttonCancel"), Field<Button>(shell, "buttonSelectNew") })
                Assert.True(button.Height >= new Button { AutoSize = true, Text = button.Text, Font = button.Font }.PreferredSize.Height, button.Text);
        });
    }

    /// <summary>Shows dialog, presses OK on the refused input, then on the corrected one; it must close only then.</summary>
    private static void StaysOpenWhenRefused(Form dialog, Action refuse, Action correct)
    {
        var (closings, closedOnRefusal) = (0, -1);
        dialog.FormClosing += (_, _) => closings++;
        dialog.Shown += (_, _) =>
        {
            var ok = Field<Button>(dialog, "buttonOK");
            refuse();
            ok.PerformClick();
            closedOnRefusal = closings;
            correct();
            ok.PerformClick();
        };
        Assert.Equal(DialogResult.OK, dialog.ShowDialog());
        Assert.Equal(0, closedOnRefusal);
    }

    /// <summary>The grid's read-back finds the drawn marks of an unlocked freeform grid, where a drag picks them up.</summary>
    [Fact]
    public void GridReadBackFindsDrawnTimingMarks()
    {
        var marks = new TimingGridFree { Name = "Marks" };
        marks.AddTimingMark(500);
        WithTab(seq => seq.AddTimingGrid(marks), (tab, _) =>
        {
            Field<ToolStripButton>(tab, "toolStripButtonTimingLocked").Checked = false;
            var grid = Field<Control>(tab, "glControlGrid");
            grid.Refresh();
            var hits = Enumerable.Range(0, grid.Width).Where(x => (bool)Call(tab, "IsOnMovableTimingMark", x, 5)!).ToList();
            Assert.NotEmpty(hits);
            Assert.True(hits.Count < grid.Width / 10);
        });
    }

    /// <summary>With Drag Events with Timings a moved mark takes the effect edges on it along and leaves an effect spanning it whole.</summary>
    [Fact]
    public void MovedTimingMarkLeavesSpanningEffectsWhole()
    {
        RunSta(() =>
        {
            var seq = new SequenceClass(null, false, Activation) { Preview = SequenceJobsTests.PreviewOf(SequenceJobsTests.ThreeChannelProp("Arch", 1)) };
            seq.SetTotalCentiseconds(1000);
            var marks = new TimingGridFree { Name = "Marks" };
            foreach (int cs in new[] { 100, 200, 300 })
                marks.AddTimingMark(cs);
            seq.AddTimingGrid(marks);
            seq.FinishLoad();
            var rows = seq.StandardLorChannels.ToList();
            rows[0].AddLoaded(100, 300, 255, 255, ChannelEffectEnum.On);
            rows[1].AddLoaded(100, 200, 255, 255, ChannelEffectEnum.On);
            Assert.Equal(MoveTimingMarkResult.OK, seq.MoveTimingMark(marks, 2, 180));
            rows[0].GetEvent(0, out int start0, out int end0, out _, out _, out ChannelEffectEnum _);
            rows[1].GetEvent(0, out int start1, out int end1, out _, out _, out ChannelEffectEnum _);
            Assert.Equal((100, 300, 100, 180), (start0, end0, start1, end1));
        });
    }

    /// <summary>
    /// A click on the grid takes the keyboard focus from another window's field (as after a dialog), and the hover tip
    /// opening over the grid leaves it there, so the grid's keys work.
    /// </summary>
    [Fact]
    public void GridKeepsTheKeyboardFocus()
    {
        WithTab(_ => { }, (tab, host) =>
        {
            using var other = new Form();
            var field = new TextBox();
            other.Controls.Add(field);
            other.Show();
            field.Focus();
            Application.DoEvents();
            Assert.True(field.Focused);
            var grid = Field<Control>(tab, "glControlGrid");
            foreach (var msg in new[] { 0x0201, 0x0202 })
                Call(grid, "WndProc", Message.Create(grid.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), (IntPtr)((10 << 16) | 10)));
            Application.DoEvents();
            Assert.True(grid.Focused);
            Call(tab, "OpenTooltip");
            Application.DoEvents();
            Assert.True(grid.Focused);
            Call(tab, "HideTooltip");
        });
    }

    /// <summary>The grid's hover tip hidden while a dialog is up (as on saving a new sequence) is gone from the screen.</summary>
    [Fact]
    public void HoverTipHiddenUnderADialogGoes()
    {
        WithTab(_ => { }, (tab, _) =>
        {
            var tree = Field<TreeViewAdv>(tab, "treeView1");
            tree.SelectedNode = tree.Root.Children[0];
            Call(tab, "OpenTooltip");
            var tip = Field<Form>(tab, "tooltipForm");
            using var dialog = new Form();
            dialog.Shown += (_, _) => { Call(tab, "HideTooltip"); dialog.Close(); };
            dialog.ShowDialog();
            Assert.False(tip.Visible);
        });
    }

    /// <summary>
    /// Unlocking the timing marks moves the Timing Mark items into the timing menu, and locking moves them back; the tab
    /// knows when one of its menus is open (the grid's hover tip then stays hidden).
    /// </summary>
    [Fact]
    public void TimingMarkItemsMoveBetweenMenus()
    {
        WithTab(_ => { }, (tab, host) =>
        {
            var locked = Field<ToolStripButton>(tab, "toolStripButtonTimingLocked");
            var submenu = Field<ToolStripMenuItem>(tab, "timingMarkToolStripMenuItem").DropDownItems;
            var timingMenu = Field<ContextMenuStrip>(tab, "contextMenuStripTiming").Items;
            var count = submenu.Count + timingMenu.Count;
            locked.Checked = false;
            Assert.Empty(submenu);
            Assert.Equal(count, timingMenu.Count);
            locked.Checked = true;
            Assert.Empty(timingMenu);
            Assert.Equal(count, submenu.Count);
            var gridMenu = Field<ContextMenuStrip>(tab, "contextMenuStripGrid");
            gridMenu.Show(host, Point.Empty);
            Assert.True((bool)Call(tab, "get_ContextMenuVisible")!);
            gridMenu.Close();
        });
    }

    /// <summary>A protected sequence's tab finishes its setup: its editing panels are hidden and its grid menu is off.</summary>
    [Fact]
    public void ProtectedSequenceTabFinishesItsSetup()
    {
        WithTab(seq => seq.IsProtected = true, (tab, _) =>
        {
            Assert.False(Field<FlowLayoutPanel>(tab, "flowLayoutPanelSelectActions").Visible);
            Assert.False(Field<ContextMenuStrip>(tab, "contextMenuStripGrid").Enabled);
        });
    }

    /// <summary>
    /// The grouped effect list drops down tall enough for every group (so each effect can be clicked), and Return in the
    /// open list picks the item and closes the list without pressing the dialog's OK.
    /// </summary>
    [Fact]
    public void GroupedEffectListShowsEveryGroupAndKeepsReturn()
    {
        RunSta(() =>
        {
            using var form = new Form();
            var ok = new Button();
            int okClicks = 0;
            ok.Click += (_, _) => okClicks++;
            var combo = new GroupedComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
            form.Controls.AddRange(new Control[] { combo, ok });
            form.AcceptButton = ok;
            form.Show();
            combo.DataSource = SequenceCollections.Effects.UserSelectableEffects;
            combo.GroupMember = nameof(EffectInfo.Category);
            combo.DisplayMember = nameof(EffectInfo.Name);
            combo.Focus();
            combo.DroppedDown = true;
            var list = (Control)typeof(ComboBox).GetField("listbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(combo)!;
            Assert.True(list.ClientSize.Height >= Enumerable.Range(0, combo.Items.Count).Sum(combo.GetItemHeight));

            var msg = Message.Create(combo.Handle, 0x0100, (IntPtr)Keys.Return, IntPtr.Zero);
            if (!combo.PreProcessMessage(ref msg))
                Call(combo, "WndProc", msg);
            Assert.False(combo.DroppedDown);
            Assert.Equal(0, okClicks);
        });
    }

    /// <summary>Key P where a tip was just shown, the cursor not moved, opens the tip filled.</summary>
    [Fact]
    public void TipKeyFillsTheTipWhereTheCursorStays()
    {
        WithTab(_ => { }, (tab, _) =>
        {
            var tree = Field<TreeViewAdv>(tab, "treeView1");
            tree.SelectedNode = tree.Root.Children[0];
            Cursor.Position = Field<Control>(tab, "glControlGrid").PointToScreen(new Point(40, 40));
            Call(tab, "OpenTooltip");
            Call(tab, "OpenTooltip");
            Assert.Equal("Arch", Field<FormSequenceGridTip>(tab, "tooltipForm").RowName);
            Call(tab, "HideTooltip");
        });
    }
}
