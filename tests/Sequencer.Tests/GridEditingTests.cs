using System.ComponentModel;
using System.Reflection;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.SequenceJobsTests;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>The grid's editing rules and the timing-mark edits, as the tab calls them on the rows and the sequence.</summary>
public class GridEditingTests
{
    private static SeqEventCollectionChannel Row(params (int S, int E, int I0, int I1)[] events)
    {
        var row = new SeqEventCollectionChannel("Row", SKColors.White);
        foreach (var (s, e, i0, i1) in events) row.Add(s, e, i0, i1, ChannelEffectEnum.On);
        return row;
    }

    private static string Events(SeqEventCollectionChannel row) =>
        string.Join(" ", row.Events.Select(e => $"[{e.StartCSec}-{e.EndCSec} {e.StartIntensity}>{e.EndIntensity}]"));

    private static SequenceClass Sequence(int totalCSec)
    {
        Init();
        var seq = new SequenceClass(null, false, Activation);
        seq.SetTotalCentiseconds(totalCSec);
        return seq;
    }

    private static SequenceClass ArchSequence()
    {
        var seq = Sequence(1000);
        seq.Preview = PreviewOf(ThreeChannelProp("Arch", 1));
        seq.FinishLoad();
        return seq;
    }

    /// <summary>Empty Areas ▸ at Max (AddEffect without the destination foreground) fills only the empty part.</summary>
    [Fact]
    public void EmptyAreasFillOnlyTheEmptyParts()
    {
        var row = Row((100, 200, 100, 0));
        row.Add(50, 150, 100, 100, ChannelEffectEnum.On, true, true, false, true);
        Assert.Equal("[50-100 100>100] [100-200 100>0]", Events(row));
    }

    /// <summary>The Fill tool on the empty cell between two effects joins them with a ramp from one to the other.</summary>
    [Fact]
    public void FillToolFillsTheGapBetweenTwoEffects()
    {
        var row = Row((0, 50, 100, 100), (100, 150, 60, 0));
        Assert.True(row.Fill(50, 100));
        Assert.Equal("[0-50 100>100] [50-100 100>60] [100-150 60>0]", Events(row));
    }

    /// <summary>The channel-effect dialog's spinners run 0-100 % for intensity effects (DMX, 0-255, needs the licence).</summary>
    [Fact]
    public void ChannelEffectDialogSpinnersTakeTheRowsRange()
    {
        RunSta(() =>
        {
            using var dlg = new FormChannelEffect { StartIntensity = 250 };
            Assert.Equal(SequenceClass.MaxIntensity, dlg.StartIntensity);
        });
    }

    /// <summary>Fade Down Each Effect makes every effect in the selection a full ramp of its own.</summary>
    [Fact]
    public void FadeDownEachEffectRampsEachEffect()
    {
        var row = Row((0, 100, 100, 100), (200, 300, 100, 100));
        row.ReplaceIntensity(0, 400, 255, 0);
        Assert.Equal("[0-100 100>0] [200-300 100>0]", Events(row));
    }

    /// <summary>Nudge ▸ Lengthen stretches the selected effect and leaves the later ones where they were.</summary>
    [Fact]
    public void LengthenLeavesLaterEffectsInPlace()
    {
        var row = Row((0, 100, 100, 100), (200, 300, 50, 50));
        Sequence(1000).ChangeEffectLength_DoWork(null, new DoWorkEventArgs(new SequenceClass.SkewParameters(0, 100, 10, new ISeqEventCollection[] { row })));
        Assert.Equal("[0-110 100>100] [200-300 50>50]", Events(row));
    }

