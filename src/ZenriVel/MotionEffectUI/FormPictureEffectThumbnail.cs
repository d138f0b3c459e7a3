/*
 * A fixed dialog that shows a picture file's path and a zoomed preview; Browse or setting
 * PictureThumbnailImagePath loads the file into the preview. The form owns every preview image:
 * replacing one disposes the previous one, and disposing the form disposes the last.
 */
namespace ZenriVel.MotionEffectUI;

/// <summary>Lets the user choose the picture that picture effects show in their thumbnails.</summary>
public class FormPictureEffectThumbnail : Form
{
    readonly PictureBox _pictureBox;
    readonly TextBox _textBoxPath;

    public FormPictureEffectThumbnail()
    {
        Text = "Picture Effect Thumbnail";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(360, 300);

        _pictureBox = new PictureBox { Location = new Point(12, 12), Size = new Size(200, 200), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        _textBoxPath = new TextBox { Location = new Point(12, 222), Width = 250, ReadOnly = true };
        var buttonBrowse = new Button { Text = "Browse...", Location = new Point(270, 220), AutoSize = true };
        var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 262) };
        var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(272, 262) };
        buttonBrowse.Click += ButtonBrowse_Click;
        Controls.AddRange(new Control[] { _pictureBox, _textBoxPath, buttonBrowse, buttonOk, buttonCancel });
        AcceptButton = buttonOk;
        CancelButton = buttonCancel;
    }

    /// <summary>The chosen picture file; setting it loads the picture.</summary>
    public string PictureThumbnailImagePath
    {
        get => _textBoxPath.Text;
        set
        {
            // A null path is shown as empty text; LoadImage then returns null and the preview is
            // cleared.
            _textBoxPath.Text = value ?? string.Empty;
            ThumbnailImage = LoadImage(value);
        }
    }

    /// <summary>The picture of PictureThumbnailImagePath, or null when it cannot be read.</summary>
    public Image ThumbnailImage
    {
        get => _pictureBox.Image;
        private set
        {
            // The old image is disposed only after the box holds the new one, so the box never
            // draws a disposed image. An image read from ThumbnailImage is disposed once the path
            // changes.
            var old = _pictureBox.Image;
            _pictureBox.Image = value;
            old?.Dispose();
        }
    }

    static Image LoadImage(string path)
    {
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
            return null;
        try
        {
            using var stream = File.OpenRead(path);
            using var image = Image.FromStream(stream);
            // The picture is copied into a new Bitmap so the stream and the decoded image can both
            // be closed, because an image from Image.FromStream needs its stream open for its
            // whole life.
            return new Bitmap(image);
        }
        catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is OutOfMemoryException)
        {
            return null;
        }
    }

    void ButtonBrowse_Click(object sender, EventArgs e)
    {
        using var dlg = new OpenFileDialog { Filter = ZenriVel.Sequencer.MotionEffectUI.ParmPictureFileUI.FileFilter };
        if (dlg.ShowDialog(this) == DialogResult.OK)
            PictureThumbnailImagePath = dlg.FileName;
    }

    protected override void Dispose(bool disposing)
    {
        // Setting null disposes the last preview image.
        if (disposing)
            ThumbnailImage = null;
        base.Dispose(disposing);
    }
}
