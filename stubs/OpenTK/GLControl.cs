// Stand-in for OpenTK.GLControl (the OpenTK WinForms control package, not served here).
// A UserControl that owns a real OpenGL context on its window. Under Mono the window is an X11
// window of System.Windows.Forms.XplatUIX11, whose display, root window and screen are read from
// that class's static fields; elsewhere a Windows window info is used.
using System.ComponentModel;
using System.Reflection;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK;

public class GLControl : UserControl
{
    private IGraphicsContext? context;
    private IWindowInfo? windowInfo;
    private bool vsync;

    public GLControl()
        : this(GraphicsMode.Default)
    {
    }

    /// <summary>A control whose context takes the given mode (colour, depth, stencil, samples).</summary>
    public GLControl(GraphicsMode mode)
    {
        GraphicsMode = mode;
        SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        DoubleBuffered = false;
    }

    [Browsable(false)]
    public IGraphicsContext? Context => context;

    [Browsable(false)]
    public GraphicsMode GraphicsMode { get; }

    [Browsable(false)]
    public bool HasValidContext => context != null && !context.IsDisposed;

    public bool VSync
    {
        get => vsync;
        set
        {
            vsync = value;
            if (HasValidContext)
            {
                MakeCurrent();
                context!.SwapInterval = value ? 1 : 0;
            }
        }
    }

    public void MakeCurrent()
    {
        if (context == null)
        {
            CreateContext();
        }

        context!.MakeCurrent(windowInfo);
    }

    public void SwapBuffers()
    {
        if (HasValidContext)
        {
            context!.SwapBuffers();
        }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        if (!DesignMode)
        {
            CreateContext();
        }
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
        DestroyContext();
        base.OnHandleDestroyed(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (DesignMode || !HasValidContext)
        {
            e.Graphics.Clear(BackColor);
        }

        base.OnPaint(e);
    }

    // A click gives the control the keyboard focus, as OpenTK's does; Mono would only make it its container's active
    // control, which takes the focus only while the window holds it.
    protected override void OnMouseDown(MouseEventArgs e)
    {
        Focus();
        base.OnMouseDown(e);
    }

    protected override void OnResize(EventArgs e)
    {
        if (HasValidContext)
        {
            context!.Update(windowInfo);
        }

        base.OnResize(e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyContext();
        }

        base.Dispose(disposing);
    }

    private void CreateContext()
    {
        var x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
        if (x11 != null)
        {
            const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            var display = (IntPtr)x11.GetField("DisplayHandle", flags)!.GetValue(null)!;
            var root = (IntPtr)x11.GetField("RootWindow", flags)!.GetValue(null)!;
            var screen = (int)x11.GetField("ScreenNo", flags)!.GetValue(null)!;
            windowInfo = Utilities.CreateX11WindowInfo(display, screen, Handle, root, IntPtr.Zero);
        }
        else
        {
            windowInfo = Utilities.CreateWindowsWindowInfo(Handle);
        }

        // Single-buffered: Mesa's front buffer of a double-buffered window reads back as 0,0,0,0 under Xvfb, while
        // the program finds timing marks and grab handles by reading back the colours it drew there.
        var mode = GraphicsMode;
        var ctx = new GraphicsContext(new GraphicsMode(mode.ColorFormat, mode.Depth, mode.Stencil, mode.Samples, mode.AccumulatorFormat, 1), windowInfo);
        ctx.MakeCurrent(windowInfo);
        ctx.LoadAll();
        ctx.SwapInterval = vsync ? 1 : 0;
        context = ctx;
    }

    private void DestroyContext()
    {
        context?.Dispose();
        context = null;
        windowInfo?.Dispose();
        windowInfo = null;
    }
}
