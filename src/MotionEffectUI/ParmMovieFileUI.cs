/*
 * Shows a choose button and a read-only text box holding the movie path for a movie-file
 * parameter, each spanning two table columns. The button opens a file dialog, and the chosen file
 * is checked with FrameGrabber.TestFile before it is stored in the parameter. A file that fails
 * the check produces a message box instead. The text box is written only from the parameter,
 * through the initial fill and ValueChanged, and both controls follow the parameter's enabled
 * state.
 */
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.Video;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    public class ParmMovieFileUI : ParmBase, System.IDisposable
    {
        /// <summary>
        /// OpenFileDialog filter format: the text before the bar is shown to the user, and the
        /// semicolon-separated patterns after it select the files.
        /// </summary>
        public const string FileFilter =
            "Movie files (*.avi, *.wmv)|*.avi;*wmv";
        #region Attributes

        readonly ParmMovieFile _parameter;

        private readonly Button _buttonOpenFile;
        private readonly TextBox _textBoxFilename;


        #endregion

        #region Constructor

        public ParmMovieFileUI(TableLayoutPanel tableLayoutPanel, ParmMovieFile parm)
        {
            _parameter = parm;

            _buttonOpenFile = new Button
                { Text = L10N.Translate("choose"), Enabled = _parameter.IsEnabled };
            tableLayoutPanel.Controls.Add(_buttonOpenFile);
            tableLayoutPanel.SetColumnSpan(_buttonOpenFile, 2);
            _textBoxFilename = new TextBox { ReadOnly = true, Enabled = _parameter.IsEnabled };
            tableLayoutPanel.Controls.Add(_textBoxFilename);
            tableLayoutPanel.SetColumnSpan(_textBoxFilename, 2);
            _textBoxFilename.Dock = DockStyle.Fill;

            // Filled before the handlers are attached, so the initial display triggers none of
            // them.
            UpdateControlsFromParm();
            _buttonOpenFile.Click += _buttonOpenFile_Click;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }


        #endregion

        #region Methods

        public override void DisconnectEvents()
        {
            _buttonOpenFile.Click -= _buttonOpenFile_Click;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }


        void UpdateControlsFromParm()
        {
            // The box is read-only, so the path can change only through the parameter.
            _textBoxFilename.Text = _parameter.Value;
        }


        #endregion

        #region Event Handlers

        private void _buttonOpenFile_Click(object sender, System.EventArgs a)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = FileFilter;
                dlg.Title = L10N.Translate("title.select_movie_file");
                // Cancelling the dialog leaves the parameter unchanged.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (FrameGrabber.TestFile(dlg.FileName))
                    {
                        // The text box is not set here; it refreshes when the parameter raises
                        // ValueChanged.
                        _parameter.Value = dlg.FileName;
                    }
                    else
                    {
                        // A rejected file leaves both the parameter and the displayed path as they
                        // were.
                        MessageBox.Show(L10N.Translate("error.error"), L10N.Translate("title.invalid_movie_file"));
                    }
                }
            }
        }

        private void _parameter_IsEnabledChanged(object sender, System.EventArgs a)
        {
            _buttonOpenFile.Enabled = _parameter.IsEnabled;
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
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are detached before the controls are disposed.
                DisconnectEvents();
                _buttonOpenFile.Dispose();
                _textBoxFilename.Dispose();
            }
        }

        #endregion
    }
}
