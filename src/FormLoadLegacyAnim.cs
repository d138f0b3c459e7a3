using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer;

// Import of a legacy (.lms/.las) animation into a new preview: shows what will be read; OK fills
// the preview's props from the animation's channels.
public class FormLoadLegacyAnim : Form
{
    private readonly LegacySequenceUpgrader upgrader;
    private readonly PreviewClass preview;

    public FormLoadLegacyAnim(LegacySequenceUpgrader upgrader, PreviewClass preview)
    {
        this.upgrader = upgrader;
        this.preview = preview;
        Text = "Import Animation";
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(380, 120);
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;

        var label = new Label { Dock = DockStyle.Fill, Text = $"Create the props of preview '{preview.Name}' from the animation of the legacy sequence." };
        var buttonOk = new Button { Text = "OK", Size = new Size(80, 26) };
        var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(80, 26) };
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.Add(buttonCancel);
        buttons.Controls.Add(buttonOk);
        Controls.Add(label);
        Controls.Add(buttons);
        AcceptButton = buttonOk;
        CancelButton = buttonCancel;
        buttonOk.Click += (_, _) =>
        {
            LoadAnimation();
            DialogResult = DialogResult.OK;
        };
    }

    // One one-bulb prop per animation cell, named and addressed after the cell's channel, placed at the
    // cell's column and row (row 0 at the top).
    private void LoadAnimation()
    {
        foreach (var cell in upgrader.AnimationCells)
        {
            var channel = cell.Channel;
            var prop = channel.CreateProp(preview);
            prop.AddBulb(cell.Column, upgrader.AnimationRows - 1 - cell.Row);
            preview.Props.Add(prop);
        }

        preview.OnPropsChanged(EventArgs.Empty);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            upgrader.Dispose();
        }

        base.Dispose(disposing);
    }
}
