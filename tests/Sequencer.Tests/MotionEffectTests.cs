/*
 * Tests for motion effects: they render effects and drive their dialogs and a sequence tab, then
 * check the resulting frames, messages and stored parameters. Frame turns one rendered tick into a
 * comparable string, and Picture writes a small temporary PNG for the Picture effect to load. The
 * UI tests run their bodies through RunSta and reach non-public members by name through the Field
 * and Call helpers. Temporary files and folders get unique names from a Guid and are deleted once
 * the test body has run.
 */
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer;
using ZenriVel.Sequencer.MotionEffectUI;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>Motion effects: the Picture and Text effects, mixing, SuperStar results and Manage Picture Effects.</summary>
public class MotionEffectTests
{

    /// <summary>Every cell of the effect's frame at tick 5 of 20 on a 16 x 16 matrix (or on prop over area).</summary>
    private static string Frame(EffectMixParms effect, PropOrGroupBase? prop = null, SubregionDef? area = null, int tick = 5)
    {
        using var render = new RenderEffectMix();
        // With no prop given, a fresh 16 x 16 square matrix is used; area is passed through as the
        // subregion to render into.
        render.SetPropOrGroup(prop ?? PropClass.CreateSquareMatrix("Frame", 16), area);
        // The effect spans ticks 0 to 20, so the default tick 5 is a quarter of the way through.
        render.SetGridEffect(effect, 0, 20, false);
        var result = render.DoTick(tick, null!, CancellationToken.None);
        // Cells are joined row by row, x inside y, so cell (x, y) is entry y * BufferWi + x.
        // Callers that split on '|' and take the first entries are reading the top row from the
        // left.
        return string.Join("|", Enumerable.Range(0, render.PropOrGroup.BufferHt).SelectMany(y =>
            Enumerable.Range(0, render.PropOrGroup.BufferWi).Select(x => result.GetMixedColor(MixChannel.ActiveColor, x, y).ToString())));
    }

    private static string Picture(SKColor left, SKColor right)
    {
        // The Guid in the name keeps files apart between tests; the caller deletes the file.
        var file = Path.Combine(Path.GetTempPath(), $"pic-{Guid.NewGuid():N}.png");
        using var bmp = new SKBitmap(8, 4);
        // Columns 0 and 1 get the left colour and columns 2 to 7 the right one, so a quarter of
        // the image is the left colour.
        for (int y = 0; y < 4; y++)
            for (int x = 0; x < 8; x++)
                bmp.SetPixel(x, y, x < 2 ? left : right);
        using (var stream = File.Create(file))
            bmp.Encode(stream, SKEncodedImageFormat.Png, 100);
        return file;
    }

