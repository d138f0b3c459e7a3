namespace ZenriVel.DotNetShared;

/// <summary>What the light output needs to know about which lights to drive.</summary>
public interface IControlLights
{
    /// <summary>Whether lights follow playback at all.</summary>
    bool LightsEnabled { get; set; }
    bool LightsOffWhenStopped { get; set; }
    /// <summary>The LOR network numbers to send to.</summary>
    List<int> EnabledLorNetworks { get; }
    /// <summary>Whether DMX universes are to be driven.</summary>
    bool DmxEnabled { get; }
    /// <summary>Whether output goes through the Control Panel's comm listener.</summary>
    bool NeedsCommListener { get; }
}
