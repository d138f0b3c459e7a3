/*
 * Builds a new sequence from a legacy store file on a given preview. UpgradeBaseSequence copies
 * length, media and timing grids, then places each legacy channel. A channel with no device type
 * becomes a new beat channel. A channel whose network, unit and circuit match a standard preview
 * channel row gets its events copied there, and one that matches none has its name added to
 * UnmatchedChannels. NewSequence stays null until UpgradeBaseSequence has run; the legacy reader
 * is owned and disposed with this object.
 */
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// Converts a legacy store sequence onto the store preview it was made for: every legacy controller channel goes to the
// preview channel with the same network, unit and circuit; plain channels become beat channels.
public sealed class StoreSequenceUpgrader : IDisposable
{
    private readonly LegacySequenceUpgrader legacy;

    public StoreSequenceUpgrader(string legacyPath, PreviewClass preview, ILORActivation activation)
    {
        Preview = preview;
        Activation = activation;
        legacy = new LegacySequenceUpgrader(legacyPath, activation);
    }

    public PreviewClass Preview { get; }

    public ILORActivation Activation { get; }

    public SequenceClass? NewSequence { get; private set; }

    // Channels that matched no preview channel.
    public List<string> UnmatchedChannels { get; } = new();

    public void UpgradeBaseSequence()
    {
        // The new sequence takes the legacy path with the sequence file extension.
        var seq = new SequenceClass(Path.ChangeExtension(legacy.LegacyPath, SequenceClass.FileExtension), true, Activation)
        {
            IsAnimation = legacy.IsAnimation,
        };
        seq.SetTotalCentiseconds(legacy.TotalCentiseconds);
        if (!string.IsNullOrEmpty(legacy.MediaFilename)) seq.MediaRelPath = legacy.MediaFilename;
        seq.Preview = Preview;
        foreach (var grid in legacy.TimingGrids) seq.AddTimingGrid(grid);
        // Standard rows whose colour index falls within their node's channels, keyed by their
        // channel's address; rows sharing an address keep the first.
        var byAddress = seq.StandardLorChannels
            .Where(r => r.PropNode != null && r.ColorIndex < r.PropNode.ChannelCount)
            .GroupBy(r => Address(r.PropNode!.Channels[r.ColorIndex]))
            .ToDictionary(g => g.Key, g => g.First());
        foreach (var ch in legacy.Channels)
        {
            // A null device type marks a plain channel.
            if (ch.DeviceType == null)
            {
                var beat = seq.ImportBeatChannel(ch.Name, ch.Color, true);
                Copy(ch.Events, beat);
            }
            else if (byAddress.TryGetValue((ch.Network, ch.Unit, ch.Circuit), out var row))
            {
                Copy(ch.Events, row);
            }
            else
            {
                UnmatchedChannels.Add(ch.Name);
            }
        }

        seq.FinishLoad();
        // The imported content becomes the starting state with no undo history, and stays marked
        // unsaved because it has not been written yet.
        seq.UndoRedo.ClearUndoRedo();
        seq.UnsavedChanges = true;
        NewSequence = seq;
    }

    private static (int, int, int) Address(ChannelStruct c) => (c.NetworkNumber, c.UnitNumber, c.Circuit);

    private static void Copy(SeqEventCollectionChannel from, SeqEventCollectionChannel to)
    {
        // Each event's times, intensities and effect are added through AddLoaded.
        foreach (var e in from.Events) to.AddLoaded(e.StartCSec, e.EndCSec, e.StartIntensity, e.EndIntensity, e.Effect);
    }

    public void Dispose() => legacy.Dispose();
}
