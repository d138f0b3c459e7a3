using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.DotNetShared;

/// <summary>
/// The unlicensed (demo) level: sequences can be edited and played, but no lights are
/// controlled, nothing is exported, and licensed features are off.
/// </summary>
public class LORActivationDemoMode : ILORActivation
{
    public event EventHandler? ActivationUpdate { add { } remove { } }

    public bool DemoMode => true;
    public string LicenseHolder => string.Empty;
    public string ComputerId => Environment.MachineName;
    public int FeatureLevel => 0;
    public string FeatureLevelName => "Demo";
    public string SuperStarFeatureLevelName => "0";
    public int SuperStarMaxRibbons => 0;
    public int MaxLorNetwork => -1;
    public int MaxLorUnit => 0;
    public bool SupportsShellCommands => false;
    public bool SupportsIntensityFiles => false;
    public bool SupportsSubsequence => false;
    public bool SupportsCreatingProtectedSequences => false;
    public bool SupportsNonLorNetworks => false;
    public bool SupportsDMXIntensity => false;
    public bool SupportsSpectrograms => false;
    public bool SupportsVideo => false;
    public bool SupportsFullScreenVideo => false;

    public string? GetBetaMessage() => null;

    /// <summary>The demo level grants no licence: always false.</summary>
    public virtual bool TryActivate(string licenseKey, out string message)
    {
        message = "No licence can be activated in demo mode.";
        return false;
    }
}
