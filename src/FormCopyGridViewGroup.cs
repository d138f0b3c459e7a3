/*
 * Offers the choice of an existing grid view or a new name, and returns that choice through IsNew
 * and DestViewName. When the caller reports the view limit, the new-view option is turned off and
 * a warning is shown. OK closes the dialog only after the name is checked.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.Linq;
using ZenriVel.Sequence;

/// <summary>The grid view to copy an item to: an existing one, or a new one while the view limit allows.</summary>
public partial class FormCopyGridViewGroup : CommonControls.FormFixedDialog
{
    private readonly List<string> viewNames;

    public FormCopyGridViewGroup(List<string> viewNames, bool limitReached)
    {
        InitializeComponent();
        this.viewNames = viewNames;
        comboBoxViews.Items.AddRange(viewNames.Cast<object>().ToArray());
        // With no existing views, the existing option is disabled and the new option takes its
        // place.
        if (comboBoxViews.Items.Count > 0)
        {
            comboBoxViews.SelectedIndex = 0;
        }
        else
        {
            radioButtonExisting.Enabled = false;
            radioButtonNew.Checked = true;
        }

        radioButtonNew.Enabled = textBoxNewName.Enabled = !limitReached;
        labelLimit.Visible = limitReached;
        // Only one radio button is hooked. The two share a container and switch together, so this
        // one event covers both.
        radioButtonExisting.CheckedChanged += (_, _) => EnableControls();
        EnableControls();
        buttonOK.Click += ButtonOK_Click;
    }

    public bool IsNew => radioButtonNew.Checked;

    /// <summary>
    /// In existing mode, this is empty when nothing is selected.
    /// </summary>
    public string DestViewName => IsNew ? textBoxNewName.Text.Trim() : comboBoxViews.SelectedItem as string ?? string.Empty;

    private void EnableControls()
    {
        comboBoxViews.Enabled = radioButtonExisting.Checked;
        textBoxNewName.Enabled = radioButtonNew.Checked;
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        // A new name is checked, ignoring case, against the existing names plus the all-items view
        // name. For example, with "Front" listed, " front " trims to "front" and is refused.
        string error = DestViewName.Length == 0 ? (IsNew ? "Enter a name for the new grid view." : "Choose a grid view.")
            : IsNew && viewNames.Append(GridView.AllItemsName).Contains(DestViewName, StringComparer.CurrentCultureIgnoreCase) ? "A grid view with this name already exists."
            : string.Empty;
        if (error.Length > 0)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        DialogResult = DialogResult.OK;
    }
}
