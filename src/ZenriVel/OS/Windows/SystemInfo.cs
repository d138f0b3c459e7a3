/*
 * Reads the OS name, CPU name, physical memory in bytes and display adapters once, in the
 * constructor, so the properties never change afterwards. Windows is detected by the backslash
 * directory separator; there values come from Environment and ComputerInfo, and the adapter list
 * stays empty. Elsewhere ValueOf parses files under /etc, /proc and /sys, falling back to the
 * runtime's OS version string, an empty string, 0 or an empty list.
 */
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.OS.Windows;

/// <summary>
/// The computer's description, read once. On Linux (Mono) it comes from /etc/os-release and
/// /proc; on Windows from the environment.
/// </summary>
public class SystemInfo : ISystemInfo
{
    private static readonly bool OnWindows = Path.DirectorySeparatorChar == '\\';

    public SystemInfo()
    {
        OsNameAndVersion = ReadOsName();
        CpuName = ReadCpuName();
        TotalMemory = ReadTotalMemory();
        GraphicsDesc = ReadGraphics();
    }

    public string OsNameAndVersion { get; }
    public string CpuName { get; }
    public ulong TotalMemory { get; }
    public IEnumerable<string> GraphicsDesc { get; }
    public int AppBits => IntPtr.Size * 8;

    private static string ReadOsName()
    {
        if (!OnWindows && File.Exists("/etc/os-release"))
        {
            var pretty = ValueOf(File.ReadAllLines("/etc/os-release"), "PRETTY_NAME", '=');
            // PRETTY_NAME="X 1.0" yields X 1.0 without its quotes, followed by the runtime's
            // version string in brackets.
            if (!string.IsNullOrEmpty(pretty)) return pretty!.Trim('"') + " (" + Environment.OSVersion.VersionString + ")";
        }
        return Environment.OSVersion.VersionString;
    }

    private static string ReadCpuName()
    {
        if (OnWindows) return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? string.Empty;
        if (File.Exists("/proc/cpuinfo")) return ValueOf(File.ReadAllLines("/proc/cpuinfo"), "model name", ':') ?? string.Empty;
        return string.Empty;
    }

    private static ulong ReadTotalMemory()
    {
        if (OnWindows) return new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
        var kb = File.Exists("/proc/meminfo") ? ValueOf(File.ReadAllLines("/proc/meminfo"), "MemTotal", ':') : null;
        // A line such as "MemTotal: 16384 kB" gives 16384 once kB is removed, which becomes
        // 16777216 bytes; an unparsable value gives 0.
        return kb != null && ulong.TryParse(kb.Replace("kB", string.Empty).Trim(), out var value) ? value * 1024 : 0;
    }

    private static IEnumerable<string> ReadGraphics()
    {
        // Linux lists display adapters under /sys/class/drm/cardN; the driver name describes each.
        var list = new List<string>();
        if (OnWindows || !Directory.Exists("/sys/class/drm")) return list;
        // Names with a hyphen, such as card0-HDMI-A-1, are skipped so each card is listed once, in
        // name order.
        foreach (var card in Directory.GetDirectories("/sys/class/drm", "card*").Where(d => !Path.GetFileName(d).Contains('-')).OrderBy(d => d))
        {
            var uevent = Path.Combine(card, "device", "uevent");
            var driver = File.Exists(uevent) ? ValueOf(File.ReadAllLines(uevent), "DRIVER", '=') : null;
            list.Add(Path.GetFileName(card) + (driver != null ? ": " + driver : string.Empty));
        }
        return list;
    }

    private static string? ValueOf(IEnumerable<string> lines, string key, char separator)
    {
        foreach (var line in lines)
        {
            var i = line.IndexOf(separator);
            // The check i > 0 skips lines that lack the separator or start with it, and the first
            // line whose key matches wins.
            if (i > 0 && line.Substring(0, i).Trim() == key) return line.Substring(i + 1).Trim();
        }
        return null;
    }
}
