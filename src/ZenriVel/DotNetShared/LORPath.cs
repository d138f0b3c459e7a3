using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.DotNetShared;

/// <summary>
/// The program's folders. Internal data (LOR, UserSettings, Workingfiles) lives under the user's
/// application-data folder, documents (sequences, previews, shows, SuperStar, timings) under the
/// user's documents folder. The statics serve callers that write LORPath.X; the instance serves
/// ILORPath from the service provider.
/// </summary>
public class LORPath : ILORPath
{
    private const string ProgramFolder = "ZenriVel";

    public static string DataRoot { get; set; } =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramFolder);

    public static string DocumentsRoot { get; set; } =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ProgramFolder);

    public static string GetDirectory(PathIds id)
    {
        var dir = id switch
        {
            PathIds.LOR => DataRoot,
            PathIds.UserSettings => Path.Combine(DataRoot, "UserSettings"),
            PathIds.Workingfiles => Path.Combine(DataRoot, "WorkingFiles"),
            PathIds.LOR_SEQ_DOCUMENTS => DocumentsRoot,
            PathIds.Sequences => Path.Combine(DocumentsRoot, "Sequences"),
            PathIds.Previews => Path.Combine(DocumentsRoot, "Previews"),
            PathIds.Shows => Path.Combine(DocumentsRoot, "Shows"),
            PathIds.SuperStarFolder => Path.Combine(DocumentsRoot, "SuperStar"),
            PathIds.ValueBasedTimingsDirectory => Path.Combine(DocumentsRoot, "Timings"),
            _ => throw new ArgumentOutOfRangeException(nameof(id), id, null)
        };
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Shortens a path to at most maxLength characters by replacing middle folders with "...",
    /// keeping the root and as many trailing parts as fit. A file name longer than the limit is kept whole.
    /// </summary>
    public static string ShortenPathname(string path, int maxLength)
    {
        if (string.IsNullOrEmpty(path) || path.Length <= maxLength) return path;
        const string ellipsis = "...";
        var root = Path.GetPathRoot(path) ?? string.Empty;
        var parts = path.Substring(root.Length).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        var tail = parts[parts.Length - 1];
        for (var i = parts.Length - 2; i >= 0; i--)
        {
            var candidate = parts[i] + Path.DirectorySeparatorChar + tail;
            if (root.Length + ellipsis.Length + 1 + candidate.Length > maxLength) break;
            tail = candidate;
        }
        return root + ellipsis + Path.DirectorySeparatorChar + tail;
    }

    /// <summary>The file that holds the named clipboard, in the working-files folder.</summary>
    public static string? ClipboardName2Path(string clipboardName)
    {
        if (string.IsNullOrWhiteSpace(clipboardName)) return null;
        var invalid = Path.GetInvalidFileNameChars();
        var fileName = new string(clipboardName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        return Path.Combine(GetDirectory(PathIds.Workingfiles), fileName + ".lorclip");
    }

    /// <summary>A file installed beside the program, or null when it is not installed.</summary>
    public static string? FullPath(string programFile)
    {
        var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, programFile);
        return File.Exists(path) ? path : null;
    }

    /// <summary>
    /// A relative path is taken against the folder. A full path that no longer exists is looked
    /// for by its file name in the folder; if not there either, the path is returned unchanged.
    /// </summary>
    public static string ResolveFilePath(string path, PathIds folder)
    {
        if (string.IsNullOrEmpty(path)) return path;
        var dir = GetDirectory(folder);
        if (!Path.IsPathRooted(path)) return Path.Combine(dir, path);
        if (File.Exists(path)) return path;
        var inFolder = Path.Combine(dir, Path.GetFileName(path));
        return File.Exists(inFolder) ? inFolder : path;
    }

    /// <summary>The older visualizer's folder in the documents folder, or null if there is none.</summary>
    public static string? S4VisualizerDirectory
    {
        get
        {
            var dir = Path.Combine(DocumentsRoot, "Visualizations");
            return Directory.Exists(dir) ? dir : null;
        }
    }

    /// <summary>A SuperStar movie file's editor project: the same name with the .sup extension.</summary>
    public static string? SuperStarFileFromMovieFile(string movieFile) =>
        string.IsNullOrEmpty(movieFile) ? null : Path.ChangeExtension(movieFile, ".sup");

    string? ILORPath.GetDirectory(PathIds id) => GetDirectory(id);
    string ILORPath.ShortenPathname(string path, int maxLength) => ShortenPathname(path, maxLength);
    string? ILORPath.ClipboardName2Path(string clipboardName) => ClipboardName2Path(clipboardName);
    string? ILORPath.FullPath(string programFile) => FullPath(programFile);
    string ILORPath.ResolveFilePath(string path, PathIds folder) => ResolveFilePath(path, folder);
    string? ILORPath.S4VisualizerDirectory => S4VisualizerDirectory;
    string? ILORPath.SuperStarFileFromMovieFile(string movieFile) => SuperStarFileFromMovieFile(movieFile);
}
