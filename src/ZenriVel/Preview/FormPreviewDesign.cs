/*
 * Edits run on the copy held in work, so Cancel leaves the preview untouched and only a successful
 * OK writes back into it. The list shows the copy's MasterProps and then its Groups. Every add,
 * modify and delete is followed by LoadItems, which refills the list and repaints the layout
 * panel. The panel's bulb positions come from the props' node screen coordinates.
 */
using ZenriVel.Sequencer;

namespace ZenriVel.Preview;

// Preview editor: names the preview, lists its props and groups and draws their bulbs (the
// selected item's in yellow). Props are added from a device's panel, props and groups modified in
// their dialogs and deleted, all on a copy of the preview (or of the imported preview) that OK
// takes into the preview being edited. With CheckForUniqueName, a name already used by another
// preview is refused.
public class FormPreviewDesign : Form
{
    private readonly PreviewClass preview;
    private readonly PreviewClass work;
    private readonly TextBox textBoxName = new() { Dock = DockStyle.Top };
    private readonly ListBox listBoxItems = new() { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
    private readonly Panel panelLayout = new() { Dock = DockStyle.Fill, BackColor = Color.Black };

    public FormPreviewDesign(PreviewClass preview, PreviewClass? imported)
    {
        this.preview = preview;
        work = (PreviewClass)(imported ?? preview).Clone(false, false);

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
        var tools = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        tools.Items.Add("Add CMB24D...", null, (_, _) => AddDevice(new LorDeviceCMB24D(), "CMB24D", 24));
        tools.Items.Add("Add DIO32...", null, (_, _) => AddDevice(new LorDeviceDIO32(), "DIO32", 32));
        tools.Items.Add("Modify...", null, (_, _) => ModifySelected());
        tools.Items.Add("Delete", null, (_, _) => DeleteSelected());

        // Docked controls are laid out from the last added to the first. The button row and the
        // top rows therefore claim their edges first, the list then takes the left side, and the
        // layout panel fills whatever is left. Adding them in another order changes which control
        // gets which space.
        Controls.Add(panelLayout);
        Controls.Add(listBoxItems);
        Controls.Add(tools);
        Controls.Add(labelItems);
        Controls.Add(textBoxName);
        Controls.Add(labelName);
        Controls.Add(buttons);
        AcceptButton = buttonOk;
        CancelButton = buttonCancel;

        textBoxName.Text = preview.Name;
        // Each list entry is shown by its TypeNameSize property, not by ToString.
        listBoxItems.DisplayMember = nameof(PropOrGroupBase.TypeNameSize);
        LoadItems();
        listBoxItems.SelectedIndexChanged += (_, _) => panelLayout.Invalidate();
        listBoxItems.DoubleClick += (_, _) => ModifySelected();
        panelLayout.Paint += (_, e) => PaintLayout(e.Graphics, work);
        panelLayout.Resize += (_, _) => panelLayout.Invalidate();
        buttonOk.Click += ButtonOk_Click;
    }

    public bool CheckForUniqueName { get; set; }

    private void LoadItems()
    {
        listBoxItems.Items.Clear();
        // Props come before groups. DeleteSelected and ModifySelected tell the two apart by the
        // item's runtime type, not by its position in the list.
        listBoxItems.Items.AddRange(work.MasterProps.Cast<object>().Concat(work.Groups).ToArray());
        panelLayout.Invalidate();
    }

    // The device's panel above a name prefix; OK adds its props unless AddDeviceItems refuses them.
    private void AddDevice(LorDeviceBase device, string prefix, int channels)
    {
        device.UpdateControl(channels);
        var textBoxPrefix = new TextBox { Text = prefix, Width = 150 };
        // This button has no DialogResult, so clicking it never closes the dialog by itself. The
        // click handler sets DialogResult only when AddDeviceItems returns no error, so a refused
        // prefix leaves the dialog open for another try.
        var buttonOk = new Button { Text = "OK" };
        var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        using var form = new CommonControls.FormFixedDialog { Text = "Add " + prefix, ClientSize = new Size(300, 180), AcceptButton = buttonOk, CancelButton = buttonCancel };
        var layout = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 60 };
        layout.Controls.AddRange([new Label { Text = "Prop name prefix:", AutoSize = true }, textBoxPrefix, buttonOk, buttonCancel]);
        device.Dock = DockStyle.Fill;
        form.Controls.Add(device);
        form.Controls.Add(layout);
        buttonOk.Click += (_, _) =>
        {
            string error = AddDeviceItems(device, textBoxPrefix.Text.Trim(), channels);
            if (error.Length > 0)
            {
                CommonControls.FlexibleMessageBox.Show(form, error, form.Text);
                return;
            }

            form.DialogResult = DialogResult.OK;
        };
        if (form.ShowDialog(this) == DialogResult.OK)
        {
            LoadItems();
        }
    }

