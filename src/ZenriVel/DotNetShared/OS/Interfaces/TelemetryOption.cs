namespace ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>The user's choice about sending usage and error reports.</summary>
public enum TelemetryOption
{
    NotAsked,
    Declined,
    Allowed,
}
