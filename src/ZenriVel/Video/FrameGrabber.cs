using SkiaSharp;

namespace ZenriVel.Video;

public static class FrameGrabber
{
    // True when the file is a movie whose container can be read and that holds a video stream with a picture size.
    public static bool TestFile(string path)
    {
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
        {
            return false;
        }

        try
        {
            using var file = TagLib.File.Create(path);
            var p = file.Properties;
            return p != null && (p.MediaTypes & TagLib.MediaTypes.Video) != 0 && p.VideoWidth > 0 && p.VideoHeight > 0;
        }
        catch (Exception)
        {
            return false;
        }
    }

    // The frames of an uncompressed (24- or 32-bit RGB) AVI movie, and the time of one frame in milliseconds.
    public static List<SKBitmap> ReadFrames(string path, out double frameMilliseconds)
    {
        var frames = new List<SKBitmap>();
        frameMilliseconds = 0;
        int width = 0, height = 0, bits = 0;
        using var reader = new BinaryReader(File.OpenRead(path));
        if (new string(reader.ReadChars(4)) != "RIFF")
        {
            throw new InvalidDataException("Not an AVI movie: " + path);
        }

        reader.ReadUInt32();
        reader.ReadChars(4);
        while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
        {
            var id = new string(reader.ReadChars(4));
            var size = reader.ReadInt32();
            var next = reader.BaseStream.Position + size + (size & 1);
            if (id == "LIST")
            {
                reader.ReadChars(4); // hdrl, strl, movi: their chunks are read in turn
                continue;
            }

            if (id == "avih")
            {
                frameMilliseconds = reader.ReadUInt32() / 1000.0;
            }
            else if (id == "strf")
            {
                reader.ReadInt32();
                width = reader.ReadInt32();
                height = reader.ReadInt32();
                reader.ReadInt16();
                bits = reader.ReadInt16();
                if (reader.ReadInt32() != 0 || (bits != 24 && bits != 32))
                {
                    throw new InvalidDataException("Only uncompressed RGB movies can be read: " + path);
                }
            }
            else if ((id.EndsWith("db") || id.EndsWith("dc")) && width > 0)
            {
                frames.Add(ReadDib(reader.ReadBytes(size), width, height, bits / 8));
            }

            reader.BaseStream.Position = next;
        }

        return frames;
    }

    // A bottom-up DIB of BGR(A) rows, each padded to four bytes.
    private static SKBitmap ReadDib(byte[] data, int width, int height, int bytesPerPixel)
    {
        var bmp = new SKBitmap(width, Math.Abs(height));
        var stride = (width * bytesPerPixel + 3) & ~3;
        for (var y = 0; y < bmp.Height; y++)
        {
            var row = (height > 0 ? bmp.Height - 1 - y : y) * stride;
            for (var x = 0; x < width && row + x * bytesPerPixel + 2 < data.Length; x++)
            {
                var i = row + x * bytesPerPixel;
                bmp.SetPixel(x, y, new SKColor(data[i + 2], data[i + 1], data[i]));
            }
        }

        return bmp;
    }
}
