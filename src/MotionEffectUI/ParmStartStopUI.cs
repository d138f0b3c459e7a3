/*
 * Links a StartStopSlider to a start/stop parameter. One constructor creates the slider and a blue
 * label in the table and owns them. The other wraps an existing slider, with no label, no
 * ownership and no enabled tracking. A slider change reads mode, start, end, transition point and
 * oscillation frequency into the parameter's Update. A parameter change calls the slider's Update
 * and refreshes the label text when a label exists.
 */
using System;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>
    /// UI for editing ParmStartStop
    /// </summary>
    public class ParmStartStopUI : ParmBase, IDisposable
    {
        public const double DefaultFrequency = 2.0;
        #region Attributes

        readonly ParmStartStop _parameter;

        /// <summary>
        /// Not readonly because Dispose clears it; it is also null under the second constructor,
        /// which is why every use checks for null.
        /// </summary>
        private Label _labelStart;
        private readonly StartStopSlider _startStopSlider;
        /// <summary>
        /// True only through the table constructor; it decides whether Dispose disposes the slider
        /// and the label.
        /// </summary>
        private readonly bool _ownsControls;

        #endregion

        #region Constructor

        public ParmStartStopUI(TableLayoutPanel tableLayoutPanel, ParmStartStop parm)
        {
            _parameter = parm;
            AddLabel(tableLayoutPanel, _parameter.Label);

            _startStopSlider = new StartStopSlider()
            {
                Height = System.Convert.ToInt32(38 * FormUtils.GetScaleFactorDpi(tableLayoutPanel)),
                Enabled = _parameter.IsEnabled
            };
            // The slider is initialised before the label is created, so the label's first text
            // comes from an already configured slider.
            _startStopSlider.Init(_parameter);
            _labelStart = new Label { ForeColor = System.Drawing.Color.Blue, Text = _startStopSlider.ToString(), Margin = new Padding(8, 0, 0, 3), AutoSize = true };
            tableLayoutPanel.Controls.Add(_startStopSlider);
            tableLayoutPanel.Controls.Add(_labelStart);
            tableLayoutPanel.SetRowSpan(_startStopSlider, 2);
            _startStopSlider.Dock = DockStyle.Fill;
            _ownsControls = true;

            // Runs before ValueChanged is hooked, so this first sync is not fed back into the
            // parameter.
            UpdateControlsFromParm();

            _startStopSlider.ValueChanged += OnSelectionChanged;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }

        /// <summary>
        /// For if you need to slap random sliders control but still want to override frame
        /// </summary>
        public ParmStartStopUI(StartStopSlider sliderControl, ParmStartStop parm)
        {
            _parameter = parm;
            _startStopSlider = sliderControl;

            // Same order as the table constructor: sync first, subscribe after.
            UpdateControlsFromParm();

            _startStopSlider.ValueChanged += OnSelectionChanged;
            // IsEnabledChanged is not hooked here, so the supplied slider's enabled state is left
            // to its owner. DisconnectEvents still removes that handler, which C# treats as a
            // no-op.
            _parameter.ValueChanged += _parameter_ValueChanged;
        }

        #endregion
        #region Methods

        public void UpdateObjectFromControl()
        {
            // Start and end come back as out values and are sent together with the slider's
            // current mode, transition point and frequency.
            _startStopSlider.GetValues(out int start, out int end);
            _parameter.Update(_startStopSlider.Mode, start, end, _startStopSlider.TransitionPoint, _startStopSlider
                .OscillationFrequency);
        }


        #region User Methods

        private void UpdateControlsFromParm()
        {
            _startStopSlider.Update(_parameter);
            if (_labelStart != null)
            {
                _labelStart.Text = _startStopSlider.ToString();
            }
        }

        #endregion
        #endregion

        #region Event Handlers

        private void OnSelectionChanged(object sender, System.EventArgs a)
        {
            UpdateObjectFromControl();
            if (_labelStart != null)
            {
                _labelStart.Text = _startStopSlider.ToString();
            }
        }

        private void _parameter_IsEnabledChanged(object sender, System.EventArgs a)
        {
            _startStopSlider.Enabled = _parameter.IsEnabled;
            if (_labelStart != null)
            {
                _labelStart.Enabled = _parameter.IsEnabled;
            }
        }

        private void _parameter_ValueChanged(object sender, System.EventArgs a)
        {
            UpdateControlsFromParm();
        }



        #endregion

        #region Destructor

        public override void DisconnectEvents()
        {
            _startStopSlider.ValueChanged -= OnSelectionChanged;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisconnectEvents();
                if (_ownsControls)
                {
                    // When a parent control is disposed in WinForms, its children are disposed
                    // too, so the slider may already be gone.
                    if (!_startStopSlider.IsDisposed)
                    {
                        _startStopSlider.Dispose();
                    }

                    if (_labelStart != null && !_labelStart.IsDisposed)
                    {
                        _labelStart.Dispose();
                    }
                }
                // Cleared even when the controls are not owned, so any handler that still runs
                // skips the label.
                _labelStart = null;
            }
        }

        #endregion
    }
}
