/*
 * Builds an HTML editor for an HTML-text parameter, spans it across two columns of the given
 * table, and keeps the editor and the parameter in step both ways. Edits in the editor are written
 * into the parameter. Changes to the parameter's value rewrite the editor, and its enabled state
 * follows the parameter. While the editor writes to the parameter, the parameter's change handler
 * is detached so the write does not echo back into the editor. Dispose removes all three
 * subscriptions and then disposes the editor.
 */
using System;
using System.Windows.Forms;
using ZenriVel.DotNetShared;
using ZenriVel.HtmlEdit;
using ZenriVel.Sequence.MotionEffects;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    public class ParmHtmlTextUI : ParmBase, IDisposable
    {
        #region Attributes

        /// <summary>
        /// LogFactory may be null, which leaves the logger null; the error path therefore logs
        /// through a null-conditional call.
        /// </summary>
        readonly ILogger _logger = LogUtils.Instance.LogFactory?.CreateLogger<ParmHtmlTextUI>();
        readonly ParmHtmlText _parameter;

        private readonly HtmlEditControl _textBox;

        #endregion

        #region Constructor

        public ParmHtmlTextUI(TableLayoutPanel tableLayoutPanel, ParmHtmlText parm)
        {
            _parameter = parm;

            _textBox = new HtmlEditControl
            {
                Height = 120,
                Enabled = _parameter.IsEnabled,
                Dock = DockStyle.Fill
            };
            tableLayoutPanel.Controls.Add(_textBox);
            tableLayoutPanel.SetColumnSpan(_textBox, 2);

            // The editor is filled before TextChanged is hooked, so loading the initial HTML
            // cannot write back into the parameter.
            UpdateControlsFromParm();

            _textBox.TextChanged += _textBox_TextChanged;
            _parameter.ValueChanged += _parameter_ValueChanged;
            _parameter.IsEnabledChanged += _parameter_IsEnabledChanged;
        }

        #endregion

        #region Methods

        public override void DisconnectEvents()
        {
            _textBox.TextChanged -= _textBox_TextChanged;
            _parameter.ValueChanged -= _parameter_ValueChanged;
            _parameter.IsEnabledChanged -= _parameter_IsEnabledChanged;
        }


        void UpdateControlsFromParm()
        {
            // A null parameter value is shown as an empty document.
            _textBox.HTML = _parameter.Value ?? String.Empty;
        }



        #endregion

        #region Event Handlers



        private void _textBox_TextChanged(object sender, EventArgs a)
        {

            // Without this, setting Value would raise ValueChanged, which would reload the
            // editor's HTML while the user is typing.
            _parameter.ValueChanged -= _parameter_ValueChanged;
            try
            {
                string html = _textBox.HTML;
                _parameter.Value = html;
            }
            catch (Exception e)
            {
                _logger?.LogError(e.ToString());
            }

            // Reattached after the try/catch, so the handler is restored whether or not the write
            // succeeded.
            _parameter.ValueChanged += _parameter_ValueChanged;
        }

        private void _parameter_IsEnabledChanged(object sender, EventArgs a)
        {
            _textBox.Enabled = _parameter.IsEnabled;
        }

        private void _parameter_ValueChanged(object sender, EventArgs a)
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
                // Handlers are removed before the editor is disposed, so no late event reaches a
                // disposed control.
                DisconnectEvents();
                _textBox.Dispose();
            }
        }

        #endregion
    }
}
