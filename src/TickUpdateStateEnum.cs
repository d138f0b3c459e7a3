namespace ZenriVel.Sequencer;

/// <summary>
/// State of the playback tick accumulator (SequenceTab_Control.tickState); INITIAL is the empty
/// accumulator a playback starts from.
/// </summary>
public enum TickUpdateStateEnum
{
    INITIAL = 0,
}