    // Adds the device's props (named "prefix unit-nn"), laid out in a band below the props already
    // there; a name the preview already has refuses them all, with the reason returned.
    private string AddDeviceItems(LorDeviceBase device, string prefix, int channels)
    {
        var props = new List<PropClass>();
        var groups = new List<PropGroup>();
        // The new band starts 0.6 below the lowest prop bottom, counting only props that have
        // nodes, or at 0 when there are none. For example, bottoms of 0.2 and -0.5 give a top of
        // -1.1, and the band is 0.5 high from there.
        var top = work.MasterProps.Where(p => p.NodeCount > 0).Select(p => p.BoundaryBottom - 0.6f).DefaultIfEmpty(0).Min();
        device.DrawingArea = new RectangleF(0, top, 1, 0.5f);
        device.GetNewItems(channels, device.GetBaseNameWithUnitId(prefix) + "-", props, groups);
        // Names are checked against the working copy before anything is added. A clash therefore
        // adds none of the device's props or groups, never just part of them.
        var taken = props.Where(p => work.Props.FindByName(p.Name) != null).Cast<INamedObject>().Concat(groups.Where(g => work.Groups.FindByName(g.Name) != null)).FirstOrDefault();
        if (taken != null)
        {
            return $"The preview already has '{taken.Name}': choose another unit ID or prefix.";
        }

        // The panels set each prop's circuits per unit after placing its bulb: its channels are laid out again.
        props.ForEach(p => { p.Update(); work.Props.Add(p); });
        groups.ForEach(work.Groups.Add);
        return string.Empty;
    }

    private void ModifySelected()
    {
        // A null selection, or any item that is neither a prop nor a group, counts as unchanged
        // and causes no reload.
        bool changed = listBoxItems.SelectedItem switch
        {
            PropClass prop => CommonDialogs.ModifyProp(this, work, prop),
            PropGroup group => CommonDialogs.ModifyGroup(this, work, group),
            _ => false,
        };
        if (changed)
        {
            LoadItems();
        }
    }

    // Drops the selected prop or group, and it from every group holding it.
    private void DeleteSelected()
    {
        if (listBoxItems.SelectedItem is not PropOrGroupBase item)
        {
            return;
        }

        if (item is PropClass prop)
        {
            work.Props.Remove(prop);
        }
        else
        {
            work.Groups.Remove((PropGroup)item);
        }

        foreach (var group in work.Groups)
        {
            // Members are matched by reference. Other groups that held the removed item lose that
            // member, so no group is left pointing at an item the preview no longer has.
            group.MemberList.RemoveAll(m => m.PropOrGroup == item);
        }

        LoadItems();
    }

    // Fits every bulb of the preview into the panel (screen Y grows upwards) and draws each in its
    // prop's first colour, or white for RGB props.
    private void PaintLayout(Graphics g, PreviewClass source)
    {
        // Hidden props are left out of both the bounds and the drawing, so they do not widen the
        // fitted area.
        var props = source.Props.Where(p => !p.Hidden).ToList();
        var points = props.SelectMany(p => p.NodeList).SelectMany(n => n.ScreenCoords).ToList();
        if (points.Count == 0)
        {
            return;
        }

        float minX = points.Min(p => p.ScreenX), maxX = points.Max(p => p.ScreenX);
        float minY = points.Min(p => p.ScreenY), maxY = points.Max(p => p.ScreenY);
        const float margin = 10;
        // One scale is used for both axes, so the layout keeps its shape. Math.Max(1, ...) avoids
        // dividing by zero when all points share an X or a Y. For example, a 200 x 120 panel with
        // ranges of 90 and 50 gives min(180/90, 100/50) = 2.
        float scale = Math.Min((panelLayout.Width - (2 * margin)) / Math.Max(1, maxX - minX), (panelLayout.Height - (2 * margin)) / Math.Max(1, maxY - minY));
        // Every prop in the selected item's PropList is drawn yellow. For a group, that can be
        // several props at once.
        var selected = (listBoxItems.SelectedItem as PropOrGroupBase)?.PropList.ToList() ?? [];
        foreach (var prop in props)
        {
            var c = prop.StringType == PropStringType.Traditional && prop.TraditionalColorList.Count > 0 ? prop.TraditionalColorList[0].StringColor : SkiaSharp.SKColors.White;
            using var brush = new SolidBrush(selected.Contains(prop) ? Color.Yellow : Color.FromArgb(c.Red, c.Green, c.Blue));
            // A radius of at least 1.5 pixels keeps very small bulbs visible.
            float r = Math.Max(1.5f, prop.PreviewBulbSize / 2f);
            foreach (var pt in prop.NodeList.SelectMany(n => n.ScreenCoords))
            {
                // Screen Y is flipped here, so larger ScreenY values are drawn higher in the
                // panel.
                float x = margin + ((pt.ScreenX - minX) * scale), y = panelLayout.Height - margin - ((pt.ScreenY - minY) * scale);
                g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
            }
        }
    }

    private void ButtonOk_Click(object? sender, EventArgs e)
    {
        string name = textBoxName.Text.Trim();
        var other = PreviewCollections.Previews.FindByName(name);
        // A blank name is checked first. The uniqueness test runs only when CheckForUniqueName is
        // set, and a match with the preview being edited does not count as a clash.
        string error = name.Length == 0 ? "Name cannot be blank"
            : CheckForUniqueName && other != null && other != preview ? "Name already exists"
            : string.Empty;
        if (error.Length > 0)
        {
            CommonControls.FlexibleMessageBox.Show(this, error, Text);
            return;
        }

        // The revision is saved before UpdateFrom and put back afterwards, so the preview keeps
        // its own revision whatever the copy carries.
        int revision = preview.Revision;
        work.Name = name;
        preview.UpdateFrom(work);
        preview.Revision = revision;
        // DialogResult is set only after a successful update, so an error above keeps the form
        // open.
        DialogResult = DialogResult.OK;
    }
}
