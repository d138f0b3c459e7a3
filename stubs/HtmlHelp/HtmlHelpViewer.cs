// Stand-in for the Windows HTML Help viewer (hh.exe / the HtmlHelp API), which these machines lack.
// Nothing is shown: each request is recorded so callers can be checked.
using System.Collections.Generic;

namespace HtmlHelp;

public static class HtmlHelpViewer
{
    /// <summary>One entry per request: "topic|file|page", "index|file" or "search|file".</summary>
    public static List<string> Requests { get; } = new();

    public static void ShowTopic(string helpFile, string topic) => Requests.Add("topic|" + helpFile + "|" + topic);

    public static void ShowIndex(string helpFile) => Requests.Add("index|" + helpFile);

    public static void ShowSearch(string helpFile) => Requests.Add("search|" + helpFile);
}
