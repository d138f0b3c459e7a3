/*
 * Edits a start/end range parameter with a caption, a SelectionRangeSlider that spans two rows,
 * and a blue label showing the formatted range. The slider always works on a fixed 0–100 scale.
 * GetControlValue maps parameter values onto that scale, linearly or on a natural-log scale, and
 * GetSpinnerValue maps positions back. Moving the slider converts both ends and passes them to
 * UpdateRange. A change to the parameter's value repositions the slider and rewrites the label.
 */
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    public class ParmRangeUI : ParmBase, System.IDisposable
    {
        #region Attributes

        readonly ParmRange _parameter;

        private readonly Label _labelRange;
        private readonly SelectionRangeSlider _mUIRangeSlider;
        #endregion

        #region Constructor

        public ParmRangeUI(TableLayoutPanel tableLayoutPanel, ParmRange parm)
        {
            _parameter = parm;

            AddLabel(tableLayoutPanel, _parameter.Label);


            // Slider positions are percentages of the parameter's span; MinRange is passed through
            // unchanged and is counted in those slider units.
            _mUIRangeSlider = new SelectionRangeSlider()
            {
                Min = 0,
                Max = 100,
                MinRange = _parameter.MinRange,
                Enabled = _parameter.IsEnabled,
                Height = System.Convert.ToInt32(38 * FormUtils.GetScaleFactorDpi(tableLayoutPanel))
        };
            // This initial text is replaced at once by UpdateLabels inside UpdateControlsFromParm.
            _labelRange = new Label { ForeColor = System.Drawing.Color.Blue, Text = _mUIRangeSlider.ToString(), Margin = new Padding(8, 0, 0, 3), AutoSize = true };
            UpdateControlsFromParm();
            tableLayoutPanel.Controls.Add(_mUIRangeSlider);
            tableLayoutPanel.Controls.Add(_labelRange);
            tableLayoutPanel.SetRowSpan(_mUIRangeSlider, 2);
            _mUIRangeSlider.Dock = DockStyle.Fill;

            // Need to do it after updating contorls from parm
            _mUIRangeSlider.SelectionChanged += _mUIRangeSlider_SelectionChanged;


            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }


        #endregion

        #region Methods

        public override void DisconnectEvents()
        {
            _mUIRangeSlider.SelectionChanged -= _mUIRangeSlider_SelectionChanged;

            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }

        /// <summary>
        /// Scales the position to the scale factor
        /// </summary>
        int GetControlValue(double a)
        {
            // Linear example: Minimum 10, Span 90, a = 55 gives (45 / 90) * 100 = 50. In log mode
            // Span is read in log units. A value of 0 or less there yields an infinite or NaN
            // result, which Convert.ToInt32 rejects with OverflowException. Rounding goes to the
            // nearest integer, and halves go to the even neighbour.
            return
                System.Convert.ToInt32(_parameter.LogScale ? (System.Math.Log(a) - _parameter.LogMin) / _parameter.Span * 100 :
                (a - _parameter.Minimum) / _parameter.Span * 100);
        }

        /// <summary>
        /// Scales the position to their actual values.
        /// </summary>
        int GetSpinnerValue(double a)
        {
            // Inverse of GetControlValue: Minimum 10, Span 90, a = 50 gives 10 + 0.5 * 90 = 55.
            // The parameter is double, so an int slider position widens before the division by 100
            // and no integer division occurs. The result is rounded to an int, so fractional range
            // values cannot come from the slider.
            return
                System.Convert.ToInt32(_parameter.LogScale ? System.Math.Pow(System.Math.E, _parameter.LogMin + (a / 100) * _parameter.Span) :
                _parameter.Minimum + (a / 100) * _parameter.Span);
        }


        #region User Methods

        void UpdateControlsFromParm()
        {
            _mUIRangeSlider.SelectedMin = GetControlValue(_parameter.StartValue);
            _mUIRangeSlider.SelectedMax = GetControlValue(_parameter.EndValue);
            UpdateLabels();
        }

        void UpdateLabels()
        {
            // FormatString receives the start value as {0} and the end value as {1}.
            _labelRange.Text = string.Format(_parameter.FormatString, _parameter.StartValue, _parameter.EndValue);
        }
        #endregion
        #endregion

        #region Event Handlers

        private void _mUIRangeSlider_SelectionChanged(object sender, System.EventArgs a)
        {
            int startValue = GetSpinnerValue(_mUIRangeSlider.SelectedMin);
            int endValue = GetSpinnerValue(_mUIRangeSlider.SelectedMax);
            // Both ends are rounded integers here, even when the parameter previously held
            // fractional values.
            _parameter.UpdateRange(startValue, endValue);
            // The label is refreshed straight from the parameter, so it shows the values the
            // parameter actually kept.
            UpdateLabels();
        }


        private void _parameter_IsEnabledChanged(object sender, System.EventArgs a)
        {
            _mUIRangeSlider.Enabled = _parameter.IsEnabled;
            // The label dims together with the slider.
            _labelRange.Enabled = _parameter.IsEnabled;
        }

        private void _parameter_ValueChanged(object sender, System.EventArgs a)
        {
            UpdateControlsFromParm();
        }



        #endregion

        #region Destructor

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are removed before either control is disposed.
                DisconnectEvents();
                _mUIRangeSlider.Dispose();
                _labelRange.Dispose();
            }
        }

        #endregion
    }
}
