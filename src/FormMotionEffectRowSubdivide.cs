/*
 * A dialog that splits a prop's buffer into a grid of sections, one motion row each, and names
 * those rows. The constructor caps rows and columns at the buffer's height and width, loads the
 * last naming choices from SeqRegistry, and refreshes the example line whenever any input changes.
 * OK rejects grids needing more rows than the caller allows and otherwise stores the naming
 * choices. Callers then read Sections, which enumerates the grid row by row.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using ZenriVel.Preview;

/// <summary>
/// Splits a prop's buffer into a grid of sections, one motion row each, and names the rows from a
/// base name plus row and column numbers (kept as the next default).
/// </summary>
public partial class FormMotionEffectRowSubdivide : CommonControls.FormFixedDialog
{
    public sealed class Section
    {
        internal Section(int row, int column, string name)
        {
            Row = row;
            Column = column;
            Name = name;
        }

        /// <summary>Zero-based section row, from the top.</summary>
        public int Row { get; }

        /// <summary>Zero-based section column, from the left.</summary>
        public int Column { get; }

        /// <summary>
        /// Built by SectionName from the text boxes as they stand when Sections is enumerated.
        /// </summary>
        public string Name { get; }
    }

    private readonly int rowsAllowed;

    public FormMotionEffectRowSubdivide(PropOrGroupBase propOrGroup, int rowsAllowed)
    {
        InitializeComponent();
        this.rowsAllowed = rowsAllowed;
        labelInfo.Text = $"{propOrGroup.Name} is {propOrGroup.BufferWi} x {propOrGroup.BufferHt} cells; up to {rowsAllowed} more motion rows can be added.";
        // Math.Max keeps each Maximum at or above the designer's Minimum of 1, even when a buffer
        // dimension is 0.
        numericUpDownRows.Maximum = Math.Max(1, propOrGroup.BufferHt);
        numericUpDownColumns.Maximum = Math.Max(1, propOrGroup.BufferWi);
        textBoxBaseName.Text = SeqRegistry.Instance.SubdivideBaseName;
        textBoxRowPrefix.Text = SeqRegistry.Instance.SubdivideRowPrefix;
        textBoxColPrefix.Text = SeqRegistry.Instance.SubdivideColPrefix;
        foreach (Control c in new Control[] { numericUpDownRows, numericUpDownColumns, textBoxBaseName, textBoxRowPrefix, textBoxColPrefix })
        {
            c.TextChanged += (_, _) => UpdateExample();
        }

        numericUpDownRows.ValueChanged += (_, _) => UpdateExample();
        numericUpDownColumns.ValueChanged += (_, _) => UpdateExample();
        buttonOK.Click += ButtonOK_Click;
        UpdateExample();
    }

    public int SectionRows => (int)numericUpDownRows.Value;

    public int SectionColumns => (int)numericUpDownColumns.Value;

    /// <summary>Every section, row by row from the top left.</summary>
    public IEnumerable<Section> Sections
    {
        get
        {
            for (int r = 0; r < SectionRows; r++)
            {
                for (int c = 0; c < SectionColumns; c++)
                {
                    yield return new Section(r, c, SectionName(r, c));
                }
            }
        }
    }

    /// <summary>
    /// A number part appears only when its dimension has more than one section. With base "Arch",
    /// prefixes "R" and "C", and a 2 x 3 grid, cell (1, 2) becomes "ArchR2C3". With a 1 x 3 grid it
    /// becomes "ArchC3".
    /// </summary>
    private string SectionName(int row, int column) =>
        textBoxBaseName.Text
        + (SectionRows > 1 ? textBoxRowPrefix.Text + (row + 1) : string.Empty)
        + (SectionColumns > 1 ? textBoxColPrefix.Text + (column + 1) : string.Empty);

    /// <summary>
    /// Uses the last section, so the example shows the highest numbers.
    /// </summary>
    private void UpdateExample() =>
        labelExample.Text = $"{SectionRows * SectionColumns} rows, e.g. \"{SectionName(SectionRows - 1, SectionColumns - 1)}\"";

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // Every section takes one motion row. A 3 x 4 grid needs 12, and the dialog stays open if
        // fewer are allowed.
        if (SectionRows * SectionColumns > rowsAllowed)
        {
            MessageBox.Show(this, $"Only {rowsAllowed} more motion rows can be added.", Text);
            return;
        }

        // Saved only after the check passes, so a rejected or cancelled entry leaves the next
        // defaults unchanged.
        SeqRegistry.Instance.SubdivideBaseName = textBoxBaseName.Text;
        SeqRegistry.Instance.SubdivideRowPrefix = textBoxRowPrefix.Text;
        SeqRegistry.Instance.SubdivideColPrefix = textBoxColPrefix.Text;
        DialogResult = DialogResult.OK;
    }
}
