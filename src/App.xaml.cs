/*
 * Runs as a command-line helper at startup. It expects a mode name and a numeric handle, logs both
 * to a trace file in the temp directory, and prints the DPI returned by DPIAwareness to standard
 * output. Wrong arguments, a handle that can't be parsed or a zero DPI print a resource error
 * message and request shutdown with code -1.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace BrowserWindowHelper
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Exactly two arguments are needed: the mode name first, then the handle as a decimal
            // number.
            if (e.Args.Length != 2)
            {
                Console.WriteLine(BrowserWindowHelper.Properties.Resources.cmd_requirements_error);
                Application.Current.Shutdown(-1);
                return;
            }

            try
            {
                IntPtr handle;
                float dpi;

                // The log is appended to, flushed on every write, and drops messages when the disk
                // is full, so logging itself doesn't stop the DPI query.
                using (var listener = new Microsoft.VisualBasic.Logging.FileLogTraceListener("BririRiaPresenterBrowserWindowHelper")
                {
                    DiskSpaceExhaustedBehavior = Microsoft.VisualBasic.Logging.DiskSpaceExhaustedOption.DiscardMessages,
                    Append = true,
                    Location = Microsoft.VisualBasic.Logging.LogFileLocation.TempDirectory,
                    BaseFileName = "BririRiaPresenterBrowserWindowHelper",
                    AutoFlush = true,
                    TraceOutputOptions = TraceOptions.DateTime
                })
                {
                    Trace.Listeners.Add(listener);
                }

                Trace.TraceInformation(e.Args[0] + " " + e.Args[1]);

                // Text such as "65537" becomes handle 65537; non-numeric or out-of-range text
                // throws here and reaches the catch below.
                handle = new IntPtr(Convert.ToInt32(e.Args[1], BrowserWindowHelper.Properties.Resources.Culture));

                // DPIAwareness gives 0 for a DPI it couldn't get, which ends in the error message.
                switch (e.Args[0])
                {
                    case "PerMonitorDpiForWindow":
                        dpi = DPIAwareness.PerMonitorDpiForWindow(handle);
                        // The throw expression turns a 0 result into an exception, so it ends in
                        // the same error path as a parse failure.
                        Console.WriteLine(dpi != 0.0f ? dpi : throw new InvalidOperationException());
                        break;
                    // In this mode the parsed handle is passed on as a monitor handle, not a
                    // window handle.
                    case "PerMonitorDpi":
                        dpi = DPIAwareness.PerMonitorDpi(handle);
                        Console.WriteLine(dpi != 0.0f ? dpi : throw new InvalidOperationException());
                        break;
                    // An unknown mode prints nothing and falls through to shutdown with code 0.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                Console.WriteLine(BrowserWindowHelper.Properties.Resources.get_dpi_error);
                Application.Current.Shutdown(-1);
            }

            Application.Current.Shutdown(0);
        }
    }
}
