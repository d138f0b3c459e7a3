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
            : base(tableLayoutPanel, parm, FontItems(parm.Value))
        {
        }

        /// <summary>The installed families, with a saved font that is not installed first, so it stays selected.</summary>
        static object[] FontItems(string value)
        {
            var names = FontFamily.Families.Select(f => f.Name).ToList();
            if (!string.IsNullOrEmpty(value) && !names.Contains(value))
                names.Insert(0, value);
            return names.Cast<object>().ToArray();
        }
    }
}
