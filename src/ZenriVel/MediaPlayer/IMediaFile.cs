namespace ZenriVel.MediaPlayer;

public interface IMediaFile
{
    string Filepath { get; }

    // Length in seconds.
    double Duration { get; }

    int SampleRate { get; }
    int Channels { get; }
    bool IsVideo { get; }

    // The whole audio track decoded, channels averaged, -1..1.
    float[] ReadMonoSamples();
}
