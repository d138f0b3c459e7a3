/*
 * Create picks the Logs folder under the program's data folder, or under the temporary folder when
 * ILORPath gives none, makes sure it exists and builds the factory. The constructor fixes this
 * process's file name and registers a single file provider with the requested minimum level. Each
 * logger formats one line and passes it to the provider, whose Write serialises all loggers
 * through one lock and opens the file only on first use.
 */
using System.Text;
using Microsoft.Extensions.Logging;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.DotNetShared;

/// <summary>
/// The program's file logging. Each process writes one log file in the Logs folder of the
/// program's data folder; disposing LogFactory closes the file.
/// </summary>
public class LORLogFactory
{
    private const string LogExtension = ".log";

    private LORLogFactory(string logDirectory, LogLevel minLevel)
    {
        LogDirectory = logDirectory;
        // Uses local time to the second plus the process id, so two processes started in the same
        // second still get separate files.
        var fileName = $"Sequencer-{DateTime.Now:yyyyMMdd-HHmmss}-{System.Diagnostics.Process.GetCurrentProcess().Id}{LogExtension}";
        LogFile = Path.Combine(logDirectory, fileName);
        LogFactory = LoggerFactory.Create(builder =>
        {
            builder.SetMinimumLevel(minLevel);
            builder.AddProvider(new FileLoggerProvider(LogFile));
        });
    }

    public static LORLogFactory Create(ILORPath lorPath, LogLevel minLevel)
    {
        var baseDir = lorPath.GetDirectory(PathIds.LOR) ?? Path.GetTempPath();
        var logDir = Path.Combine(baseDir, "Logs");
        // Must exist before the first message, since the provider opens its file in append mode,
        // which creates the file but not its folder.
        Directory.CreateDirectory(logDir);
        return new LORLogFactory(logDir, minLevel);
    }

    public ILoggerFactory LogFactory { get; }

    public string LogDirectory { get; }

    /// <summary>This process's log file (created on the first message).</summary>
    public string LogFile { get; }

    /// <summary>The most recently written log file in the log folder, or null if there is none.</summary>
    public string? GetNewestLogfile()
    {
        if (!Directory.Exists(LogDirectory)) return null;
        // Matches by extension and orders by write time, so the result may be another process's
        // log rather than LogFile.
        return new DirectoryInfo(LogDirectory).GetFiles("*" + LogExtension)
            .OrderByDescending(f => f.LastWriteTimeUtc)
            .Select(f => f.FullName)
            .FirstOrDefault();
    }

    private sealed class FileLoggerProvider : ILoggerProvider
    {
        private readonly string path;
        private readonly object sync = new();
        private StreamWriter? writer;
        private bool disposed;

        public FileLoggerProvider(string path) => this.path = path;

        public ILogger CreateLogger(string categoryName) => new FileLogger(this, categoryName);

        internal void Write(string line)
        {
            lock (sync)
            {
                // After Dispose, lines are dropped rather than reopening the file.
                if (disposed) return;
                // ReadWrite sharing lets others read the log while it is open; AutoFlush puts each
                // line on disk at once.
                writer ??= new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8) { AutoFlush = true };
                writer.WriteLine(line);
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
                writer?.Dispose();
                writer = null;
            }
        }
    }

    private sealed class FileLogger(FileLoggerProvider provider, string category) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        /// <summary>
        /// Only None is refused; the minimum level set in the constructor does the real filtering.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (!IsEnabled(logLevel)) return;
            var sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))
              .Append(" [").Append(logLevel).Append("] ")
              .Append(category).Append(": ")
              .Append(formatter(state, exception));
            if (exception != null) sb.AppendLine().Append(exception);
            provider.Write(sb.ToString());
        }
    }
}
