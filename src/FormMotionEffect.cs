namespace ZenriVel.Sequencer;

using System;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;

/// <summary>
/// The motion effect editor: the effect settings panel on a copy of an effect (or a new one). OK
/// gives the edited effect, keeping the original's mix settings and second effect.
/// </summary>
public partial class FormMotionEffect : FormBaseSequencer
{
    private readonly RenderEffect renderEffect = new();
    private readonly EffectMixParms? original;

    public FormMotionEffect(EffectMixParms? effect)
    {
        InitializeComponent();
        InitContent();
        original = effect;
        effectSettings.InitializeControl(renderEffect);
        if (effect != null)
        {
            renderEffect.SetEffectParms(effect.FirstEffect, false);
        }

        effectSettings.UpdateUI();
        effectSettings.EffectCopy += (_, _) =>
        {
            CopiedEffect = renderEffect.GetEffectParms();
            effectSettings.SetPasteButtonTooltip("Paste " + CopiedEffect.Effect.Name);
        };
        effectSettings.EffectPaste += (_, _) =>
        {
            if (CopiedEffect != null)
            {
                renderEffect.SetEffectParms(CopiedEffect, true);
                effectSettings.UpdateUI();
            }
        };
        effectSettings.Help += (_, _) => HelpFile.ShowHelpTopic(HelpFile.Topics.main);
        if (CopiedEffect != null)
        {
            effectSettings.SetPasteButtonTooltip("Paste " + CopiedEffect.Effect.Name);
        }
    }

    /// <summary>Settings copied with the panel's Copy button, kept for every later editor.</summary>
    private static EffectParms? CopiedEffect { get; set; }

    private FavTreeModel? favorites;

    /// <summary>The motion-effect favourites, listed here; the user adds the edited effect under a name or removes one.</summary>
    internal FavTreeModel? Favorites
    {
        get => favorites;
        set
        {
            favorites = value;
            FillFavorites();
        }
    }

    /// <summary>Raised after a favourite is added or removed and the favourites are saved.</summary>
    public event EventHandler? FavoritesChanged;

    private void FillFavorites()
    {
        comboBoxFavorites.Items.Clear();
        comboBoxFavorites.Items.AddRange(FavoriteNodes(favorites?.Root.Nodes.OfType<EffectFavNode>() ?? []).ToArray());
    }

    private static IEnumerable<EffectFavNode> FavoriteNodes(IEnumerable<EffectFavNode> nodes) =>
        nodes.SelectMany(n => n.Effect != null ? [n] : FavoriteNodes(n.FavNodes));

    private void ButtonAddFavorite_Click(object? sender, EventArgs e)
    {
        if (favorites == null || InputBox.ShowDialog("Add to Favorites", "Name of the favorite:", renderEffect.CurrentEffectInfo.Name, out var name) != DialogResult.OK)
        {
            return;
        }

        // New favourites go into the user's own folder, never into the shared ones.
        favorites.Root.Nodes.OfType<EffectFavNode>().First(n => !n.IsShared).Nodes.Add(new EffectFavNode { Text = name, Effect = Result });
        SaveFavorites();
    }

    private void ButtonRemoveFavorite_Click(object? sender, EventArgs e)
    {
        if (comboBoxFavorites.SelectedItem is not EffectFavNode { IsShared: false } favorite)
        {
            FlexibleMessageBox.Show(this, "Please choose one of your own favorites to remove.", "Remove Favorite");
            return;
        }

        favorite.Parent!.Nodes.Remove(favorite);
        SaveFavorites();
    }

    private void SaveFavorites()
    {
        var result = new LORResult();
        favorites!.Save(result);
        if (!result.Success)
        {
            FlexibleMessageBox.Show(this, result.AllErrors, "Favorites Not Saved");
        }

        FillFavorites();
        FavoritesChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The edited effect; valid after OK.</summary>
    public EffectMixParms Result =>
        original == null
            ? new EffectMixParms(MixType.Intensity, "0", "0", MixBrightnessMode.Original, "20", renderEffect.GetEffectParms(), EffectFactory.EffectNone)
            : new EffectMixParms(original.MixType, original.MixParm1, original.MixParm2, original.BrightnessMode, original.MixParm3,
                renderEffect.GetEffectParms(), original.SecondEffect);
}
