using ZenriVel.DotNetShared;

namespace ZenriVel.CommonControls;

/// <summary>
/// Runs a job on a worker thread while a modal progress dialog is shown. The job reports progress in
/// percent and its messages into the LORResult; an exception it throws ends up in Error.
/// </summary>
public class FormRunTask : Form
{
    private readonly Action<IProgress<int>, LORResult> job;
    private readonly LORResult result;
    private readonly ProgressBar progressBar = new() { Dock = DockStyle.Top, Height = 22 };

    public FormRunTask(string caption, Action<IProgress<int>, LORResult> job, LORResult result)
    {
        this.job = job;
        this.result = result;
        Text = caption;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        ControlBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(360, 50);
        Padding = new Padding(12);
        Controls.Add(progressBar);
    }

    public Exception? Error { get; private set; }

    protected override async void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Progress<T> made on the UI thread reports back on it.
        var progress = new Progress<int>(p => progressBar.Value = Math.Max(0, Math.Min(100, p)));
        try
        {
            await Task.Run(() => job(progress, result));
        }
        catch (Exception ex)
        {
            Error = ex;
        }
        DialogResult = Error == null ? DialogResult.OK : DialogResult.Abort;
    }
}