    /// <summary>
    /// Paste Special by time puts the copies the typed number of timing cells apart, and with "Replace the foreground
    /// effects" unticked keeps the effects already in the grid.
    /// </summary>
    [Fact]
    public void PasteSpecialSpacesCopiesByCellsAndKeepsEffectsWhenNotReplacing()
    {
        var file = Path.Combine(Path.GetTempPath(), $"clipboard-{Guid.NewGuid():N}.txt");
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var seq = ArchSequence();
            var grid = new TimingGridFixed { Name = "Half", Spacing = 50 };
            seq.AddTimingGrid(grid);
            var tab = OpenTab(mainForm, host, seq);
            var (a, b) = (seq.PreviewItems.Single().Channels[0], seq.PreviewItems.Single().Channels[1]);
            a.Add(0, 50, 100, 100, ChannelEffectEnum.On);
            b.Add(120, 140, 30, 30, ChannelEffectEnum.On);
            object Parms(string type, params object[] args) =>
                Activator.CreateInstance(typeof(SequenceTab_Control).GetNestedType(type, BindingFlags.NonPublic)!, args)!;
            void Run(string worker, int t0, int t1, object parms)
            {
                SelectCells(tab, t0, t1, 0, 0);
                Call(tab, worker, null, new DoWorkEventArgs(parms));
            }

            Run("BackgroundWorkerCutCopy_DoWork", 0, 50, Parms("ClipboardCopyParms", grid, file, "Test", false, new ISeqEventCollection[] { a }));
            Run("BackgroundWorkerPaste_DoWork", 100, 150, Parms("ClipboardPasteParms", grid, file, PasteMode.BY_TIME, new ISeqEventCollection[] { a }, true, true, true, true, 3, 1, 2, false, false));
            Assert.Equal("[0-50 100>100] [100-150 100>100] [250-300 100>100] [400-450 100>100]", Events(a));
            Run("BackgroundWorkerPaste_DoWork", 100, 150, Parms("ClipboardPasteParms", grid, file, PasteMode.BY_TIME, new ISeqEventCollection[] { b }, true, true, false, true, 1, 1, 0, false, false));
            Assert.Equal("[100-120 100>100] [120-140 30>30] [140-150 100>100]", Events(b));
        });
        File.Delete(file);
    }

    /// <summary>Timing ▸ Duplicate to New Freeform Grid on a fixed grid gives a freeform grid with the same marks.</summary>
    [Fact]
    public void DuplicateToFreeformGridCopiesTheMarks()
    {
        var seq = Sequence(200);
        var copy = Assert.IsType<TimingGridFree>(seq.DuplicateTimingGrid(new TimingGridFixed { Name = "Half", Spacing = 50 }, "Half - Copy"));
        Assert.Equal(new[] { 0, 50, 100, 150 }, copy.Marks);
    }

    /// <summary>Timing Mark ▸ Delete Timing near t deletes the mark closest to t.</summary>
    [Fact]
    public void DeleteTimingNearRemovesTheClosestMark()
    {
        var grid = new TimingGridFree();
        var seq = Sequence(1000);
        seq.AddTimingMarks(grid, new List<int> { 200, 250, 300 });
        Assert.True(seq.DeleteTimingMark(grid, 247));
        Assert.Equal(new[] { 0, 200, 300 }, grid.Marks);
    }

    /// <summary>
    /// Resize Timing(s) to 0.40 over three cells moves the marks after the left edge, the right edge included; on one
    /// cell it moves that cell's right edge.
    /// </summary>
    [Fact]
    public void ResizeTimingsMovesTheMarksThroughTheRightEdge()
    {
        var grid = new TimingGridFree();
        var seq = Sequence(1000);
        seq.AddTimingMarks(grid, new List<int> { 450, 500, 550, 600, 650 });
        seq.SpaceTimings(grid, 1, 4, 40);
        Assert.Equal(new[] { 0, 450, 490, 530, 570, 650 }, grid.Marks);
        seq.SpaceTimings(grid, 1, 2, 30);
        Assert.Equal(new[] { 0, 450, 480, 530, 570, 650 }, grid.Marks);
    }

    /// <summary>
    /// Manage Intensity Presets keeps the presets typed into the dialog's new row: OK lists them in the Presets menu,
    /// where a click sets the range.
    /// </summary>
    [Fact]
    public void PresetsTypedInManageIntensityPresetsAreListedAndSetTheRange()
    {
        bool typed = false, clicked = false;
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            IntensityRangeCollection.RangeData.Clear();
            var tab = OpenTab(mainForm, host, ArchSequence());
            Call(tab, "ManageIntensityPresetsToolStripMenuItem_Click", null, EventArgs.Empty);
            var presets = Field<ToolStripDropDownButton>(tab, "toolStripDropDownButtonIntensityPresets").DropDownItems.OfType<ToolStripMenuItem>().ToList();
            Assert.Contains(presets, i => i.Text == "Mid");
            presets.Single(i => i.Text == "Dim").PerformClick();
            Assert.Equal(new[] { 10m, 25m }, new[] { "toolStripNumericUpDown1", "toolStripNumericUpDown2" }.Select(n => Field<ZenriVel.CommonControls.ToolStripNumericUpDown>(tab, n).Value));
        }, dialog =>
        {
            // A refusal's message is answered OK, a refused dialog cancelled; OK is clicked from the dialog's own queue.
            if (dialog is not FormCustomizeIntensityRanges) return DialogResult.OK;
            if (typed) return clicked && dialog.DialogResult != DialogResult.OK ? DialogResult.Cancel : DialogResult.None;
            typed = true;
            var grid = Field<DataGridView>(dialog, "dataGridViewRanges");
            foreach (var preset in new[] { new[] { "Mid", "30", "70" }, new[] { "Dim", "10", "25" } })
            {
                int row = grid.NewRowIndex;
                for (int c = 0; c < 3; c++)
                {
                    grid.CurrentCell = grid[c, row];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = preset[c];
                    grid.NotifyCurrentCellDirty(true);
                }
            }

            dialog.BeginInvoke(new MethodInvoker(() =>
            {
                Call(dialog, "ButtonOK_Click", null, EventArgs.Empty);
                clicked = true;
            }));
            return DialogResult.None;
        });
    }

    /// <summary>Unlicensed, the Channel Effect dialog (double-click on a cell) offers On, Shimmer and Twinkle, no DMX.</summary>
    [Fact]
    public void ChannelEffectDialogOffersNoDmxUnlicensed()
    {
        Init();
        RunSta(() =>
        {
            using var dialog = new FormChannelEffect { Effect = ChannelEffectEnum.DMX };
            var effects = Field<ComboBox>(dialog, "comboBoxEffect");
            Assert.Equal(new[] { "On", "Shimmer", "Twinkle" }, effects.Items.Cast<object>().Select(effects.GetItemText));
            Assert.Equal(ChannelEffectEnum.On, dialog.Effect);
        });
    }

    /// <summary>A "Cells between copies" number typed into Paste Special (not set with the arrows) is the spacing read.</summary>
    [Fact]
    public void PasteSpecialTakesATypedSpacing()
    {
        RunSta(() =>
        {
            using var dialog = new FormPasteSpecial();
            dialog.Show();
            Field<NumericUpDown>(dialog, "numericUpDownSpacing").Controls.OfType<TextBox>().Single().Text = "2";
            Assert.Equal(2, dialog.HorizontalSpacing);
        });
    }

    /// <summary>
    /// Drag Edges: a press just beside an edge moves that edge (the neighbour sharing it follows); a fade drawn from a handle
    /// a little inside an effect ramps from the effect's own start (fade in) or to its own end (fade out).
    /// </summary>
    [Fact]
    public void DragEdgesActOnTheEdgeNearestThePress()
    {
        var row = Row((100, 200, 100, 100), (200, 300, 100, 100));
        row.MoveEffectBoundary(98, 120);
        row.MoveEffectBoundary(203, 250);
        Assert.Equal("[120-250 100>100] [250-300 100>100]", Events(row));

        var fade = Row((100, 200, 100, 100));
        fade.CreateFadeIn(103, 150);
        fade.CreateFadeOut(197, 150);
        Assert.Equal("[100-150 0>100] [150-200 100>0]", Events(fade));
    }
}
