/*
 * Converts between centisecond counts and text: FormatCSec writes the clock form that TryParse
 * reads back, and FormatWordString spells the time out. Both formatters split the absolute value
 * by the same divisors (360000 per hour, 6000 per minute, 100 per second) and add the sign
 * separately.
 */
using System.Globalization;
using System.Text;

namespace ZenriVel.DotNetShared;

/// <summary>Times in centiseconds, shown as [h:]m:ss.cc.</summary>
public static class LORTime
{
    /// <summary>"1:23.45" for 8345; "1:02:03.04" from one hour up; negative times get a leading "-".</summary>
    public static string FormatCSec(int centiseconds)
    {
        var sign = centiseconds < 0 ? "-" : string.Empty;
        // Widened before Abs, since Math.Abs of int.MinValue would overflow.
        long cs = Math.Abs((long)centiseconds);
        // For 372304: 1 hour, 62 % 60 = 2 minutes, 3723 % 60 = 3 seconds, 4 hundredths, giving
        // "1:02:03.04".
        var hours = cs / 360000;
        var minutes = cs / 6000 % 60;
        var seconds = cs / 100 % 60;
        var hundredths = cs % 100;
        return hours > 0
            ? string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}:{3:00}.{4:00}", sign, hours, minutes, seconds, hundredths)
            : string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}.{3:00}", sign, minutes, seconds, hundredths);
    }

    /// <summary>The time in words, e.g. "1 minute 23.45 seconds".</summary>
    public static string FormatWordString(int centiseconds)
    {
        long cs = Math.Abs((long)centiseconds);
        var hours = cs / 360000;
        var minutes = cs / 6000 % 60;
        // Keeps the hundredths as a fraction: 8345 gives 2345 / 100.0 = 23.45.
        var seconds = cs % 6000 / 100.0;
        var sb = new StringBuilder(centiseconds < 0 ? "minus " : string.Empty);
        if (hours > 0) sb.Append(((int)hours).Pluralize("hour")).Append(' ');
        if (hours > 0 || minutes > 0) sb.Append(((int)minutes).Pluralize("minute")).Append(' ');
        // "0.##" drops trailing zeros (12.5, 12); only exactly one second is singular.
        sb.Append(seconds.ToString("0.##", CultureInfo.InvariantCulture)).Append(seconds == 1.0 ? " second" : " seconds");
        return sb.ToString();
    }

    /// <summary>
    /// Reads "[h:][m:]s[.c[c]]" (as FormatCSec writes, or plain seconds such as "12.5") into
    /// centiseconds. Fails on anything else, on negative values, and on overflow.
    /// </summary>
    public static bool TryParse(string text, out int centiseconds)
    {
        // Zeroed first so every failed parse leaves 0.
        centiseconds = 0;
        if (string.IsNullOrWhiteSpace(text)) return false;
        var parts = text.Trim().Split(':');
        if (parts.Length > 3) return false;
        long total = 0;
        for (var i = 0; i < parts.Length - 1; i++)
        {
            if (!TextUtils.IsDigitsOnly(parts[i]) || parts[i].Length > 6) return false;
            // Each leading field shifts the total by 60: "1:02:…" gives 1, then 62 minutes.
            total = total * 60 + long.Parse(parts[i], CultureInfo.InvariantCulture);
        }
        var last = parts[parts.Length - 1];
        var dot = last.IndexOf('.');
        var whole = dot < 0 ? last : last.Substring(0, dot);
        var fraction = dot < 0 ? string.Empty : last.Substring(dot + 1);
        if (!TextUtils.IsDigitsOnly(whole) || whole.Length > 9) return false;
        if (fraction.Length > 2 || (fraction.Length > 0 && !TextUtils.IsDigitsOnly(fraction))) return false;
        // Padding to two digits makes ".5" 50 hundredths and ".05" 5.
        var hundredths = fraction.Length == 0 ? 0 : int.Parse(fraction.PadRight(2, '0'), CultureInfo.InvariantCulture);
        // For "1:02:03.04": (62 * 60 + 3) * 100 + 4 = 372304.
        total = (total * 60 + long.Parse(whole, CultureInfo.InvariantCulture)) * 100 + hundredths;
        // The digit limits keep the long from overflowing, so only this int range check is needed.
        if (total > int.MaxValue) return false;
        centiseconds = (int)total;
        return true;
    }
}
