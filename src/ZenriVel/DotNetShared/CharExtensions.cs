namespace ZenriVel.DotNetShared;

public static class CharExtensions
{
    /// <summary>True for 0-9, a-f and A-F.</summary>
    public static bool IsHex(this char c) => (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
}
