/*
 * Carries the file that FormMediaPlayer.OpenMediaFile could not open and the exception thrown
 * while opening it.
 */
namespace ZenriVel.MediaPlayer;

public class MediaFailedEventArgs : EventArgs
{
    public MediaFailedEventArgs(string? mediaFilepath, Exception errorException)
    {
        MediaFilepath = mediaFilepath;
        ErrorException = errorException;
    }

    public string? MediaFilepath { get; }
    public Exception ErrorException { get; }
}
