namespace ZenriVel.Sequence;

// One event of a row: [StartCSec, EndCSec) with a start and end intensity (or packed ARGB for RGB rows).
public sealed class SeqEvent<T>
{
    public SeqEvent(int startCSec, int endCSec, int startIntensity, int endIntensity, T effect)
    {
        StartCSec = startCSec;
        EndCSec = endCSec;
        StartIntensity = startIntensity;
        EndIntensity = endIntensity;
        Effect = effect;
    }

    public int StartCSec { get; set; }

    public int EndCSec { get; set; }

    public int StartIntensity { get; set; }

    public int EndIntensity { get; set; }

    public T Effect { get; set; }

    public int Duration => EndCSec - StartCSec;

    public SeqEvent<T> Clone() => new(StartCSec, EndCSec, StartIntensity, EndIntensity, Effect);

    public bool Overlaps(int startCSec, int endCSec) =>
        startCSec == endCSec ? StartCSec <= startCSec && startCSec < EndCSec : StartCSec < endCSec && startCSec < EndCSec;
}
