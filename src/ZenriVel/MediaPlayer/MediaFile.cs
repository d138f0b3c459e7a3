/*
 * Opens a media file by its extension and records its length in seconds, sample rate, channel
 * count and whether TagLib reports a video stream. OpenMediaFile throws FileNotFoundException for
 * an empty or missing path. ReadMonoSamples opens the file again with the decoder that matches its
 * extension and averages each frame of interleaved samples into one value. Only WAV, MP3 and OGG
 * can be decoded; other extensions throw NotSupportedException.
 */
using NAudio.Midi;
using NAudio.Wave;
using NLayer;
using NVorbis;

namespace ZenriVel.MediaPlayer;

// Reads the length and the audio of a media file: WAV (NAudio), MP3 (NLayer), OGG (NVorbis);
// MIDI files give their length only (NAudio.Midi); any other format (WMA, video, ...) gives its length and stream info through TagLib only.
public sealed class MediaFile : IMediaFile
{
    private MediaFile(string filepath)
    {
        Filepath = filepath;
    }

    public string Filepath { get; }
    public double Duration { get; private set; }
    public int SampleRate { get; private set; }
    public int Channels { get; private set; }
    public bool IsVideo { get; private set; }

    private string Extension => Path.GetExtension(Filepath).ToLowerInvariant();

    public static IMediaFile OpenMediaFile(string filepath)
    {
        if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
        {
            throw new FileNotFoundException("Media file not found: " + filepath, filepath);
        }

        var media = new MediaFile(filepath);
        // Each reader is disposed as soon as the length is read, so the file is not held open
        // between calls.
        switch (media.Extension)
        {
            case ".wav":
                using (var reader = new WaveFileReader(filepath))
                {
                    media.SetInfo(reader.TotalTime, reader.WaveFormat.SampleRate, reader.WaveFormat.Channels);
                }
                break;
            case ".mp3":
                using (var reader = new MpegFile(filepath))
                {
                    media.SetInfo(reader.Duration, reader.SampleRate, reader.Channels);
                }
                break;
            case ".ogg":
                using (var reader = new VorbisReader(filepath))
                {
                    media.SetInfo(reader.TotalTime, reader.SampleRate, reader.Channels);
                }
                break;
            case ".mid":
            case ".midi":
                // MIDI gives no audio stream here, so the sample rate and channel count are 0.
                media.SetInfo(MidiLength(new MidiFile(filepath, false)), 0, 0);
                break;
            default:
                using (var file = TagLib.File.Create(filepath))
                {
                    var p = file.Properties;
                    media.SetInfo(p.Duration, p.AudioSampleRate, p.AudioChannels);
                    // IsVideo is set only in this branch; every other format leaves it false.
                    media.IsVideo = (p.MediaTypes & TagLib.MediaTypes.Video) != 0;
                }
                break;
        }

        return media;
    }

    private void SetInfo(TimeSpan duration, int sampleRate, int channels)
    {
        Duration = duration.TotalSeconds;
        SampleRate = sampleRate;
        Channels = channels;
    }

    // The time of the last event, following the tempo changes (120 BPM until the first).
    private static TimeSpan MidiLength(MidiFile midi)
    {
        // Events from all tracks are merged and sorted by tick, so a tempo change in one track
        // applies to the events of the others.
        var events = midi.Events.SelectMany(track => track).OrderBy(e => e.AbsoluteTime).ToList();
        double seconds = 0;
        long lastTick = 0;
        // 0.5 s per quarter note is 120 BPM. With 480 ticks per quarter note each tick is about
        // 1.04 ms, so an event at tick 960 ends at 1 s.
        double secondsPerTick = 0.5 / midi.DeltaTicksPerQuarterNote;
        foreach (var e in events)
        {
            // The time up to this event uses the tempo in force before it; a tempo event changes
            // only the ticks that follow it.
            seconds += (e.AbsoluteTime - lastTick) * secondsPerTick;
            lastTick = e.AbsoluteTime;
            if (e is TempoEvent tempo)
            {
                secondsPerTick = tempo.MicrosecondsPerQuarterNote / 1e6 / midi.DeltaTicksPerQuarterNote;
            }
        }

        return TimeSpan.FromSeconds(seconds);
    }

    public float[] ReadMonoSamples()
    {
        switch (Extension)
        {
            case ".wav":
                using (var reader = new WaveFileReader(Filepath))
                {
                    var provider = reader.ToSampleProvider();
                    return ReadMono(provider.Read, provider.WaveFormat.Channels);
                }
            case ".mp3":
                using (var reader = new MpegFile(Filepath))
                {
                    return ReadMono(reader.ReadSamples, reader.Channels);
                }
            case ".ogg":
                using (var reader = new VorbisReader(Filepath))
                {
                    return ReadMono(reader.ReadSamples, reader.Channels);
                }
            default:
                throw new NotSupportedException("Audio of " + Extension + " files cannot be decoded: " + Filepath);
        }
    }

    private static float[] ReadMono(Func<float[], int, int, int> read, int channels)
    {
        // Zero channels are treated as one, which avoids a division by zero and an empty buffer.
        channels = Math.Max(1, channels);
        var result = new List<float>();
        // The buffer holds 4096 frames and is a whole number of frames long, so a full read never
        // splits a frame.
        var buffer = new float[4096 * channels];
        int count;
        while ((count = read(buffer, 0, buffer.Length)) > 0)
        {
            // Only whole frames are averaged: stereo samples 0.2 and 0.6 give 0.4.
            for (int i = 0; i + channels <= count; i += channels)
            {
                float sum = 0;
                for (int c = 0; c < channels; c++)
                {
                    sum += buffer[i + c];
                }
                result.Add(sum / channels);
            }
        }

        return result.ToArray();
    }
}
