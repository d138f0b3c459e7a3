/*
 * Builds a chooser whose controls are all created in code. Init fills the heading and candidate
 * list from another tree, and the caller reads Match and Disposition after the dialog closes with
 * OK. The OK button is enabled only while a candidate is selected, and a double-click on a
 * candidate also accepts it. The disposition list holds the enum's names as strings, so
 * Disposition converts by name both ways.
 */
using ZenriVel.DotNetShared.TreeViewAdvModel;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer;

// Picker for a manual preview-mapping match: lists the entries of the other side (unmatched ones
// first) and returns the chosen one as Match. For an old (sequence) item, the disposition used
// when it stays unmatched can be changed too.
public class FormPreviewMappingMatchProp : Form
{
    private readonly Label labelSource = new() { Dock = DockStyle.Top, AutoSize = false, Height = 36 };
    private readonly ListBox listBoxCandidates = new() { Dock = DockStyle.Fill, IntegralHeight = false };
    private readonly ComboBox comboBoxDisposition = new() { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
    /// <summary>
    /// A field rather than a local like Cancel, because the selection handler and Init both switch
    /// its Enabled state.
    /// </summary>
    private readonly Button buttonOk = new() { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(80, 26) };

    public FormPreviewMappingMatchProp()
    {
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(420, 380);
        MinimizeBox = false;
        ShowInTaskbar = false;

        var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(80, 26) };
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.Add(buttonCancel);
        buttons.Controls.Add(buttonOk);
        comboBoxDisposition.Items.AddRange(Enum.GetNames(typeof(PreviewChangeDisposition)));

        Controls.Add(listBoxCandidates);
        Controls.Add(labelSource);
        Controls.Add(comboBoxDisposition);
        Controls.Add(buttons);
        AcceptButton = buttonOk;
        CancelButton = buttonCancel;

        // Ties OK to the selection, so an accepted dialog never hands back a null Match.
        listBoxCandidates.SelectedIndexChanged += (_, _) => buttonOk.Enabled = listBoxCandidates.SelectedItem != null;
        // Accepts the selection like OK does; a double-click with nothing selected does nothing.
        listBoxCandidates.DoubleClick += (_, _) =>
        {
            if (listBoxCandidates.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        };
    }

    public object? Match => listBoxCandidates.SelectedItem;

    public PreviewChangeDisposition Disposition
    {
        // With no item chosen (index -1) this returns the enum's default value instead of parsing.
        get => comboBoxDisposition.SelectedIndex < 0 ? default : (PreviewChangeDisposition)Enum.Parse(typeof(PreviewChangeDisposition), (string)comboBoxDisposition.SelectedItem);
        set => comboBoxDisposition.SelectedItem = value.ToString();
    }

    public void Init(FormPreviewMapping.MappingModelNode source, bool sourceIsNew, TreeModel otherTree)
    {
        labelSource.Text = $"{(sourceIsNew ? "New" : "Old")} {source.EntryType}: {source.Text}\nChoose the {(sourceIsNew ? "old" : "new")} item it replaces:";
        // Hidden for new sources, so the user can change Disposition only for old ones.
        comboBoxDisposition.Visible = !sourceIsNew;
        // A Channel source accepts candidates of any entry type; any other type accepts only
        // candidates of its own type.
        var candidates = otherTree.Nodes.OfType<FormPreviewMapping.MappingModelNode>()
            .Where(n => n.EntryType == source.EntryType || source.EntryType == PreviewChangeEntryType.Channel)
            .OrderBy(n => n.IsMatched)
            .ThenBy(n => n.Text, StringComparer.CurrentCultureIgnoreCase);
        listBoxCandidates.Items.Clear();
        listBoxCandidates.Items.AddRange(candidates.Cast<object>().ToArray());
        // OK starts disabled until the user picks a row.
        buttonOk.Enabled = false;
    }
}
