/*
 * Renders a time range of mono samples as an ImageInfo of brightness bytes, and sets the shared
 * colormap from SeqRegistry settings. Generate picks the frequency band (optionally narrowed
 * around a filter frequency), works out which FFT bins feed each pixel row, then for each pixel
 * column Hann-windows the samples around that column's time, runs the in-place Fft and keeps the
 * loudest bin per row. NoteToFreq supplies the pitch-scale bounds.
 */
using ZenriVel.Sequencer;

namespace Spectrogram;

public static class SpectrogramGenerator
{
    // The pitch scale runs over MIDI notes 12..108 (16 Hz .. 4186 Hz).
    public const int MinNote = 12;
    public const int MaxNote = 108;

    // Makes the saved wave/spectrogram colours the current colormap.
    public static void UpdateColormap()
    {
        var reg = SeqRegistry.Instance;
        ZenriVel.Sequencer.Colormaps.Colormap.SetCurrent(reg.UseSpectrogramColors ? reg.SpectrogramColorScheme : null,
            reg.CustomForeColor, reg.CustomBackColor, reg.CustomMarkerColor);
    }

    /// <summary>
    /// Standard MIDI mapping: note 69 gives 440 Hz, note 81 gives 880 Hz, and each step is a factor
    /// of 2^(1/12).
    /// </summary>
    public static double NoteToFreq(double note) => 440.0 * Math.Pow(2, (note - 69) / 12.0);

    /// <summary>
    /// Builds a width x height spectrogram of samples[start..end seconds]. The vertical axis is linear in Hz,
    /// or in pitch when pitchScale is set. filterFreq (Hz, negative for none) centres the shown band, which then
    /// spans filterWidthPct percent of the full axis. intensity multiplies the brightness; logIntensity shows dB.
    /// </summary>
    public static ImageInfo Generate(float[] samples, int sampleRate, double startSeconds, double endSeconds, int width, int height,
        double filterFreq, int filterWidthPct, double intensity, bool pitchScale, bool logIntensity)
    {
        // On rejected input the caller gets a null AudioImage and all three frequencies at -1.
        var info = new ImageInfo { Width = Math.Max(0, width), Height = Math.Max(0, height), FreqLow = -1, FreqMid = -1, FreqHigh = -1 };
        if (width <= 0 || height <= 0 || sampleRate <= 0 || endSeconds <= startSeconds)
        {
            return info;
        }

        // Both sizes are powers of two, as Fft requires; at 44100 Hz each bin is 44100/4096 ≈
        // 10.77 Hz wide.
        int fftSize = sampleRate >= 32000 ? 4096 : 2048;
        double nyquist = sampleRate / 2.0;

        // Axis positions: Hz on the linear scale, log2(Hz) on the pitch scale.
        Func<double, double> toAxis = pitchScale ? f => Math.Log(f, 2) : f => f;
        Func<double, double> fromAxis = pitchScale ? a => Math.Pow(2, a) : a => a;
        double fullLow = toAxis(pitchScale ? NoteToFreq(MinNote) : 0);
        double fullHigh = toAxis(pitchScale ? Math.Min(NoteToFreq(MaxNote), nyquist) : nyquist);
        double low = fullLow, high = fullHigh;
        if (filterFreq > 0)
        {
            // The width percentage is clamped to 1..100. Example: linear axis at 44100 Hz gives
            // fullHigh 22050, and 20% gives a span of 4410 Hz.
            double span = (fullHigh - fullLow) * Math.Max(1, Math.Min(100, filterWidthPct)) / 100.0;
            double centre = Math.Max(fullLow, Math.Min(fullHigh, toAxis(filterFreq)));
            low = Math.Max(fullLow, centre - span / 2);
            // The band is slid rather than cut at an edge, so it keeps its full span: with
            // filterFreq 1000 and span 4410, low clamps to 0 and high becomes 4410.
            high = Math.Min(fullHigh, low + span);
            low = Math.Max(fullLow, high - span);
        }

        info.FreqLow = fromAxis(low);
        info.FreqMid = fromAxis((low + high) / 2);
        info.FreqHigh = fromAxis(high);

        // Bin range of each row, top row first.
        double binHz = (double)sampleRate / fftSize;
        var rowFirst = new int[height];
        var rowLast = new int[height];
        for (int y = 0; y < height; y++)
        {
            // Row y covers the axis slice from a0 up to a1; y = 0 ends at high, so the top row
            // holds the highest frequencies.
            double a0 = high - (high - low) * (y + 1) / height;
            double a1 = high - (high - low) * y / height;
            // Flooring the lower edge and ceiling the upper one makes every row span at least one
            // bin, even when rows are narrower than a bin.
            int b0 = (int)Math.Floor(fromAxis(a0) / binHz);
            int b1 = (int)Math.Ceiling(fromAxis(a1) / binHz);
            rowFirst[y] = Math.Max(0, Math.Min(fftSize / 2, b0));
            rowLast[y] = Math.Max(rowFirst[y], Math.Min(fftSize / 2, b1));
        }

        var window = new double[fftSize];
        for (int i = 0; i < fftSize; i++)
        {
            window[i] = 0.5 - 0.5 * Math.Cos(2 * Math.PI * i / (fftSize - 1));
        }

        var image = new byte[width * height];
        var re = new double[fftSize];
        var im = new double[fftSize];
        var mag = new double[fftSize / 2 + 1];
        // A full-scale sine gives a peak of fftSize/4 through the Hann window.
        double norm = 4.0 / fftSize;
        for (int x = 0; x < width; x++)
        {
            double t = startSeconds + (endSeconds - startSeconds) * (x + 0.5) / width;
            // The FFT window is centred on this sample; positions before the start or past the end
            // of samples are read as zero.
            int centre = (int)(t * sampleRate);
            for (int i = 0; i < fftSize; i++)
            {
                int s = centre - fftSize / 2 + i;
                re[i] = s >= 0 && s < samples.Length ? samples[s] * window[i] : 0;
                im[i] = 0;
            }

            Fft(re, im);
            for (int k = 0; k < mag.Length; k++)
            {
                mag[k] = Math.Sqrt(re[k] * re[k] + im[k] * im[k]) * norm;
            }

            for (int y = 0; y < height; y++)
            {
                double m = 0;
                for (int k = rowFirst[y]; k <= rowLast[y]; k++)
                {
                    m = Math.Max(m, mag[k]);
                }

                // In dB mode a magnitude of 1 (0 dB) maps to 1 and -80 dB or less to 0 or below;
                // the 1e-10 keeps the logarithm finite for silence.
                double v = logIntensity ? (20 * Math.Log10(m + 1e-10) + 80) / 80 : m;
                v *= intensity * 255;
                // Values outside 0..255, from loud input or a large intensity, are clamped rather
                // than wrapped.
                image[y * width + x] = (byte)Math.Max(0, Math.Min(255, v));
            }
        }

        info.AudioImage = image;
        return info;
    }

