namespace ZenriVel.DotNetShared;

public static class FileUtils
{
    private static readonly StringComparison PathComparison =
        Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

    /// <summary>True when both name the same file once made absolute (case-insensitive on Windows).</summary>
    public static bool PathsMatch(string path1, string path2)
    {
        if (string.IsNullOrEmpty(path1) || string.IsNullOrEmpty(path2)) return string.IsNullOrEmpty(path1) && string.IsNullOrEmpty(path2);
        var full1 = Path.GetFullPath(path1).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        var full2 = Path.GetFullPath(path2).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        return string.Equals(full1, full2, PathComparison);
    }

    /// <summary>The name with every character that is not allowed in a file name replaced.</summary>
    public static string MakeSafeFilename(string name, char replacement)
    {
        // Windows' set is used on every platform, so a name made here is valid on Windows too.
        var invalid = Path.GetInvalidFileNameChars().Concat("<>:\"/\\|?*").ToArray();
        return new string((name ?? string.Empty).Select(c => invalid.Contains(c) || c < 32 ? replacement : c).ToArray());
    }

    /// <summary>A new random base name (letters and digits) for a SuperStar movie/project pair.</summary>
    public static string SuperStarRandomName => "SS_" + Guid.NewGuid().ToString("N").Substring(0, 12);

    /// <summary>Creates the folder the file is to go in, if it is missing.</summary>
    public static void CreateDirectoryForFile(string filePath)
    {
        var dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
    }

    /// <summary>True for the legacy sequence formats: .lms (musical) and .las (animation).</summary>
    public static bool IsLegacySequenceFile(string path)
    {
        var ext = Path.GetExtension(path ?? string.Empty);
        return string.Equals(ext, ".lms", StringComparison.OrdinalIgnoreCase) || string.Equals(ext, ".las", StringComparison.OrdinalIgnoreCase);
    }
}
