namespace ZenriVel.Sequencer;

/// <summary>The audio wizard a new sequence starts with, or the timing unit it uses.</summary>
public enum AudioWizards
{
    NONE,
    CENTISECONDS,
    BEAT_WIZARD,
    MIDI_WIZARD,
    TAPPER_WIZARD,
    VU_WIZARD,
}
