namespace ZenriVel.CommonControls;

/// <summary>Asks the user for a whole number within a range.</summary>
public static class InputNumber
{
    public static DialogResult ShowDialog(string caption, string prompt, int minimum, int maximum, int defaultValue, bool hexadecimal, out int value)
    {
        using var form = new Form
        {
            Text = caption,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            StartPosition = FormStartPosition.CenterParent,
            MinimizeBox = false,
            MaximizeBox = false,
            ShowInTaskbar = false,
            ClientSize = new Size(380, 130),
        };
        var label = new Label { Text = prompt, Location = new Point(10, 10), Size = new Size(360, 40) };
        // Hexadecimal goes first: setting it rewrites the same text, and Mono's NumericUpDown takes the next text change for
        // its own. Set after the range, at the lowest value that was the user's first key; set first, the range makes it.
        var number = new NumericUpDown
        {
            Hexadecimal = hexadecimal,
            Minimum = minimum,
            Maximum = maximum,
            Value = Math.Max(minimum, Math.Min(maximum, defaultValue)),
            Location = new Point(10, 55),
            Width = 120,
        };
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(214, 95), Width = 75 };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(295, 95), Width = 75 };
        form.Controls.AddRange(new Control[] { label, number, ok, cancel });
        form.AcceptButton = ok;
        form.CancelButton = cancel;
        form.Shown += (_, _) => { number.Focus(); number.Select(0, number.Text.Length); };

        var dr = form.ShowDialog();
        value = dr == DialogResult.OK ? (int)number.Value : defaultValue;
        return dr;
    }
}
