using ZenriVel.Sequencer;

namespace Sequencer.Tests;

public class SettingsTests
{
    /// <summary>A fresh SeqRegistry, as a new start of the program builds it, reading what the registry holds.</summary>
    internal static SeqRegistry FreshRegistry() => (SeqRegistry)Activator.CreateInstance(typeof(SeqRegistry), nonPublic: true);

    [Fact]
    public void SettingSurvivesRestart()
    {
        TestHost.Init();
        var before = SeqRegistry.Instance.DefaultWindowsAtStart;
        try
        {
            SeqRegistry.Instance.DefaultWindowsAtStart = !before;
            Assert.Equal(!before, FreshRegistry().DefaultWindowsAtStart);
        }
        finally
        {
            SeqRegistry.Instance.DefaultWindowsAtStart = before;
        }
        Assert.Equal(before, FreshRegistry().DefaultWindowsAtStart);
    }
}
