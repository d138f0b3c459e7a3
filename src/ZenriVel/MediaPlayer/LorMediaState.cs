/*
 * The states reported by FormMediaPlayer.MediaState; IsPlaying is another name for Playing.
 */
namespace ZenriVel.MediaPlayer;

public enum LorMediaState
{
    Closed,
    IsLoading,
    Stopped,
    Playing,
    Paused,
    IsPlaying = Playing,
}
