namespace ZenriVel.Sequence;

// The sequence file a subsequence row plays.
public class SubsequenceInfo
{
    public SubsequenceInfo(string path)
    {
        Path = path;
    }

    public string Path { get; set; }

    // The subsequence's own sequence once loaded.
    public SequenceClass? Loaded { get; set; }

    public string Name => System.IO.Path.GetFileNameWithoutExtension(Path);
}
