/*
 * Lists the picture files in the program's Pictures folder by name, previews the selected one, and
 * enables OK only while one is selected. Callers read SelectedFileName after OK. The form owns the
 * preview image and disposes it when it is replaced or when the form is disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenriVel.Sequencer.MotionEffectUI
{
    /// <summary>
    /// Picks one of the pictures that ship with the program (the Pictures folder beside the
    /// program), showing a preview; SelectedFileName is its full path.
    /// </summary>
    public class FormSelectEmbeddedPicture : Form
    {
        static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        readonly ListBox _listBox;
        readonly PictureBox _pictureBox;

        public FormSelectEmbeddedPicture()
        {
            Text = "Select Image";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 260);

            _listBox = new ListBox { Location = new Point(8, 8), Size = new Size(190, 210) };
            _pictureBox = new PictureBox { Location = new Point(206, 8), Size = new Size(206, 210), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(256, 226), Enabled = false };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(337, 226) };
            Controls.AddRange(new Control[] { _listBox, _pictureBox, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            // A missing folder just leaves the list empty, with OK disabled.
            if (Directory.Exists(PictureFolder))
            {
                // Extensions are compared in lower case, so .PNG matches too. Only bare file names
                // are listed, and SelectedFileName joins the folder back on.
                _listBox.Items.AddRange(Directory.GetFiles(PictureFolder)
                    .Where(f => PictureExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                    .Select(Path.GetFileName).Cast<object>().ToArray());
            }

            _listBox.SelectedIndexChanged += ListBox_SelectedIndexChanged;
            // OK only with a picture chosen, so the effect's picture is not emptied.
            _listBox.SelectedIndexChanged += (s, e) => buttonOk.Enabled = _listBox.SelectedItem != null;
            // Double-clicking an item accepts it like OK; a double-click with nothing selected
            // does nothing.
            _listBox.DoubleClick += (s, e) => { if (_listBox.SelectedItem != null) { DialogResult = DialogResult.OK; } };
        }

        public static string PictureFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pictures");

        /// <summary>
        /// Empty when nothing is selected.
        /// </summary>
        public string SelectedFileName =>
            _listBox.SelectedItem is string name ? Path.Combine(PictureFolder, name) : string.Empty;

        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old image is detached before it is disposed, so the picture box never paints a
            // disposed image.
            var old = _pictureBox.Image;
            _pictureBox.Image = null;
            old?.Dispose();
            try
            {
                // The image is copied into a new Bitmap so the stream can close, since an image
                // from FromStream needs its stream open for its whole life. With no selection, the
                // empty path makes OpenRead throw, and the catch turns that into no preview.
                using (var stream = File.OpenRead(SelectedFileName))
                using (var image = Image.FromStream(stream))
                    _pictureBox.Image = new Bitmap(image);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is OutOfMemoryException)
            {
                // An unreadable file just shows no preview.
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _pictureBox.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
