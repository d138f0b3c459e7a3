namespace ZenriVel.Sequencer;

// Makes timings from the notes of the chosen tracks of the MIDI media.
internal sealed class FormAudioWizardMidi : FormAudioWizard
{
    private readonly CheckedListBox listTracks = new() { CheckOnClick = true, Width = 400, Height = 160 };

    public FormAudioWizardMidi(SequenceTab_Control host)
        : base(host, "MIDI File Wizard", "MIDI",
            "Tick the tracks whose notes should become timings, then create the timing grid.")
    {
        Options.Controls.Add(listTracks);
        try
        {
            foreach (var track in AudioWizardAnalysis.ReadMidiNotes(MediaFilename))
            {
                listTracks.Items.Add(track, true);
            }
            ShowCount();
        }
        catch (Exception ex)
        {
            SetStatus("The MIDI file could not be read: " + ex.Message);
        }

        // Subscribed after the items are added: the count is shown once the check has been applied,
        // which needs the window handle.
        listTracks.ItemCheck += (_, _) => BeginInvoke(new Action(ShowCount));
    }

    protected override IList<int> GetMarks() =>
        listTracks.CheckedItems.OfType<AudioWizardAnalysis.MidiTrackNotes>().SelectMany(t => t.NoteOnCSec).Distinct().OrderBy(cs => cs).ToList();

    private void ShowCount() => SetStatus($"{listTracks.Items.Count} tracks with notes, {GetMarks().Count} timings from the ticked tracks");
}
