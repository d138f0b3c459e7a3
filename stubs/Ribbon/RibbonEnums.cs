// Stand-in for the WinForms Ribbon library (the open-source "Office Ribbon" for Windows Forms, namespace
// System.Windows.Forms), which no registry serves: the enums and event types the program uses.
namespace System.Windows.Forms;

/// <summary>How much room a ribbon item takes: Large shows the large image above the text, Medium the small image before it, Compact the small image above the text (as narrow as the text).</summary>
public enum RibbonElementSizeMode
{
    None,
    Compact,
    Medium,
    Large,
}

public enum RibbonButtonStyle
{
    Normal,
    DropDown,
    SplitDropDown,
    DropDownListItem,
}

public enum RibbonOrbStyle
{
    Office_2007,
    Office_2010,
    Office_2010_Extended,
    Office_2013,
}

public class RibbonItemEventArgs : EventArgs
{
    public RibbonItemEventArgs(RibbonItem item)
    {
        Item = item;
    }

    public RibbonItem Item { get; }
}

/// <summary>A list that tells its owner when it changes.</summary>
public class RibbonCollection<T> : System.Collections.ObjectModel.Collection<T>
{
    internal Action? Changed;

    protected override void InsertItem(int index, T item)
    {
        base.InsertItem(index, item);
        Changed?.Invoke();
    }

    protected override void RemoveItem(int index)
    {
        base.RemoveItem(index);
        Changed?.Invoke();
    }

    protected override void SetItem(int index, T item)
    {
        base.SetItem(index, item);
        Changed?.Invoke();
    }

    protected override void ClearItems()
    {
        base.ClearItems();
        Changed?.Invoke();
    }
}
