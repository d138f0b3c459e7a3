/*
 * Hosts a PictureBox as a tool strip item and passes the image and size mode straight through to
 * it, so a strip can show a picture.
 */
namespace ZenriVel.CommonControls;

/// <summary>A PictureBox hosted in a tool strip.</summary>
public class ToolStripPictureBox : ToolStripControlHost
{
    public ToolStripPictureBox()
        : base(new PictureBox())
    {
    }

    public PictureBox PictureBoxControl => (PictureBox)Control;

    public Image? PictureBoxImage
    {
        get => PictureBoxControl.Image;
        set => PictureBoxControl.Image = value;
    }

    public PictureBoxSizeMode SizeMode
    {
        get => PictureBoxControl.SizeMode;
        set => PictureBoxControl.SizeMode = value;
    }
}
