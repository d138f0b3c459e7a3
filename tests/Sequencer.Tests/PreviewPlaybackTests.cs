using ControlPanelStandIn;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.PlaybackTests;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>A preview's props and groups in the sequence, the previews kept after mapping, and playback on LOR props.</summary>
public class PreviewPlaybackTests
{

    /// <summary>Two one-bulb LOR props on the Regular network, unit 1, and a group of both.</summary>
    private static PreviewClass Yard()
    {
        var preview = new PreviewClass(Guid.NewGuid().ToString()) { Name = "Yard" };
        var group = new PropGroup { Name = "All" };
        for (int c = 1; c <= 2; c++)
        {
            var prop = PropClass.CreatePropBulb("Bulb " + c, LORDeviceType.LOR, 0, 1, c, 1);
            prop.AddBulb(c, 0);
            preview.Props.Add(prop);
            group.MemberList.Add(new PropGroupMember(prop, 0, 0, c - 1));
        }

        preview.Groups.Add(group);
        return preview;
    }

    /// <summary>
    /// Import Visualizer File: each fixture becomes a prop on its channels, each group a group of its members; what
    /// cannot be read is listed in the warnings, and a file that is not a Visualizer file is refused.
    /// </summary>
    [Fact]
    public void VisualizerFixturesBecomePropsAndGroups()
    {
        var file = Path.Combine(Path.GetTempPath(), $"vis-{Guid.NewGuid():N}.lee");
        File.WriteAllText(file, """
            <visualizer>
              <fixture name="Arch" network="0" unit="2" circuit="5" color="Red" x="1" y="2" />
              <fixture name="Star" device="SACN" network="1" unit="1" circuit="4" channels="3" x="3" y="4" />
              <fixture name="Odd" channels="2" />
              <group name="Yard"><member name="Arch" /><member name="Star" /><member name="Gone" /></group>
            </visualizer>
            """);
        var vis = new ImportVisualizer();
        var preview = new PreviewClass((string?)null) { Name = "Imported" };
        var error = vis.LoadVisFile(file, preview);
        File.WriteAllText(file, "<previews />");
        var refused = new ImportVisualizer().LoadVisFile(file, new PreviewClass((string?)null));
        File.Delete(file);

        Assert.Equal(string.Empty, error);
        Assert.Equal(new[] { "Arch", "Star" }, preview.Props.Select(p => p.Name).ToArray());
        var arch = preview.Props[0];
        Assert.Equal((LORDeviceType.LOR, 0, 2, 5), (arch.FirstChannel.DeviceType, arch.FirstChannel.NetworkNumber, arch.FirstChannel.UnitNumber, arch.FirstChannel.Circuit));
        Assert.Equal("Red", arch.TraditionalColors);
        Assert.Equal((1f, 2f), arch.NodeList.Single().ScreenCoords.Select(s => (s.ScreenX, s.ScreenY)).Single());
        var star = preview.Props[1];
        Assert.Equal((PropStringType.Rgb, LORDeviceType.SACN, 3), (star.StringType, star.DeviceType, star.NodeList.Single().Channels.Count));
        Assert.Equal(new PropOrGroupBase[] { arch, star }, Assert.Single(preview.Groups).MemberList.Select(m => m.PropOrGroup));
        Assert.Contains("'Odd'", vis.Warnings);
        Assert.Contains("'Gone'", vis.Warnings);
        Assert.NotEmpty(refused);
    }

