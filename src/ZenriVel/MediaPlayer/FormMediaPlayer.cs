/*
 * Wraps a MediaOutputDevice in an owned window. OpenMediaFile reads the file's length through
 * MediaFile and opens the device with it; Play, PauseAsync, ResumeAsync and StopAsync then drive
 * the device, and the state properties read it back. mediaFilepath marks a successful open, and
 * Play refuses to start without it. The window switches between borderless full screen and
 * windowed, passes keys to its owner first, and hides instead of closing when the user closes it.
 */
using MediaDevice;

namespace ZenriVel.MediaPlayer;

// The window that plays a sequence's media file; it is shown only for video media.
public class FormMediaPlayer : Form
{
    private readonly MediaOutputDevice device = new();
    private string? mediaFilepath;
    private bool isFullScreen;
    private FormBorderStyle windowedBorderStyle;
    private Rectangle windowedBounds;

    public FormMediaPlayer(Form owner)
    {
        Owner = owner;
        Text = "Media";
        BackColor = Color.Black;
        ClientSize = new Size(640, 360);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
    }

    public event EventHandler<MediaFailedEventArgs>? MediaFailed;

    // 0..100
    public int Volume
    {
        get => device.Volume;
        // Out-of-range values are clamped, so 150 becomes 100 and -5 becomes 0.
        set => device.Volume = Math.Max(0, Math.Min(100, value));
    }

    public bool IsMuted
    {
        get => device.Muted;
        set => device.Muted = value;
    }

    public bool HasMediaFile => mediaFilepath != null;

    // True while the media is in a play session (playing or paused); once it has played to its end the
    // sequence's own clock drives the playback position again.
    public bool IsMediaOpened => device.State is MediaDeviceState.Playing or MediaDeviceState.Paused;

    public TimeSpan PlayerTime => device.Position;

    /// <summary>
    /// Any device state other than playing, paused or stopped maps to Closed.
    /// </summary>
    public LorMediaState MediaState => device.State switch
    {
        MediaDeviceState.Playing => LorMediaState.Playing,
        MediaDeviceState.Paused => LorMediaState.Paused,
        MediaDeviceState.Stopped => LorMediaState.Stopped,
        _ => LorMediaState.Closed,
    };

    // A file that cannot be opened leaves no media open and raises MediaFailed.
    public void OpenMediaFile(string filepath)
    {
        // This is cleared before the attempt, so a failed open leaves HasMediaFile false and Play
        // returns an error instead of playing the previously opened file.
        mediaFilepath = null;
        device.Close();
        try
        {
            var media = MediaFile.OpenMediaFile(filepath);
            device.Open(filepath, TimeSpan.FromSeconds(media.Duration));
            mediaFilepath = filepath;
            Text = Path.GetFileName(filepath);
        }
        catch (Exception ex)
        {
            MediaFailed?.Invoke(this, new MediaFailedEventArgs(filepath, ex));
        }
    }

    public MediaPlayResult Play(MediaPlayArgs args)
    {
        if (!HasMediaFile)
        {
            return new MediaPlayResult("No media file is open.");
        }

        try
        {
            device.Play(args.StartTime, args.SpeedRatio);
            return new MediaPlayResult();
        }
        catch (Exception ex)
        {
            // Failures are reported in the result instead of thrown; an empty ErrorMsg means
            // playback started.
            return new MediaPlayResult("Unable to play " + mediaFilepath + ":\n\n" + ex.Message);
        }
    }

    /// <summary>
    /// The device calls run synchronously, so the returned tasks are already complete.
    /// </summary>
    public Task PauseAsync()
    {
        device.Pause();
        return Task.CompletedTask;
    }

    public Task ResumeAsync()
    {
        device.Resume();
        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        device.Stop();
        return Task.CompletedTask;
    }

    public void SetFullScreen(bool fullScreen)
    {
        // Returning early when nothing changes keeps the saved windowed border and bounds from
        // being overwritten by the full-screen ones.
        if (fullScreen == isFullScreen)
        {
            return;
        }

        isFullScreen = fullScreen;
        if (fullScreen)
        {
            // The windowed border style and bounds are saved before the window goes borderless, so
            // leaving full screen restores them.
            windowedBorderStyle = FormBorderStyle;
            windowedBounds = Bounds;
            FormBorderStyle = FormBorderStyle.None;
            Bounds = Screen.FromControl(this).Bounds;
            TopMost = true;
        }
        else
        {
            TopMost = false;
            FormBorderStyle = windowedBorderStyle;
            Bounds = windowedBounds;
        }
    }

    /// <summary>
    /// The owner gets each key first; only keys it does not handle reach normal processing.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) =>
        (Owner is IProcessKey owner && owner.ProcessKey(keyData)) || base.ProcessCmdKey(ref msg, keyData);

    // Closing the window by hand only hides it; the owning sequence keeps the player.
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Closes for any other reason, such as the owner or the application shutting down, go
        // ahead normally.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            SetFullScreen(false);
            Hide();
        }
        base.OnFormClosing(e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            device.Dispose();
        }
        base.Dispose(disposing);
    }
}
