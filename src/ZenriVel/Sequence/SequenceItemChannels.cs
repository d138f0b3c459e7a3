/*
 * Calculates and stores per-channel, per-tick intensities for an item's grid rows, and lets other
 * code read them back under a lock. CalculateIntensityValues builds a fresh table from the current
 * data, replays each channel row and each RGB aggregate that targets this item through
 * FillChannelRow, then hands the table to RenderMotionRows before swapping it in. Put merges every
 * write by taking the brighter value, so overlapping events never darken a cell.
 * ClearIntensityData drops the table and sets NeedsRecalc so the next calculation starts from
 * zeros.
 */
using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

// An item whose rows drive numbered channels. The calculated intensities (0..255) are kept per channel per tick;
// channel numbers run through the prop's nodes and each node's channels in order.
public class SequenceItemChannels : SequenceItemBase
{
    /// <summary>
    /// Guards only the intensities reference; NeedsRecalc is read and written outside it.
    /// </summary>
    private readonly object dataLock = new();
    private byte[][]? intensities;
    private string name;

    public SequenceItemChannels(SequenceClass sequence, string name, string? id = null)
        : base(sequence, id)
    {
        this.name = name;
    }

    public override string ItemName => name;

    public void Rename(string newName) => name = newName;

    public List<SeqEventCollectionChannel> Channels { get; } = new();

    public override IEnumerable<ISeqEventCollection> EventCollections => Channels;

    public bool NeedsRecalc { get; set; } = true;

    /// <summary>
    /// The highest channel used plus one: an ordinary row at index 0 and an RGB row at index 4 give
    /// max(1, 7) = 7.
    /// </summary>
    public virtual int ChannelCount => Channels.Count == 0 ? 0 : Channels.Max(c => c.IntensityIndex + (c.IsRgbChannel ? 3 : 1));

    public bool HasIntensityData
    {
        get { lock (dataLock) return intensities != null; }
    }

    public void ClearIntensityData()
    {
        lock (dataLock) intensities = null;
        NeedsRecalc = true;
    }

    // Intensity 0..255 of channel index at tick; calculated is false when there is no data for it.
    public void GetIntensityValue(int index, int tick, out int value, out bool calculated)
    {
        lock (dataLock)
        {
            // Any missing data, negative index or tick past the row end reads as 0 with calculated
            // false, so GetCompositeIntensity returns 0 there.
            if (intensities == null || index < 0 || index >= intensities.Length || tick < 0 || tick >= intensities[index].Length)
            {
                value = 0;
                calculated = false;
                return;
            }

            value = intensities[index][tick];
            calculated = true;
        }
    }

    public byte GetCompositeIntensity(int index, int tick)
    {
        GetIntensityValue(index, tick, out int v, out _);
        return (byte)v;
    }

    // Fills the intensity table for ticks [startTick, endTick) (0, 0: the whole sequence) from the channel rows,
    // then lets the motion rows (if any) brighten it. progress receives 0..100.
    public void CalculateIntensityValues(IProgress<int>? progress, int startTick, int endTick, CancellationToken token)
    {
        // With TotalTicks 500, arguments (100, 0) become endTick 500 and startTick 100; a
        // startTick past endTick is pulled down to endTick, leaving an empty range.
        int ticks = Math.Max(1, Sequence.TotalTicks);
        if (endTick <= 0 || endTick > ticks) endTick = ticks;
        startTick = Math.Max(0, Math.Min(startTick, endTick));
        int count = ChannelCount;
        var table = new byte[count][];
        lock (dataLock)
        {
            for (int c = 0; c < count; c++)
            {
                // Old values outside the range are kept only when the row length still matches the
                // tick count; otherwise the row starts at zero, and the range is always cleared
                // for rebuilding.
                table[c] = intensities != null && c < intensities.Length && intensities[c].Length == ticks ? (byte[])intensities[c].Clone() : new byte[ticks];
                Array.Clear(table[c], startTick, endTick - startTick);
            }
        }

        foreach (var row in Channels)
        {
            // A cancellation throws before the swap, so readers keep the previous table.
            token.ThrowIfCancellationRequested();
            if (row.IntensityIndex < 0) continue;
            FillChannelRow(row, table, startTick, endTick);
        }

        // RGB aggregates (kept with their red channel's item) light the red, green and blue rows they are made of, in whichever item.
        foreach (var aggregate in Sequence.PreviewItems.SelectMany(i => i.Channels).Where(c => c.AggregateChannels?.Any(a => a.SeqItem == this) == true))
        {
            FillChannelRow(aggregate, table, startTick, endTick);
        }

        // Half the progress is reported once channel and aggregate rows are done; motion rows take
        // the rest.
        progress?.Report(50);
        RenderMotionRows(table, startTick, endTick, token);
        // The finished table replaces the old one in one assignment, so readers see either the old
        // table or the complete new one.
        lock (dataLock) intensities = table;
        NeedsRecalc = false;
        progress?.Report(100);
    }

