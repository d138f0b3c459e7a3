using System.Xml;
using SkiaSharp;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// A motion-effect row of a prop or group.
public interface ISeqEventCollectionEffects : ISeqEventCollection, IMotionRow, IIdEventCount
{
    new string Id { get; }

    new int EventCount { get; }

    SequenceItemProp? SeqItem { get; }

    SequenceItemProp? SeqItemProp { get; }

    PropOrGroupBase? PropOrGroup { get; }

    // The subregion in whole cells of the prop's buffer; null without a prop.
    SKRectI? SizedSubregion { get; }

    // Rendered intensities of the row for the effect player (null until calculated).
    object? IntensityData { get; }

    void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, EffectMixParms effect);

    void Add(int startCSec, int endCSec, int startIntensity, int endIntensity, EffectMixParms effect,
        bool srcForeground, bool srcBackground, bool dstForeground, bool dstBackground);

    bool Fill(int startCSec, int endCSec);

    bool GetEventBoundary(int startCSec, int endCSec, out EffectMixParms? effect, out int eventStartCSec, out int eventEndCSec);

    int Modify(int startCSec, int endCSec, EffectMixParms effect);

    void GetEvent(int index, ref int startCSec, ref int endCSec, ref int startIntensity, ref int endIntensity, ref EffectMixParms effect);

    bool HasSuperStarEffect(int startCSec, int endCSec);

    void SuperStarPreview(XmlWriter writer);
}
