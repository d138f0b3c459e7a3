using Microsoft.Extensions.Logging;

namespace ZenriVel.DotNetShared;

/// <summary>
/// Internal-error logging. SendErrorToLOR logs the error and counts it; at exit the program
/// passes the log on to LogTransmit when the count is above zero.
/// </summary>
public sealed class LogUtils
{
    private static readonly Lazy<LogUtils> Lazy = new(() => new LogUtils());
    private int errorCount;

    private LogUtils()
    {
    }

    public static LogUtils Instance => Lazy.Value;

    public int ErrorCount => errorCount;

    public ILoggerFactory LogFactory => Global.LogFactory;

    public void SendErrorToLOR(ILogger logger, Exception ex, string where)
    {
        Interlocked.Increment(ref errorCount);
        logger.LogError(ex, "Internal error in {Where}: {Message}", where, ex.Message);
    }
}
