namespace ZenriVel.Preview;

// Preview editor: names the preview, lists its props and groups and draws their bulbs (the
// selected item's in yellow). With an imported preview, OK takes the imported props and groups
// into the preview being edited. With CheckForUniqueName, a name already used by another preview
// is refused.
public class FormPreviewDesign : Form
{
    private readonly PreviewClass preview;
    private readonly PreviewClass? imported;
    private readonly TextBox textBoxName = new() { Dock = DockStyle.Top };
    private readonly ListBox listBoxItems = new() { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
    private readonly Panel panelLayout = new() { Dock = DockStyle.Fill, BackColor = Color.Black };
    private readonly ErrorProvider errorProvider = new();

    public FormPreviewDesign(PreviewClass preview, PreviewClass? imported)
    {
        this.preview = preview;
        this.imported = imported;

        Text = imported == null ? "Preview Design" : "Preview Design - Merge Imported Preview";
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(640, 420);
        MinimizeBox = false;
        ShowInTaskbar = false;

        var buttonOk = new Button { Text = "OK", Anchor = AnchorStyles.Right | AnchorStyles.Bottom, Size = new Size(80, 26) };
        var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom, Size = new Size(80, 26) };
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.Add(buttonCancel);
        buttons.Controls.Add(buttonOk);
        var labelName = new Label { Text = "Preview name:", Dock = DockStyle.Top, AutoSize = true };
        var labelItems = new Label { Text = "Props and groups:", Dock = DockStyle.Top, AutoSize = true };

        Controls.Add(panelLayout);
        Controls.Add(listBoxItems);
        Controls.Add(labelItems);
        Controls.Add(textBoxName);
        Controls.Add(labelName);
        Controls.Add(buttons);
        AcceptButton = buttonOk;
        CancelButton = buttonCancel;

        var source = imported ?? preview;
        textBoxName.Text = preview.Name;
        listBoxItems.DisplayMember = nameof(PropOrGroupBase.TypeNameSize);
        listBoxItems.Items.AddRange(source.Props.Where(p => !p.Hidden).Cast<object>().Concat(source.Groups).ToArray());
        listBoxItems.SelectedIndexChanged += (_, _) => panelLayout.Invalidate();
        panelLayout.Paint += (_, e) => PaintLayout(e.Graphics, source);
        panelLayout.Resize += (_, _) => panelLayout.Invalidate();
        buttonOk.Click += ButtonOk_Click;
    }

    public bool CheckForUniqueName { get; set; }

    // Fits every bulb of the preview into the panel (screen Y grows upwards) and draws each in its
    // prop's first colour, or white for RGB props.
    private void PaintLayout(Graphics g, PreviewClass source)
    {
        var props = source.Props.Where(p => !p.Hidden).ToList();
        var points = props.SelectMany(p => p.NodeList).SelectMany(n => n.ScreenCoords).ToList();
        if (points.Count == 0)
        {
            return;
        }

        float minX = points.Min(p => p.ScreenX), maxX = points.Max(p => p.ScreenX);
        float minY = points.Min(p => p.ScreenY), maxY = points.Max(p => p.ScreenY);
        const float margin = 10;
        float scale = Math.Min((panelLayout.Width - (2 * margin)) / Math.Max(1, maxX - minX), (panelLayout.Height - (2 * margin)) / Math.Max(1, maxY - minY));
        var selected = (listBoxItems.SelectedItem as PropOrGroupBase)?.PropList.ToList() ?? [];
        foreach (var prop in props)
        {
            var c = prop.StringType == PropStringType.Traditional && prop.TraditionalColorList.Count > 0 ? prop.TraditionalColorList[0].StringColor : SkiaSharp.SKColors.White;
            using var brush = new SolidBrush(selected.Contains(prop) ? Color.Yellow : Color.FromArgb(c.Red, c.Green, c.Blue));
            float r = Math.Max(1.5f, prop.PreviewBulbSize / 2f);
            foreach (var pt in prop.NodeList.SelectMany(n => n.ScreenCoords))
            {
                float x = margin + ((pt.ScreenX - minX) * scale), y = panelLayout.Height - margin - ((pt.ScreenY - minY) * scale);
                g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
            }
        }
    }

    private void ButtonOk_Click(object? sender, EventArgs e)
    {
        string name = textBoxName.Text.Trim();
        if (name.Length == 0)
        {
            errorProvider.SetError(textBoxName, "Name cannot be blank");
            return;
        }

        var other = PreviewCollections.Previews.FindByName(name);
        if (CheckForUniqueName && other != null && other != preview)
        {
            errorProvider.SetError(textBoxName, "Name already exists");
            return;
        }

        if (imported != null)
        {
            int revision = preview.Revision;
            preview.UpdateFrom(imported);
            preview.Revision = revision;
        }

        preview.Name = name;
        preview.OnPropsChanged(EventArgs.Empty);
        DialogResult = DialogResult.OK;
    }
}
