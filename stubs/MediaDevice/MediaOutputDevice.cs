// Stand-in for the sound and video output device behind the media player (on Windows, the Windows
// Media Player control). It plays nothing: the position advances by the clock at the play speed,
// stops at the end of the media, and volume and mute are only kept.
using System.Diagnostics;

namespace MediaDevice;

public enum MediaDeviceState
{
    Closed,
    Stopped,
    Playing,
    Paused,
}

public sealed class MediaOutputDevice : IDisposable
{
    private readonly object sync = new();
    private readonly Stopwatch clock = new();
    private TimeSpan startPosition;
    private double rate = 1.0;
    private MediaDeviceState state = MediaDeviceState.Closed;

    public string? Url { get; private set; }
    public TimeSpan Length { get; private set; }
    public int Volume { get; set; } = 100;
    public bool Muted { get; set; }

    public bool IsOpen
    {
        get { lock (sync) { return state != MediaDeviceState.Closed; } }
    }

    public MediaDeviceState State
    {
        get { lock (sync) { CheckEnd(); return state; } }
    }

    public TimeSpan Position
    {
        get { lock (sync) { CheckEnd(); return CurrentPosition(); } }
    }

    public void Open(string url, TimeSpan length)
    {
        if (!File.Exists(url))
        {
            throw new FileNotFoundException("Media file not found: " + url, url);
        }

        lock (sync)
        {
            clock.Reset();
            Url = url;
            Length = length;
            startPosition = TimeSpan.Zero;
            state = MediaDeviceState.Stopped;
        }
    }

    public void Close()
    {
        lock (sync)
        {
            clock.Reset();
            Url = null;
            state = MediaDeviceState.Closed;
        }
    }

    public void Play(TimeSpan start, double speedRatio)
    {
        lock (sync)
        {
            if (state == MediaDeviceState.Closed)
            {
                throw new InvalidOperationException("No media is open");
            }
            if (speedRatio <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(speedRatio), "The play speed must be positive");
            }

            startPosition = start < TimeSpan.Zero ? TimeSpan.Zero : start;
            rate = speedRatio;
            clock.Restart();
            state = MediaDeviceState.Playing;
        }
    }

    public void Pause()
    {
        lock (sync)
        {
            if (state == MediaDeviceState.Playing)
            {
                clock.Stop();
                state = MediaDeviceState.Paused;
            }
        }
    }

    public void Resume()
    {
        lock (sync)
        {
            if (state == MediaDeviceState.Paused)
            {
                clock.Start();
                state = MediaDeviceState.Playing;
            }
        }
    }

    public void Stop()
    {
        lock (sync)
        {
            if (state != MediaDeviceState.Closed)
            {
                clock.Reset();
                startPosition = TimeSpan.Zero;
                state = MediaDeviceState.Stopped;
            }
        }
    }

    public void Dispose() => Close();

    private TimeSpan CurrentPosition()
    {
        // There is no decoder here, so the position comes from the clock. After Play(10 s, 1.5)
        // and 4 s of wall time it is 10 + 4 × 1.5 = 16 s, capped at the Length passed to Open.
        var pos = startPosition + TimeSpan.FromTicks((long)(clock.Elapsed.Ticks * rate));
        return pos > Length ? Length : pos;
    }

    private void CheckEnd()
    {
        if (state == MediaDeviceState.Playing && CurrentPosition() >= Length)
        {
            clock.Stop();
            startPosition = Length;
            clock.Reset();
            state = MediaDeviceState.Stopped;
        }
    }
}
