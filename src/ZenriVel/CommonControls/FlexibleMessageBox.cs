/*
 * Shows a resizable modal dialog in place of the standard message box. Every Show overload ends in
 * the one taking an owner, which builds a private form, shows it modally and returns the chosen
 * button's DialogResult. The form sizes itself to the measured text within fixed limits, lays out
 * an optional icon and one button per result, and sets default and cancel buttons.
 */
namespace ZenriVel.CommonControls;

/// <summary>A message box that can be resized and whose text can be selected and copied.</summary>
public static class FlexibleMessageBox
{
    public static DialogResult Show(string text) =>
        Show(null, text, string.Empty);

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
        MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1) =>
        Show(null, text, caption, buttons, icon, defaultButton);

    public static DialogResult Show(IWin32Window? owner, string text) =>
        Show(owner, text, string.Empty);

    public static DialogResult Show(IWin32Window? owner, string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK,
        MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
    {
        using var form = new FormFlexibleMessageBox(text, caption, buttons, icon, defaultButton);
        return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
    }

    private sealed class FormFlexibleMessageBox : Form
    {
        public FormFlexibleMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption ?? string.Empty;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            KeyPreview = true;
            Padding = new Padding(8);

            // Normalising to LF first keeps an existing CR LF from turning into CR CR LF.
            text = (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            var textBox = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                BackColor = SystemColors.Control,
                Dock = DockStyle.Fill,
                Text = text,
                TabStop = false,
            };

            // Text is measured with word wrap at 600 pixels, the widest the form uses; text taller
            // than 500 pixels gets a scroll bar because the height is capped there.
            var textSize = TextRenderer.MeasureText(text, textBox.Font, new Size(600, 0), TextFormatFlags.WordBreak);
            if (textSize.Height > 500)
                textBox.ScrollBars = ScrollBars.Vertical;
            var iconImage = IconFor(icon);

            var buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var results = ResultsFor(buttons);
            var created = new List<Button>();
            // A right-to-left panel puts the first added control at the right, so adding the
            // results from last to first shows them in order; Insert(0) keeps created in result
            // order. YesNoCancel adds Cancel, No, Yes and shows Yes, No, Cancel.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                var b = new Button { Text = LabelFor(results[i]), DialogResult = results[i], AutoSize = true, MinimumSize = new Size(80, 0) };
                buttonPanel.Controls.Add(b);
                created.Insert(0, b);
            }

            int defIdx = defaultButton switch
            {
                MessageBoxDefaultButton.Button2 => 1,
                MessageBoxDefaultButton.Button3 => 2,
                _ => 0,
            };
            // Clamps the index to the buttons present: Button3 with OK alone picks OK.
            var defaultButtonControl = created[Math.Min(defIdx, created.Count - 1)];
            AcceptButton = defaultButtonControl;
            Shown += (_, _) => defaultButtonControl.Focus();
            // Escape picks a Cancel button where one exists; a lone button also serves, so Escape
            // closes an OK box with OK, while Yes/No gets no cancel button.
            var cancel = created.FirstOrDefault(b => b.DialogResult == DialogResult.Cancel)
                         ?? (created.Count == 1 ? created[0] : null);
            if (cancel != null)
                CancelButton = cancel;

            // The Fill text box is added first so it takes the space left after the bottom panel
            // and left icon are docked.
            Controls.Add(textBox);
            if (iconImage != null)
                Controls.Add(new PictureBox { Image = iconImage.ToBitmap(), SizeMode = PictureBoxSizeMode.CenterImage, Dock = DockStyle.Left, Width = 48 });
            Controls.Add(buttonPanel);

            // Width is the text width capped at 600, plus 48 for an icon and 40, at least 280.
            // Height is the text height kept within 32..500, plus 70. For example, text 800 pixels
            // tall gives a height of 570.
            ClientSize = new Size(Math.Max(280, Math.Min(textSize.Width, 600) + (iconImage != null ? 48 : 0) + 40),
                Math.Min(Math.Max(textSize.Height, 32), 500) + 70);
        }

        /// <summary>
        /// KeyPreview lets the form see keys before its controls; while the text box has focus, its
        /// own Ctrl+C copies the selection instead.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+C copies the caption and the text, as the standard message box does.
            if (e.Control && e.KeyCode == Keys.C && ActiveControl is not TextBox)
            {
                Clipboard.SetText(Text + Environment.NewLine + Controls.OfType<TextBox>().First().Text);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// None and other values give no icon, so there is no picture box and no extra width.
        /// </summary>
        private static Icon? IconFor(MessageBoxIcon icon) => icon switch
        {
            MessageBoxIcon.Error => SystemIcons.Error,
            MessageBoxIcon.Warning => SystemIcons.Warning,
            MessageBoxIcon.Information => SystemIcons.Information,
            MessageBoxIcon.Question => SystemIcons.Question,
            _ => null,
        };

        /// <summary>
        /// OK, and any value not listed, give a single OK button.
        /// </summary>
        private static DialogResult[] ResultsFor(MessageBoxButtons buttons) => buttons switch
        {
            MessageBoxButtons.OKCancel => new[] { DialogResult.OK, DialogResult.Cancel },
            MessageBoxButtons.AbortRetryIgnore => new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
            MessageBoxButtons.YesNoCancel => new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
            MessageBoxButtons.YesNo => new[] { DialogResult.Yes, DialogResult.No },
            MessageBoxButtons.RetryCancel => new[] { DialogResult.Retry, DialogResult.Cancel },
            _ => new[] { DialogResult.OK },
        };

        /// <summary>
        /// The ampersand marks the underlined access key letter.
        /// </summary>
        private static string LabelFor(DialogResult r) => r switch
        {
            DialogResult.OK => "OK",
            DialogResult.Cancel => "Cancel",
            DialogResult.Abort => "&Abort",
            DialogResult.Retry => "&Retry",
            DialogResult.Ignore => "&Ignore",
            DialogResult.Yes => "&Yes",
            DialogResult.No => "&No",
            _ => r.ToString(),
        };
    }
}
