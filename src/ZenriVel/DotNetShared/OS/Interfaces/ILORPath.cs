namespace ZenriVel.DotNetShared.OS.Interfaces;

public interface ILORPath
{
    /// <summary>The folder for the id, created if missing; null if it cannot be made.</summary>
    string? GetDirectory(PathIds id);
    string ShortenPathname(string path, int maxLength);
    string? ClipboardName2Path(string clipboardName);
    string? FullPath(string programFile);
    string ResolveFilePath(string path, PathIds folder);
    string? S4VisualizerDirectory { get; }
    string? SuperStarFileFromMovieFile(string movieFile);
}
