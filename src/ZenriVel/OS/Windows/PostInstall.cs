using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.OS.Windows;

/// <summary>
/// Installation facts: the version comes from AssemblyConstants, the telemetry choice from the
/// registry value "Telemetry" under the program's PostInstall key (missing means not asked).
/// </summary>
public class PostInstall : IPostInstall
{
    public Version AppVersion { get; } = new(AssemblyConstants.Version);

    public string AppVersionText => AssemblyConstants.IsBeta ? AssemblyConstants.Version + " Beta" : AssemblyConstants.Version;

    public TelemetryOption TelemetryOption
    {
        get
        {
            var value = LORRegistry.GetIntegerValue(LORRegistry.SEKeyName("PostInstall"), "Telemetry", (int)TelemetryOption.NotAsked);
            return Enum.IsDefined(typeof(TelemetryOption), value) ? (TelemetryOption)value : TelemetryOption.NotAsked;
        }
    }
}
