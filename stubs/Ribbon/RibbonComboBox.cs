// Stand-in for the WinForms Ribbon library (System.Windows.Forms.RibbonComboBox), which no registry serves.
// Shown as a drop-down button whose text is the selected item's; picking an item selects it and raises
// DropDownItemClicked.
namespace System.Windows.Forms;

public class RibbonComboBox : RibbonItem
{
    public delegate void RibbonItemEventHandler(object sender, RibbonItemEventArgs e);

    private int selectedIndex = -1;
    private string textBoxText = string.Empty;

    public RibbonComboBox()
    {
        DropDownItems.Changed = UpdateView;
    }

    public event RibbonItemEventHandler? DropDownItemClicked;

    public RibbonCollection<RibbonItem> DropDownItems { get; } = new();

    /// <summary>
    /// This is only stored. The view is a drop-down button that cannot be typed into, whereas the
    /// library's combo box accepts typed text when this is true.
    /// </summary>
    public bool AllowTextEdit { get; set; } = true;

    public bool DrawIconsBar { get; set; } = true;

    public int TextBoxWidth { get; set; } = 100;

    public string TextBoxText
    {
        get => textBoxText;
        set { textBoxText = value ?? string.Empty; UpdateView(); }
    }

    public int SelectedIndex
    {
        get => selectedIndex;
        set
        {
            selectedIndex = value >= 0 && value < DropDownItems.Count ? value : -1;
            textBoxText = selectedIndex >= 0 ? DropDownItems[selectedIndex].Text : string.Empty;
            UpdateView();
        }
    }

    public RibbonItem? SelectedItem
    {
        get => selectedIndex >= 0 && selectedIndex < DropDownItems.Count ? DropDownItems[selectedIndex] : null;
        set => SelectedIndex = value == null ? -1 : DropDownItems.IndexOf(value);
    }

    internal override ToolStripItem CreateView()
    {
        var button = new ToolStripDropDownButton { AutoSize = false, Width = TextBoxWidth + 20, TextAlign = ContentAlignment.MiddleLeft };
        button.DropDownOpening += (_, _) => FillDropDown(button);
        View = button;
        FillDropDown(button);
        UpdateView();
        return button;
    }

    private void FillDropDown(ToolStripDropDownButton button)
    {
        button.DropDownItems.Clear();
        foreach (var item in DropDownItems)
        {
            var picked = item;
            var menuItem = new ToolStripMenuItem(item.Text)
            {
                Image = DrawIconsBar ? (item as RibbonButton)?.SmallImage ?? item.Image : null,
                Checked = picked == SelectedItem,
                Enabled = item.Enabled,
                Visible = item.Visible,
            };
            menuItem.Click += (_, _) =>
            {
                SelectedItem = picked;
                (picked as RibbonButton)?.PerformClick();
                DropDownItemClicked?.Invoke(this, new RibbonItemEventArgs(picked));
            };
            button.DropDownItems.Add(menuItem);
        }
    }

    internal override void UpdateView()
    {
        base.UpdateView();
        if (View == null)
            return;
        View.Text = textBoxText;
        View.Width = TextBoxWidth + 20;
    }
}
