using ZenriVel.Sequencer;

namespace Sequencer.Tests;

/// <summary>Builds the program's services once, as Program's application object does at start.</summary>
internal static class TestHost
{
    private static readonly Lazy<object> App = new(() => new Program.SequencerApp());

    public static void Init() => _ = App.Value;
}
