/*
 * Tests for the Sequence menu's jobs. ThreeChannelProp and PreviewOf build a preview, OpenTab
 * docks the sequence's tab in a host form the way the main window would, and SelectCells sets the
 * tab's private selection fields by reflection in place of a mouse drag. Each test runs its body
 * through RunSta on the shared UI thread. Any modal dialog a tab method opens is answered No
 * there, and its control texts are collected so the assertions after RunSta can check what the
 * dialog showed. Other steps skip the dialog by building the form themselves and handing it to the
 * tab's apply or remove method.
 */
using SkiaSharp;
using WeifenLuo.WinFormsUI.Docking;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>The Sequence menu's jobs, run through the tab's own methods and dialogs.</summary>
public class SequenceJobsTests
{

    /// <summary>A single-colour prop with three nodes of one channel each: three channel rows.</summary>
    internal static PropClass ThreeChannelProp(string name, int unit)
    {
        var prop = new PropClass { Name = name };
        for (int n = 0; n < 3; n++)
        {
            // Node n is given channel number n + 1, so the three channel rows run 1, 2, 3 in node
            // order. The prop's DeviceType is read before any channel exists, so every channel
            // gets the prop's initial device type.
            var node = new PropNodeClass(n + 1, n, 0);
            // The unit argument keeps the channels of props built with different units apart, as
            // the archived-props and mixed-aggregate tests need.
            node.Channels.Add(new ChannelStruct(prop.DeviceType, 0, unit, n + 1));
            prop.NodeList.Add(node);
        }

        return prop;
    }

    internal static PreviewClass PreviewOf(params PropClass[] props)
    {
        // Each call gets a new Guid, so a second preview built here is a different preview, not
        // the same one with fewer props.
        var preview = new PreviewClass(Guid.NewGuid().ToString()) { Name = "Sequence jobs test" };
        foreach (var p in props) preview.Props.Add(p);
        return preview;
    }

