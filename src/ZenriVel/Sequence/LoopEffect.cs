using System.Globalization;

namespace ZenriVel.Sequence;

// An animation loop: the span is played LoopCount extra times at SpeedModifierPercent of normal speed.
public class LoopEffect
{
    public LoopEffect(int loopCount)
        : this(loopCount, 100)
    {
    }

    public LoopEffect(int loopCount, int speedModifierPercent)
    {
        LoopCount = Math.Max(1, loopCount);
        SpeedModifierPercent = speedModifierPercent <= 0 ? 100 : speedModifierPercent;
    }

    public int LoopCount { get; }

    public int SpeedModifierPercent { get; }

    public string GridLabel => SpeedModifierPercent == 100 ? $"x{LoopCount}" : $"x{LoopCount} @{SpeedModifierPercent}%";

    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", LoopCount, SpeedModifierPercent);

    public static LoopEffect Parse(string text)
    {
        var f = text.Split(',');
        int count = f.Length > 0 && int.TryParse(f[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var c) ? c : 1;
        int speed = f.Length > 1 && int.TryParse(f[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var s) ? s : 100;
        return new LoopEffect(count, speed);
    }
}

// One jump of animation playback: on reaching EndCSec, playback goes back to StartCSec at SpeedRatio.
// An end marker (StartCSec == EndCSec) only restores the speed after the last repetition.
public class LoopBackPoint
{
    public LoopBackPoint(int startCSec, int endCSec, double speedRatio, bool isEndMarker)
    {
        StartCSec = startCSec;
        EndCSec = endCSec;
        SpeedRatio = speedRatio;
        IsEndMarker = isEndMarker;
    }

    public int StartCSec { get; }

    public int EndCSec { get; }

    public double SpeedRatio { get; }

    public bool IsEndMarker { get; }
}
