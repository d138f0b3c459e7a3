namespace ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>A description of the computer, for the About box and usage reports.</summary>
public interface ISystemInfo
{
    string OsNameAndVersion { get; }
    string CpuName { get; }
    /// <summary>Installed memory in bytes.</summary>
    ulong TotalMemory { get; }
    /// <summary>One line per graphics adapter.</summary>
    IEnumerable<string> GraphicsDesc { get; }
    /// <summary>32 or 64: the bitness of the running program.</summary>
    int AppBits { get; }
}
