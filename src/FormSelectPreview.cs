/*
 * Dialog for choosing one installed preview. The previews are listed by name, sorted
 * alphabetically without regard to case under the current culture. OK stays disabled until a row
 * is selected. Double-clicking a selected row presses OK.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Linq;
using ZenriVel.Preview;

/// <summary>Picks one of the installed previews.</summary>
public partial class FormSelectPreview : CommonControls.FormFixedDialog
{
    public FormSelectPreview()
    {
        InitializeComponent();
        listBoxPreviews.Items.AddRange(PreviewCollections.Previews.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase).Cast<object>().ToArray());
        listBoxPreviews.DisplayMember = nameof(PreviewClass.Name);
        listBoxPreviews.SelectedIndexChanged += (_, _) => buttonOK.Enabled = listBoxPreviews.SelectedItem != null;
        // PerformClick on an OK button whose DialogResult is OK closes the dialog. The null check
        // stops a double-click on empty space from doing so.
        listBoxPreviews.DoubleClick += (_, _) => { if (listBoxPreviews.SelectedItem != null) buttonOK.PerformClick(); };
        buttonOK.Enabled = false;
    }

    public PreviewClass? SelectedPreview
    {
        get => listBoxPreviews.SelectedItem as PreviewClass;
        // A value that is in the list selects it, and the selection change enables OK.
        set => listBoxPreviews.SelectedItem = value;
    }
}
