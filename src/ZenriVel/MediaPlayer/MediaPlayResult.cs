/*
 * The outcome of FormMediaPlayer.Play; a null message is stored as empty, which means success.
 */
namespace ZenriVel.MediaPlayer;

public class MediaPlayResult
{
    public MediaPlayResult(string? errorMsg = null)
    {
        ErrorMsg = errorMsg ?? string.Empty;
    }

    // Empty when playback started.
    public string ErrorMsg { get; }
}
