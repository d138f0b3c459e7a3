namespace ZenriVel.Sequencer;

using System;
using ZenriVel.Sequence;

/// <summary>The audio display of a sequence tab, as the audio settings window drives it.</summary>
public interface IWaveformControl
{
    event EventHandler DisplayChanged;
    event EventHandler AudioDataChanged;
    bool HasAudio { get; }
    AudioDisplayType DisplayType { get; set; }
    int WaveformScale { get; set; }
    Sequence.AudioData.FilterType Filter { get; set; }
    int FilterFrequency { get; set; }
    double SpectrogramIntensity { get; set; }
    bool SpectrogramNoFilter { get; set; }
    int SpectrogramFilterWidth { get; set; }
    int SpectrogramFilterCenter { get; set; }
    void WaveColorsUpdated();
    void ChangeAudioDisplayHeight(int newHeight);
}
