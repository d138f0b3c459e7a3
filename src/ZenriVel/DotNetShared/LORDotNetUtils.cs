/*
 * Factor converting centiseconds to milliseconds: one centisecond is 10 ms.
 */
namespace ZenriVel.DotNetShared;

public static class LORDotNetUtils
{
    public const int CentisecondToMillisecond = 10;
}
