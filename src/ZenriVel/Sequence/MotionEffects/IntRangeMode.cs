namespace ZenriVel.Sequence.MotionEffects;

/// <summary>How a ParmStartStop moves from its start value to its end value over an effect.</summary>
public enum IntRangeMode
{
    Locked,
    MusicNotes,
    Linear,
    Slow,
    Fast,
    SawToothDown,
    SineWave,
    Step,
    Oscillate,
    DampedOscillation,
    Triangle
}
