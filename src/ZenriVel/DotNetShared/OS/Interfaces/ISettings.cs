using System.ComponentModel;
using Microsoft.Extensions.Logging;

namespace ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>
/// Persistent program-wide user settings. PropertyChanged names the property that was set.
/// </summary>
public interface ISettings : INotifyPropertyChanged
{
    LogLevel MinLogLevel { get; }
    MotionRowOrder MotionRowOrder { get; set; }
    bool UseAcceleratedGraphics { get; set; }
}
