// Stand-in for .NET 8 framework members that the program's lines call and .NET Framework 4.8 lacks.
// Each is written so that those lines compile unchanged; static members use C# 14 extension blocks.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace System
{
    /// <summary>Index type the compiler needs for from-end indexing such as values[^1].</summary>
    public readonly struct Index
    {
        private readonly int value;

        public Index(int value, bool fromEnd = false)
        {
            if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
            this.value = fromEnd ? ~value : value;
        }

        public int Value => value < 0 ? ~value : value;
        public bool IsFromEnd => value < 0;
        public int GetOffset(int length) => IsFromEnd ? length - ~value : value;
        public static implicit operator Index(int value) => new(value);
    }

    internal static class NetShims
    {
        extension(Math)
        {
            // Unlike .NET's Math.Clamp, which throws ArgumentException when min is greater than
            // max, these have no such check: with min 5 and max 3, a value of 4 gives 5 and a
            // value of 6 gives 3.
            public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
            public static double Clamp(double value, double min, double max) => value < min ? min : value > max ? max : value;
            public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        }

        extension(Random)
        {
            // .NET's Random.Shared may be used from several threads at once; here every caller
            // shares one plain Random instance, used without any locking.
            public static Random Shared => SharedRandom;
        }

        private static readonly Random SharedRandom = new();

        extension(Task task)
        {
            public bool IsCompletedSuccessfully => task.Status == TaskStatus.RanToCompletion;
        }

        /// <summary>
        /// .NET's string.Replace throws ArgumentException for an empty oldValue; this one has no
        /// such check.
        /// </summary>
        public static string Replace(this string text, string oldValue, string newValue, StringComparison comparison)
        {
            var result = new Text.StringBuilder();
            int start = 0, found;
            while ((found = text.IndexOf(oldValue, start, comparison)) >= 0)
            {
                result.Append(text, start, found - start).Append(newValue);
                start = found + oldValue.Length;
            }
            return result.Append(text, start, text.Length - start).ToString();
        }

        extension(string)
        {
            public static string Join<T>(char separator, IEnumerable<T> values) => string.Join(separator.ToString(), values);
        }

        public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key)) return false;
            dictionary.Add(key, value);
            return true;
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) =>
            dictionary.TryGetValue(key, out var value) ? value : default;
    }
}

namespace System.Windows.Forms
{
    public enum HighDpiMode
    {
        DpiUnaware,
        SystemAware,
        PerMonitor,
        PerMonitorV2,
        DpiUnawareGdiScaled,
    }

    internal static class ApplicationShims
    {
        extension(Application)
        {
            /// <summary>Mono's WinForms has no DPI modes; the call reports that the mode was not set.</summary>
            public static bool SetHighDpiMode(HighDpiMode highDpiMode) => false;
        }
    }
}
