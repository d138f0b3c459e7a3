/*
 * Sets a custom caption on the colour dialog in one of two ways: on Windows NT the hook procedure
 * renames the native window when it receives WM_INITDIALOG, and on other platforms RunDialog looks
 * up a non-public "form" field by reflection and sets its Text before the dialog runs.
 */
using System.Runtime.InteropServices;

namespace ZenriVel.CommonControls;

/// <summary>A colour dialog whose window shows Title as its caption.</summary>
public class ColorDialogWithTitle : ColorDialog
{
    private const int WM_INITDIALOG = 0x0110;

    public string Title { get; set; } = string.Empty;

    protected override IntPtr HookProc(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
    {
        if (msg == WM_INITDIALOG && !string.IsNullOrEmpty(Title) && Environment.OSVersion.Platform == PlatformID.Win32NT)
            SetWindowText(hWnd, Title);
        return base.HookProc(hWnd, msg, wparam, lparam);
    }

    protected override bool RunDialog(IntPtr hwndOwner)
    {
        // Mono draws the dialog with a managed form of its own, kept in a non-public field.
        if (!string.IsNullOrEmpty(Title) && Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            // Walks up from the runtime type so the field is found whichever base class declares
            // it; if none does, the default caption stays.
            for (var t = GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField("form", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (f?.GetValue(this) is Form form)
                {
                    form.Text = Title;
                    break;
                }
            }
        }
        return base.RunDialog(hwndOwner);
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern bool SetWindowText(IntPtr hWnd, string text);
}
