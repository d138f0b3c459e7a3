namespace ZenriVel.Sequence.MotionEffects;

/// <summary>The motion-effect timebase: one tick every 50 ms (5 centiseconds).</summary>
public static class EffectConstants
{
    public const int TimerMilliseconds = 50;
    public const int TimerCSec = TimerMilliseconds / 10;

    /// <summary>The tick that contains the given time.</summary>
    public static int Centisecond2Tick(int centiseconds) => centiseconds / TimerCSec;

    /// <summary>The tick nearest to the given time (halves round up).</summary>
    public static int NearestTick(int centiseconds) => (centiseconds + TimerCSec / 2) / TimerCSec;

    public static int Millisecond2Tick(int milliseconds) => milliseconds / TimerMilliseconds;
}