    private void FillChannelRow(SeqEventCollectionChannel row, byte[][] table, int startTick, int endTick)
    {
        // Null when the row's prop or group is not a PropClass; the RGB offsets below then default
        // to 0, 1 and 2.
        var prop = row.PropOrGroup as PropClass;
        // Walks a copy of the events, so changes to the list during the loop do not break the
        // enumeration.
        foreach (var e in row.Events.ToArray())
        {
            if (e.Effect == ZenriVel.DotNetShared.ChannelEffectEnum.Off) continue;
            // Each event is clipped to the requested tick range; cs below is the tick's
            // centisecond for the fade ratio.
            int t0 = Math.Max(startTick, EffectConstants.Centisecond2Tick(e.StartCSec));
            int t1 = Math.Min(endTick, EffectConstants.Centisecond2Tick(e.EndCSec));
            for (int t = t0; t < t1; t++)
            {
                int cs = t * EffectConstants.TimerCSec;
                if (!IsLit(e.Effect, row.IntensityIndex, t)) continue;
                int v = row.Interpolate(e.StartIntensity, e.EndIntensity, SeqEventCollectionBase<ZenriVel.DotNetShared.ChannelEffectEnum>.Ratio(e.StartCSec, cs, e.EndCSec));
                // For an aggregate the interpolated value is a packed colour; only the components
                // whose target channel belongs to this item are written.
                if (row.AggregateChannels != null)
                {
                    var c = (SkiaSharp.SKColor)(uint)v;
                    var parts = new[] { c.Red, c.Green, c.Blue };
                    for (int k = 0; k < 3; k++)
                    {
                        if (row.AggregateChannels[k].SeqItem == this) Put(table, row.AggregateChannels[k].IntensityIndex, t, parts[k]);
                    }
                }
                else if (row.IsRgbChannel)
                {
                    var c = (SkiaSharp.SKColor)(uint)v;
                    Put(table, row.IntensityIndex + (prop?.OffsetR ?? 0), t, c.Red);
                    Put(table, row.IntensityIndex + (prop?.OffsetG ?? 1), t, c.Green);
                    Put(table, row.IntensityIndex + (prop?.OffsetB ?? 2), t, c.Blue);
                }
                else
                {
                    // Scales to 0..255 against the effect's maximum; a value of 50 against a
                    // maximum of 100 gives 127.
                    int max = e.Effect == ZenriVel.DotNetShared.ChannelEffectEnum.DMX ? 255 : SequenceClass.MaxIntensity;
                    Put(table, row.IntensityIndex, t, v * 255 / Math.Max(1, max));
                }
            }
        }
    }

    // Shimmer alternates every tick; twinkle switches at random every few ticks (the same pattern on every run).
    private static bool IsLit(ZenriVel.DotNetShared.ChannelEffectEnum effect, int channel, int tick) => effect switch
    {
        ZenriVel.DotNetShared.ChannelEffectEnum.Shimmer => (tick & 1) == 0,
        ZenriVel.DotNetShared.ChannelEffectEnum.Twinkle => ((uint)((channel * 7919) ^ (tick / 4 * 104729)) * 2654435761u >> 31) == 0,
        _ => true,
    };

    protected static void Put(byte[][] table, int channel, int tick, int value)
    {
        if (channel < 0 || channel >= table.Length || tick < 0 || tick >= table[channel].Length) return;
        // Clamps to 0..255 and keeps the larger of the old and new values; writes outside the
        // table are ignored.
        table[channel][tick] = (byte)Math.Max(table[channel][tick], Math.Max(0, Math.Min(255, value)));
    }

    // Motion rows of props render through RenderEffectMix (see SequenceItemProp).
    protected virtual void RenderMotionRows(byte[][] table, int startTick, int endTick, CancellationToken token)
    {
    }
}
