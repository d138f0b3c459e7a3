namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.Linq;
using ZenriVel.Preview;

/// <summary>
/// Edits a prop group: its name and which props and groups belong to it. Members keep their place
/// and rotation in the group's buffer; new members start at the top left, unrotated.
/// </summary>
public partial class FormPropGroup : CommonControls.FormFixedDialog
{
    private sealed class Entry
    {
        internal Entry(PropOrGroupBase item, int orientation, int top, int left)
        {
            Item = item;
            Orientation = orientation;
            Top = top;
            Left = left;
        }

        internal PropOrGroupBase Item { get; }
        internal int Orientation { get; }
        internal int Top { get; }
        internal int Left { get; }

        public override string ToString() => Item.TypeNameSize;
    }

    public FormPropGroup()
    {
        InitializeComponent();
    }

    public string GroupName => textBoxName.Text.Trim();

    public void Object2Form(PropGroup group)
    {
        textBoxName.Text = group.Name;
    }

    public void AddItem(PropOrGroupBase item, bool isMember, int orientation, int top, int left)
    {
        checkedListBoxItems.Items.Add(new Entry(item, orientation, top, left), isMember);
    }

    public void AddRange(IEnumerable<PropOrGroupBase> items, bool isMember)
    {
        foreach (var item in items)
        {
            AddItem(item, isMember, 0, 0, 0);
        }
    }

    /// <summary>Writes the name and the checked members into the group.</summary>
    public void Form2Object(PropGroup group)
    {
        group.Name = GroupName;
        group.MemberList.Clear();
        group.MemberList.AddRange(checkedListBoxItems.CheckedItems.Cast<Entry>().Select(e => new PropGroupMember(e.Item, e.Orientation, e.Top, e.Left)));
        group.Refresh();
    }
}
