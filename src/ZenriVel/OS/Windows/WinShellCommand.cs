using System.Diagnostics;
using Microsoft.Extensions.Logging;
using ZenriVel.Sequence;

namespace ZenriVel.OS.Windows;

/// <summary>Runs a sequence's shell command line through the system shell without waiting for it.</summary>
public static class WinShellCommand
{
    /// <summary>
    /// Starts cmd (cmd.exe /c on Windows, /bin/sh -c elsewhere). style is the show style
    /// (0 hidden, 1 normal, 2 minimised, 3 maximised, 4 normal without focus, 6 minimised without
    /// focus). Returns a line saying what was started, or why it could not be.
    /// </summary>
    public static string? Execute(string cmd, int style, IShellCommandInfo info, ILogger logger)
    {
        if (string.IsNullOrWhiteSpace(cmd)) return null;
        var onWindows = Path.DirectorySeparatorChar == '\\';
        var psi = new ProcessStartInfo
        {
            FileName = onWindows ? "cmd.exe" : "/bin/sh",
            Arguments = onWindows ? "/c " + cmd : "-c \"" + cmd.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"",
            UseShellExecute = false,
            CreateNoWindow = style == 0,
            WindowStyle = style switch
            {
                0 => ProcessWindowStyle.Hidden,
                2 or 6 => ProcessWindowStyle.Minimized,
                3 => ProcessWindowStyle.Maximized,
                _ => ProcessWindowStyle.Normal,
            },
        };
        try
        {
            using var process = Process.Start(psi);
            logger.LogInformation("Shell command '{Key}' started: {Cmd}", info.CommandKey, cmd);
            return "Started: " + cmd;
        }
        catch (Exception ex)
        {
            logger.LogWarning("Shell command '{Key}' failed: {Cmd}\n{Error}", info.CommandKey, cmd, ex.Message);
            return "Unable to run " + cmd + ": " + ex.Message;
        }
    }
}
