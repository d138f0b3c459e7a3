namespace ZenriVel.DotNetShared;

// Effect of one channel event. Upper-case names are the tool-strip spellings of the same effects.
public enum ChannelEffectEnum
{
    None,
    On,
    Shimmer,
    Twinkle,
    DMX,
    MIX,
    CHASE,
    MOTION,
    Alpha,
    Number,
    Off,
    ON = On,
    Intensity = On,
    SHIMMER = Shimmer,
    TWINKLE = Twinkle,
    DmxEnumType = DMX,
}
