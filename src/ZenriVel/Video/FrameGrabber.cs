namespace ZenriVel.Video;

public static class FrameGrabber
{
    // True when the file is a movie whose container can be read and that holds a video stream with a picture size.
    public static bool TestFile(string path)
    {
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
        {
            return false;
        }

        try
        {
            using var file = TagLib.File.Create(path);
            var p = file.Properties;
            return p != null && (p.MediaTypes & TagLib.MediaTypes.Video) != 0 && p.VideoWidth > 0 && p.VideoHeight > 0;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
