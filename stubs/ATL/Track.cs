// Stand-in for ATL's (Audio Tools Library, z440) Track, which no registry here serves. It reads the
// tags through TagLibSharp.
namespace ATL;

public class Track
{
    public Track(string path)
    {
        using var file = TagLib.File.Create(path);
        var tag = file.Tag;
        Artist = tag.JoinedPerformers ?? string.Empty;
        Title = tag.Title ?? string.Empty;
        Album = tag.Album ?? string.Empty;
    }

    public string Artist { get; }
    public string Title { get; }
    public string Album { get; }
}
