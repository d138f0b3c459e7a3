using System.ComponentModel;
using System.Text.RegularExpressions;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.CommonControls;

public static class FormUtils
{
    /// <summary>
    /// Hides separators that would show at the start or end of the list or next to another
    /// separator, and shows the others. Returns how many non-separator items remain available.
    /// </summary>
    public static int RemoveDupSeparators(this ToolStripItemCollection items)
    {
        int count = 0;
        ToolStripSeparator? pending = null;
        bool lastWasItem = false;
        foreach (ToolStripItem item in items)
        {
            if (item is ToolStripSeparator sep)
            {
                sep.Available = false;
                if (lastWasItem)
                    pending = sep;
                lastWasItem = false;
            }
            else if (item.Available)
            {
                if (pending != null)
                    pending.Available = true;
                pending = null;
                lastWasItem = true;
                count++;
            }
        }
        return count;
    }

    public static void SetNumericUpDown(NumericUpDown control, decimal value) =>
        control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));

    public static void SetTrackbar(TrackBar control, int value) =>
        control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));

    public static void CheckAll(CheckedListBox list, bool check)
    {
        for (int i = 0; i < list.Items.Count; i++)
            list.SetItemChecked(i, check);
    }

    /// <summary>
    /// The display names of an enum's values in value order: a [Description] when there is one,
    /// otherwise the name with underscores as spaces and words split at capitals.
    /// </summary>
    public static List<string> GetEnumNiceNames(Type enumType)
    {
        var names = new List<string>();
        foreach (var field in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                     .OrderBy(f => Convert.ToInt64(f.GetValue(null))))
        {
            var desc = field.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            names.Add(desc?.Description ?? Regex.Replace(field.Name.Replace('_', ' '), "(?<=[a-z0-9])(?=[A-Z])", " ").Trim());
        }
        return names;
    }

    /// <summary>Moves (and if need be shrinks) a rectangle so it lies on the screen's working area.</summary>
    public static Rectangle ConstrainToScreen(Rectangle rect, Screen? screen = null)
    {
        var area = (screen ?? Screen.FromRectangle(rect)).WorkingArea;
        int w = Math.Min(rect.Width, area.Width);
        int h = Math.Min(rect.Height, area.Height);
        int x = Math.Max(area.Left, Math.Min(rect.X, area.Right - w));
        int y = Math.Max(area.Top, Math.Min(rect.Y, area.Bottom - h));
        return new Rectangle(x, y, w, h);
    }

    /// <summary>The control's display scaling relative to 96 dpi.</summary>
    public static double GetScaleFactorDpi(Control control)
    {
        using var g = control.CreateGraphics();
        return g.DpiX / 96.0;
    }

    /// <summary>Sets the display style and text/image relation of every item of the tool strips in the control.</summary>
    public static void UpdateToolStripDisplayStyle(Control parent, ToolStripItemDisplayStyle style, TextImageRelation relation)
    {
        foreach (Control c in parent.Controls)
        {
            if (c is ToolStrip strip)
            {
                strip.SuspendLayout();
                foreach (ToolStripItem item in strip.Items)
                {
                    if (item is ToolStripSeparator or ToolStripControlHost)
                        continue;
                    item.DisplayStyle = style;
                    item.TextImageRelation = relation;
                }
                strip.ResumeLayout();
            }
            else if (c.HasChildren)
            {
                UpdateToolStripDisplayStyle(c, style, relation);
            }
        }
    }

    /// <summary>
    /// Asks for a licence key and hands it to the activation service; its answer is shown, and the
    /// dialog stays open until a key is accepted or the user cancels.
    /// </summary>
    public static void ShowActivationDialog(IWin32Window owner, Version appVersion)
    {
        var activation = ZenriVel.DotNetShared.Global.Services.GetService(typeof(ILORActivation)) as ILORActivation;
        using var form = new FormFixedDialog { Text = "Upgrade / Activate", ClientSize = new Size(420, 130) };
        var label = new Label { Text = $"Enter the license key for version {appVersion}:", Location = new Point(10, 12), AutoSize = true };
        var key = new TextBox { Location = new Point(10, 40), Width = 400 };
        var activate = new Button { Text = "&Activate", Location = new Point(254, 90), Width = 75 };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 90), Width = 75 };
        activate.Click += (_, _) =>
        {
            string message = "Activation is not available.";
            if (activation != null && activation.TryActivate(key.Text.Trim(), out message))
            {
                FlexibleMessageBox.Show(form, message, form.Text);
                form.DialogResult = DialogResult.OK;
                return;
            }
            FlexibleMessageBox.Show(form, message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        };
        form.Controls.AddRange(new Control[] { label, key, activate, cancel });
        form.AcceptButton = activate;
        form.CancelButton = cancel;
        form.ShowDialog(owner);
    }
}
