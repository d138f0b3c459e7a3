/*
 * Every handler works on the map shown in comboBoxMaps, read through SelectedMap, and changes the
 * shared KeyMaps instance directly. LoadMaps rebuilds the list and selects a map; the combo box's
 * change event then calls ShowMap, which redraws the bindings and enables the edit controls only
 * for maps that can change. A key pressed in the key box is held in pressedKey until Add Binding
 * pairs it with the chosen action.
 */
namespace ZenriVel.Sequencer;

using System;
using System.IO;
using System.Linq;

/// <summary>
/// Chooses the keyboard map in use and edits the custom maps: new maps start as a copy of the
/// chosen one, a legacy key map file can be imported, and bindings are added by pressing the key.
/// The standard map cannot be changed. Changes apply at once; Close saves the custom maps and
/// remembers the chosen one.
/// </summary>
public partial class FormKeyboardPreferences : CommonControls.FormFixedDialog
{
    private readonly KeyMaps maps = KeyMaps.Instance;
    private Keys pressedKey = Keys.None;

    public FormKeyboardPreferences()
    {
        InitializeComponent();
        listViewKeys.Columns.Add("Key", 220);
        listViewKeys.Columns.Add("Actions", 400);
        // Distinct drops enum members that share a value, and the list is sorted by name.
        comboBoxAction.Items.AddRange(Enum.GetValues(typeof(KeyAction)).Cast<KeyAction>().Distinct().OrderBy(a => a.ToString()).Cast<object>().ToArray());
        comboBoxAction.SelectedIndex = 0;
        textBoxKey.KeyDown += TextBoxKey_KeyDown;
        comboBoxMaps.SelectedIndexChanged += (_, _) => ShowMap();
        // ShowMap sets Checked for every map, including the standard one; the CanChange guard
        // keeps those refreshes from writing to a map that cannot change.
        checkBoxIncludeDefaults.CheckedChanged += (_, _) => { if (SelectedMap.CanChange) SelectedMap.IncludeDefaults = checkBoxIncludeDefaults.Checked; };
        buttonNewMap.Click += ButtonNewMap_Click;
        buttonDeleteMap.Click += ButtonDeleteMap_Click;
        buttonImport.Click += ButtonImport_Click;
        buttonAddKey.Click += ButtonAddKey_Click;
        buttonRemoveKey.Click += ButtonRemoveKey_Click;
        buttonOK.Click += ButtonOK_Click;
        // If no map is current yet, the standard map is shown.
        LoadMaps(maps.CurrentMap ?? maps.DefaultMap);
    }

    /// <summary>
    /// Falls back to the standard map while nothing is selected.
    /// </summary>
    private KeyMap SelectedMap => comboBoxMaps.SelectedItem as KeyMap ?? maps.DefaultMap;

    /// <summary>Keys the dialog handles itself are passed to the key box while it has the focus.</summary>
    protected override bool ProcessDialogKey(Keys keyData) => textBoxKey.Focused ? false : base.ProcessDialogKey(keyData);

    private void LoadMaps(KeyMap select)
    {
        comboBoxMaps.Items.Clear();
        comboBoxMaps.Items.Add(maps.DefaultMap);
        comboBoxMaps.Items.AddRange(maps.CustomMaps.Cast<object>().ToArray());
        // Selecting the item raises SelectedIndexChanged, which runs ShowMap.
        comboBoxMaps.SelectedItem = select;
    }

    private void ShowMap()
    {
        var map = SelectedMap;
        checkBoxIncludeDefaults.Checked = map.IncludeDefaults;
        checkBoxIncludeDefaults.Enabled = buttonDeleteMap.Enabled = buttonAddKey.Enabled = buttonRemoveKey.Enabled = map.CanChange;
        listViewKeys.BeginUpdate();
        listViewKeys.Items.Clear();
        foreach (var entry in map.Mapping.OrderBy(m => m.SortString))
        {
            // The entry is kept in Tag so Remove Selected can find the key behind each row.
            listViewKeys.Items.Add(new ListViewItem(new[] { entry.KeyDescription, string.Join(", ", entry.KeyActions) }) { Tag = entry });
        }

        listViewKeys.EndUpdate();
    }

