using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.DotNetShared;

/// <summary>
/// Process-wide services. Until Init runs (designer, tests), Services is an empty provider,
/// logging goes nowhere and LORPath is a default LORPath.
/// </summary>
public static class Global
{
    private static readonly IServiceProvider EmptyServices = new ServiceCollection().BuildServiceProvider();
    private static IServiceProvider? services;
    private static readonly Lazy<ILORPath> DefaultPath = new(() => new DotNetShared.LORPath());

    public static void Init(IServiceProvider serviceProvider)
    {
        services = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
    }

    public static bool IsInitialized => services != null;

    public static IServiceProvider Services => services ?? EmptyServices;

    public static ILoggerFactory LogFactory => services?.GetService<ILoggerFactory>() ?? NullLoggerFactory.Instance;

    public static ILORPath LORPath => services?.GetService<ILORPath>() ?? DefaultPath.Value;

    public static ImageFileCache ImageCache { get; } = new();
}
