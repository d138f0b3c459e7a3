namespace ZenriVel.DotNetShared;

public static class MathUtils
{
    private static readonly string[] NoteNames = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };

    /// <summary>A byte value 0..255 as a rounded percentage 0..100.</summary>
    public static int ByteToPct(int value) => (int)Math.Round(value * 100.0 / 255.0);

    public static double Clamp(double value, double min, double max) => value < min ? min : value > max ? max : value;

    /// <summary>The frequency (Hz) of a MIDI note, A4 = note 69 = 440 Hz.</summary>
    public static double MidiNoteToFreq(int note) => 440.0 * Math.Pow(2.0, (note - 69) / 12.0);

    /// <summary>The note name with octave, middle C = note 60 = "C4".</summary>
    public static string MidiNoteToNoteName(int note)
    {
        var index = ((note % 12) + 12) % 12;
        var octave = (int)Math.Floor(note / 12.0) - 1;
        return NoteNames[index] + octave;
    }

    /// <summary>The name of the nearest note to a frequency, or an empty string for a frequency not above 0.</summary>
    public static string FreqToNoteName(double freq)
    {
        if (!(freq > 0)) return string.Empty;
        var note = (int)Math.Round(69 + 12 * Math.Log(freq / 440.0, 2));
        return MidiNoteToNoteName(note);
    }
}
