/*
 * Keeps the sequencer's tooltip settings in static properties whose defaults are set by the static
 * constructor, and stores them under a current-user registry key named by
 * SeqRegistry.Instance.TooltipsKeyName. Load reads each value using the current one as its
 * default, Save writes them all back, and booleans are stored as the integers 1 and 0. Setting
 * TooltipsOpenCSec also recomputes TooltipsOpenTicks, so the two stay in step.
 */
using System;
using System.Reflection;
using ZenriVel.OS.Windows;
using Microsoft.Win32;

namespace ZenriVel.Sequencer
{
    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    internal static class SequenceTooltipSettings
    {
        /// <summary>
        /// Changing this value changes TooltipsOpenTicks through the formula in the
        /// TooltipsOpenCSec setter.
        /// </summary>
        internal const int TimerInterval = 100;

        // Backing store for TooltipsOpenCSec property
        private static int tooltipsOpenCSec;

        static SequenceTooltipSettings()
        {
            TooltipsEnabled = true;
            // Goes through the setter, so TooltipsOpenTicks is already 8 before any Load.
            TooltipsOpenCSec = 80;
            TooltipsCloseCSec = 300;
            TooltipsCloseOnMouseover = true;
            TooltipsCloseByTime = false;
        }

        internal static bool TooltipsCloseByTime { get; set; }

        internal static int TooltipsCloseCSec { get; set; }

        internal static bool TooltipsCloseOnMouseover { get; set; }

        internal static bool TooltipsEnabled { get; set; }
        internal static bool ToolTipRgbPct { get; set; }

        internal static int TooltipsOpenCSec
        {
            get => tooltipsOpenCSec;
            set
            {
                tooltipsOpenCSec = value;
                // For example, 80 gives 80 * 100 / 1000 = 8 ticks, while 15 gives 1, which is
                // raised to the minimum of 2.
                TooltipsOpenTicks = Math.Max(2, (tooltipsOpenCSec * TimerInterval) / 1000);
            }
        }

        internal static int TooltipsOpenTicks { get; private set; }

        internal static void Load()
        {
            // OpenSubKey returns null when the key does not exist, which leaves every setting at
            // its current value.
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(SeqRegistry.Instance.TooltipsKeyName))
            {
                if (registryKey != null)
                {
                    TooltipsEnabled = GetBoolean(registryKey, "Enabled", TooltipsEnabled);
                    TooltipsOpenCSec = LORRegistry.GetIntegerValue(registryKey, "OpenCentiseconds", TooltipsOpenCSec);
                    TooltipsCloseCSec = LORRegistry.GetIntegerValue(registryKey, "CloseCentiseconds", TooltipsCloseCSec);
                    TooltipsCloseOnMouseover = GetBoolean(registryKey, "CloseOnMouseover", TooltipsCloseOnMouseover);
                    TooltipsCloseByTime = GetBoolean(registryKey, "CloseByTime", TooltipsCloseByTime);
                    ToolTipRgbPct = GetBoolean(registryKey, "ToolTipRgbPct", ToolTipRgbPct);
                }
            }
        }

        internal static void Save()
        {
            // CreateSubKey opens the key or creates it, so Save also works when nothing has been
            // stored yet.
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(SeqRegistry.Instance.TooltipsKeyName))
            {
                registryKey.SetValue("Enabled", Bool2Int(TooltipsEnabled));
                registryKey.SetValue("OpenCentiseconds", TooltipsOpenCSec);
                registryKey.SetValue("CloseCentiseconds", TooltipsCloseCSec);
                registryKey.SetValue("CloseOnMouseover", Bool2Int(TooltipsCloseOnMouseover));
                registryKey.SetValue("CloseByTime", Bool2Int(TooltipsCloseByTime));
                registryKey.SetValue("ToolTipRgbPct", Bool2Int(ToolTipRgbPct));
            }
        }

        private static bool GetBoolean(RegistryKey registryKey, string name, bool defaultValue)
        {
            // Any non-zero stored integer counts as true.
            return LORRegistry.GetIntegerValue(registryKey, name, Bool2Int(defaultValue)) != 0;
        }

        private static int Bool2Int(bool value)
        {
            return value ? 1 : 0;
        }
    }
}
