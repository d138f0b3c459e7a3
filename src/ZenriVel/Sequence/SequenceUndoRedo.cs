/*
 * Records undo actions in named transactions on an undo stack and a redo stack. The outermost
 * StartTransaction opens a transaction, nested calls join it through a depth count, and the
 * outermost Dispose commits it if it holds any actions. A Push outside a transaction commits at
 * once. Undo and Redo pop a transaction and replay its actions in reverse inside a new transaction
 * of the same name; the reverse actions those replays push are routed by Commit to the redo stack
 * while undoing, and to the undo stack otherwise.
 */
namespace ZenriVel.Sequence;

// Undo/redo stacks of a sequence. Changes record the action that reverses them; records made while an
// undo runs go to the redo stack and the other way round. Records between StartTransaction and the
// Dispose of its result form one undo step.
public sealed class SequenceUndoRedo
{
    private sealed class Transaction
    {
        public Transaction(string name) { Name = name; }
        public string Name { get; }
        public List<Action> Actions { get; } = new();
    }

    private readonly Stack<Transaction> undoStack = new();
    private readonly Stack<Transaction> redoStack = new();
    private Transaction? open;
    /// <summary>
    /// Nesting count of open scopes; only the outermost scope commits.
    /// </summary>
    private int depth;
    /// <summary>
    /// These flags decide which stack Commit uses and whether the redo stack is kept.
    /// </summary>
    private bool undoing;
    private bool redoing;

    public event EventHandler<UndoRedoStatusEventArgs>? UndoStackStatusChanged;

    public event EventHandler<UndoRedoStatusEventArgs>? RedoStackStatusChanged;

    // Raised whenever a change is recorded (the sequence marks itself unsaved).
    public event EventHandler? Changed;

    public bool HasUndoOperations => undoStack.Count > 0;

    public bool HasRedoOperations => redoStack.Count > 0;

    public string? UndoName => undoStack.Count > 0 ? undoStack.Peek().Name : null;

    public string? RedoName => redoStack.Count > 0 ? redoStack.Peek().Name : null;

    public IDisposable StartTransaction() => StartTransaction(string.Empty);

    public IDisposable StartTransaction(string name)
    {
        // Only the outermost call creates the transaction, so names passed to nested calls are
        // ignored.
        if (depth++ == 0)
        {
            open = new Transaction(name);
        }

        return new TransactionScope(this);
    }

    public void Push(Action undoAction, string name = "")
    {
        if (open != null)
        {
            // Inside a transaction the action joins the open step instead of committing.
            open.Actions.Add(undoAction);
            return;
        }

        var t = new Transaction(name);
        t.Actions.Add(undoAction);
        Commit(t);
    }

    /// <summary>
    /// The value is captured now and passed when the undo runs.
    /// </summary>
    public void Push<T>(Action<T> undoAction, T value, string name) => Push(() => undoAction(value), name);

    public void Undo()
    {
        if (undoStack.Count == 0) return;
        var t = undoStack.Pop();
        undoing = true;
        // The finally clears the flag even if an action throws, so later commits are not routed to
        // redo.
        try { Replay(t); }
        finally { undoing = false; }
        // Status is raised here because Commit does not raise it while undoing or redoing.
        RaiseStatus();
    }

    public void Redo()
    {
        if (redoStack.Count == 0) return;
        var t = redoStack.Pop();
        redoing = true;
        try { Replay(t); }
        finally { redoing = false; }
        RaiseStatus();
    }

    public void ClearUndoRedo()
    {
        undoStack.Clear();
        redoStack.Clear();
        RaiseStatus();
    }

    private void Replay(Transaction t)
    {
        // Replaying inside a transaction gathers the reverse actions it produces into one step
        // with the same name.
        using (StartTransaction(t.Name))
        {
            // Last recorded runs first, e.g. actions A then B are reversed as B then A.
            for (int i = t.Actions.Count - 1; i >= 0; i--)
            {
                t.Actions[i]();
            }
        }
    }

    private void EndTransaction()
    {
        // Inner scopes only decrement the count.
        if (--depth > 0) return;
        var t = open;
        open = null;
        depth = 0;
        // A transaction that recorded nothing is dropped, so no empty undo step appears.
        if (t != null && t.Actions.Count > 0)
        {
            Commit(t);
        }
    }

    private void Commit(Transaction t)
    {
        if (undoing)
        {
            redoStack.Push(t);
        }
        else
        {
            undoStack.Push(t);
            if (!redoing)
            {
                // A fresh change clears the redo history; records made while redoing keep it.
                redoStack.Clear();
            }
        }

        Changed?.Invoke(this, EventArgs.Empty);
        if (!undoing && !redoing)
        {
            RaiseStatus();
        }
    }

    private void RaiseStatus()
    {
        UndoStackStatusChanged?.Invoke(this, new UndoRedoStatusEventArgs(HasUndoOperations));
        RedoStackStatusChanged?.Invoke(this, new UndoRedoStatusEventArgs(HasRedoOperations));
    }

    private sealed class TransactionScope : IDisposable
    {
        private SequenceUndoRedo? owner;

        public TransactionScope(SequenceUndoRedo owner) { this.owner = owner; }

        public void Dispose()
        {
            owner?.EndTransaction();
            // Nulled so a second Dispose does not decrement the depth again.
            owner = null;
        }
    }
}
