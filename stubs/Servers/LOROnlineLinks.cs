// Stand-in for the online link directory (ZenriVel.DotNetShared.Online.LOROnlineLinks), which the
// program would fetch from the maker's server. No server is reachable from here: links are read
// only from the local file OnlineLinks.txt in the program's data folder ("KEY=address" lines);
// a key that is not there has no link (null).
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.DotNetShared.Online;

public sealed class LOROnlineLinks
{
    private static readonly Lazy<LOROnlineLinks> Lazy = new(() => new LOROnlineLinks());

    private LOROnlineLinks()
    {
    }

    public static LOROnlineLinks Instance => Lazy.Value;

    public static string LinksFile => Path.Combine(LORPath.GetDirectory(PathIds.LOR), "OnlineLinks.txt");

    public string? GetUrl(string key)
    {
        if (!File.Exists(LinksFile)) return null;
        foreach (var line in File.ReadAllLines(LinksFile))
        {
            var eq = line.IndexOf('=');
            if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
                var url = line.Substring(eq + 1).Trim();
                return url.Length > 0 ? url : null;
            }
        }
        return null;
    }
}
