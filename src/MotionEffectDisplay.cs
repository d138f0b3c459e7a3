namespace ZenriVel.Sequencer;

/// <summary>How motion effects are marked on the grid.</summary>
public enum MotionEffectDisplay
{
    icons,
    letters,
    altcolors,
}
