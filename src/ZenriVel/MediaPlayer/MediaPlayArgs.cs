/*
 * The start position and speed that FormMediaPlayer.Play passes to the device.
 */
namespace ZenriVel.MediaPlayer;

public class MediaPlayArgs
{
    public TimeSpan StartTime { get; set; }

    // 1.0 is normal speed.
    public double SpeedRatio { get; set; } = 1.0;
}
