using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

// One cell of a motion row's rendered frame: buffer position and colour.
public readonly struct MotionRowIntensityEntry
{
    public MotionRowIntensityEntry(int x, int y, PreMultColor color)
    {
        X = x;
        Y = y;
        Color = color;
    }

    public int X { get; }

    public int Y { get; }

    public PreMultColor Color { get; }
}
