/*
 * Subclasses the docking library's VS2015 blue theme, publicly re-exposing its ToolStripRenderer
 * on an IThemeExt type.
 */
namespace ZenriVel.Sequencer;

using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

public class VS2015BlueThemeExt : VS2015BlueTheme, IThemeExt
{
    public new ToolStripRenderer ToolStripRenderer => base.ToolStripRenderer;
}
