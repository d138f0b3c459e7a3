/*
 * Dialog that lists every freeform timing grid of a sequence, all checked at first. On Export it
 * checks the choice, asks for a file name and writes the checked grids in the chosen format.
 * Cancelling the save dialog leaves this dialog open; only a written file closes it with OK.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence;

/// <summary>
/// Writes a sequence's freeform timing grids to a file that the timing import reads back: an S5
/// timing file (TimingGridFree elements) or an Audacity label file (one mark per line, in seconds).
/// </summary>
public partial class FormTimingExport : CommonControls.FormFixedDialog
{
    public FormTimingExport(SequenceClass sequence)
    {
        InitializeComponent();
        foreach (var grid in sequence.TimingGridsFree)
        {
            checkedListBoxGrids.Items.Add(grid, true);
        }

        buttonOK.Click += ButtonOK_Click;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        var grids = checkedListBoxGrids.CheckedItems.OfType<TimingGridFree>().ToArray();
        // An Audacity file takes one grid, so more than one checked grid is refused before the
        // save dialog opens.
        string error = grids.Length == 0 ? "Check at least one timing grid."
            : radioButtonAudacity.Checked && grids.Length > 1 ? "An Audacity label file holds one timing grid; check only one."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        // The suggested file name is the first checked grid's name.
        using var dlg = new SaveFileDialog
        {
            Title = Text,
            Filter = radioButtonS5.Checked ? "LOR S5 timing file (*.lortime)|*.lortime" : "Audacity Label File (*.txt)|*.txt",
            FileName = grids[0].Name,
            InitialDirectory = Global.LORPath.GetDirectory(PathIds.ValueBasedTimingsDirectory),
            OverwritePrompt = true,
        };
        if (dlg.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        if (radioButtonS5.Checked)
        {
            // All grids go under one timings root, and disposing the writer at the end of this
            // block flushes the file.
            using var writer = XmlWriter.Create(dlg.FileName, new XmlWriterSettings { Indent = true });
            writer.WriteStartElement("timings");
            foreach (var grid in grids)
            {
                grid.WriteXml(writer);
            }

            writer.WriteEndElement();
        }
        else
        {
            // Marks are centiseconds, and marks at or below zero are skipped. Each line repeats
            // the time as label start and end, e.g. 1234 becomes 12.34, tab, 12.34, tab. The
            // invariant culture keeps the decimal point a dot.
            File.WriteAllLines(dlg.FileName, grids[0].Marks.Where(cs => cs > 0).Select(cs =>
            {
                var s = (cs / 100.0).ToString("0.00", CultureInfo.InvariantCulture);
                return s + "\t" + s + "\t";
            }));
        }

        DialogResult = DialogResult.OK;
    }
}
