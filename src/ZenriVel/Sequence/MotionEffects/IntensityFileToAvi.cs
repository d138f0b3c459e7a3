using SkiaSharp;
using ZenriVel.Preview;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>Converts the intensity file SuperStar writes for a prop into an AVI movie that SuperStarMovieEffect plays.</summary>
public class IntensityFileToAvi
{
    public IntensityFileToAvi(PropOrGroupBase propOrGroup, SKRectI? sizedSubregion, string intensityFile, string aviFile)
    {
        PropOrGroup = propOrGroup;
        SizedSubregion = sizedSubregion;
        IntensityFile = intensityFile;
        AviFile = aviFile;
    }

    public PropOrGroupBase PropOrGroup { get; }
    /// <summary>The part of the prop buffer the movie covers.</summary>
    public SKRectI? SizedSubregion { get; }
    public string IntensityFile { get; }
    public string AviFile { get; }

    /// <summary>
    /// Reads the intensity file and writes its frames, one per EffectConstants.TimerCSec, sized to the subregion, as an
    /// uncompressed AVI movie. The intensity file is text: a line "nodes frames", then one line per frame holding an
    /// RRGGBB colour for each node of the prop, in the order of its node list (the order of the request's node elements).
    /// Null or empty on success, otherwise the error message.
    /// </summary>
    public string Convert()
    {
        try
        {
            var lines = File.ReadAllLines(IntensityFile);
            var head = lines[0].Split(' ');
            var nodes = PropOrGroup.NodeListGeneric.ToList();
            if (head.Length != 2 || int.Parse(head[0]) != nodes.Count || lines.Length < int.Parse(head[1]) + 1)
                return "The SuperStar intensity file does not match the prop: " + IntensityFile;
            var area = SizedSubregion ?? new SKRectI(0, 0, PropOrGroup.BufferWi, PropOrGroup.BufferHt);
            int width = Math.Max(1, area.Width), height = Math.Max(1, area.Height), stride = (width * 3 + 3) & ~3;
            var frames = lines.Skip(1).Take(int.Parse(head[1])).Select(line =>
            {
                var dib = new byte[stride * height];
                var colors = line.Split(' ');
                for (var n = 0; n < nodes.Count; n++)
                {
                    int x = nodes[n].BufferX - area.Left, y = nodes[n].BufferY - area.Top;
                    if (x < 0 || y < 0 || x >= width || y >= height)
                        continue;
                    var rgb = System.Convert.ToInt32(colors[n], 16);
                    var i = (height - 1 - y) * stride + x * 3;
                    (dib[i], dib[i + 1], dib[i + 2]) = ((byte)rgb, (byte)(rgb >> 8), (byte)(rgb >> 16));
                }

                return dib;
            }).ToList();
            WriteAvi(AviFile, width, height, frames);
            return null;
        }
        catch (Exception ex) when (ex is IOException or FormatException or IndexOutOfRangeException or UnauthorizedAccessException)
        {
            return "The SuperStar intensity file could not be converted: " + ex.Message;
        }
    }

    /// <summary>An AVI movie of 24-bit bottom-up frames at one frame per motion-effect tick.</summary>
    static void WriteAvi(string path, int width, int height, List<byte[]> frames)
    {
        var frameSize = frames.Count > 0 ? frames[0].Length : 0;
        using var w = new BinaryWriter(File.Create(path));
        void Tag(string fourCC) => w.Write(fourCC.ToCharArray());
        void Ints(params int[] values) { foreach (var v in values) w.Write(v); }
        const int hdrlSize = 4 + 64 + 12 + 64 + 48;
        var moviSize = 4 + frames.Count * (8 + frameSize);
        Tag("RIFF"); Ints(4 + (8 + hdrlSize) + (8 + moviSize) + (8 + 16 * frames.Count)); Tag("AVI ");
        Tag("LIST"); Ints(hdrlSize); Tag("hdrl");
        Tag("avih"); Ints(56, EffectConstants.TimerMilliseconds * 1000, frameSize * 1000 / EffectConstants.TimerMilliseconds, 0, 0x10,
            frames.Count, 0, 1, frameSize, width, height, 0, 0, 0, 0);
        Tag("LIST"); Ints(4 + 64 + 48); Tag("strl");
        Tag("strh"); Ints(56); Tag("vids"); Tag("DIB "); Ints(0, 0, 0, 1, 1000 / EffectConstants.TimerMilliseconds, 0, frames.Count, frameSize, -1, 0);
        w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);
        Tag("strf"); Ints(40, 40, width, height); w.Write((short)1); w.Write((short)24); Ints(0, frameSize, 0, 0, 0, 0);
        Tag("LIST"); Ints(moviSize); Tag("movi");
        foreach (var frame in frames)
        {
            Tag("00db"); Ints(frame.Length); w.Write(frame);
        }

        Tag("idx1"); Ints(16 * frames.Count);
        for (var i = 0; i < frames.Count; i++)
        {
            Tag("00db"); Ints(0x10, 4 + i * (8 + frameSize), frameSize);
        }
    }
}
