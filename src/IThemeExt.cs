namespace ZenriVel.Sequencer;

using System.Windows.Forms;

/// <summary>A dock theme that hands out its tool strip renderer.</summary>
public interface IThemeExt
{
    ToolStripRenderer ToolStripRenderer { get; }
}
