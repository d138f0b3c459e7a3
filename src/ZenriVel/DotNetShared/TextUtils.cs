using System.Security.Cryptography;
using System.Text;

namespace ZenriVel.DotNetShared;

public static class TextUtils
{
    /// <summary>"1 row", "2 rows", "0 rows".</summary>
    public static string Pluralize(this int count, string noun) => count == 1 ? $"{count} {noun}" : $"{count} {noun}s";

    /// <summary>The prefix, then the exception's message and those of its inner exceptions, one a line.</summary>
    public static string GetExceptionMessage(string prefix, Exception ex)
    {
        var sb = new StringBuilder(prefix);
        for (var e = ex; e != null; e = e.InnerException)
        {
            if (sb.Length > 0) sb.AppendLine();
            sb.Append(e.Message);
        }
        return sb.ToString();
    }

    /// <summary>SHA-256 of the text's bytes in the encoding, as lower-case hex.</summary>
    public static string Sha256(string text, Encoding encoding)
    {
        using var sha = SHA256.Create();
        var hash = sha.ComputeHash(encoding.GetBytes(text ?? string.Empty));
        return ByteArrayToHexString(hash, string.Empty, 0, hash.Length).ToLowerInvariant();
    }

    /// <summary>True for a non-empty string of the digits 0-9 only.</summary>
    public static bool IsDigitsOnly(string text) => !string.IsNullOrEmpty(text) && text.All(c => c >= '0' && c <= '9');

    /// <summary>Upper-case hex of up to maxCount bytes from start, joined with the separator.</summary>
    public static string ByteArrayToHexString(IList<byte> bytes, string separator, int start, int maxCount)
    {
        var end = (int)Math.Min(bytes.Count, (long)start + maxCount);
        var sb = new StringBuilder();
        for (var i = start; i < end; i++)
        {
            if (i > start) sb.Append(separator);
            sb.Append(bytes[i].ToString("X2"));
        }
        return sb.ToString();
    }
}
