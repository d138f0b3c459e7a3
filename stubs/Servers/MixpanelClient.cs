// Stand-in for the Mixpanel usage-analytics client (ZenriVel.Telemetry.MixpanelClient).
// No analytics server is reachable from here: nothing leaves the machine. Saved events are
// appended to a local file (Outbox/Telemetry/events.txt under the program's data folder), and
// "sending" leaves them there.
using System.Globalization;
using System.Text;
using Microsoft.Extensions.Logging;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Telemetry;

public class MixpanelClient
{
    private static readonly object Sync = new();
    private readonly ILogger logger;

    private MixpanelClient(ILogger logger)
    {
        this.logger = logger;
    }

    public static string EventsFile => Path.Combine(LORPath.GetDirectory(PathIds.LOR), "Outbox", "Telemetry", "events.txt");

    public static Task<MixpanelClient?> GetCurrentClient(ILogger logger) => Task.FromResult<MixpanelClient?>(new MixpanelClient(logger));

    public static long ToEpochTime(DateTime time) =>
        (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

    /// <summary>Appends the event to the local events file, one line per event.</summary>
    public void SaveElement(TrackingEvent evt)
    {
        var sb = new StringBuilder();
        sb.Append(evt.Name).Append('\t').Append(evt.Properties.DistinctId).Append('\t')
          .Append(evt.Properties.Time.ToString(CultureInfo.InvariantCulture));
        foreach (var kv in evt.Properties.All)
        {
            sb.Append('\t').Append(kv.Key).Append('=').Append(Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
        }
        try
        {
            lock (Sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(EventsFile)!);
                File.AppendAllText(EventsFile, sb.ToString().Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
            }
        }
        catch (Exception ex)
        {
            logger.LogWarning("Telemetry event not saved: {Message}", ex.Message);
        }
    }

    /// <summary>There is no server to send to; saved events stay in the local file.</summary>
    public Task TrySendLocalElements()
    {
        logger.LogInformation("Telemetry: no analytics server; events kept in {File}", EventsFile);
        return Task.CompletedTask;
    }
}
