/*
 * Subclasses the docking library's VS2015 light theme, publicly re-exposing its ToolStripRenderer
 * on an IThemeExt type.
 */
namespace ZenriVel.Sequencer;

using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

public class VS2015LightThemeExt : VS2015LightTheme, IThemeExt
{
    public new ToolStripRenderer ToolStripRenderer => base.ToolStripRenderer;
}
