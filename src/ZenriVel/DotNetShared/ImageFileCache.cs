using System.Collections.Concurrent;
using SkiaSharp;

namespace ZenriVel.DotNetShared;

/// <summary>
/// Decoded picture files, keyed by path and checked against the file's write time.
/// References to the program's embedded pictures start with EmbeddedPrefix instead of a path.
/// </summary>
public class ImageFileCache
{
    public const string EmbeddedPrefix = "embedded:";

    private readonly ConcurrentDictionary<string, Entry> entries = new(StringComparer.OrdinalIgnoreCase);

    private sealed class Entry(DateTime writeTimeUtc, SKBitmap? bitmap)
    {
        public DateTime WriteTimeUtc { get; } = writeTimeUtc;
        public SKBitmap? Bitmap { get; } = bitmap;
    }

    public bool IsEmbbedFileReference(string reference) =>
        reference != null && reference.StartsWith(EmbeddedPrefix, StringComparison.OrdinalIgnoreCase);

    /// <summary>The decoded picture, or null if the file is missing or not a picture. Do not dispose it.</summary>
    public SKBitmap? GetBitmap(string path)
    {
        if (string.IsNullOrEmpty(path) || IsEmbbedFileReference(path) || !File.Exists(path)) return null;
        var stamp = File.GetLastWriteTimeUtc(path);
        if (entries.TryGetValue(path, out var entry) && entry.WriteTimeUtc == stamp) return entry.Bitmap;
        var fresh = new Entry(stamp, SKBitmap.Decode(path));
        entries[path] = fresh;
        return fresh.Bitmap;
    }

    /// <summary>Drops the cached picture of one file, so the next use reads it again.</summary>
    public void Clear(string path)
    {
        if (path != null && entries.TryRemove(path, out var entry)) entry.Bitmap?.Dispose();
    }

    /// <summary>Drops every cached picture whose file is gone or has changed since it was read.</summary>
    public void Validate()
    {
        foreach (var kv in entries.ToArray())
        {
            var changed = !File.Exists(kv.Key) || File.GetLastWriteTimeUtc(kv.Key) != kv.Value.WriteTimeUtc;
            if (changed && entries.TryRemove(kv.Key, out var entry)) entry.Bitmap?.Dispose();
        }
    }
}
