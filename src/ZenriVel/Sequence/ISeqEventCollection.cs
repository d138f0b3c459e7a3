/*
 * Declares the edits the grid makes on one row of events. Nearly every operation takes a range as
 * start and end centiseconds, and the rest take a single time, an event index or a shift. Event
 * lookups return an index, and reading an event back goes through GetEvent by index.
 */
namespace ZenriVel.Sequence;

// One grid row of timed events. Times are centiseconds; ramp and intensity-function values are 0..255.
public interface ISeqEventCollection
{
    string Id { get; }

    string SeqGridRowType { get; }

    bool IsRgbChannel { get; }

    int EventCount { get; }

    void Delete(int startCSec, int endCSec);

    void ApplyRamp(int startCSec, int endCSec, int startIntensity255, int endIntensity255);

    void MoveEffectBoundary(int fromCSec, int toCSec);

    void CreateFadeIn(int startCSec, int endCSec);

    void CreateFadeOut(int startCSec, int endCSec);

    /// <summary>
    /// Reports through the bool whether an event was found, with its own start and end in the out
    /// values.
    /// </summary>
    bool GetEventBoundary(int startCSec, int endCSec, out int eventStartCSec, out int eventEndCSec);

    int FindEventIndex(int cSec);

    int FindEventIndex(int startCSec, int endCSec);

    void GetEvent(int index, out int startCSec, out int endCSec, out int startIntensity, out int endIntensity, out string effect, out string type);

    string ClipboardCopy(int startCSec, int endCSec);

    void PasteCell(int startCSec, int endCSec, string cells, bool byTime, bool clearFirst);

    void ModifyIntensity(int startCSec, int endCSec, IntensityFunction function, int value255);

    void ReplaceIntensity(int startCSec, int endCSec, int startIntensity255, int endIntensity255);

    void Skew(int startCSec, int endCSec, int deltaCSec);

    void ChangeLength(int startCSec, int endCSec, int newEndCSec);
}
