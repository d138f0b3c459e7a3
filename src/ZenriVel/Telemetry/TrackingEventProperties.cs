namespace ZenriVel.Telemetry;

/// <summary>The properties of a usage event: the project token, the user id, the time (seconds since 1970) and named values.</summary>
public class TrackingEventProperties
{
    public TrackingEventProperties(string token)
    {
        Token = token;
    }

    public string Token { get; }

    public string DistinctId { get; set; } = string.Empty;

    public long Time { get; set; }

    public Dictionary<string, object> All { get; } = new();
}
