/*
 * Sets process-wide WinForms options (visual styles, GDI text rendering, GDI-scaled DPI), which
 * must run before any window is created.
 */
namespace ZenriVel.Sequencer;

using System.Windows.Forms;

internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.SetHighDpiMode(HighDpiMode.DpiUnawareGdiScaled);
    }
}
