namespace ZenriVel.Sequence;

/// <summary>A channel of a rendered effect mix.</summary>
public enum MixChannel
{
    ActiveColor
}
