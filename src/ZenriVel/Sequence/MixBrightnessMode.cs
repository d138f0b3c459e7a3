namespace ZenriVel.Sequence;

/// <summary>How the brightness of a mixed effect is set.</summary>
public enum MixBrightnessMode
{
    Original
}