    /// <summary>The sequence's tab, as Form1.AddSequenceControl builds it, docked in host.</summary>
    internal static SequenceTab_Control OpenTab(Form1 mainForm, Form host, SequenceClass seq)
    {
        // The settings come from the program's global services, which RunSta has already built
        // through TestHost before any body runs.
        var settings = (ISettings)Global.Services.GetService(typeof(ISettings));
        var commClient = new CommClient();
        // The same CommClient goes to SharedOutput and to the tab, so output and the tab use one
        // connection.
        SharedOutput.Init(commClient);
        var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2015LightThemeExt() };
        host.Controls.Add(dockPanel);
        host.Show();
        var tab = new SequenceTab_Control(seq, mainForm, mainForm.CreateMediaWindow(), commClient, Activation, settings);
        tab.Show(dockPanel, DockState.Document);
        tab.UpdateTheme();
        // Init is given AudioWizards.NONE.
        tab.Init(AudioWizards.NONE);
        return tab;
    }

    /// <summary>Selects the grid's cells from t0 to t1 on rows p0 to p1 of the tab's main tree, as a drag with the mouse does.</summary>
    internal static void SelectCells(SequenceTab_Control tab, int t0, int t1, int p0, int p1)
    {
        // The prop indexes are positions in the main tree's RowMap, as RowOf computes them.
        // Setting the fields directly triggers no redraw or selection events.
        var selection = new (string, object)[] { ("selectStartTime", t0), ("selectEndTime", t1), ("selectStartPropIdx", p0), ("selectEndPropIdx", p1), ("selectTree", Field<object>(tab, "treeView1")) };
        foreach (var (name, value) in selection)
        {
            typeof(SequenceTab_Control).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.SetValue(tab, value);
        }
    }

    /// <summary>
    /// Add New > RGB Aggregate asks for a name and three channel rows (cancelled: nothing added); the dialog's answer adds
    /// an RGB row under the red channel's prop, a second answer changes it, and it survives a prop rebuild and a save and load.
    /// </summary>
    [Fact]
    public void RgbAggregateIsAddedChangedAndKept()
    {
        // The sequence's own file extension is used, so the reload below reads the file as a
        // sequence.
        var file = Path.Combine(Path.GetTempPath(), $"aggregate-{Guid.NewGuid():N}{SequenceClass.FileExtension}");
        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var seq = new SequenceClass(null, false, Activation) { Preview = PreviewOf(ThreeChannelProp("Arch", 1)) };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var tab = OpenTab(mainForm, host, seq);
            var item = seq.PreviewItems.Single();
            var (r, g, b) = (item.Channels[0], item.Channels[1], item.Channels[2]);

            // The tab's own dialog is answered No, so nothing is added, but its texts are kept for
            // the check after RunSta.
            tab.AddRGBAggregate(mainForm);
            Assert.DoesNotContain(item.Channels, c => c.IsRgbAggregate);

            // A dialog built here and passed to ApplyRGBAggregate stands in for an OK answer.
            // Passing null as the first argument makes a new aggregate.
            using (var frm = new FormRGBAggregate(new[] { r, g, b }) { AggregateName = "Arch RGB", Red = r, Green = g, Blue = b })
            {
                tab.ApplyRGBAggregate(null, frm);
            }

            var aggregate = Assert.Single(item.Channels, c => c.IsRgbAggregate);
            Assert.Equal("Arch RGB", aggregate.GridDisplayName);
            Assert.True(aggregate.IsRgbChannel);
            Assert.Equal(new[] { r, g, b }, aggregate.AggregateChannels);
            // The aggregate row must appear as a child of its prop's node in the system view's
            // tree model, with category Aggregate.
            Assert.Contains(seq.GetTreeModel(seq.GridViews.SystemView, false).Nodes.Cast<SequenceGridItem>().SelectMany(n => n.Nodes.Cast<SequenceGridItem>()),
                n => n.Category == GridItemCategory.Aggregate && n.EventCollection == aggregate);

            using (var frm = new FormRGBAggregate(new[] { r, g, b }) { AggregateName = "Arch BGR", Red = b, Green = g, Blue = r })
            {
                // Passing the existing aggregate edits it in place: it is still the same object,
                // it is still the only aggregate, and its name and channel order change.
                tab.ApplyRGBAggregate(aggregate, frm);
            }

            Assert.Same(aggregate, Assert.Single(item.Channels, c => c.IsRgbAggregate));
            Assert.Equal("Arch BGR", aggregate.GridDisplayName);
            Assert.Equal(new[] { b, g, r }, aggregate.AggregateChannels);

            // Rebuilding the channels from the prop keeps the aggregate. That gives 4 rows (3
            // channels plus the aggregate), while ChannelCount stays 3.
            seq.AssignChannelNodes();
            Assert.Equal(4, item.Channels.Count);
            Assert.Equal(3, item.ChannelCount);

            var result = new LORResult();
            seq.Save(file, false, result);
            // The reloaded channels are new objects, so the member order is compared by Id.
            var loaded = new SequenceClass(file, false, Activation);
            loaded.LoadFile(null, result);
            loaded.FinishLoad();
            var loadedItem = loaded.PreviewItems.Single();
            var back = Assert.Single(loadedItem.Channels, c => c.IsRgbAggregate);
            Assert.Equal("Arch BGR", back.GridDisplayName);
            Assert.Equal(new[] { b.Id, g.Id, r.Id }, back.AggregateChannels!.Select(c => c.Id));
            Assert.Equal(3, loadedItem.ChannelCount);
        });
        File.Delete(file);
        Assert.Contains(texts, t => t.Contains("Red channel:") && t.Contains("Blue channel:"));
    }

    /// <summary>Chase with "same row type" on, begun on an intensity row, chases the intensity rows and leaves the RGB row out.</summary>
    [Fact]
    public void ChaseOfOneRowTypeLeavesTheOtherTypeOut()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var seq = new SequenceClass(null, false, Activation) { Preview = PreviewOf(ThreeChannelProp("Arch", 1)) };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            // A fixed timing grid with spacing 50 is added before the tab is opened.
            seq.AddTimingGrid(new TimingGridFixed { Name = "Half", Spacing = 50 });
            var tab = OpenTab(mainForm, host, seq);
            var channels = seq.PreviewItems.Single().Channels;
            // The first intensity row gets an On event from 0 to 100 before the aggregate is made
            // from the three rows.
            channels[0].Add(0, 100, 100, 100, ChannelEffectEnum.On);
            using (var frm = new FormRGBAggregate(channels.ToArray()) { AggregateName = "Arch RGB", Red = channels[0], Green = channels[1], Blue = channels[2] })
            {
                tab.ApplyRGBAggregate(null, frm);
            }

            var tree = Field<ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv>(tab, "treeView1");
            // Aggregate rows are children of the prop's node, so the tree is expanded before row
            // indexes are looked up.
            tree.ExpandAll();
            int RowOf(ISeqEventCollection row) => tree.RowMap.ToList().FindIndex(n => (n.Tag as SequenceGridItem)?.EventCollection == row);
            var aggregate = channels.Single(c => c.IsRgbAggregate);
            // The selection spans 0 to 300 and goes from the first channel's row down to the
            // aggregate's row. After the chase, rows 1 and 2 have events and the aggregate has
            // none.
            SelectCells(tab, 0, 300, RowOf(channels[0]), RowOf(aggregate));
            Call(tab, "CreateChase", false);
            Assert.All(channels.Skip(1).Take(2), c => Assert.NotEmpty(c.Events));
            Assert.Empty(aggregate.Events);
        });
    }

    /// <summary>
    /// Sequence > Manage Archived Props lists the props that left the preview with their event counts (cancelled:
    /// nothing removed); the checked ones are removed with their rows and the others are kept.
    /// </summary>
    [Fact]
    public void ManageArchivedPropsRemovesThePickedOnes()
    {
        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var (gone, old, kept) = (ThreeChannelProp("Gone", 1), ThreeChannelProp("Old", 2), ThreeChannelProp("Kept", 3));
            var seq = new SequenceClass(null, false, Activation) { Preview = PreviewOf(gone, old, kept) };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var goneItem = seq.FindItem(gone)!;
            // Gone gets two events across two rows, and Old gets none, which produces the lines
            // "Gone (2 events)" and "Old (0 events)".
            goneItem.Channels[0].Add(0, 100, 100, 100, ChannelEffectEnum.On);
            goneItem.Channels[1].Add(100, 200, 100, 100, ChannelEffectEnum.On);
            // Swapping in a preview that holds only Kept leaves Gone and Old in the sequence as
            // archived props.
            seq.Preview = PreviewOf(kept);
            var tab = OpenTab(mainForm, host, seq);
            Assert.Equal(2, seq.ArchivedProps.Count());

            // Its dialog is answered No, so both archived props remain.
            tab.ManageArchivedProps();
            Assert.Equal(2, seq.ArchivedProps.Count());

            using var frm = new FormArchivedProps(seq.ArchivedProps.ToArray());
            Assert.Equal(new[] { "Gone (2 events)", "Old (0 events)" }, frm.Lines);
            frm.SelectedProps = new[] { goneItem };
            // RemoveArchivedProps returns how many props it removed: 1 here, since only Gone was
            // picked.
            Assert.Equal(1, tab.RemoveArchivedProps(frm.SelectedProps));
            Assert.Equal("Old", Assert.Single(seq.ArchivedProps).ItemName);
            Assert.DoesNotContain(goneItem, seq.PreviewItems);
            Assert.NotNull(seq.FindItem(kept));
        });
        Assert.Contains(texts, t => t.Contains("Check the archived props to remove:"));
    }

    /// <summary>
    /// An aggregate's colour events light its red, green and blue channels in the intensity table, also a member
    /// channel that belongs to another prop; the rest of the sequence stays dark.
    /// </summary>
    [Fact]
    public void RgbAggregateColourDrivesItsChannels()
    {
        RunSta(() =>
        {
            var (arch, star) = (ThreeChannelProp("Arch", 1), ThreeChannelProp("Star", 2));
            var seq = new SequenceClass(null, false, Activation) { Preview = PreviewOf(arch, star) };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var (archItem, starItem) = (seq.FindItem(arch)!, seq.FindItem(star)!);
            var (r, g, b) = (archItem.Channels[0], archItem.Channels[1], starItem.Channels[2]);
            var aggregate = seq.AddRGBAggregate("Mixed RGB", r, g, b);
            // The SKColor is packed as a uint (ARGB) and reinterpreted as an int for the event's
            // colour arguments: red 255, green 128, blue 0.
            int orange = unchecked((int)(uint)new SKColor(255, 128, 0));
            aggregate.Add(0, 100, orange, orange, ChannelEffectEnum.On);

            // The intensity calculation runs synchronously here, with a null sender and empty
            // arguments.
            seq.CalcIntensities_DoWork(null, new System.ComponentModel.DoWorkEventArgs(null));
            // Tick 50 falls inside the 0–100 event. Red reads 255 and green reads 128. Blue lives
            // on Star's third channel and reads 0 from orange's blue part.
            int tick = EffectConstants.Centisecond2Tick(50);
            Assert.Equal(255, archItem.GetCompositeIntensity(r.IntensityIndex, tick));
            Assert.Equal(128, archItem.GetCompositeIntensity(g.IntensityIndex, tick));
            Assert.Equal(0, archItem.GetCompositeIntensity(archItem.Channels[2].IntensityIndex, tick));
            Assert.Equal(0, starItem.GetCompositeIntensity(b.IntensityIndex, tick));
            // At 150, after the event has ended, the red channel is dark again.
            Assert.Equal(0, archItem.GetCompositeIntensity(r.IntensityIndex, EffectConstants.Centisecond2Tick(150)));

            var blue = unchecked((int)(uint)new SKColor(0, 0, 200));
            aggregate.Add(200, 300, blue, blue, ChannelEffectEnum.On);
            seq.CalcIntensities_DoWork(null, new System.ComponentModel.DoWorkEventArgs(null));
            // Blue 200 from the 200–300 event reaches Star's channel at 250, even though the
            // aggregate is listed under another prop.
            Assert.Equal(200, starItem.GetCompositeIntensity(b.IntensityIndex, EffectConstants.Centisecond2Tick(250)));
        });
    }

    /// <summary>
    /// Sequence > Manage RGB Aggregates lists the current tab's aggregates with their rows; Edit opens the aggregate
    /// dialog (cancelled: unchanged) and Delete removes the picked one.
    /// </summary>
    [Fact]
    public void ManageRgbAggregatesListsEditsAndDeletes()
    {
        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var seq = new SequenceClass(null, false, Activation) { Preview = PreviewOf(ThreeChannelProp("Arch", 1)) };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var tab = OpenTab(mainForm, host, seq);
            var item = seq.PreviewItems.Single();
            var (r, g, b) = (item.Channels[0], item.Channels[1], item.Channels[2]);
            var first = seq.AddRGBAggregate("First", r, g, b);
            var second = seq.AddRGBAggregate("Second", b, g, r);

            // The tab's list dialog is answered No. CreateRGBAggregateList builds the same list so
            // the test can drive it directly.
            tab.ManageRGBAggregates(mainForm);
            using var frm = tab.CreateRGBAggregateList();
            Assert.Equal(2, frm.Lines.Count());
            // Each line reads: name, then R, G and B with their rows' display names in aggregate
            // order. Second was built with Arch's channels reversed.
            Assert.Contains($"Second (R: {b.GridDisplayName}, G: {g.GridDisplayName}, B: {r.GridDisplayName})", frm.Lines);

            frm.SelectedAggregate = second;
            // Edit opens the aggregate dialog, which is answered No, so the name stays "Second".
            frm.EditSelected();
            Assert.Equal("Second", second.GridDisplayName);
            // Delete removes the picked aggregate from the sequence and from the list's lines.
            frm.DeleteSelected();
            Assert.Equal(new[] { first }, seq.RGBAggregates);
            Assert.Single(frm.Lines);
        });
        // These texts come from both the list dialog and the edit dialog it opened.
        Assert.Contains(texts, t => t.Contains("First (R:") && t.Contains("Edit..."));
        Assert.Contains(texts, t => t.Contains("Red channel:"));
    }
}
