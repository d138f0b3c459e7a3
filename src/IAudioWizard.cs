namespace ZenriVel.Sequencer;

// An open audio wizard (beat, MIDI, tapper, VU) that follows the sequence's playback.
internal interface IAudioWizard
{
    void PlaybackStopped();

    // csec: the playback position in centiseconds.
    void UpdatePlaybackTime(int csec);
}
