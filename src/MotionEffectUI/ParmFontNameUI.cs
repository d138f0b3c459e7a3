using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>A label and a list of the installed font families bound both ways to a ParmFontName.</summary>
    public class ParmFontNameUI : ParmEnumUI
    {
        public ParmFontNameUI(TableLayoutPanel tableLayoutPanel, ParmFontName parm)
            : base(tableLayoutPanel, parm, FontItems(parm.Value, parm.DefaultValue))
        {
        }

        /// <summary>The installed families, with a saved or default font that is not installed first, so either can be selected (Reset).</summary>
        static object[] FontItems(params string[] values)
        {
            var names = FontFamily.Families.Select(f => f.Name).ToList();
            names.InsertRange(0, values.Distinct().Where(v => !string.IsNullOrEmpty(v) && !names.Contains(v)).ToArray());
            return names.Cast<object>().ToArray();
        }
    }
}
