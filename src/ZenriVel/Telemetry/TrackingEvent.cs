namespace ZenriVel.Telemetry;

/// <summary>A named usage event and its properties.</summary>
public class TrackingEvent
{
    public TrackingEvent(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public TrackingEventProperties Properties { get; set; } = new(string.Empty);
}