    /// <summary>Prop/Group Definition on a preview's prop opens the prop dialog, on its group the group dialog.</summary>
    [Fact]
    public void DefinitionOfAPreviewPropOrGroupOpensItsDialog()
    {
        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var seq = new SequenceClass(null, false, Activation) { Preview = Yard() };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var tab = SequenceJobsTests.OpenTab(mainForm, host, seq);
            var tree = Field<ZenriVel.CommonControls.TreeViewAdv.TreeViewAdv>(tab, "treeView1");
            foreach (var name in new[] { "Bulb 1", "All" })
            {
                tree.SelectedNode = tree.RowMap.First(n => (n.Tag as SequenceGridItem)?.PropOrGroup?.Name == name);
                Call(tab, "ViewPropDefinitionToolStripMenuItem_Click", null, EventArgs.Empty);
            }
        });
        Assert.Contains(texts, t => t.Contains("Preview bulb size:") && t.Contains("Bulb 1"));
        Assert.Contains(texts, t => t.Contains("Members (checked)") && t.Contains("All"));
    }

    /// <summary>
    /// Opening a sequence whose preview has changed, Import As New Preview in the mapping dialog keeps the sequence's own
    /// preview as a new one: it is written with the previews, so at the next start the sequence saved with it finds it.
    /// </summary>
    [Fact]
    public void PreviewImportedByMappingIsThereAtTheNextStart()
    {
        var file = Path.Combine(Path.GetTempPath(), $"mapped-{Guid.NewGuid():N}{SequenceClass.FileExtension}");
        SequenceClass opened = null!;
        // The loading dialog runs its course; the mapping dialog is answered Import As New Preview, then OK.
        try
        {
            RunSta(() =>
            {
                // The installed preview lost a prop since the sequence was saved with it.
                var installed = Yard();
                var own = (PreviewClass)installed.Clone(false, false);
                own.Props.Add(PropClass.CreatePropBulb("Bulb 3", LORDeviceType.LOR, 0, 1, 3, 1));
                installed.Revision++;
                PreviewCollections.Previews.Add(installed);
                PreviewCollections.Save();
                var seq = new SequenceClass(null, false, Activation) { IsAnimation = true, Preview = own };
                seq.SetTotalCentiseconds(1000);
                seq.FinishLoad();
                seq.Save(file, false, new LORResult());
                using var mainForm = new Form1(null);
                opened = (SequenceClass)Call(mainForm, "OpenSequenceFile", file)!;
            }, dialog => dialog is ZenriVel.CommonControls.FormRunTask || (dialog is FormPreviewMapping mapping && ImportAsNew(mapping)) ? DialogResult.None : DialogResult.No);
        }
        finally
        {
            File.Delete(file);
        }

        Assert.True(opened.UnsavedChanges);
        PreviewCollections.Load();
        Assert.Equal("Yard (2)", PreviewCollections.Previews.FindById(opened.Preview!.Id)?.Name);
        PreviewCollections.Dispose();
        PreviewCollections.Save();
    }

    /// <summary>Unlicensed, a sequence whose preview has props on LOR channels plays.</summary>
    [Fact]
    public void SequenceOnLorPropsPlaysUnlicensed()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            Assert.Equal(PlayStateEnum.Playing, PlayAnimation(mainForm, host, 50, Yard()).PlayState);
        });
    }

    /// <summary>
    /// With the lights on, playback warns once of the LOR networks beyond the licence and of the props with motion
    /// effects on networks that are not enhanced, then plays.
    /// </summary>
    [Fact]
    public void LightsOnPlaybackWarnsOfTheLicenceAndPlays()
    {
        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var tab = PlayAnimation(mainForm, host, 200, Yard());
            tab.StopLocalPlayback();
            var item = tab.Sequence!.PreviewItems.First();
            var row = new SeqEventCollectionEffects(item) { Sequence = tab.Sequence };
            row.Add(0, 100, 100, 100, EffectMixParms.ConvertChannelEffect(ChannelEffectEnum.On, SKColors.Red, SKColors.Red)!);
            item.MotionRows.Add(row);
            SharedOutput.Instance.LightController.LightsEnabled = true;
            tab.ProcessKeyAction(KeyAction.Playback_Start_Stop);
            Assert.Equal(PlayStateEnum.Playing, tab.PlayState);
            SharedOutput.Instance.LightController.LightsEnabled = false;
        });
        Assert.Contains(texts, t => t.Contains("LOR networks that are not supported by your license level (Demo)"));
        Assert.Contains(texts, t => t.Contains("Motion Effects Cannot Play"));
    }

    /// <summary>Stopping playback sends all-off to the lights only while "Turn lights off when playback stops" is set.</summary>
    [Fact]
    public void StopTurnsTheLightsOffOnlyWhenAsked()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var tab = PlayAnimation(mainForm, host, 500);
            Field<CommClient>(tab, "commClient").Connect(NetworkPreferences.Instance.CommListenerPort);
            ControlPanel.Reset();
            var lights = SharedOutput.Instance.LightController;
            lights.LightsOffWhenStopped = false;
            tab.StopLocalPlayback();
            Assert.False(PumpUntil(() => ControlPanel.AllOffCount > 0, 500));

            lights.LightsOffWhenStopped = true;
            tab.ProcessKeyAction(KeyAction.Playback_Start_Stop);
            tab.StopLocalPlayback();
            Assert.True(PumpUntil(() => ControlPanel.AllOffCount > 0, 2000));
        });
    }

    /// <summary>A new sequence on MIDI media opens the MIDI wizard, which reads the file and ticks its track.</summary>
    [Fact]
    public void NewSequenceOnMidiMediaOpensTheMidiWizard()
    {
        var midi = Path.Combine(Path.GetTempPath(), $"notes-{Guid.NewGuid():N}.mid");
        // Format 0, 96 ticks a quarter note: one note on, its note off a quarter later, end of track.
        File.WriteAllBytes(midi, [
            .."MThd"u8, 0, 0, 0, 6, 0, 0, 0, 1, 0, 96,
            .."MTrk"u8, 0, 0, 0, 12, 0, 0x90, 60, 64, 96, 0x80, 60, 64, 0, 0xFF, 0x2F, 0,
        ]);
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            // The connection to the lights that the main window makes when it is first shown.
            var commClient = new CommClient();
            typeof(Form1).GetProperty("CommClient", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.SetValue(mainForm, commClient);
            SharedOutput.Init(commClient);
            var seq = new SequenceClass(null, false, Activation) { Preview = Yard() };
            seq.ChangeMusicFile(midi);
            seq.SetTotalCentiseconds(500);
            Call(mainForm, "OpenNewSequence", seq);
            using var wizard = Application.OpenForms.OfType<FormAudioWizardMidi>().Single();
            Assert.Single(Field<CheckedListBox>(wizard, "listTracks").CheckedItems);
            Assert.DoesNotContain(Controls(wizard).Select(c => c.Text), t => t.Contains("could not be read"));
        });
        File.Delete(midi);
    }

    private static bool ImportAsNew(FormPreviewMapping mapping)
    {
        Call(mapping, "ButtonNewPreview_Click", null, EventArgs.Empty);
        mapping.DialogResult = DialogResult.OK;
        return true;
    }

}
