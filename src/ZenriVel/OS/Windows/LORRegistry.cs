using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.OS.Windows;

/// <summary>
/// Program settings in the current user's registry hive (Mono keeps it in files under
/// ~/.mono/registry). The statics read and write single values under the program's key;
/// booleans are stored as DWORD 0/1.
/// </summary>
public class LORRegistry : ISettings
{
    private const string ProgramKey = @"Software\ZenriVel\Sequencer";

    public event PropertyChangedEventHandler? PropertyChanged;

    private static string SettingsKey => SEKeyName("Settings");

    /// <summary>The full key path of a sub-key of the program's key.</summary>
    public static string SEKeyName(string subkey) =>
        string.IsNullOrEmpty(subkey) ? ProgramKey : ProgramKey + "\\" + subkey;

    public static void SetIntegerValue(string key, string name, int value)
    {
        using var k = Registry.CurrentUser.CreateSubKey(key);
        k.SetValue(name, value, RegistryValueKind.DWord);
    }

    public static void SetBooleanValue(string key, string name, bool value) => SetIntegerValue(key, name, value ? 1 : 0);

    public static void SetStringValue(string key, string name, string value)
    {
        using var k = Registry.CurrentUser.CreateSubKey(key);
        k.SetValue(name, value ?? string.Empty, RegistryValueKind.String);
    }

    /// <summary>The string value, or null when the key or value is missing or not a string.</summary>
    public static string? GetStringValue(string key, string name)
    {
        using var k = Registry.CurrentUser.OpenSubKey(key);
        return k?.GetValue(name) as string;
    }

    /// <summary>The DWORD value, or dflt when the key or value is missing or not a DWORD.</summary>
    public static int GetIntegerValue(string key, string name, int dflt)
    {
        using var k = Registry.CurrentUser.OpenSubKey(key);
        return GetIntegerValue(k, name, dflt);
    }

    public static int GetIntegerValue(RegistryKey? key, string name, int dflt) => key?.GetValue(name) as int? ?? dflt;

    public static bool GetBooleanValue(string key, string name, bool dflt) => GetIntegerValue(key, name, dflt ? 1 : 0) != 0;

    public LogLevel MinLogLevel
    {
        get
        {
            var level = GetIntegerValue(SettingsKey, "MinLogLevel", (int)LogLevel.Information);
            return Enum.IsDefined(typeof(LogLevel), level) ? (LogLevel)level : LogLevel.Information;
        }
    }

    public MotionRowOrder MotionRowOrder
    {
        get => (MotionRowOrder)GetIntegerValue(SettingsKey, "MotionRowOrder", (int)MotionRowOrder.ForegroundTop);
        set
        {
            if (value == MotionRowOrder) return;
            SetIntegerValue(SettingsKey, "MotionRowOrder", (int)value);
            OnPropertyChanged(nameof(MotionRowOrder));
        }
    }

    public bool UseAcceleratedGraphics
    {
        get => GetBooleanValue(SettingsKey, "UseAcceleratedGraphics", true);
        set
        {
            if (value == UseAcceleratedGraphics) return;
            SetBooleanValue(SettingsKey, "UseAcceleratedGraphics", value);
            OnPropertyChanged(nameof(UseAcceleratedGraphics));
        }
    }

    private void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
