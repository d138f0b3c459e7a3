// Stand-in for the error-report server client (ZenriVel.Telemetry.LogTransmit).
// No report server is reachable from here: nothing leaves the machine. Each report that would
// have been sent is kept in a folder under the program's data folder (Outbox/Reports), and the
// text returned says so.
using System.Text;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Telemetry;

public static class LogTransmit
{
    /// <summary>Set once an unhandled error has been reported in this process.</summary>
    public static bool ReceivedUnhandled { get; set; }

    /// <summary>Where reports are kept (the Outbox/Reports folder of the data folder).</summary>
    public static string OutboxDirectory => Path.Combine(LORPath.GetDirectory(PathIds.LOR), "Outbox", "Reports");

    /// <summary>Keeps a crash report locally and returns the text to show the user.</summary>
    public static Task<string> SendReport(string product, string error, string logFile, string appVersion)
    {
        try
        {
            var folder = SaveReport("Crash", product, appVersion, error, logFile);
            return Task.FromResult("The report could not be sent: no report server is available, and nothing left this computer.\n\n" +
                                   "The report was saved here instead:\n" + folder);
        }
        catch (Exception ex)
        {
            return Task.FromResult("The report could not be sent or saved: " + ex.Message);
        }
    }

    /// <summary>
    /// Keeps the internal-error log locally when the user allowed reports; otherwise does nothing.
    /// </summary>
    public static Task SendInternalErrorsAsync(string product, string appVersion, string? logFile, TelemetryOption option)
    {
        if (option == TelemetryOption.Allowed)
        {
            SaveReport("InternalErrors", product, appVersion, null, logFile);
        }
        return Task.CompletedTask;
    }

    private static string SaveReport(string kind, string product, string appVersion, string? error, string? logFile)
    {
        var folder = Path.Combine(OutboxDirectory, kind + DateTime.Now.ToString("-yyyyMMdd-HHmmss-fff"));
        Directory.CreateDirectory(folder);
        var sb = new StringBuilder();
        sb.AppendLine("Product: " + product);
        sb.AppendLine("Version: " + appVersion);
        sb.AppendLine("Time (UTC): " + DateTime.UtcNow.ToString("u"));
        if (error != null)
        {
            sb.AppendLine("Error:");
            sb.AppendLine(error);
        }
        File.WriteAllText(Path.Combine(folder, "report.txt"), sb.ToString());
        if (!string.IsNullOrEmpty(logFile) && File.Exists(logFile))
        {
            // The log may still be open for writing, so it is read with shared access.
            using var src = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var dst = File.Create(Path.Combine(folder, Path.GetFileName(logFile)));
            src.CopyTo(dst);
        }
        return folder;
    }
}
