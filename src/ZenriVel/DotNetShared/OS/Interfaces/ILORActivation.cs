namespace ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>
/// The licence level the program runs at and the features it allows.
/// MaxLorNetwork below 0 means no light control and no export.
/// </summary>
public interface ILORActivation
{
    /// <summary>Raised when the licence level changes.</summary>
    event EventHandler? ActivationUpdate;

    bool DemoMode { get; }
    string LicenseHolder { get; }
    string ComputerId { get; }
    int FeatureLevel { get; }
    string FeatureLevelName { get; }
    string SuperStarFeatureLevelName { get; }
    int SuperStarMaxRibbons { get; }

    /// <summary>The highest LOR network index that may be controlled (inclusive); below 0 for none.</summary>
    int MaxLorNetwork { get; }
    /// <summary>The highest unit id on the LOR Regular network that may be controlled.</summary>
    int MaxLorUnit { get; }

    bool SupportsShellCommands { get; }
    bool SupportsIntensityFiles { get; }
    bool SupportsSubsequence { get; }
    bool SupportsCreatingProtectedSequences { get; }
    bool SupportsNonLorNetworks { get; }
    bool SupportsDMXIntensity { get; }
    bool SupportsSpectrograms { get; }
    bool SupportsVideo { get; }
    bool SupportsFullScreenVideo { get; }

    /// <summary>The notice shown for a beta licence, or null when there is none.</summary>
    string? GetBetaMessage();

    /// <summary>
    /// Asks for the licence that goes with the key (the activation dialog). False, with the reason
    /// in message, when no licence is granted; on success ActivationUpdate is raised.
    /// </summary>
    bool TryActivate(string licenseKey, out string message);
}
