namespace ZenriVel.Sequence.Legacy;

// One cell of a legacy animation grid (<animation rows columns><row index><column index channel/>): its place and the channel that lights it.
public class LegacyAnimationCell(int row, int column, LegacyChannel channel)
{
    public int Row { get; } = row;

    public int Column { get; } = column;

    public LegacyChannel Channel { get; } = channel;
}
