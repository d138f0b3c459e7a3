namespace ZenriVel.CommonControls;

/// <summary>Lists warnings under a heading.</summary>
public class FormWarningList : Form
{
    private readonly Label labelHeading = new() { Dock = DockStyle.Top, Height = 36 };
    private readonly ListBox listBox = new() { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };

    public FormWarningList()
    {
        Text = "Warnings";
        ClientSize = new Size(560, 320);
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        MinimizeBox = false;
        Padding = new Padding(8);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        var copy = new Button { Text = "Copy", AutoSize = true };
        copy.Click += (_, _) =>
        {
            if (listBox.Items.Count > 0)
                Clipboard.SetText(string.Join(Environment.NewLine, listBox.Items.Cast<object>()));
        };
        buttons.Controls.Add(ok);
        buttons.Controls.Add(copy);
        Controls.Add(listBox);
        Controls.Add(labelHeading);
        Controls.Add(buttons);
        AcceptButton = ok;
        CancelButton = ok;
    }

    public string Heading
    {
        get => labelHeading.Text;
        set => labelHeading.Text = value;
    }

    public void LoadWarnings(IEnumerable<string> warnings)
    {
        listBox.BeginUpdate();
        listBox.Items.Clear();
        // A warning of several lines is listed whole, one row per line.
        foreach (var w in warnings)
            listBox.Items.AddRange(w.TrimEnd().Replace("\r", string.Empty).Split('\n'));
        listBox.EndUpdate();
    }
}