    /// <summary>
    /// The generator offers Picture and Text, each shown with a row for every parameter; changing any one row changes
    /// the frame the effect renders, and Reset brings back the defaults and their frame.
    /// </summary>
    [Fact]
    public void PictureAndTextShowTheirRowsEachChangesTheFrameAndResetRestores()
    {
        // Two pictures in different colours, so setting the Picture row to the other file has to
        // change the frame.
        var picture = Picture(SKColors.Red, SKColors.Lime);
        var other = Picture(SKColors.Blue, SKColors.Yellow);
        RunSta(() =>
        {
            using var form = new FormMotionEffect(null);
            form.Show();
            var settings = Field<ZenriVel.Sequencer.EffectGeneratorSettings_Control>(form, "effectSettings");
            var render = Field<RenderEffect>(form, "renderEffect");
            // Each case holds the effect id, the row editor types expected in order, a setup that
            // gives the effect a base state, and one change per row. Picture has four rows and
            // four changes, Text five and five.
            var cases = new (string Id, Type[] Rows, Action<EffectBase> Base, Action<EffectBase>[] Changes)[]
            {
                ("Picture", new[] { typeof(ParmPictureFileUI), typeof(ParmStartStopUI), typeof(ParmSidesUI), typeof(ParmBoolUI) },
                    e => ((PictureEffect)e).Picture.Value = picture, new Action<EffectBase>[]
                    {
                        e => ((PictureEffect)e).Picture.Value = other,
                        e => ((PictureEffect)e).Zoom.Update(IntRangeMode.Linear, 100, 300, 1, 2),
                        e => ((PictureEffect)e).Sides.Update(true, false, false, false),
                        e => ((PictureEffect)e).PictureColors.Value = false,
                    }),
                ("Text", new[] { typeof(ParmHtmlTextUI), typeof(ParmFontNameUI), typeof(ParmDecimalUI), typeof(ParmEnumUI), typeof(ParmRangeUI) },
                    e => { }, new Action<EffectBase>[]
                    {
                        e => ((TextEffect)e).Text.Value = "<b>Hi</b>",
                        e => ((TextEffect)e).Font.Value = "DejaVu Serif",
                        e => ((TextEffect)e).Size.Value = 30,
                        e => ((TextEffect)e).Direction.Value = "Up",
                        e => ((TextEffect)e).Travel.UpdateRange(40, 60),
                    }),
            };
            foreach (var (id, rows, setBase, changes) in cases)
            {
                Assert.Contains(Effects().UserSelectableEffects, i => i.Id == id);
                Call(settings, "SetEffect", Effects().EffectTypes[id]);
                // The parameter editors sit in column 0, row 3 of the settings table, and its Tag
                // holds the ParmBase rows in display order.
                var panel = Field<TableLayoutPanel>(settings, "Effect_tableLayout").GetControlFromPosition(0, 3);
                Assert.Equal(rows, ((ParmBase[])panel.Tag).Select(r => r.GetType()));
                // Every row is in sight at the dialog's own size, each editor at its own height.
                Application.DoEvents();
                // Entries of the plain Control type are not checked; every other editor must be at
                // most 120 pixels high and end inside the panel.
                foreach (Control c in panel.Controls)
                    Assert.True(c.GetType() == typeof(Control) || (c.Height <= 120 && c.Bottom <= panel.Height), $"{id}: {c.GetType().Name} {c.Bounds} in {panel.Size}");
                // A single orange colour pair is loaded so that every frame is drawn from a known
                // palette.
                settings.LoadPalette(PaletteClass.PairsToString(new[] { new ColorPairChecked(SKColors.Orange, SKColors.Orange, true) }));
                // The defaults frame is taken before setBase, so the comparison after Reset is
                // against the effect's own defaults.
                var defaults = Frame(form.Result);
                setBase(render.CurrentEffectObj);
                // The base parameters are saved as text so that each change can be undone with
                // String2Parms. Each row is then measured against the same base and changes do not
                // pile up.
                var baseText = render.CurrentEffectObj.Parms2String();
                var baseFrame = Frame(form.Result);
                // At least one cell has full alpha, so the base frame is not empty.
                Assert.Contains("A=255", baseFrame);
                foreach (var (change, n) in changes.Select((c, n) => (c, n)))
                {
                    change(render.CurrentEffectObj);
                    Assert.True(baseFrame != Frame(form.Result), $"{id} row {n} left the frame as it was");
                    render.CurrentEffectObj.String2Parms(baseText);
                }

                // The Reset button's click handler is called directly.
                Call(settings, "ResetToolStripButton_Click", null, EventArgs.Empty);
                // After Reset the parameters must equal a freshly created instance of the same
                // effect.
                Assert.Equal(Effects().EffectTypes[id].GetInstance().Parms2String(), render.CurrentEffectObj.Parms2String());
                Assert.Equal(defaults, Frame(form.Result));
            }
        });
        File.Delete(picture);
        File.Delete(other);
    }

    private static EffectCollection Effects() => EffectCollection.Instance;

    /// <summary>Opened on a Text effect in another font, Reset shows the default font in the Font row, not an empty box.</summary>
    [Fact]
    public void ResetShowsTheDefaultFontOfAnEffectOpenedInAnotherFont()
    {
        RunSta(() =>
        {
            var text = (TextEffect)Effects().EffectTypes["Text"].GetInstance();
            // Takes the first installed font family that is not the default. First throws if no
            // such family exists.
            text.Font.Value = FontFamily.Families.First(f => f.Name != text.Font.DefaultValue).Name;
            // The dialog opens on a mix whose first effect is this Text effect and whose second is
            // EffectNone.
            using var form = new FormMotionEffect(new EffectMixParms(new EffectParms(text.Info, text.Parms2String(), "", false, false), EffectFactory.EffectNone));
            form.Show();
            var settings = Field<ZenriVel.Sequencer.EffectGeneratorSettings_Control>(form, "effectSettings");
            Call(settings, "ResetToolStripButton_Click", null, EventArgs.Empty);
            var panel = Field<TableLayoutPanel>(settings, "Effect_tableLayout").GetControlFromPosition(0, 3);
            // The first combo box in the parameter panel is the Font row's editor; after Reset its
            // text must be the default font name.
            Assert.Equal(text.Font.DefaultValue, panel.Controls.OfType<ComboBox>().First().Text);
        });
    }

