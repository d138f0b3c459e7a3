namespace ZenriVel.Sequencer;

/// <summary>Playback state of a sequence tab. None and Stop mean Stopped.</summary>
public enum PlayStateEnum
{
    Stopped,
    Playing,
    Paused,
    Pausing,
    Resuming,
    None = Stopped,
    Stop = Stopped,
}
