/*
 * Lists clipboard names and validates the chosen one. The list merges the current name with files
 * that share its clipboard file's folder and extension, sorted without regard to case, and marks
 * names that other sequences use with " (in use)". Clicking an unmarked entry fills the name box,
 * and OK, also fired by a double-click, accepts the trimmed box text unless it is empty or in use.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static ZenriVel.DotNetShared.Global;

/// <summary>
/// Picks the named clipboard a sequence copies to and pastes from: an existing clipboard file or a
/// new name. Clipboards other open sequences use cannot be picked.
/// </summary>
public partial class FormClipboardSelect : CommonControls.FormFixedDialog
{
    private readonly string currentName;
    private readonly HashSet<string> inUse;

    public FormClipboardSelect(string currentName, IEnumerable<string> clipboardsInUse)
    {
        InitializeComponent();
        this.currentName = currentName;
        // The current name is dropped from the in-use set, so this sequence can keep its own
        // clipboard even if the caller lists it.
        inUse = new HashSet<string>(clipboardsInUse.Where(n => !string.Equals(n, currentName, StringComparison.OrdinalIgnoreCase)),
            StringComparer.OrdinalIgnoreCase);

        // Seeding with the current name keeps it listed even when its folder is missing or the
        // path is null.
        var names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase) { currentName };
        var path = LORPath.ClipboardName2Path(currentName);
        var dir = path == null ? null : Path.GetDirectoryName(path);
        if (dir != null && Directory.Exists(dir))
        {
            foreach (var file in Directory.GetFiles(dir, "*" + Path.GetExtension(path)))
            {
                names.Add(Path.GetFileNameWithoutExtension(file));
            }
        }

        foreach (var name in names)
        {
            listBoxClipboards.Items.Add(inUse.Contains(name) ? name + " (in use)" : name);
        }

        textBoxName.Text = currentName;
        listBoxClipboards.SelectedIndexChanged += (_, _) =>
        {
            if (listBoxClipboards.SelectedItem is string s && !s.EndsWith(" (in use)"))
            {
                textBoxName.Text = s;
            }
        };
        listBoxClipboards.DoubleClick += (_, _) => buttonOK.PerformClick();
        buttonOK.Click += ButtonOK_Click;
    }

    /// <summary>The chosen clipboard name; valid after OK.</summary>
    public string SelectedName { get; private set; } = string.Empty;

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        var name = textBoxName.Text.Trim();
        // The in-use check runs on the typed name in any letter case, so typing an in-use name by
        // hand is still refused.
        string error = name.Length == 0 ? "Enter a clipboard name."
            : inUse.Contains(name) ? "Another open sequence is using this clipboard."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        SelectedName = name;
        DialogResult = DialogResult.OK;
    }
}
