namespace ZenriVel.Sequencer;

/// <summary>Pencil cursor shown over the grid; stored as an int under "EditCursor" (0 = yellow).</summary>
public enum EditCursors
{
    yellow,
    white,
    uparrow,
}
