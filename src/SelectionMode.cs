namespace ZenriVel.Sequencer;

/// <summary>How a drag on the grid selects; declared here so it wins over System.Windows.Forms.SelectionMode.</summary>
public enum SelectionMode
{
    cells,
    effect,
    EffectSegment,
    rows,
    freeform,
}
