/*
 * Holds one shared registry, built on first use of Instance, whose constructor registers the
 * built-in effect types. Each type is stored by its id, and lookups ignore case. Types marked as
 * user selectable are also appended to a list in registration order, so SuperStar is left out of
 * that list.
 */
namespace ZenriVel.Sequence.MotionEffects;

/// <summary>The registry of effect types, by id.</summary>
public sealed class EffectCollection
{
    public const string Publisher = "ZenriVel";

    public static EffectCollection Instance { get; } = new();

    EffectCollection()
    {
        NoneInfo = Register(new EffectInfo("None", "None", "General", Publisher, () => new NoneEffect(), isNone: true));
        SuperStarInfo = Register(new EffectInfo("SuperStar", "SuperStar", "General", Publisher, () => new SuperStarMovieEffect(),
            isUserSelectable: false, isSuperStar: true));
        ColorRampInfo = Register(new EffectInfo("ColorRamp", "Color Ramp", "Basic", Publisher, () => new ColorRampEffect()));
        PictureInfo = Register(new EffectInfo("Picture", "Picture", "Pictures", Publisher, () => new PictureEffect()));
        Register(new EffectInfo("Text", "Text", "Text", Publisher, () => new TextEffect()));
    }

    public EffectInfo NoneInfo { get; }
    public EffectInfo SuperStarInfo { get; }
    public EffectInfo ColorRampInfo { get; }
    public EffectInfo PictureInfo { get; }

    /// <summary>Every effect type by id (case-insensitive).</summary>
    public Dictionary<string, EffectInfo> EffectTypes { get; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>The effects offered in the effect lists, in registration order.</summary>
    public List<EffectInfo> UserSelectableEffects { get; } = new();

    public EffectInfo Register(EffectInfo info)
    {
        // Registering an id a second time replaces the dictionary entry, but the selectable list
        // gains another entry.
        EffectTypes[info.Id] = info;
        if (info.IsUserSelectable)
            UserSelectableEffects.Add(info);
        return info;
    }

    /// <summary>
    /// A null id returns false instead of reaching the dictionary, which would throw on a null key.
    /// </summary>
    public bool ContainsId(string id) => id != null && EffectTypes.ContainsKey(id);

    public bool TryGetValue(string id, out EffectInfo info)
    {
        info = null;
        return id != null && EffectTypes.TryGetValue(id, out info);
    }
}
