using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequence;

// Export of the calculated intensities as an uncompressed FSEQ file (the Falcon Player sequence format): one frame per
// effect tick, one byte per controller channel. Channels are numbered through the preview props in order, node by node.
public partial class SequenceClass
{
    // Calculates what is missing, then writes the file; returns the number of channels per frame.
    public int WriteFseq(string path, FseqFormat format)
    {
        foreach (var item in ItemsNeedingRecalc()) item.CalculateIntensityValues(null, 0, 0, CancellationToken.None);
        var props = PreviewItems.Where(i => i.Source == CollectionSource.Preview && i.PropOrGroup is PropClass).ToList();
        int channels = props.Sum(i => i.ChannelCount);
        int frames = TotalTicks;
        int header = format == FseqFormat.FSEQ_V1 ? 28 : 32;
        using var w = new BinaryWriter(File.Create(path));
        w.Write(new[] { (byte)'P', (byte)'S', (byte)'E', (byte)'Q' });
        w.Write((ushort)header);
        w.Write((byte)0);
        w.Write(format == FseqFormat.FSEQ_V1 ? (byte)1 : (byte)2);
        w.Write((ushort)header);
        w.Write((uint)channels);
        w.Write((uint)frames);
        w.Write((byte)EffectConstants.TimerMilliseconds);
        w.Write((byte)0);
        if (format == FseqFormat.FSEQ_V1)
        {
            w.Write((ushort)0);
            w.Write((ushort)0);
            w.Write((byte)1);
            w.Write((byte)2);
            w.Write((ushort)0);
        }
        else
        {
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write((ulong)DateTime.UtcNow.Ticks);
        }

        var frame = new byte[channels];
        for (int t = 0; t < frames; t++)
        {
            int c = 0;
            foreach (var item in props)
            {
                int count = item.ChannelCount;
                for (int k = 0; k < count; k++) frame[c++] = item.GetCompositeIntensity(k, t);
            }

            w.Write(frame);
        }

        return channels;
    }
}
