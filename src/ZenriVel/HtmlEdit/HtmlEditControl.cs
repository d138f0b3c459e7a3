namespace ZenriVel.HtmlEdit;

/// <summary>
/// Edits a piece of HTML as its source text, with buttons that wrap the selection in bold, italic,
/// underline or paragraph tags and one that inserts a line break. TextChanged is raised on every edit.
/// </summary>
public class HtmlEditControl : UserControl
{
    private readonly TextBox textBox = new()
    {
        Multiline = true,
        AcceptsReturn = true,
        AcceptsTab = true,
        ScrollBars = ScrollBars.Vertical,
        Dock = DockStyle.Fill,
        Font = new Font(FontFamily.GenericMonospace, 9f),
    };

    public HtmlEditControl()
    {
        var toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        toolStrip.Items.Add(TagButton("B", "b", FontStyle.Bold));
        toolStrip.Items.Add(TagButton("I", "i", FontStyle.Italic));
        toolStrip.Items.Add(TagButton("U", "u", FontStyle.Underline));
        toolStrip.Items.Add(TagButton("P", "p", FontStyle.Regular));
        var br = new ToolStripButton("BR") { ToolTipText = "Line break" };
        br.Click += (_, _) => textBox.SelectedText = "<br>";
        toolStrip.Items.Add(br);
        Controls.Add(textBox);
        Controls.Add(toolStrip);
        textBox.TextChanged += (_, e) => OnTextChanged(e);
    }

    public string HTML
    {
        get => textBox.Text;
        set => textBox.Text = value ?? string.Empty;
    }

    public override string Text
    {
        get => textBox.Text;
        set => textBox.Text = value ?? string.Empty;
    }

    private ToolStripButton TagButton(string label, string tag, FontStyle style)
    {
        var button = new ToolStripButton(label) { ToolTipText = $"<{tag}>" };
        button.Font = new Font(button.Font, style);
        button.Click += (_, _) =>
        {
            var selected = textBox.SelectedText;
            textBox.SelectedText = $"<{tag}>{selected}</{tag}>";
            textBox.Focus();
        };
        return button;
    }
}
