/*
 * Shared helpers for choosing a media file: the open-dialog filter, an error text, and a prompt
 * that checks the chosen file by opening it through MediaFile.
 */
namespace ZenriVel.MediaPlayer;

public static class MediaUtils
{
    public const string MediaFileFilter =
        "Media files (*.wav;*.mp3;*.ogg;*.wma;*.mid;*.avi;*.wmv;*.mp4;*.mpg;*.mpeg;*.mov)|*.wav;*.mp3;*.ogg;*.wma;*.mid;*.avi;*.wmv;*.mp4;*.mpg;*.mpeg;*.mov|All files (*.*)|*.*";

    public static string WindowsMediaPlayerMissingError() =>
        "The media player could not be started because the media playback component is not installed.\n\n" +
        "Install the media playback support for this system, then open the sequence again.";

    // Asks for a new media file; on OK gives the file and its length in centiseconds.
    public static bool PromptForMediaFile(IWin32Window owner, string? currentFile, out string mediaFile, out int mediaCSec)
    {
        // The outputs start empty and zero, and that is what a cancel or a failed open returns.
        mediaFile = string.Empty;
        mediaCSec = 0;
        using var dlg = new OpenFileDialog
        {
            Title = "Select Media File",
            Filter = MediaFileFilter,
            CheckFileExists = true,
        };
        // When there is a current file, the dialog opens in its folder with that file preselected.
        if (!string.IsNullOrEmpty(currentFile))
        {
            dlg.InitialDirectory = Path.GetDirectoryName(currentFile);
            dlg.FileName = Path.GetFileName(currentFile);
        }

        if (dlg.ShowDialog(owner) != DialogResult.OK)
        {
            return false;
        }

        try
        {
            var media = MediaFile.OpenMediaFile(dlg.FileName);
            mediaFile = dlg.FileName;
            // Seconds are turned into centiseconds and truncated: 12.345 s gives 1234.
            mediaCSec = (int)(media.Duration * 100);
            return true;
        }
        catch (Exception ex)
        {
            // An unreadable file is reported to the user and counts as not chosen.
            MessageBox.Show(owner, "Unable to open the media file:\n\n" + dlg.FileName + "\n\n" + ex.Message, "Change Media File");
            return false;
        }
    }
}
