/*
 * Dialog that lists RGB aggregates and hands editing and deleting to the caller. The caller
 * supplies three delegates: one that returns the current aggregates and two that act on a single
 * aggregate. After either action, the list is rebuilt from the first delegate and the same
 * aggregate is selected again. The Edit and Delete buttons are enabled only while a row is
 * selected.
 */
namespace ZenriVel.Sequencer;

using System;
using System.Drawing;
using System.Windows.Forms;
using ZenriVel.Sequence;

/// <summary>Lists a sequence's RGB aggregates (name: red, green, blue rows) for editing and deleting.</summary>
public class FormRGBAggregateList : CommonControls.FormFixedDialog
{
    /// <summary>
    /// Called again on each reload, so the list reflects whatever the edit or delete callback
    /// changed.
    /// </summary>
    private readonly Func<IEnumerable<SeqEventCollectionChannel>> aggregates;
    private readonly Action<SeqEventCollectionChannel> edit;
    private readonly Action<SeqEventCollectionChannel> delete;
    private readonly ListBox listBoxAggregates = new() { Location = new Point(12, 12), Size = new Size(396, 220), Name = "listBoxAggregates" };
    private readonly Button buttonEdit = new() { Location = new Point(152, 244), Size = new Size(80, 26), Text = "Edit...", Name = "buttonEdit" };
    private readonly Button buttonDelete = new() { Location = new Point(240, 244), Size = new Size(80, 26), Text = "Delete", Name = "buttonDelete" };
    /// <summary>
    /// This button is also the form's CancelButton, so Escape closes the dialog with Cancel.
    /// </summary>
    private readonly Button buttonClose = new() { Location = new Point(328, 244), Size = new Size(80, 26), Text = "Close", Name = "buttonClose", DialogResult = DialogResult.Cancel };

    public FormRGBAggregateList(Func<IEnumerable<SeqEventCollectionChannel>> aggregates, Action<SeqEventCollectionChannel> edit, Action<SeqEventCollectionChannel> delete)
    {
        this.aggregates = aggregates;
        this.edit = edit;
        this.delete = delete;
        Text = "Manage RGB Aggregates";
        ClientSize = new Size(420, 282);
        CancelButton = buttonClose;
        Controls.AddRange(new Control[] { listBoxAggregates, buttonEdit, buttonDelete, buttonClose });
        buttonEdit.Click += (_, _) => EditSelected();
        buttonDelete.Click += (_, _) => DeleteSelected();
        listBoxAggregates.DoubleClick += (_, _) => EditSelected();
        listBoxAggregates.SelectedIndexChanged += (_, _) => UpdateButtons();
        Reload();
    }

    /// <summary>
    /// Each row's text exactly as the list box shows it, copied into an array.
    /// </summary>
    public IEnumerable<string> Lines => listBoxAggregates.Items.Cast<Entry>().Select(e => e.ToString()).ToArray();

    public SeqEventCollectionChannel? SelectedAggregate
    {
        get => (listBoxAggregates.SelectedItem as Entry)?.Aggregate;
        // Finds the row whose aggregate is == to the value. If no row matches, the lookup yields
        // null.
        set => listBoxAggregates.SelectedItem = listBoxAggregates.Items.Cast<Entry>().FirstOrDefault(e => e.Aggregate == value);
    }

    public void EditSelected() => Run(edit);

    public void DeleteSelected() => Run(delete);

    /// <summary>
    /// Edit, Delete and a double-click all run through here. Without a selection, nothing happens.
    /// </summary>
    private void Run(Action<SeqEventCollectionChannel> action)
    {
        var selected = SelectedAggregate;
        if (selected == null) return;
        action(selected);
        // Reload replaces every Entry object, so the old selection is lost. The next line restores
        // it by aggregate. An aggregate that was deleted has no matching row.
        Reload();
        SelectedAggregate = selected;
    }

    private void Reload()
    {
        listBoxAggregates.Items.Clear();
        foreach (var aggregate in aggregates()) listBoxAggregates.Items.Add(new Entry(aggregate));
        // A non-empty list always starts with its first row selected, so the buttons are enabled
        // at once.
        if (listBoxAggregates.Items.Count > 0) listBoxAggregates.SelectedIndex = 0;
        UpdateButtons();
    }

    /// <summary>
    /// The chained assignment gives both buttons the same state: enabled only when a row is
    /// selected.
    /// </summary>
    private void UpdateButtons() => buttonEdit.Enabled = buttonDelete.Enabled = listBoxAggregates.SelectedItem != null;

    private sealed class Entry(SeqEventCollectionChannel aggregate)
    {
        public SeqEventCollectionChannel Aggregate { get; } = aggregate;

        /// <summary>
        /// The pattern fails on null and on any length other than 3, and then only the name is
        /// shown. A full row looks like "Tree (R: Tree R, G: Tree G, B: Tree B)".
        /// </summary>
        public override string ToString() => Aggregate.AggregateChannels is { Length: 3 } rgb
            ? $"{Aggregate.GridDisplayName} (R: {rgb[0].GridDisplayName}, G: {rgb[1].GridDisplayName}, B: {rgb[2].GridDisplayName})"
            : Aggregate.GridDisplayName;
    }
}
