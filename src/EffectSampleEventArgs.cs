/*
 * Immutable event data holding a category name, an effect's mix parameters and a prop or group.
 */
using ZenriVel.Preview;

using ZenriVel.Sequence;

namespace ZenriVel.Sequencer;

public class EffectSampleEventArgs(string category, EffectMixParms motionEffect, PropOrGroupBase propOrGroup) : EventArgs
{
    public string Category { get; } = category;
    public EffectMixParms MotionEffect { get; } = motionEffect;
    public PropOrGroupBase PropOrGroup { get; } = propOrGroup;
}