    private void TextBoxKey_KeyDown(object? sender, KeyEventArgs e)
    {
        // Masking with KeyCode strips the modifiers. For example, Ctrl+S gives S here, while
        // pressedKey keeps S plus Control.
        var baseKey = e.KeyData & Keys.KeyCode;
        // A lone Ctrl, Shift or Alt press is ignored, so the user can hold a modifier and then
        // press the real key.
        if (baseKey is Keys.ControlKey or Keys.ShiftKey or Keys.Menu)
        {
            return;
        }

        pressedKey = e.KeyData;
        textBoxKey.Text = new KeyMap.Entry(pressedKey).KeyDescription;
        e.SuppressKeyPress = true;
        e.Handled = true;
    }

    private void ButtonNewMap_Click(object? sender, EventArgs e)
    {
        if (CommonControls.InputBox.ShowDialog(Text, "Name of the new keyboard map (it starts as a copy of the chosen map):", string.Empty, out string name) != DialogResult.OK)
        {
            return;
        }

        name = name.Trim();
        // Names are compared case-insensitively against the custom maps, but exactly against the
        // standard map's name.
        if (name.Length == 0 || maps.CustomMaps.Any(m => m.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) || name == maps.DefaultMap.Name)
        {
            MessageBox.Show(this, "Enter a name that no other keyboard map has.", Text);
            return;
        }

        var map = new KeyMap(name);
        // The copy is taken from the map shown in the dialog, not from the map in use.
        map.CopyFrom(SelectedMap);
        maps.AddCustomMap(map);
        LoadMaps(map);
    }

    private void ButtonDeleteMap_Click(object? sender, EventArgs e)
    {
        if (!SelectedMap.CanChange || MessageBox.Show(this, "Delete the keyboard map \"" + SelectedMap.Name + "\"?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
            return;
        }

        // RemoveCurrentMap works on the current map, so the selected map is made current first and
        // the standard map afterwards.
        maps.CurrentMap = SelectedMap;
        maps.RemoveCurrentMap();
        maps.CurrentMap = maps.DefaultMap;
        LoadMaps(maps.DefaultMap);
    }

    private void ButtonImport_Click(object? sender, EventArgs e)
    {
        using var dlg = new OpenFileDialog { Title = "Import Keyboard Map", Filter = "Key map files (*.txt)|*.txt|All files (*.*)|*.*" };
        if (dlg.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        try
        {
            // The map is named after the file, so "keys.txt" gives "keys". If reading throws, the
            // map is never added.
            var map = new KeyMap(Path.GetFileNameWithoutExtension(dlg.FileName));
            var description = map.LoadLegacyFile(dlg.FileName);
            maps.AddCustomMap(map);
            LoadMaps(map);
            if (!string.IsNullOrEmpty(description))
            {
                MessageBox.Show(this, description, Text);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "The keyboard map could not be read:\n\n" + ex.Message, Text);
        }
    }

    private void ButtonAddKey_Click(object? sender, EventArgs e)
    {
        // pressedKey stays Keys.None until a non-modifier key has been pressed in the key box.
        if (pressedKey == Keys.None || comboBoxAction.SelectedItem is not KeyAction action)
        {
            MessageBox.Show(this, "Choose an action, then click the key box and press the key.", Text);
            return;
        }

        // AddEntry returns a message when the binding is refused, and null when it is accepted.
        var error = SelectedMap.AddEntry(new KeyMap.Entry(pressedKey, action));
        if (error != null)
        {
            MessageBox.Show(this, error, Text);
            return;
        }

        ShowMap();
    }

    private void ButtonRemoveKey_Click(object? sender, EventArgs e)
    {
        // Selected rows are collected before any removal, and each is removed by its key.
        foreach (var entry in listViewKeys.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).OfType<KeyMap.Entry>().ToList())
        {
            SelectedMap.RemoveKey(entry.Key);
        }

        ShowMap();
    }

    private void ButtonOK_Click(object? sender, EventArgs e)
    {
        maps.CurrentMap = SelectedMap;
        // The registry stores an empty string for the standard map and the map's name otherwise.
        SeqRegistry.Instance.CurrentKeyMap = SelectedMap == maps.DefaultMap ? string.Empty : SelectedMap.Name;
        try
        {
            // A save failure is only reported. The button carries DialogResult.OK, so the dialog
            // still closes.
            maps.Save();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "The keyboard maps could not be saved:\n\n" + ex.Message, Text);
        }
    }
}
