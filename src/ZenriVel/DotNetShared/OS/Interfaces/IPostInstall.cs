namespace ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>
/// What the installation set up: the program version and the user's telemetry choice.
/// </summary>
public interface IPostInstall
{
    Version AppVersion { get; }
    string AppVersionText { get; }
    TelemetryOption TelemetryOption { get; }
}
