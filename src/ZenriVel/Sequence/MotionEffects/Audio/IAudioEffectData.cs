namespace ZenriVel.Sequence.MotionEffects.Audio;

/// <summary>The sequence audio as motion effects see it (sound-reactive effects); implemented by Sequence.AudioData.</summary>
public interface IAudioEffectData
{
}
