/*
 * Edits a sides parameter with a caption and a SideControl that has one toggle for each of left,
 * right, top and bottom. The control shows the parameter's four flags. Any SideChanged sends all
 * four back through a single Update call. Changes to the parameter's value and enabled state flow
 * back into the control, and Dispose detaches the handlers before disposing the control.
 */
using System.Reflection;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class ParmSidesUI : ParmBase, System.IDisposable
    {
        #region Attributes

        readonly ParmSides _parameter;

        readonly SideControl _sideControl;

        #endregion

        #region Constructor

        public ParmSidesUI(System.Windows.Forms.TableLayoutPanel tableLayoutPanel, ParmSides parm)
        {
            _parameter = parm;

            AddLabel(tableLayoutPanel, _parameter.Label);

            _sideControl = new SideControl { Enabled = _parameter.IsEnabled };
            // Filled before SideChanged is hooked, so any event raised while setting these flags
            // never reaches the parameter.
            UpdateControlsFromParm();
            tableLayoutPanel.Controls.Add(_sideControl);

            _sideControl.SideChanged += _sideControl_SideChanged;

            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }
        #endregion

        #region Methods

        private void UpdateControlsFromParm()
        {
            _sideControl.LeftSelected = _parameter.Left;
            _sideControl.RightSelected = _parameter.Right;
            _sideControl.TopSelected = _parameter.Top;
            _sideControl.BottomSelected = _parameter.Bottom;
        }

        public override void DisconnectEvents()
        {
            _sideControl.SideChanged -= _sideControl_SideChanged;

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
                // Handlers are detached first, so no event arrives during disposal.
                DisconnectEvents();
                _sideControl.Dispose();
            }
        }


        #region Event Handlers

        private void _sideControl_SideChanged(object sender, System.EventArgs a)
        {
            // Update takes its arguments in left, top, right, bottom order, which differs from the
            // order used when reading the flags back; keep that order when editing.
            _parameter.Update(_sideControl.LeftSelected, _sideControl.TopSelected, _sideControl.RightSelected, _sideControl.BottomSelected);
        }
        private void _parameter_IsEnabledChanged(object sender, System.EventArgs a)
        {
            _sideControl.Enabled = _parameter.IsEnabled;
        }

        private void _parameter_ValueChanged(object sender, System.EventArgs a)
        {
            UpdateControlsFromParm();
        }

        #endregion

        #endregion
    }
}
