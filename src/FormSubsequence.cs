/*
 * Dialog that collects a subsequence's channel name, colour, sequence file and props. Callers fill
 * it through the properties and LoadPropList, show it, and read the same properties back after OK.
 * The OK handler keeps the dialog open until both a name and a file are given.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>Channel name, colour and sequence file of a subsequence, and the props it controls.</summary>
public partial class FormSubsequence : CommonControls.FormFixedDialog
{
    /// <summary>
    /// The colour starts white until a caller sets ChannelColor.
    /// </summary>
    public FormSubsequence()
    {
        InitializeComponent();
        buttonColor.BackColor = Color.White;
        buttonColor.Click += ButtonColor_Click;
        buttonBrowse.Click += ButtonBrowse_Click;
        buttonOK.Click += ButtonOK_Click;
    }

    public string ChannelName
    {
        // Trimmed on read, so a name of only spaces counts as empty in the OK check.
        get => textBoxName.Text.Trim();
        set => textBoxName.Text = value;
    }

    public Color ChannelColor
    {
        get => buttonColor.BackColor;
        set => buttonColor.BackColor = value;
    }

    public string Filename
    {
        get => textBoxFile.Text.Trim();
        set => textBoxFile.Text = value;
    }

    /// <summary>Lists props (checked) for the subsequence to control.</summary>
    public void LoadPropList(object[] props)
    {
        checkedListBoxProps.Items.Clear();
        foreach (var prop in props)
        {
            // Every prop starts checked, and earlier items are cleared first so repeated calls
            // don't pile up.
            checkedListBoxProps.Items.Add(prop, true);
        }
    }

    /// <summary>
    /// Copied into an array when read, so later check changes don't alter a result already taken.
    /// </summary>
    public IEnumerable<object> SelectedProps => checkedListBoxProps.CheckedItems.Cast<object>().ToArray();

    private void ButtonColor_Click(object? sender, EventArgs e)
    {
        using var dlg = new ColorDialog { Color = ChannelColor, FullOpen = true };
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            ChannelColor = dlg.Color;
        }
    }

    private void ButtonBrowse_Click(object? sender, EventArgs e)
    {
        using var dlg = new OpenFileDialog { Filter = "Sequences (*.loredit;*.lorprot)|*.loredit;*.lorprot", FileName = Filename, Title = "Subsequence File" };
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            Filename = dlg.FileName;
            // Only an empty name is filled from the file, e.g. Intro.loredit gives Intro; a name
            // already typed is kept.
            if (ChannelName.Length == 0)
            {
                ChannelName = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
            }
        }
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // The name is checked before the file, so only the first missing value is reported.
        string error = ChannelName.Length == 0 ? "Enter a channel name."
            : Filename.Length == 0 ? "Choose the sequence file."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        DialogResult = DialogResult.OK;
    }
}
