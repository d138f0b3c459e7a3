namespace ZenriVel.Sequence;

// Fade arithmetic shared by the grid and the lights output.
public static class SequenceUtils
{
    // Position of atTime between startTime and endTime (0..1).
    public static double TimeRatio(int startTime, int atTime, int endTime) =>
        endTime <= startTime ? 0d : Math.Max(0d, Math.Min(1d, (double)(atTime - startTime) / (endTime - startTime)));

    // The intensity a fade from startIntensity to endIntensity has reached at ratio.
    public static int MidIntensity(double ratio, int startIntensity, int endIntensity) =>
        (int)Math.Round(startIntensity + (endIntensity - startIntensity) * ratio);

    // An intensity of 0, or a packed colour that is black.
    public static bool IsOff(int intensityOrArgb) => (intensityOrArgb & 0x00FFFFFF) == 0;
}
