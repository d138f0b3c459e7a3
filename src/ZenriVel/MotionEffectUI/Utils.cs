using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Sequencer.MotionEffectUI;

namespace ZenriVel.MotionEffectUI;

/// <summary>Builds and tears down the parameter panel of an effect.</summary>
public static class Utils
{
    /// <summary>
    /// A suspended two-column table with one editor per parameter of <paramref name="effect"/>
    /// (the editors are kept in its Tag), and the number of palette colours the effect uses.
    /// The caller docks the table and resumes its layout.
    /// </summary>
    public static (TableLayoutPanel table, int allowedColors) CreateUI(EffectBase effect, Padding normal, Padding collapsed)
    {
        var table = new TableLayoutPanel
        {
            AutoScroll = true,
            Margin = normal,
            Padding = collapsed,
            GrowStyle = TableLayoutPanelGrowStyle.AddRows,
            AutoSize = true,
            ColumnCount = 2
        };
        table.SuspendLayout();
        table.ColumnStyles.Add(new ColumnStyle());
        table.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.Percent, Width = 100F });

        var list = new List<ParmBase>();
        foreach (var o in effect.GetUIParms())
        {
            switch (o)
            {
                case ParmBool parm: list.Add(new ParmBoolUI(table, parm)); break;
                case ParmDecimal parm: list.Add(new ParmDecimalUI(table, parm)); break;
                case ParmEnum parm: list.Add(new ParmEnumUI(table, parm)); break;
                case ParmFontName parm: list.Add(new ParmFontNameUI(table, parm)); break;
                case ParmHtmlText parm: list.Add(new ParmHtmlTextUI(table, parm)); break;
                case ParmMovieFile parm: list.Add(new ParmMovieFileUI(table, parm)); break;
                case ParmPictureFile parm: list.Add(new ParmPictureFileUI(table, parm)); break;
                case ParmRange parm: list.Add(new ParmRangeUI(table, parm)); break;
                case ParmSides parm: list.Add(new ParmSidesUI(table, parm)); break;
                case ParmStartStop parm: list.Add(new ParmStartStopUI(table, parm)); break;
            }
        }

        // An empty last row takes the panel's spare height, so the last editor keeps its own.
        var filler = new Control { Height = 0, Margin = Padding.Empty };
        table.Controls.Add(filler);
        table.SetColumnSpan(filler, 2);
        table.Tag = list.ToArray();
        effect.OnUICreated();
        return (table, effect.MaxColorsUsed);
    }

    /// <summary>Disposes the parameter editors kept in the panel's Tag, then the panel.</summary>
    public static void DisposePanel(Control panel)
    {
        // No layout while the editors take their controls out: under Mono the table lays out a half-emptied grid
        // (a spanning cell without its neighbours) and throws.
        panel.SuspendLayout();
        if (panel.Tag is IEnumerable<ParmBase> list)
        {
            foreach (var parm in list)
                (parm as IDisposable)?.Dispose();
        }

        panel.Tag = null;
        panel.Dispose();
    }
}
