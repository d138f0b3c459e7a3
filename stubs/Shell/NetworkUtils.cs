// Stand-in for the shell's browser and file-manager openers behind ZenriVel.DotNetShared.NetworkUtils
// (OpenWebPage, OpenFolder). These machines have no desktop browser or file manager to hand them
// to: each address or folder is recorded (OpenedPages, OpenedFolders) and nothing is opened.
namespace ZenriVel.DotNetShared;

public static class NetworkUtils
{
    private static readonly List<string> opened = new();
    private static readonly List<string> openedFolders = new();

    /// <summary>Every folder asked for, in order.</summary>
    public static IReadOnlyList<string> OpenedFolders
    {
        get { lock (openedFolders) { return openedFolders.ToArray(); } }
    }

    /// <summary>Records the folder; throws for one that does not exist, as the file manager would fail on it.</summary>
    public static void OpenFolder(string folder)
    {
        if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
        {
            throw new DirectoryNotFoundException("No such folder: " + folder);
        }
        lock (openedFolders)
        {
            openedFolders.Add(Path.GetFullPath(folder));
        }
    }

    /// <summary>Every address asked for, in order.</summary>
    public static IReadOnlyList<string> OpenedPages
    {
        get { lock (opened) { return opened.ToArray(); } }
    }

    /// <summary>Records the address; throws for one that is not an absolute http(s) address, as the opener would fail on it.</summary>
    public static void OpenWebPage(string url)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
        {
            throw new ArgumentException("Not a web address: " + url, nameof(url));
        }
        lock (opened)
        {
            opened.Add(uri.AbsoluteUri);
        }
    }
}
