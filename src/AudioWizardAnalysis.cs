using NAudio.Midi;

namespace ZenriVel.Sequencer;

// The analyses behind the audio wizards. Times are in centiseconds of the media, which plays in step
// with the sequence.
internal static class AudioWizardAnalysis
{
    // Frame hop of the level analyses: one frame per centisecond.
    private const int FramesPerSecond = 100;

    internal sealed class MidiTrackNotes
    {
        public MidiTrackNotes(int track, string name, List<int> noteOnCSec)
        {
            Track = track;
            Name = name;
            NoteOnCSec = noteOnCSec;
        }

        public int Track { get; }
        public string Name { get; }
        public List<int> NoteOnCSec { get; }

        public override string ToString() => $"{Name} ({NoteOnCSec.Count} notes)";
    }

    // RMS level of each centisecond frame, in dB (full scale = 0 dB, silence = -100 dB).
    public static float[] FrameLevelsDb(float[] samples, int sampleRate)
    {
        int hop = Math.Max(1, sampleRate / FramesPerSecond);
        var levels = new float[samples.Length / hop];
        for (int f = 0; f < levels.Length; f++)
        {
            double sum = 0;
            for (int i = f * hop; i < (f + 1) * hop; i++)
            {
                sum += samples[i] * samples[i];
            }
            double rms = Math.Sqrt(sum / hop);
            levels[f] = (float)Math.Max(-100, 20 * Math.Log10(rms + 1e-10));
        }
        return levels;
    }

    // VU marks: each time the level rises through thresholdDb, at least minGapCSec after the previous mark.
    public static List<int> LevelCrossings(float[] levelsDb, float thresholdDb, int minGapCSec)
    {
        var marks = new List<int>();
        bool above = false;
        foreach (var (level, cs) in levelsDb.Select((l, i) => (l, i)))
        {
            if (!above && level >= thresholdDb && (marks.Count == 0 || cs - marks[marks.Count - 1] >= minGapCSec))
            {
                marks.Add(cs);
            }
            above = level >= thresholdDb;
        }
        return marks;
    }

    // Onset strength per centisecond: the rise of the frame energy over the average of the previous 100 ms.
    public static float[] OnsetStrength(float[] samples, int sampleRate)
    {
        int hop = Math.Max(1, sampleRate / FramesPerSecond);
        int frames = samples.Length / hop;
        var energy = new double[frames];
        for (int f = 0; f < frames; f++)
        {
            double sum = 0;
            for (int i = f * hop; i < (f + 1) * hop; i++)
            {
                sum += samples[i] * samples[i];
            }
            energy[f] = Math.Sqrt(sum / hop);
        }

        var onset = new float[frames];
        const int history = 10;
        for (int f = 1; f < frames; f++)
        {
            int from = Math.Max(0, f - history);
            double avg = 0;
            for (int k = from; k < f; k++)
            {
                avg += energy[k];
            }
            avg /= f - from;
            onset[f] = (float)Math.Max(0, energy[f] - avg);
        }
        return onset;
    }

    // Beat marks: local peaks of the onset strength above mean + (3 - sensitivity) standard deviations of
    // the surrounding 1.5 s, at least minGapCSec apart. sensitivity runs 0 (few beats) .. 3 (many).
    public static List<int> PickOnsets(float[] onset, double sensitivity, int minGapCSec)
    {
        var marks = new List<int>();
        const int window = 75;
        double k = 3 - Math.Max(0, Math.Min(3, sensitivity));
        for (int f = 1; f + 1 < onset.Length; f++)
        {
            if (onset[f] <= 0 || onset[f] < onset[f - 1] || onset[f] < onset[f + 1])
            {
                continue;
            }

            int from = Math.Max(0, f - window), to = Math.Min(onset.Length, f + window);
            double mean = 0, sq = 0;
            for (int i = from; i < to; i++)
            {
                mean += onset[i];
                sq += onset[i] * onset[i];
            }
            mean /= to - from;
            double std = Math.Sqrt(Math.Max(0, sq / (to - from) - mean * mean));
            if (onset[f] > mean + k * std && (marks.Count == 0 || f - marks[marks.Count - 1] >= minGapCSec))
            {
                marks.Add(f);
            }
        }
        return marks;
    }

    // The steady tempo (beats per minute, minBpm..maxBpm) whose beat spacing best repeats the onset strength.
    public static double EstimateTempo(float[] onset, double minBpm = 60, double maxBpm = 180)
    {
        int minLag = (int)Math.Round(60.0 * FramesPerSecond / maxBpm);
        int maxLag = (int)Math.Round(60.0 * FramesPerSecond / minBpm);
        int bestLag = minLag;
        double best = double.MinValue;
        for (int lag = minLag; lag <= maxLag && lag < onset.Length; lag++)
        {
            double sum = 0;
            for (int i = lag; i < onset.Length; i++)
            {
                sum += onset[i] * onset[i - lag];
            }
            sum /= onset.Length - lag;
            if (sum > best)
            {
                best = sum;
                bestLag = lag;
            }
        }
        return 60.0 * FramesPerSecond / bestLag;
    }

    // Marks every beat of the given tempo from start to end, in the phase that meets the most onset strength.
    public static List<int> SteadyBeats(float[] onset, double bpm)
    {
        double period = 60.0 * FramesPerSecond / bpm;
        int bestPhase = 0;
        double best = double.MinValue;
        for (int phase = 0; phase < (int)period; phase++)
        {
            double sum = 0;
            for (double t = phase; t < onset.Length; t += period)
            {
                sum += onset[(int)t];
            }
            if (sum > best)
            {
                best = sum;
                bestPhase = phase;
            }
        }

        var marks = new List<int>();
        for (double t = bestPhase; t < onset.Length; t += period)
        {
            marks.Add((int)Math.Round(t));
        }
        return marks;
    }

    // The note-on times of each track of a MIDI file that has notes, following its tempo changes.
    public static List<MidiTrackNotes> ReadMidiNotes(string path)
    {
        var midi = new MidiFile(path, false);
        // The tempo map: every tempo change of every track, in tick order.
        var tempos = midi.Events.SelectMany(t => t).OfType<TempoEvent>().OrderBy(e => e.AbsoluteTime).ToList();

        int ToCSec(long tick)
        {
            double seconds = 0;
            long lastTick = 0;
            double secondsPerTick = 0.5 / midi.DeltaTicksPerQuarterNote;
            foreach (var t in tempos.TakeWhile(t => t.AbsoluteTime < tick))
            {
                seconds += (t.AbsoluteTime - lastTick) * secondsPerTick;
                lastTick = t.AbsoluteTime;
                secondsPerTick = t.MicrosecondsPerQuarterNote / 1e6 / midi.DeltaTicksPerQuarterNote;
            }
            seconds += (tick - lastTick) * secondsPerTick;
            return (int)Math.Round(seconds * 100);
        }

        var result = new List<MidiTrackNotes>();
        for (int track = 0; track < midi.Tracks; track++)
        {
            var events = midi.Events[track];
            var notes = events.OfType<NoteOnEvent>().Where(n => n.Velocity > 0).Select(n => ToCSec(n.AbsoluteTime)).Distinct().ToList();
            if (notes.Count == 0)
            {
                continue;
            }
            var name = events.OfType<TextEvent>().FirstOrDefault(e => e.MetaEventType == MetaEventType.SequenceTrackName)?.Text;
            result.Add(new MidiTrackNotes(track, string.IsNullOrWhiteSpace(name) ? $"Track {track + 1}" : name!, notes));
        }
        return result;
    }
}
