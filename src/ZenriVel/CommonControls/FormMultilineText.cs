/*
 * A fixed dialog with a prompt label, a multiline text box and OK and Cancel buttons; the caller
 * sets Prompt and TextEntry, shows it modally and reads TextEntry back after OK.
 */
namespace ZenriVel.CommonControls;

/// <summary>Asks the user for several lines of text under a prompt.</summary>
public class FormMultilineText : FormFixedDialog
{
    private readonly Label labelPrompt = new() { Dock = DockStyle.Top, Height = 36 };
    private readonly TextBox textBox = new() { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Dock = DockStyle.Fill };

    public FormMultilineText()
    {
        ClientSize = new Size(420, 240);
        Padding = new Padding(8);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        // Right-to-left flow puts Cancel, added first, at the right with OK to its left.
        buttons.Controls.Add(cancel);
        buttons.Controls.Add(ok);
        // The Fill text box is added first so the label and buttons claim their edges before it
        // fills the rest.
        Controls.Add(textBox);
        Controls.Add(labelPrompt);
        Controls.Add(buttons);
        CancelButton = cancel;
    }

    public string Prompt
    {
        get => labelPrompt.Text;
        set => labelPrompt.Text = value;
    }

    public string TextEntry
    {
        get => textBox.Text;
        set => textBox.Text = value;
    }
}
