namespace ZenriVel.Sequencer;

/// <summary>Marks a window that plays a sequence's audio (the sequence tabs).</summary>
public interface IAudioPlayback
{
}
