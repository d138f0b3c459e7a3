using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>The design view, the prop dialog's channel grid and the colours of legacy imports.</summary>
public class PreviewDesignTests
{
    private static PropClass Bulb(string name, int circuit)
    {
        var prop = PropClass.CreatePropBulb(name, LORDeviceType.LOR, 0, 1, circuit, 1, "White");
        prop.AddBulb(0, 0);
        return prop;
    }

    /// <summary>
    /// Props come from a CMB24D and a DIO32 panel (a unit added twice is refused) and are deleted (and from the groups
    /// holding them) on a copy: the preview changes only on OK.
    /// </summary>
    [Fact]
    public void DesignViewAddsDevicePropsAndDeletesOnACopyThatOkTakesBack()
    {
        RunSta(() =>
        {
            var old = Bulb("Old", 1);
            var preview = new PreviewClass((string?)null) { Name = "Design test" };
            preview.Props.Add(old);
            var group = new PropGroup { Name = "Group" };
            group.MemberList.Add(new PropGroupMember(old, 0, 0, 0));
            preview.Groups.Add(group);
            using var form = new FormPreviewDesign(preview, null);

            Assert.Equal("", Call(form, "AddDeviceItems", new LorDeviceCMB24D(), "CMB24D", 24));
            Assert.Equal("", Call(form, "AddDeviceItems", new LorDeviceDIO32(), "DIO32", 32));
            Assert.Contains("CMB24D 01-01", (string)Call(form, "AddDeviceItems", new LorDeviceCMB24D(), "CMB24D", 24)!);
            var list = Field<ListBox>(form, "listBoxItems");
            list.SelectedItem = list.Items.OfType<PropClass>().Single(p => p.Name == "Old");
            Call(form, "DeleteSelected");
            Assert.Same(old, preview.Props.Single());

            Call(form, "ButtonOk_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(56, preview.Props.Count);
            var last = preview.Props.FindByName("DIO32 01-32")!.FirstChannel;
            Assert.Equal((1, 32), (last.UnitNumber, last.Circuit));
            Assert.Empty(preview.Groups.Single().MemberList);
        });
    }

    [Fact]
    public void DesignViewShowsWhyABlankOrTakenNameIsRefused()
    {
        var texts = RunSta(() =>
        {
            var other = new PreviewClass((string?)null) { Name = "Taken name" };
            PreviewCollections.Previews.Add(other);
            try
            {
                var preview = new PreviewClass((string?)null) { Name = "" };
                using var form = new FormPreviewDesign(preview, null) { CheckForUniqueName = true };
                Call(form, "ButtonOk_Click", null, EventArgs.Empty);
                Field<TextBox>(form, "textBoxName").Text = "Taken name";
                Call(form, "ButtonOk_Click", null, EventArgs.Empty);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            finally
            {
                PreviewCollections.Previews.Remove(other);
            }
        });
        Assert.Contains(texts, t => t.Contains("Name cannot be blank"));
        Assert.Contains(texts, t => t.Contains("Name already exists"));
    }

    /// <summary>
    /// The prop dialog's channel grid: a hex unit ID is taken, text that is no number is put back and counted, the network
    /// is chosen by name, and a Tab away leaves the grid whole; the prop changes only when the dialog's values are written.
    /// </summary>
    [Fact]
    public void PropDialogChannelGridEditsTheChannelsOfACopy()
    {
        RunSta(() =>
        {
            var prop = Bulb("Porch", 5);
            using var dialog = new FormPropDialog(null, prop);
            dialog.Show();
            var grid = Field<DataGridViewWithClipboard>(Field<ChannelAssignmentControl>(dialog, "channelAssignment"), "dataGridViewChannels");
            void Edit(int col, Action<Control> type)
            {
                grid.CurrentCell = grid[col, 0];
                grid.BeginEdit(true);
                type(grid.EditingControl);
                Call(grid, "ProcessDialogKey", Keys.Tab);
                Call(grid, "OnLostFocus", EventArgs.Empty);
            }

            Assert.Equal("Regular", grid[0, 0].FormattedValue);
            Edit(1, c => c.Text = "0A");
            Edit(2, c => c.Text = "zz");
            Edit(0, c => ((ComboBox)c).SelectedIndex = 2);
            Assert.Equal(1, grid.DataErrorCount);
            Assert.Equal((0, 1, 5), (prop.FirstChannel.NetworkNumber, prop.FirstChannel.UnitNumber, prop.FirstChannel.Circuit));

            dialog.Form2Object(prop);
            prop.Update();
            Assert.Equal((2, 10, 5), (prop.FirstChannel.NetworkNumber, prop.FirstChannel.UnitNumber, prop.FirstChannel.Circuit));
        });
    }

    /// <summary>The sequence's rows follow a preview that took back a copy of its props: kept props keep their rows.</summary>
    [Fact]
    public void SequenceFollowsPropsTakenBackFromTheDesignView()
    {
        RunSta(() =>
        {
            var (kept, gone) = (Bulb("Kept", 1), Bulb("Gone", 2));
            var preview = new PreviewClass((string?)null) { Name = "Follow test" };
            preview.Props.Add(kept);
            preview.Props.Add(gone);
            var seq = new SequenceClass(null, false, Activation) { Preview = preview };
            var item = seq.FindItem(kept)!;

            var copy = (PreviewClass)preview.Clone(false, false);
            copy.Props.Remove(copy.Props.FindByName("Gone")!);
            preview.UpdateFrom(copy);
            seq.Preview = preview;

            Assert.Same(item, seq.FindItem(preview.Props.Single()));
            Assert.Equal(CollectionSource.Preview, item.Source);
            Assert.Equal("Gone", seq.ArchivedProps.Single().ItemName);
        });
    }

    /// <summary>A prop renamed through Prop/Group Definition in a sequence's tree is shown there by its new name.</summary>
    [Fact]
    public void TreeShowsThePropRenamedByItsDefinition()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var preview = new PreviewClass((string?)null) { Name = "Rename test" };
            preview.Props.Add(Bulb("Old", 1));
            var seq = new SequenceClass(null, false, Activation) { Preview = preview };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var tab = SequenceJobsTests.OpenTab(mainForm, host, seq);
            var tree = Field<ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv>(tab, "treeView1");
            tree.SelectedNode = tree.RowMap.First(n => (n.Tag as SequenceGridItem)?.PropOrGroup?.Name == "Old");
            Call(tab, "ViewPropDefinitionToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains(tree.RowMap, n => (n.Tag as SequenceGridItem)?.Text == "New");
        }, dialog =>
        {
            Field<TextBox>(dialog, "textBoxName").Text = "New";
            return DialogResult.OK;
        });
    }

