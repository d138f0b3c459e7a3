using System.Reflection;
using ZenriVel.Sequencer;

// The tests share the program's settings, files and services, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sequencer.Tests;

/// <summary>Builds the program's services once, as Program's application object does at start.</summary>
internal static class TestHost
{
    private static readonly Lazy<Program.SequencerApp> App = new(() => new Program.SequencerApp());

    /// <summary>Also starts the UI thread, so Mono's WinForms context posts there even when a test builds its forms itself.</summary>
    public static Program.SequencerApp Init()
    {
        _ = Ui.Value;
        return App.Value;
    }

    /// <summary>
    /// The program's UI thread: an STA thread running a message loop for the whole test run, so the
    /// windows the tests leave behind still answer calls marshalled to them. Each modal dialog opened
    /// on it is answered (No unless RunSta is told otherwise) and the texts of its controls are kept.
    /// </summary>
    private static readonly Lazy<Control> Ui = new(() =>
    {
        Control? ui = null;
        Exception? error = null;
        using var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            try
            {
                // Mono's WinForms context posts (awaits' continuations) to a control of the thread that first uses it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                _ = App.Value;
            // Under Mono the first file dialog built in this process may fail (a clash in its shared table of drives);
            // building one here keeps that out of the program's windows.
                try { new OpenFileDialog().Dispose(); } catch (ArgumentException) { }
                ui = new Control();
                _ = ui.Handle;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (_, _) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Mono's file dialog reads its folder on a thread that then calls back into it (and ends the
                        // process if the dialog is gone): it is left open a second first.
                        if (dialog.GetType().Name == "DialogForm")
                        {
                            if (dialog != fileDialog) (fileDialog, fileDialogShown) = (dialog, DateTime.Now);
                            if (DateTime.Now - fileDialogShown < TimeSpan.FromSeconds(1)) continue;
                        }

                        var result = answer?.Invoke(dialog) ?? DialogResult.No;
                        if (result == DialogResult.None) continue;
                        dialogTexts.Add(string.Join("\n", Controls(dialog).Select(c => c.Text)));
                        dialog.DialogResult = result;
                    }
                };
                timer.Start();
            }
            catch (Exception e)
            {
                error = e;
            }

            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Assert.True(ready.Wait(30000), "the UI thread did not start");
        // The loop is ended before the test run unloads, so the thread is not aborted into the program's crash path.
        EventHandler stop = (_, _) => ui?.Invoke(new MethodInvoker(Application.ExitThread));
        AppDomain.CurrentDomain.DomainUnload += stop;
        AppDomain.CurrentDomain.ProcessExit += stop;
        return ui ?? throw new TargetInvocationException(error);
    });

    private static List<string> dialogTexts = new();

    private static bool stopped;

    private static Form? fileDialog;

    private static DateTime fileDialogShown;

    private static Func<Form, DialogResult>? answer;

    /// <summary>
    /// Runs body on the program's UI thread; gives the texts of the dialogs it opened. answer, when given, fills in
    /// each dialog and gives its result instead of No (None: the dialog is left to run).
    /// </summary>
    public static List<string> RunSta(Action body, Func<Form, DialogResult>? answer = null)
    {
        // Once the UI thread has stopped, the later tests fail at once rather than each waiting for it.
        Assert.False(stopped, "the UI thread stopped in an earlier test");
        TestHost.answer = answer;
        var texts = dialogTexts = new List<string>();
        Exception? error = null;
        using var done = new ManualResetEventSlim();
        Ui.Value.BeginInvoke(new MethodInvoker(() =>
        {
            try { body(); } catch (Exception e) { error = e; }
            done.Set();
        }));
        stopped = !done.Wait(60000);
        Assert.False(stopped, "the UI thread did not finish");
        TestHost.answer = null;
        if (error != null) throw new TargetInvocationException(error);
        return texts;
    }

    /// <summary>The program's licence service, as its forms get it.</summary>
    public static ZenriVel.DotNetShared.OS.Interfaces.ILORActivation Activation =>
        (ZenriVel.DotNetShared.OS.Interfaces.ILORActivation)ZenriVel.DotNetShared.Global.Services.GetService(typeof(ZenriVel.DotNetShared.OS.Interfaces.ILORActivation));

    public static IEnumerable<Control> Controls(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Controls));

    /// <summary>Runs a non-public method (a handler) of the program's object, as its event would.</summary>
    public static object? Call(object target, string method, params object?[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    /// <summary>A non-public field (a designer control, a dock window) of the program's object.</summary>
    public static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(target);
}
