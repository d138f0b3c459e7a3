/*
 * Event data carrying one flag, HasItems, set in the constructor.
 */
namespace ZenriVel.Sequence;

public class UndoRedoStatusEventArgs : EventArgs
{
    public UndoRedoStatusEventArgs(bool hasItems)
    {
        HasItems = hasItems;
    }

    public bool HasItems { get; }
}
