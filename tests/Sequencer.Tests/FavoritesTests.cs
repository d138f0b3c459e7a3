using Microsoft.Extensions.Logging.Abstractions;
using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using ZenriVel.MotionEffectUI;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer;
using FormGradientSelectDialog = ZenriVel.Sequencer.MotionEffectUI.FormGradientSelectDialog;
using ParmMovieFileUI = ZenriVel.Sequencer.MotionEffectUI.ParmMovieFileUI;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>The gradient picker, colour and motion-effect favourites, and the movie row of the effect settings.</summary>
public class FavoritesTests
{

    /// <summary>A palette swatch opens the gradient picker with its favourites list; its solid radio is the one labelled Solid.</summary>
    [Fact]
    public void SwatchOpensTheGradientPicker()
    {
        var texts = RunSta(() =>
        {
            var swatch = new DualColorButton { AllowChanges = true };
            swatch.SetColors(SKColors.Red, SKColors.Blue);
            Call(swatch, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        });
        Assert.Contains(texts, t => t.Contains("Start Color...") && t.Contains("Colors Transitions"));

        RunSta(() =>
        {
            using var dialog = new FormGradientSelectDialog();
            dialog.SetColors(Color.Red, Color.Red);
            Assert.Equal("Solid (Vertical)", Controls(dialog).OfType<RadioButton>().Single(r => r.Checked).Text);
        });

        // With transparency off the list hides a see-through colour: Delete removes the selected one, and a
        // see-through colour given to the picker keeps its alpha when it matches a listed one.
        RunSta(() =>
        {
            var colours = SeqSettings.Instance.ColorTransitions;
            var (listed, selected, seeThrough) = (new SKColor(4, 5, 6), new SKColor(1, 2, 3), new SKColor(7, 8, 9, 128));
            foreach (var c in new[] { listed, selected, seeThrough }) colours.AddColor(c);
            using var host = new Form();
            var picker = new GradientPicker { TransparencyEnabled = false };
            host.Controls.Add(picker);
            host.Show();
            try
            {
                picker.SetColors(Color.FromArgb(1, 2, 3), Color.FromArgb(1, 2, 3));
                Call(picker, "btnDeleteFromPallette_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { seeThrough, listed }, colours.ColorList.Take(2));
                picker.SetColors(Color.FromArgb(128, 4, 5, 6), Color.FromArgb(128, 4, 5, 6));
                Assert.Equal(128, picker.StartColor.A);
            }
            finally
            {
                foreach (var c in new[] { listed, selected, seeThrough }) colours.DeleteColor(c);
            }
        });
    }

    /// <summary>A colour favourite is saved when the main window closes and is there at the next start.</summary>
    [Fact]
    public void ColourFavouritesAreKeptBetweenRuns()
    {
        var colour = new SKColor(12, 34, 56);
        RunSta(() =>
        {
            var favourites = SequenceCollections.ColorTransitions;
            favourites.AddColor(colour);
            try
            {
                var form = new Form1(null);
                SharedOutput.Init(new CommClient());
                Call(form, "Form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                var nextRun = (SeqSettings)Activator.CreateInstance(typeof(SeqSettings), true);
                Assert.Contains(colour, nextRun.ColorTransitions.ColorList);
            }
            finally
            {
                favourites.DeleteColor(colour);
                favourites.Save();
            }
        });
    }

    /// <summary>Use This Prop leaves the colour favourites shown.</summary>
    [Fact]
    public void ThumbnailPropKeepsTheColourView()
    {
        RunSta(() =>
        {
            SequenceCollections.ColorTransitions.AddTransition(SKColors.Red, SKColors.Green);
            var form = new Form1(null);
            var samples = Field<EffectSamples_Control>(form, "effectSamplesWindow");
            samples.Init(string.Empty);
            form.CurrentThumbnailProp = PropClass.CreateSquareMatrix("Other", 10);
            SequenceCollections.ColorTransitions.DeleteTransition(SKColors.Red, SKColors.Green);
            Assert.NotEmpty(Field<FlowLayoutPanel>(samples, "flowLayoutPanelEffects").Controls.OfType<DualColorButton>());
        });
    }

    /// <summary>A favourite added under a name in the main window's motion effect dialog is saved and shown in Effect Samples.</summary>
    [Fact]
    public void MotionFavouriteAddedInTheDialogIsSavedAndShown()
    {
        var asked = false;
        RunSta(() =>
        {
            var form = new Form1(null);
            form.EffectFavorites.InitCollection(null);
            Call(form, "RunMotionEffectDialog", null, "Motion Effect");
            try
            {
                var saved = new FavTreeModel(NullLogger.Instance, "Favorites") { FileName = form.EffectFavorites.FileName };
                Task.Run(() => saved.LoadAsync(null, CancellationToken.None)).Wait();
                Assert.Equal(["Mine"], ((EffectFavNode)saved.Root.Nodes[0]).FavNodes.Select(n => n.Text));
                var shown = Field<TreeNode>(Field<EffectSamples_Control>(form, "effectSamplesWindow"), "motionFavoritesNode").Nodes[0];
                Assert.Equal(["Mine"], ((List<EffectFavorite>)shown.Tag).Select(f => f.Name));
            }
            finally
            {
                File.Delete(form.EffectFavorites.FileName);
            }
        }, d =>
        {
            // Add is clicked once the dialog runs, the name asked for is given, and the dialog is closed with OK.
            if (d is FormMotionEffect dialog && !asked)
            {
                asked = true;
                dialog.BeginInvoke(new MethodInvoker(Field<Button>(dialog, "buttonAddFavorite").PerformClick));
                return DialogResult.None;
            }

            if (d is not FormMotionEffect) Controls(d).OfType<TextBox>().Single().Text = "Mine";
            return DialogResult.OK;
        });
    }

    /// <summary>A favourite removed in the motion effect dialog is saved, and the change is announced.</summary>
    [Fact]
    public void MotionFavouriteRemovedInTheDialogIsSaved()
    {
        RunSta(() =>
        {
            var file = Path.GetTempFileName();
            var favorites = new FavTreeModel(NullLogger.Instance, "Favorites") { FileName = file };
            favorites.InitCollection(null);
            var effect = new EffectMixParms(MixType.Intensity, "0", "0", MixBrightnessMode.Original, "20",
                new EffectParms(EffectCollection.Instance.ColorRampInfo, [], string.Empty, false, false), EffectFactory.EffectNone);
            var folder = (EffectFavNode)favorites.Root.Nodes[0];
            folder.Nodes.Add(new EffectFavNode { Text = "Keep", Effect = effect });
            folder.Nodes.Add(new EffectFavNode { Text = "Drop", Effect = new EffectMixParms(effect) });
            using var dialog = new FormMotionEffect(null) { Favorites = favorites };
            var changed = false;
            dialog.FavoritesChanged += (_, _) => changed = true;
            var combo = Field<ComboBox>(dialog, "comboBoxFavorites");
            combo.SelectedIndex = 1;
            dialog.Show();
            Field<Button>(dialog, "buttonRemoveFavorite").PerformClick();

            var saved = new FavTreeModel(NullLogger.Instance, "Favorites") { FileName = file };
            Task.Run(() => saved.LoadAsync(null, CancellationToken.None)).Wait();
            Assert.True(changed);
            Assert.Equal(["Keep"], ((EffectFavNode)saved.Root.Nodes[0]).FavNodes.Select(n => n.Text));
            Assert.Equal(["Keep"], combo.Items.Cast<EffectFavNode>().Select(n => n.Text));
            File.Delete(file);
            File.Delete(file + ".bak");
        });
    }

    /// <summary>The movie row asks for the file under its title, not its key.</summary>
    [Fact]
    public void MovieRowAsksUnderItsTitle()
    {
        var texts = RunSta(() =>
        {
            var row = new ParmMovieFileUI(new TableLayoutPanel { ColumnCount = 2 }, new ParmMovieFile("Movie"));
            Call(row, "_buttonOpenFile_Click", null, EventArgs.Empty);
        });
        Assert.Contains(texts, t => t.Contains("Select Movie File"));
    }
}
