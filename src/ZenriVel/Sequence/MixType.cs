namespace ZenriVel.Sequence;

/// <summary>How the two effects of an EffectMixParms are combined.</summary>
public enum MixType
{
    Intensity
}
