using System.Globalization;
using System.Text.RegularExpressions;

namespace ZenriVel.CommonControls;

/// <summary>Asks the user for one line of text.</summary>
public static class InputBox
{
    public static DialogResult ShowDialog(string caption, string prompt, out string result, InputBoxResultType type = InputBoxResultType.TextBox) =>
        ShowDialog(caption, prompt, string.Empty, out result, type);

    public static DialogResult ShowDialog(string caption, string prompt, string defaultText, out string result, InputBoxResultType type = InputBoxResultType.TextBox)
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
        var textBox = new TextBox { Text = defaultText ?? string.Empty, Location = new Point(10, 55), Width = 360 };
        var ok = new Button { Text = type.HasFlag(InputBoxResultType.SaveCancel) ? "&Save" : "OK", Location = new Point(214, 95), Width = 75 };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(295, 95), Width = 75 };
        var error = new ErrorProvider();
        ok.Click += (_, _) =>
        {
            var message = Validate(Clean(textBox.Text, type), type);
            if (message == null)
            {
                form.DialogResult = DialogResult.OK;
                return;
            }
            error.SetError(textBox, message);
        };
        textBox.TextChanged += (_, _) => error.SetError(textBox, string.Empty);
        form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
        form.AcceptButton = ok;
        form.CancelButton = cancel;
        form.Shown += (_, _) => { textBox.Focus(); textBox.SelectAll(); };

        var dr = form.ShowDialog();
        error.Dispose();
        result = dr == DialogResult.OK ? Clean(textBox.Text, type) : defaultText ?? string.Empty;
        return dr;
    }

    private static string Clean(string text, InputBoxResultType type) =>
        type.HasFlag(InputBoxResultType.LooseChars) ? text : text.Trim();

    /// <summary>Returns why the text is not acceptable, or null when it is.</summary>
    private static string? Validate(string text, InputBoxResultType type)
    {
        if (text.Length == 0)
            return type.HasFlag(InputBoxResultType.EmptyIsOK) ? null : "Please enter a value.";
        if (type.HasFlag(InputBoxResultType.FileName) && text.IndexOfAny(Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray()) >= 0)
            return "The name contains characters that a file name cannot hold.";
        if (type.HasFlag(InputBoxResultType.LORTime) && !IsTime(text))
            return "Please enter a time such as 1:23.45";
        return null;
    }

    private static bool IsTime(string text) =>
        Regex.IsMatch(text, @"^(\d+:){0,2}\d+(\.\d{1,2})?$") &&
        double.TryParse(text.Split(':').Last(), NumberStyles.Float, CultureInfo.InvariantCulture, out _);
}
