namespace ZenriVel.CommonControls;

/// <summary>
/// Sends wheel turns over a control to its handlers even when the control does not have the focus.
/// The application-wide message filter holds the control only weakly and is removed when the control
/// is disposed, so it keeps nothing alive. Shift with the vertical wheel counts as horizontal.
/// </summary>
public static class MouseWheelHandler
{
    private const int WM_MOUSEWHEEL = 0x020A;
    private const int WM_MOUSEHWHEEL = 0x020E;

    public static void MemorySafeAdd(Control control, MouseEventHandler vertical, MouseEventHandler horizontal)
    {
        var filter = new Filter(control, vertical, horizontal);
        Application.AddMessageFilter(filter);
        control.MouseWheel += filter.OnMouseWheel;
        control.Disposed += (_, _) =>
        {
            Application.RemoveMessageFilter(filter);
            control.MouseWheel -= filter.OnMouseWheel;
        };
    }

    private sealed class Filter : IMessageFilter
    {
        private readonly WeakReference<Control> target;
        private readonly MouseEventHandler vertical;
        private readonly MouseEventHandler horizontal;

        public Filter(Control control, MouseEventHandler vertical, MouseEventHandler horizontal)
        {
            target = new WeakReference<Control>(control);
            this.vertical = vertical;
            this.horizontal = horizontal;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL && m.Msg != WM_MOUSEHWHEEL)
                return false;
            if (!target.TryGetTarget(out var control) || control.IsDisposed || !control.Visible || !control.IsHandleCreated)
                return false;

            var pt = control.PointToClient(Cursor.Position);
            if (!control.ClientRectangle.Contains(pt))
                return false;

            int delta = (short)((long)m.WParam >> 16);
            Dispatch(control, m.Msg == WM_MOUSEHWHEEL, pt, delta);
            return true;
        }

        public void OnMouseWheel(object? sender, MouseEventArgs e)
        {
            if (sender is Control control)
                Dispatch(control, false, e.Location, e.Delta);
        }

        private void Dispatch(Control control, bool horizontalWheel, Point pt, int delta)
        {
            var args = new MouseEventArgs(Control.MouseButtons, 0, pt.X, pt.Y, delta);
            if (horizontalWheel || (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                horizontal(control, args);
            else
                vertical(control, args);
        }
    }
}
