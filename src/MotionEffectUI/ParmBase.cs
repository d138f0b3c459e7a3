using System.Windows.Forms;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>
    /// Base of the UI objects that edit one effect parameter in a two-column TableLayoutPanel
    /// (label left, editor right).
    /// </summary>
    public abstract class ParmBase
    {
        /// <summary>Detaches the handlers between the controls and the parameter.</summary>
        public abstract void DisconnectEvents();

        /// <summary>Adds the parameter's label in the next cell of the table.</summary>
        protected static Label AddLabel(TableLayoutPanel tableLayoutPanel, string text)
        {
            var label = new Label
            {
                Text = text,
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                Margin = new Padding(3, 6, 3, 3)
            };
            tableLayoutPanel.Controls.Add(label);
            return label;
        }
    }
}
