using ZenriVel.OS.Windows;

namespace ZenriVel.DotNetShared;

/// <summary>
/// The user's light-network set-up, as the network preferences store it in the registry under
/// Software\ZenriVel\NetworkPreferences: for LOR network i (0 = Regular, 1.. = Aux A..) the
/// string value "Network{i}Port" names its serial port (missing or empty: not assigned) and the
/// DWORD "Network{i}Enhanced" (0/1) says it runs at enhanced speed; "DmxUniverses" is the number of
/// DMX universes defined, "CommListenerPort" the Control Panel's listener port.
/// Reload re-reads them and raises Updated.
/// </summary>
public sealed class NetworkPreferences
{
    public const string RegistryKeyName = @"Software\ZenriVel\NetworkPreferences";
    public const int DefaultCommListenerPort = 51001;

    private static readonly string[] NetworkNames =
    {
        "Regular", "Aux A", "Aux B", "Aux C", "Aux D", "Aux E", "Aux F", "Aux G",
        "Aux H", "Aux I", "Aux J", "Aux K", "Aux L", "Aux M", "Aux N", "Aux O",
    };

    private static readonly (LORDeviceType Type, string Name)[] DeviceTypeNames =
    {
        (LORDeviceType.LOR, "LOR"),
        (LORDeviceType.SACN, "DMX"),
        (LORDeviceType.MagicDimmer, "Magic Dimmer"),
    };

    private static readonly Lazy<NetworkPreferences> Lazy = new(() =>
    {
        var prefs = new NetworkPreferences();
        prefs.Load();
        return prefs;
    });

    private LorNetworkInfo[] networks = Array.Empty<LorNetworkInfo>();

    private NetworkPreferences()
    {
    }

    public static NetworkPreferences Instance => Lazy.Value;

    public event EventHandler? Updated;

    public bool IsLoaded { get; private set; }

    public int TotalLorNetworks => NetworkNames.Length;

    public int DefinedDmxNetworks { get; private set; }

    public int CommListenerPort { get; private set; } = DefaultCommListenerPort;

    /// <summary>The network names, index = network number.</summary>
    public string[] LorNetworkNames => (string[])NetworkNames.Clone();

    /// <summary>(Index, Name) pairs for binding, index = network number.</summary>
    public List<NetworkIndexAndName> LorNetworkIndexAndName =>
        NetworkNames.Select((name, i) => new NetworkIndexAndName(i, name)).ToList();

    /// <summary>The names of the device types a channel can be assigned to.</summary>
    public static IEnumerable<string> ActiveDeviceTypes => DeviceTypeNames.Select(d => d.Name);

    public static string ToDeviceTypeName(LORDeviceType type)
    {
        foreach (var d in DeviceTypeNames)
        {
            if (d.Type == type) return d.Name;
        }
        return type.ToString();
    }

    public static LORDeviceType FromDeviceTypeName(string name)
    {
        foreach (var d in DeviceTypeNames)
        {
            if (string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)) return d.Type;
        }
        return Enum.TryParse(name, true, out LORDeviceType type) ? type : LORDeviceType.None;
    }

    public string GetLorNetName(int network) =>
        network >= 0 && network < NetworkNames.Length ? NetworkNames[network] : "network " + network;

    /// <summary>The configured network, or null for a number outside the LOR networks.</summary>
    public LorNetworkInfo? GetLorNetworkInfo(int network) =>
        network >= 0 && network < networks.Length ? networks[network] : null;

    public bool IsEnhanced(int network) => GetLorNetworkInfo(network)?.Enhanced == true;

    public bool IsNotEnhanced(int network) => !IsEnhanced(network);

    /// <summary>Re-reads the set-up and raises Updated.</summary>
    public void Reload()
    {
        Load();
        Updated?.Invoke(this, EventArgs.Empty);
    }

    private void Load()
    {
        var list = new LorNetworkInfo[NetworkNames.Length];
        for (var i = 0; i < list.Length; i++)
        {
            var port = LORRegistry.GetStringValue(RegistryKeyName, $"Network{i}Port");
            var enhanced = LORRegistry.GetIntegerValue(RegistryKeyName, $"Network{i}Enhanced", 0) != 0;
            list[i] = new LorNetworkInfo(i, NetworkNames[i], string.IsNullOrWhiteSpace(port) ? null : new CommPortId(port!), enhanced);
        }
        networks = list;
        DefinedDmxNetworks = Math.Max(0, LORRegistry.GetIntegerValue(RegistryKeyName, "DmxUniverses", 0));
        CommListenerPort = LORRegistry.GetIntegerValue(RegistryKeyName, "CommListenerPort", DefaultCommListenerPort);
        IsLoaded = true;
    }

    public sealed class NetworkIndexAndName(int index, string name)
    {
        public int Index { get; } = index;
        public string Name { get; } = name;
        public override string ToString() => Name;
    }

    public sealed class LorNetworkInfo(int index, string name, CommPortId? portId, bool enhanced)
    {
        public int Index { get; } = index;
        public string Name { get; } = name;
        /// <summary>The port the network is on; null when none is assigned.</summary>
        public CommPortId? PortId { get; } = portId;
        public bool Enhanced { get; } = enhanced;
    }

    public sealed class CommPortId(string name)
    {
        /// <summary>The port as stored, e.g. "COM3" or "/dev/ttyUSB0".</summary>
        public string Name { get; } = name;
        /// <summary>The port without any device-path prefix: "COM3", "ttyUSB0".</summary>
        public string UnqualifiedName => Name.Replace(@"\\.\", string.Empty).Split('/', '\\').Last();
        public override string ToString() => UnqualifiedName;
    }
}
