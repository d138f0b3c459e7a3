/*
 * Edits a picture-file parameter with two auto-sized buttons and a read-only text box that spans
 * two columns. One button picks a file from disk, and the other picks an embedded picture through
 * FormSelectEmbeddedPicture. Either choice writes the name into the text box and the parameter in
 * one chained assignment. Changes to the parameter's value rewrite the text box, and its enabled
 * state reaches the buttons and the box. Disposing this UI also asks the parameter to release its
 * resources.
 */
using System;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    public class ParmPictureFileUI : ParmBase, IDisposable
    {
        public const string FileFilter =
            "Picture Files (*.jpg, *.jpeg, *.png, *.bmp, *.gif, *.tiff)|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tiff";
        #region Attributes

        readonly ParmPictureFile _parameter;

        private readonly Button _buttonOpenFile;
        private readonly Button _buttonOpenEmbedded;
        private readonly TextBox _textBoxFilename;


        #endregion

        #region Constructor

        public ParmPictureFileUI(TableLayoutPanel tableLayoutPanel, ParmPictureFile parm)
        {
            _parameter = parm;

            _buttonOpenFile = new Button
                { Text = L10N.Translate("choose"), AutoSize= true, Enabled = _parameter.IsEnabled };
            tableLayoutPanel.Controls.Add(_buttonOpenFile);
            _buttonOpenEmbedded = new Button
                { Text = L10N.Translate("image"), AutoSize = true, Enabled = _parameter.IsEnabled };
            tableLayoutPanel.Controls.Add(_buttonOpenEmbedded);

            // Unlike the buttons, the box is not given the parameter's enabled state here; it only
            // follows IsEnabled once IsEnabledChanged fires.
            _textBoxFilename = new TextBox { ReadOnly = true };
            tableLayoutPanel.Controls.Add(_textBoxFilename);
            tableLayoutPanel.SetColumnSpan(_textBoxFilename, 2);
            _textBoxFilename.Dock = DockStyle.Fill;

            // Runs before the click and parameter handlers are attached.
            UpdateControlsFromParm();
            _buttonOpenFile.Click += _buttonOpenFile_Click;
            _buttonOpenEmbedded.Click += _buttonOpenEmbedded_Click;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }


        #endregion

        #region Methods

        public override void DisconnectEvents()
        {
            _buttonOpenFile.Click -= _buttonOpenFile_Click;
            _buttonOpenEmbedded.Click -= _buttonOpenEmbedded_Click;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }


        void UpdateControlsFromParm()
        {
            _textBoxFilename.Text = _parameter.Value;
        }


        #endregion

        #region Event Handlers

        private void _buttonOpenEmbedded_Click(object sender, EventArgs a)
        {
            using (FormSelectEmbeddedPicture dlg = new FormSelectEmbeddedPicture())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The assignment evaluates right to left: the text box receives the selected
                    // name first, and that same string is then stored in the parameter.
                    _parameter.Value = _textBoxFilename.Text = dlg.SelectedFileName;
                }
            }
        }

        private void _buttonOpenFile_Click(object sender, System.EventArgs a)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter =
                    FileFilter;
                // No title is set on this dialog. Cancelling leaves the parameter and the text box
                // untouched.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Same chained order as the embedded pick: the text box is set first, then the
                    // parameter gets the identical path.
                    _parameter.Value = _textBoxFilename.Text = dlg.FileName;
                }
            }
        }


        private void _parameter_IsEnabledChanged(object sender, System.EventArgs a)
        {
            _buttonOpenFile.Enabled = _parameter.IsEnabled;
            _buttonOpenEmbedded.Enabled = _parameter.IsEnabled;
            // All three controls share the parameter's single enabled flag.
            _textBoxFilename.Enabled = _parameter.IsEnabled;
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
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisconnectEvents();
                // Among these parameter UIs, only this one calls ReleaseResources on the parameter
                // it was given, so disposing it affects the parameter object too.
                _parameter.ReleaseResources();
                _buttonOpenFile.Dispose();
                _buttonOpenEmbedded.Dispose();
                _textBoxFilename.Dispose();
            }
        }

        #endregion
    }
}
