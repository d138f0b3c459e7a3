using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer;

namespace ZenriVel.Sequence;

// The program-wide user collections: effect registry, colour palettes and colour/transition favourites.
public static class SequenceCollections
{
    public static EffectCollection Effects => EffectCollection.Instance;

    public static PaletteCollection Palettes => PaletteCollection.Instance;

    public static ColorTransitionCollection ColorTransitions => SeqSettings.Instance.ColorTransitions;
}