    // In-place radix-2 FFT; the length must be a power of two.
    private static void Fft(double[] re, double[] im)
    {
        int n = re.Length;
        // First pass reorders the arrays into bit-reversed index order, j being i with its bits
        // reversed; swapping only when i < j exchanges each pair once.
        for (int i = 1, j = 0; i < n; i++)
        {
            int bit = n >> 1;
            for (; (j & bit) != 0; bit >>= 1)
            {
                j ^= bit;
            }
            j ^= bit;
            if (i < j)
            {
                (re[i], re[j]) = (re[j], re[i]);
                (im[i], im[j]) = (im[j], im[i]);
            }
        }

        // Butterfly stages double the block length each pass; the twiddle factor cr + i·ci is
        // advanced by complex multiplication with wr + i·wi instead of calling Cos and Sin per k.
        for (int len = 2; len <= n; len <<= 1)
        {
            double ang = -2 * Math.PI / len;
            double wr = Math.Cos(ang), wi = Math.Sin(ang);
            for (int i = 0; i < n; i += len)
            {
                double cr = 1, ci = 0;
                for (int k = 0; k < len / 2; k++)
                {
                    int a = i + k, b = i + k + len / 2;
                    double tr = re[b] * cr - im[b] * ci;
                    double ti = re[b] * ci + im[b] * cr;
                    re[b] = re[a] - tr;
                    im[b] = im[a] - ti;
                    re[a] += tr;
                    im[a] += ti;
                    double nr = cr * wr - ci * wi;
                    ci = cr * wi + ci * wr;
                    cr = nr;
                }
            }
        }
    }
}
