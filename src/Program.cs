using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer;

static class Program
{
    internal static SequencerApp MainApp { get; private set; }

    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
        ApplicationConfiguration.Initialize();

        // we need to make sure that we don't have multiple sequencers running at the same time
        // to do this, a common way is to create a mutex and then check if it already exists
        // this works, but what's even better is to use the built in ability in the Microsoft.VisualBasic.ApplicationServices
        // ability to create a "single instance app" and even process the command line args automatically for us.

        // Element 0 is the program's own path; Run takes only the arguments, which a later launch forwards.
        // Paths are made absolute here, as the running window may resolve them in another folder.
        var args = Environment.GetCommandLineArgs().Skip(1).Select(a => a.StartsWith("-") ? a : Path.GetFullPath(a)).ToArray();

        MainApp = new SequencerApp();
        MainApp.Run(args);
    }

    internal class SequencerApp : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        public SequencerApp()
        {
            // This must be set before Run. It makes a later launch forward its arguments to this
            // process through StartupNextInstance instead of opening a second window.
            IsSingleInstance = true; // this is what gives us the startupNextInstance ability also

            // Initialize Global services, including logging and such, early on in the app startup.
            ZenriVel.DotNetShared.Global.Init(Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder()
                .ConfigureServices((services) =>
                {
                    // setup our dependency injection context options
                    services.AddSingleton<ZenriVel.DotNetShared.OS.Interfaces.ISettings, ZenriVel.OS.Windows.LORRegistry>();
                    services.AddSingleton<ZenriVel.DotNetShared.OS.Interfaces.IPostInstall, ZenriVel.OS.Windows.PostInstall>();
                    services.AddSingleton<ZenriVel.DotNetShared.OS.Interfaces.ILORPath, ZenriVel.DotNetShared.LORPath>();
                    // The log factory depends on the path service and on the minimum level from
                    // settings, so settings are read once, when the log factory is first resolved.
                    services.AddSingleton(sp => ZenriVel.DotNetShared.LORLogFactory.Create(sp.GetRequiredService<ZenriVel.DotNetShared.OS.Interfaces.ILORPath>(),
                      sp.GetRequiredService<ZenriVel.DotNetShared.OS.Interfaces.ISettings>().MinLogLevel));
                    // ILoggerFactory resolves to the same underlying factory, so disposing it in
                    // the crash path also stops every ILogger taken from DI.
                    services.AddSingleton<Microsoft.Extensions.Logging.ILoggerFactory>(sp => sp.GetRequiredService<ZenriVel.DotNetShared.LORLogFactory>().LogFactory);
                    services.AddSingleton< ZenriVel.DotNetShared.OS.Interfaces.ILORActivation, ZenriVel.OS.Windows.WinActivation.LORActivation>();
                    services.AddSingleton<ZenriVel.DotNetShared.OS.Interfaces.ISystemInfo, ZenriVel.OS.Windows.SystemInfo>();

                }).Build().Services);

            StartupNextInstance += SequencerApp_StartupNextInstance;
            UnhandledException += SequencerApp_UnhandledException;
        }

        protected override void OnCreateSplashScreen()
        {
            // In the newer winforms, the "Splash" screen is just a normal form displayed like any other, not with a special splash.show() method.
            SplashScreen = new FormSplash();
        }

        protected override void OnCreateMainForm()
        {
            // we don't use Application.Run().  the ApplicationContext code handles all this so we just need to create the mainform
            // StartupNextInstance will handle a brand new instance and warm activation as long as the IsSingleInstance is true.

            var splash = SplashScreen as FormSplash;
            // The splash form is handed to the main form, which is then responsible for it. The
            // cast yields null if the splash is not a FormSplash.
            MainForm = new Form1(splash);
        }

        private void SequencerApp_UnhandledException(object sender, global::Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs e)
        {
            // not sure why, but it would randomly throw this exception. 
            // there wasn't an easy way to figure out what was going on.  just hide it.

            if (e.Exception.Message.StartsWith("WGL: Failed to make context current:"))
            {
                // Only this one message prefix is swallowed, and the app keeps running. Every
                // other exception takes the report path and then closes.
                e.ExitApplication = false;
                return;
            }

            string? messageLine2 = null;

            // The handler is synchronous, so it blocks until the prompt is dismissed and any
            // report is sent. Only then does the application exit.
            var uiContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                ProcessUnhandledException("Unhandled Exception", e.Exception, messageLine2).GetAwaiter().GetResult();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(uiContext);
            }

            e.ExitApplication = true;
        }


        private async Task ProcessUnhandledException(string exceptionType, Exception e, string? messageLine2 = null)
        {
            // A second crash while the first dialog is still open returns here, so only one prompt
            // and one report are made per process.
            if (ZenriVel.Telemetry.LogTransmit.ReceivedUnhandled) return;

            // only report 1 error per session
            ZenriVel.Telemetry.LogTransmit.ReceivedUnhandled = true;

            var logFactory = ZenriVel.DotNetShared.Global.Services.GetService<ZenriVel.DotNetShared.LORLogFactory>();
            var post = ZenriVel.DotNetShared.Global.Services.GetService<ZenriVel.DotNetShared.OS.Interfaces.IPostInstall>();
            // If Global.Services was never initialized or is missing these registrations, no
            // prompt is shown at all. The flag above is still set.
            if (logFactory == null || post == null) return;

            try
            {
                var error = e.ToString();

                var logger = logFactory.LogFactory.CreateLogger("UnhandledException");
                logger.LogError($"{exceptionType}: {error}");

                // we're crashing so shut down logging
                logFactory.LogFactory.Dispose();
                var logFile = logFactory.GetNewestLogfile();

                // make a copy of the log in the logfile location if possible.  this is that they can attach to a support ticket
                var dir = Path.GetDirectoryName(logFile);

                var promptText = "The application experienced an unexpected error and is about to close.\n\n";
                // If there is no log file, only the short notice is shown, without the report
                // offer. Any messageLine2 text is also dropped.
                if (logFile == null || string.IsNullOrEmpty(dir))
                {
                    // no logs, just prompt
                    CommonControls.FlexibleMessageBox.Show(promptText, Application.ProductName);
                    return;
                }

                string ext = Path.GetExtension(logFile);
                var basename = Path.GetFileNameWithoutExtension(logFile);
                var timeStamp = DateTime.Now.ToString("-yyyyMMdd-HHmmss");
                // The copy goes in an "Errors" subfolder next to the live log, with a
                // second-resolution timestamp. For example, app.log becomes
                // Errors\app-20240131-142507.log. A second crash in the same second overwrites it.
                var copyName = Path.Combine(dir, "Errors", basename + timeStamp + ext);
                Directory.CreateDirectory(Path.GetDirectoryName(copyName)!);
                File.Copy(logFile, copyName, true);

                if (!string.IsNullOrEmpty(messageLine2)) promptText += messageLine2 + "\n\n";

                promptText += $"If you are connected to the Internet, click 'Yes' to send a report directly to Brightline.\n" +
                              $"The report will be anonymous and you will not receive any feedback from Brightline.\n\n" +
                              $"Alternatively, you can connect to https://helpdesk.brightline.example/, create a ticket, and attach this file:\n" +
                              $"{copyName}";

                var answer = CommonControls.FlexibleMessageBox.Show(promptText, Application.ProductName, global::System.Windows.Forms.MessageBoxButtons.YesNo);

                if (answer == global::System.Windows.Forms.DialogResult.Yes)
                {
                    // The dialog shows whatever text SendReport returns. The raw log file is sent,
                    // not the timestamped copy, so the copy stays on disk for a support ticket.
                    CommonControls.FlexibleMessageBox.Show(await ZenriVel.Telemetry.LogTransmit.SendReport(Application.ProductName, error, logFile, post.AppVersionText), Application.ProductName);
                }
            }
            catch (Exception)
            {
                //not really much we can do to recover from an error in an error handler
            }
        }
        void ActivateMainForm(IEnumerable<string> commandLine)
        {
            Form1? _mainForm = MainForm as Form1;
            // A launch that arrives before the main form exists is dropped.
            if (_mainForm is null) return;

            if (_mainForm.InvokeRequired)
            {
                // Invoke marshals the call onto the UI thread and re-enters this method there,
                // where InvokeRequired is false, so the activation and argument handling below
                // always run on the form's own thread.
                _mainForm.Invoke(new Action<IEnumerable<string>>(ActivateMainForm), [commandLine]);
                return;
            }

            CommonControls.NativeMethods.ShowRestore(_mainForm);
            _mainForm.Activate();
            _mainForm.ProcessCommandLineArgs(commandLine);
        }

        private void SequencerApp_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs e)
        {
            // hook into the windows messaging system to provide warm activation.  if its already running, it will
            // activate and pass the command line args.  if not, it will startup a new instance and pass the args then also
            // 'upgrade' might run under a different IsSingleInstance instance
            ActivateMainForm(e.CommandLine);
        }
    }
}
