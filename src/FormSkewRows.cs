/*
 * Dialog that gathers a skew request: a direction, an amount in hundredths of a second, and
 * whether to move effects, timing marks or both. Callers set the properties before showing the
 * form and read them back after it closes with OK. Ticking the timing box runs
 * UpdateTimingRadioButtons, which enables the grid choices and falls back to all grids when the
 * current grid is not allowed. OK keeps the form open until at least one action is ticked.
 */
using System;
using System.Windows.Forms;

namespace ZenriVel.Sequencer
{
    [global::System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public partial class FormSkewRows : CommonControls.FormFixedDialog
    {
        public FormSkewRows()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool SkewEffects
        {
            get { return checkBoxEffects.Checked; }
            set { checkBoxEffects.Checked = value; }
        }

        /// <summary>
        /// Folds three controls into one value: when the timing box is unticked the result is none,
        /// whatever the radio buttons show.
        /// </summary>
        public SkewTimingGrids SkewTimingMarks
        {
            get
            {
                if (!checkBoxTiming.Checked)
                {
                    return SkewTimingGrids.none;
                }
                if (radioButtonCurrentTimingGrid.Checked)
                {
                    return SkewTimingGrids.current;
                }
                return SkewTimingGrids.all;
            }
            set
            {
                switch (value)
                {
                    case SkewTimingGrids.current:
                        {
                            checkBoxTiming.Checked = true;
                            radioButtonCurrentTimingGrid.Checked = true;
                            // Runs after picking the current grid so that, when
                            // CanSkewCurrentTimingGrid is false, the choice reverts to all grids;
                            // the CheckedChanged handler only fires if the box actually changed.
                            UpdateTimingRadioButtons();
                            break;
                        }
                    case SkewTimingGrids.all:
                        {
                            checkBoxTiming.Checked = true;
                            radioButtonAllTimingGrids.Checked = true;
                            break;
                        }
                    default:
                        {
                            checkBoxTiming.Checked = false;
                            break;
                        }
                }
            }
        }

        public bool CanSkewEffects
        {
            get => checkBoxEffects.Enabled;
            set => checkBoxEffects.Enabled = value;
        }

        private bool canSkewCurrentTimingGrid = true;
        /// <summary>
        /// The setter re-runs the enabling rules, so it takes effect even when set after
        /// SkewTimingMarks.
        /// </summary>
        public bool CanSkewCurrentTimingGrid
        {
            get => canSkewCurrentTimingGrid;
            set {
                canSkewCurrentTimingGrid = value;
                UpdateTimingRadioButtons();
            }
        }

        /// <summary>
        /// Signed hundredths of a second, where negative means earlier: 0.05 with Earlier checked
        /// gives 5, returned as -5.
        /// </summary>
        public int SkewCSec
        {
            get
            {
                var val = Convert.ToInt32(numericUpDown1.Value * 100M);
                return radioButtonEarlier.Checked ? -val : val;
            }
            set
            {
                // Zero selects Later.
                if (value < 0)
                {
                    radioButtonEarlier.Checked = true;
                }
                else
                {
                    radioButtonLater.Checked = true;
                }

                // The magnitude is clamped to the control's range: -75000 picks Earlier and 750 s,
                // which is cut to 600.
                var val = Math.Abs(value) / 100M;
                numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, val));
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // buttonOK carries no DialogResult (under Mono a modal dialog closes as soon as it is set):
            // the form closes with OK only once an action is ticked.
            if (!SkewEffects && SkewTimingMarks == SkewTimingGrids.none)
            {
                MessageBox.Show(this, "No action specified!", Text);
                // None keeps the dialog open so the user can tick an action.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void CheckBoxTiming_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTimingRadioButtons();
        }

        private void UpdateTimingRadioButtons()
        {
            var timing = checkBoxTiming.Checked;
            radioButtonAllTimingGrids.Enabled = timing;
            radioButtonCurrentTimingGrid.Enabled = timing && canSkewCurrentTimingGrid;
            // Runs even when timing is unticked, so a disallowed current grid is never left
            // selected.
            if (!canSkewCurrentTimingGrid
                && radioButtonCurrentTimingGrid.Checked)
            {
                radioButtonAllTimingGrids.Checked = true;
            }
        }
    }

    public enum SkewTimingGrids
    {
        none,
        current,
        all
    }
}
