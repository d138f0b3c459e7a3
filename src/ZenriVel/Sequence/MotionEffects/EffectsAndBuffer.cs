namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A RenderEffect seen through the older API of the MotionEffectUI settings control: the
/// palette in System.Drawing colours (EffectBuffer) and a tick range on start.
/// </summary>
public class EffectsAndBuffer : RenderEffect
{
    public EffectsAndBuffer()
    {
        EffectBuffer = new EffectBuffer(RenderParms);
    }

    public EffectBuffer EffectBuffer { get; }

    /// <summary>First tick and last tick (-1: open end) the effect covers.</summary>
    public int StartTick { get; private set; }
    public int EndTick { get; private set; } = -1;

    public event EventHandler BufferChanged
    {
        add => ParmsChanged += value;
        remove => ParmsChanged -= value;
    }

    public void SetEffectParms(EffectParms parms, int startTick, int endTick)
    {
        (StartTick, EndTick) = (startTick, endTick);
        SetEffectParms(parms, true);
    }

    public void StartEffect(EffectInfo info, int startTick, int endTick, bool raiseChanged)
    {
        (StartTick, EndTick) = (startTick, endTick);
        StartEffect(info, raiseChanged);
    }
}
