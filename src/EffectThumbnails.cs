namespace ZenriVel.Sequencer;

using System.Threading;

/// <summary>
/// Shared stop signal for background thumbnail rendering: renderers watch Token, and the main
/// window stops them all when it closes.
/// </summary>
public sealed class EffectThumbnails
{
    private readonly CancellationTokenSource cancel = new();

    public static EffectThumbnails Instance { get; } = new();

    private EffectThumbnails()
    {
    }

    /// <summary>Cancelled by StopGenerator; renderers stop at their next check.</summary>
    public CancellationToken Token => cancel.Token;

    public void StopGenerator() => cancel.Cancel();
}