    /// <summary>Each prop made from a legacy channel, by the animation import and by the upgrade, takes the channel's colour.</summary>
    [Fact]
    public void LegacyImportsGivePropsTheirChannelColours()
    {
        var file = Path.Combine(Path.GetTempPath(), $"colours-{Guid.NewGuid():N}.las");
        string Channel(string name, int s4, int circuit) => $"<channel name='{name}' color='{s4}' deviceType='LOR' network='0' unit='1' circuit='{circuit}' savedIndex='{circuit}'/>";
        File.WriteAllText(file, $"<sequence><channels>{Channel("Red", 255, 1)}{Channel("Blue", 16711680, 2)}</channels>"
            + "<animation rows='1'><row index='0'><column index='0' channel='1'/><column index='1' channel='2'/></row></animation></sequence>");
        try
        {
            RunSta(() =>
            {
                var colours = new[] { SkiaSharp.SKColors.Red, SkiaSharp.SKColors.Blue };
                var animated = new PreviewClass((string?)null) { Name = "Animated" };
                using (var form = new FormLoadLegacyAnim(new LegacySequenceUpgrader(file, Activation), animated))
                {
                    Call(form, "LoadAnimation");
                }

                using var upgrade = new FormUpgradeBuildPreview(new LegacySequenceUpgrader(file, Activation), new SequenceClass(null, false, Activation));
                var built = (PreviewClass)Call(upgrade, "BuildPreview", "Upgraded " + Guid.NewGuid())!;
                PreviewCollections.Previews.Remove(built);
                PreviewCollections.Save();
                foreach (var preview in new[] { animated, built })
                {
                    Assert.Equal(colours, preview.Props.Select(p => p.TraditionalColorList.Single().StringColor).ToArray());
                }
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    /// <summary>
    /// With a channel entered on every row the prop dialog's grid keeps each row's own entry; switched to DMX while a cell is
    /// edited, the edit is ended before the network column is hidden (Mono sent the keys on to the hidden editor).
    /// </summary>
    [Fact]
    public void ChannelGridKeepsEveryRowEntryAndEndsTheEditOnADeviceChange()
    {
        RunSta(() =>
        {
            var prop = SequenceJobsTests.ThreeChannelProp("Arch", 1);
            prop.Update();
            using var dialog = new FormPropDialog(null, prop);
            dialog.Show();
            var channels = Field<ChannelAssignmentControl>(dialog, "channelAssignment");
            var grid = Field<DataGridViewWithClipboard>(channels, "dataGridViewChannels");
            channels.IndividualStartChannels = true;
            foreach (var (row, circuit) in new[] { (1, "9"), (2, "14") })
            {
                grid.CurrentCell = grid[2, row];
                grid.BeginEdit(true);
                grid.EditingControl.Text = circuit;
                Call(grid, "ProcessDialogKey", Keys.Tab);
            }

            Assert.Equal(new object[] { 1, 9, 14 }, Enumerable.Range(0, 3).Select(r => grid[2, r].Value));
            grid.CurrentCell = grid[0, 0];
            grid.BeginEdit(true);
            channels.DeviceType = LORDeviceType.SACN;
            Call(channels, "ComboBoxNetworkType_SelectionChangeCommitted", null, EventArgs.Empty);
            Assert.False(grid.IsCurrentCellInEditMode);
        });
    }

    /// <summary>Import SE Animation of a file that is no legacy sequence says so and imports nothing; the program goes on.</summary>
    [Fact]
    public void ImportAnimationOfABadFileIsRefused()
    {
        var file = Path.Combine(Path.GetTempPath(), $"bad-{Guid.NewGuid():N}.las");
        File.WriteAllText(file, "not a sequence");
        try
        {
            var texts = RunSta(() =>
            {
                using var form = new Form1(null);
                Call(form.PreviewMgmtWindow!, "ImportAnimationToolStripMenuItem_Click", null, EventArgs.Empty);
            }, d =>
            {
                if (d.GetType().Name != "DialogForm") return DialogResult.OK;
                TestHost.Controls(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                TestHost.Controls(d).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                return DialogResult.None;
            });
            Assert.Contains(texts, t => t.Contains("Unable to load") && t.Contains(file));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
