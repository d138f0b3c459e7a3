/*
 * Subclasses the docking library's VS2015 dark theme and re-exposes its ToolStripRenderer through
 * a public new property, alongside IThemeExt.
 */
namespace ZenriVel.Sequencer;

using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>Theme extensions, see https://github.com/dotnet/winforms/discussions/10418</summary>
public class VS2015DarkThemeExt : VS2015DarkTheme, IThemeExt
{
    public new ToolStripRenderer ToolStripRenderer => base.ToolStripRenderer;
}
