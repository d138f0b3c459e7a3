using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence;

// The decoded sequence audio (mono, 16-bit sample scale) with the derived data the editor and the
// sound-reactive effects use: waveform columns, per-centisecond energies and an optional filter.
public class AudioData : IAudioEffectData
{
    // Waveform filter; the numeric order is the audio panel's combo order.
    public enum FilterType
    {
        Off,
        LowPass,
        BandPass,
        HighPass,
        None = Off,
    }

    public const int MaxSample = short.MaxValue;

    private float[] samples = Array.Empty<float>();
    private float[]? filtered;
    private float[]? energies;
    private FilterType filter = FilterType.Off;
    private int filterFrequency = 1000;

    public event EventHandler? DataChanged;

    public bool HasAudioData => samples.Length > 0;

    public int SampleRate { get; private set; }

    public int SampleCount => samples.Length;

    public int MaxSampleValue => MaxSample;

    public int DurationCSec => SampleRate == 0 ? 0 : (int)((long)samples.Length * 100 / SampleRate);

    public AudioAnalysisLevel AnalysisLevel { get; set; } = AudioAnalysisLevel.Basic;

    public string? Filename { get; private set; }

    // Where the audio starts in the sequence (cs); sequence time t plays audio time t - OffsetCSec.
    public int OffsetCSec
    {
        get => offsetCSec;
        set
        {
            value = Math.Max(0, value);
            if (offsetCSec == value) return;
            offsetCSec = value;
            energies = null;
            DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private int offsetCSec;

    private long SampleAt(long sequenceMSec) => (sequenceMSec - offsetCSec * 10L) * SampleRate / 1000;

    public FilterType Filter
    {
        get => filter;
        set
        {
            if (filter == value) return;
            filter = value;
            filtered = null;
            DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public int FilterFrequency
    {
        get => filterFrequency;
        set
        {
            value = Math.Max(20, value);
            if (filterFrequency == value) return;
            filterFrequency = value;
            filtered = null;
            DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    // Audio for the effect-sample thumbnails: there is no sequence audio, so sound-reactive effects see silence.
    public static AudioData ForEffectSamples(ILORActivation activation) => new();

    public void Clear()
    {
        samples = Array.Empty<float>();
        filtered = null;
        energies = null;
        SampleRate = 0;
        Filename = null;
        DataChanged?.Invoke(this, EventArgs.Empty);
    }

    // Decodes the audio track of a media file (WAV, MP3, OGG through ZenriVel.MediaPlayer.MediaFile) to mono samples.
    public void Load(string filename, CancellationToken token)
    {
        var media = ZenriVel.MediaPlayer.MediaFile.OpenMediaFile(filename);
        token.ThrowIfCancellationRequested();
        var data = media.ReadMonoSamples();
        token.ThrowIfCancellationRequested();
        SetSamples(data, media.SampleRate);
        Filename = filename;
    }

    public void SetSamples(float[] mono, int sampleRate)
    {
        samples = mono;
        SampleRate = sampleRate;
        filtered = null;
        energies = null;
        DataChanged?.Invoke(this, EventArgs.Empty);
    }

    // The samples through the current filter (a one-pole low/high-pass, or both for band-pass).
    private float[] Current
    {
        get
        {
            if (filter == FilterType.Off || SampleRate == 0) return samples;
            if (filtered != null) return filtered;
            double dt = 1d / SampleRate;
            double rc = 1d / (2 * Math.PI * filterFrequency);
            double aLow = dt / (rc + dt);
            double aHigh = rc / (rc + dt);
            var output = new float[samples.Length];
            double low = 0, high = 0, prev = 0;
            for (int i = 0; i < samples.Length; i++)
            {
                double x = samples[i];
                low += aLow * (x - low);
                high = aHigh * (high + x - prev);
                prev = x;
                output[i] = (float)(filter switch
                {
                    FilterType.LowPass => low,
                    FilterType.HighPass => high,
                    _ => aHigh * low + aLow * high,
                });
            }

            return filtered = output;
        }
    }

    // Two points per pixel column (x, max) and (x, min) in sample units, rounded to multiples of resolution.
    public System.Drawing.PointF[] GetWaveformData(int width, int resolution, int firstVisibleMSec, int spanMSec)
    {
        var data = Current;
        if (width <= 0 || spanMSec <= 0 || data.Length == 0) return Array.Empty<System.Drawing.PointF>();
        resolution = Math.Max(1, resolution);
        var points = new System.Drawing.PointF[width * 2];
        for (int x = 0; x < width; x++)
        {
            long s0 = SampleAt((long)(firstVisibleMSec + (double)spanMSec * x / width));
            long s1 = Math.Max(s0 + 1, SampleAt((long)(firstVisibleMSec + (double)spanMSec * (x + 1) / width)));
            float min = 0, max = 0;
            for (long i = Math.Max(0, s0); i < Math.Min(data.Length, s1); i++)
            {
                min = Math.Min(min, data[i]);
                max = Math.Max(max, data[i]);
            }

            int hi = (int)(max * MaxSample) / resolution * resolution;
            int lo = (int)(min * MaxSample) / resolution * resolution;
            points[x * 2] = new System.Drawing.PointF(x, hi);
            points[x * 2 + 1] = new System.Drawing.PointF(x, lo);
        }

        return points;
    }

    // RMS energy (0..1) of every centisecond.
    public void CalcEnergiesIfNeeded()
    {
        if (energies != null || SampleRate == 0) return;
        var data = Current;
        int perCSec = Math.Max(1, SampleRate / 100);
        var result = new float[(data.Length + perCSec - 1) / perCSec];
        for (int b = 0; b < result.Length; b++)
        {
            double sum = 0;
            int end = Math.Min(data.Length, (b + 1) * perCSec);
            for (int i = b * perCSec; i < end; i++) sum += data[i] * data[i];
            result[b] = (float)Math.Sqrt(sum / Math.Max(1, end - b * perCSec));
        }

        energies = result;
    }

    public float GetEnergy(int cSec)
    {
        CalcEnergiesIfNeeded();
        cSec -= offsetCSec;
        return energies == null || cSec < 0 || cSec >= energies.Length ? 0f : energies[cSec];
    }

    // Peak (0..1) of the samples in [startCSec, endCSec).
    public float GetPeak(int startCSec, int endCSec)
    {
        var data = Current;
        long s0 = Math.Max(0, SampleAt(startCSec * 10L));
        long s1 = Math.Min(data.Length, SampleAt(endCSec * 10L));
        float peak = 0;
        for (long i = s0; i < s1; i++) peak = Math.Max(peak, Math.Abs(data[i]));
        return peak;
    }

    // Spectrogram image of [startSec, endSec) in sequence time: a frequency (Hz) or pitch axis, raw or dB intensity,
    // one column per 10 ms (at most 4096); filterFreq < 0 means the whole band.
    public Spectrogram.ImageInfo GetSpectrogram(double startSec, double endSec, double filterFreq, int filterWidth, int height, double intensity, AudioDisplayType displayType)
    {
        bool pitch = displayType is AudioDisplayType.SpectrogramPitchRaw or AudioDisplayType.SpectrogramPitchLog;
        bool logIntensity = displayType is AudioDisplayType.SpectrogramFreqLog or AudioDisplayType.SpectrogramPitchLog;
        int width = Math.Max(1, Math.Min(4096, (int)((endSec - startSec) * 100)));
        double offset = offsetCSec / 100d;
        return Spectrogram.SpectrogramGenerator.Generate(Current, SampleRate, startSec - offset, endSec - offset, width, height,
            filterFreq, filterWidth, intensity, pitch, logIntensity);
    }
}