    /// <summary>A ramp mixed with a second ramp: the second shows as strongly as it is bright, at the brighter one's brightness.</summary>
    [Fact]
    public void MixedEffectCombinesBothByIntensityAtOriginalBrightness()
    {
        // An On channel effect whose start and end colour are the same.
        EffectParms Ramp(SKColor c) => EffectFactory.FromChannelEffect(ChannelEffectEnum.On, c, c);
        var mix = new EffectMixParms(Ramp(SKColors.Red), Ramp(new SKColor(0, 0, 128)));
        Assert.Equal(MixType.Intensity, mix.MixType);
        Assert.Equal(MixBrightnessMode.Original, mix.BrightnessMode);
        // StartsWith checks only the first cell, (0, 0), of the mixed frame.
        Assert.StartsWith("R=255 G=0 B=129 A=255", Frame(mix));
    }

    /// <summary>
    /// CallSuperStar runs the SSEdit stand-in, which answers for the row's prop with an intensity file; unlicensed, the
    /// result is refused for the licence. That intensity file converts to a movie whose frames the SuperStar effect draws.
    /// </summary>
    [Fact]
    public void SuperStarAnswerIsRefusedUnlicensedAndItsIntensityFileBecomesTheMovie()
    {
        var folder = Path.Combine(Path.GetTempPath(), $"superstar-{Guid.NewGuid():N}");
        Directory.CreateDirectory(folder);
        var prop = PropClass.CreateSquareMatrix("Star", 4);
        // row is assigned inside the RunSta body and read after it returns, hence the null! start
        // value.
        SeqEventCollectionEffects row = null!;
        // texts holds the messages collected during the run; the licence message is asserted after
        // it returns.
        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var preview = new PreviewClass(Guid.NewGuid().ToString()) { Name = "SuperStar test" };
            preview.Props.Add(prop);
            var seq = new SequenceClass(null, false, Activation) { Preview = preview, IsAnimation = true };
            // 1000 centiseconds, a ten-second animation.
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            // The sequence's path lies in the temporary folder, which is where the intensity file
            // is looked for later.
            seq.Filepath = Path.Combine(folder, "star" + SequenceClass.FileExtension);
            var tab = SequenceJobsTests.OpenTab(mainForm, host, seq);
            row = new SeqEventCollectionEffects(seq.PreviewItems.Single(), "ss");
            seq.PreviewItems.Single().MotionRows.Add(row);
            // CallSuperStar is expected to return null here.
            Assert.Null(Call(tab, "CallSuperStar", row, 100, 200, null));
        });
        Assert.Contains(texts, t => t.Contains("A Pro license is required to save SuperStar effects"));
        // The refused result adds no event to the row.
        Assert.Equal(0, row.EventCount);

        // Single requires exactly one intensity file in the folder.
        var intensity = Directory.GetFiles(folder, "*.intensity").Single();
        var movie = Path.Combine(folder, "star.avi");
        // Convert returns null when the conversion succeeds.
        Assert.Null(new IntensityFileToAvi(prop, row.SizedSubregion, intensity, movie).Convert());
        var effect = new EffectMixParms(EffectFactory.SuperStarEffect(movie), EffectFactory.EffectNone);
        // 20 frames over the 4 columns: the white band is in column 0 at first, in column 2 at frame 10.
        var first = Frame(effect, prop, null, 0).Split('|');
        var later = Frame(effect, prop, null, 10).Split('|');
        // At tick 0, the first two cells of the top row.
        Assert.Equal(new[] { "R=255 G=255 B=255 A=255", "R=255 G=0 B=0 A=255" }, first.Take(2));
        // At tick 10, the second and third cells of the top row.
        Assert.Equal(new[] { "R=0 G=0 B=255 A=255", "R=255 G=255 B=255 A=255" }, later.Skip(1).Take(2));
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Sequence > Manage Picture Effects (its menu item shown only with a licence) lists the image files of the
    /// sequence's Picture effects; a file replaced there, or removed, changes every Picture effect that used it.
    /// </summary>
    [Fact]
    public void ManagePictureEffectsListsReplacesAndRemovesTheirFiles()
    {
        // Builds a mix of a Picture effect on the given file with EffectNone and returns its text
        // form, which TryParse reads back below.
        string PictureParms(string file)
        {
            var e = (PictureEffect)Effects().PictureInfo.GetInstance();
            e.Picture.Value = file;
            return new EffectMixParms(new EffectParms(e.Info, e.Parms2String(), "", false, false), EffectFactory.EffectNone).ToString();
        }

        var texts = RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var preview = new PreviewClass(Guid.NewGuid().ToString()) { Name = "Pictures test" };
            preview.Props.Add(PropClass.CreateSquareMatrix("Board", 4));
            var seq = new SequenceClass(null, false, Activation) { Preview = preview, IsAnimation = true };
            seq.SetTotalCentiseconds(1000);
            seq.FinishLoad();
            var row = new SeqEventCollectionEffects(seq.PreviewItems.Single(), "p");
            seq.PreviewItems.Single().MotionRows.Add(row);
            EffectMixParms.TryParse(PictureParms("/pics/a.png"), false, out var a);
            EffectMixParms.TryParse(PictureParms("/pics/b.png"), false, out var b);
            // The file a is used by two events and b by one, which gives the counts (2) and (1) in
            // the list.
            row.Add(0, 100, 100, 100, a);
            row.Add(100, 200, 100, 100, b);
            row.Add(300, 400, 100, 100, a);
            var tab = SequenceJobsTests.OpenTab(mainForm, host, seq);
            // This activation has no intensity-file support.
            Assert.False(Activation.SupportsIntensityFiles);
            // Shows the Manage Picture Effects message whose text is asserted after RunSta
            // returns.
            tab.ManagePictureEffects();

            using var form = new FormFileReferences(seq, true);
            form.Show();
            var list = Field<ListView>(form, "listViewFiles");
            // Each item's text is its effect count, and sub-item 1 holds the file path.
            Assert.Equal(new[] { "Picture effects (2) /pics/a.png", "Picture effects (1) /pics/b.png" },
                list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "/pics/a.png").Selected = true;
            // Replacing a.png with c.png changes both events that used it.
            Call(form, "ReplacePicture", "/pics/c.png");
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "/pics/b.png").Selected = true;
            // Replacing with an empty string removes b.png from its event.
            Call(form, "ReplacePicture", "");
            // The third event shared a.png with the first, so it now shows c.png as well.
            Assert.Equal(new[] { "/pics/c.png", "", "/pics/c.png" },
                row.Events.Select(e => ((PictureEffect)e.Effect.FirstEffect.CreateEffect()).Picture.Value));
            // Only c.png is left, used twice; the emptied entry is no longer listed.
            Assert.Equal(new[] { "Picture effects (2)" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        });
        Assert.Contains(texts, t => t.StartsWith("Manage Picture Effects\nImage files of this sequence's Picture effects"));
    }

    /// <summary>Select Image offers OK only once a picture is chosen: OK (or Enter) with none would empty the effect's picture.</summary>
    [Fact]
    public void SelectImageWithNothingChosenKeepsThePicture()
    {
        RunSta(() =>
        {
            using var dialog = new FormSelectEmbeddedPicture();
            dialog.Show();
            // With no picture chosen, the accept button is disabled.
            Assert.False(((Button)dialog.AcceptButton).Enabled);
            // Enter is sent through ProcessDialogKey; the dialog must not close, so DialogResult
            // stays None.
            Call(dialog, "ProcessDialogKey", Keys.Enter);
            Assert.Equal(DialogResult.None, dialog.DialogResult);
        });
    }
}
