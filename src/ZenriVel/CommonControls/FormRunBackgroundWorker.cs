using System.ComponentModel;

namespace ZenriVel.CommonControls;

/// <summary>
/// Runs a BackgroundWorker while a modal progress dialog is shown, then closes. Error and Result hold
/// what the worker finished with.
/// </summary>
public class FormRunBackgroundWorker : Form
{
    private readonly BackgroundWorker worker;
    private readonly object? argument;
    private readonly ProgressBar progressBar = new() { Dock = DockStyle.Top, Height = 22, Style = ProgressBarStyle.Marquee };
    private readonly Button buttonCancel = new() { Text = "Cancel", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

    public FormRunBackgroundWorker(string caption, BackgroundWorker worker, object? argument)
    {
        this.worker = worker;
        this.argument = argument;
        Text = caption;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        ControlBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(360, 80);
        Padding = new Padding(12);
        buttonCancel.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 33);
        buttonCancel.Visible = worker.WorkerSupportsCancellation;
        buttonCancel.Click += (_, _) => { buttonCancel.Enabled = false; worker.CancelAsync(); };
        Controls.Add(buttonCancel);
        Controls.Add(progressBar);
    }

    public Exception? Error { get; private set; }

    public object? Result { get; private set; }

    public bool Cancelled { get; private set; }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        worker.ProgressChanged += Worker_ProgressChanged;
        worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        worker.RunWorkerAsync(argument);
    }

    private void Worker_ProgressChanged(object? sender, ProgressChangedEventArgs e)
    {
        progressBar.Style = ProgressBarStyle.Continuous;
        progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
    }

    private void Worker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        worker.ProgressChanged -= Worker_ProgressChanged;
        worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
        Error = e.Error;
        Cancelled = e.Cancelled;
        if (e.Error == null && !e.Cancelled)
            Result = e.Result;
        DialogResult = e.Error == null && !e.Cancelled ? DialogResult.OK : DialogResult.Cancel;
    }
}
