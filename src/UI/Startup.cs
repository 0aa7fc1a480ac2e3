using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Activation;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.ReactiveTelemetry;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Updater;
using SelsaRen.Propagate.UI.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace SelsaRen.Propagate.UI
{
    internal class Startup
    {
        public const string APPLICATION_MUTEX = "PropagateMutex";

        /// <summary>
        /// Display & log exception from within a Forms application main thread...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            DisplayException(e.Exception);
        }

        private static void ApplicationOnApplicationExit(object sender, EventArgs e)
        {
            Telemetry.Instance.Stop();
        }

        /// <summary>
        /// Display & log exception from within any other thread...
        /// Won't work for exceptions thrown in background threads created by BackgroundWorker components,
        /// since those already catch exceptions and bubble them in a RunWorkerCompleted event.
        /// Exceptions in such event handlers, or exceptions in manually created threads, will be caught here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;
            if (exception == null)
            {
                MetroMessage.Warning(null, e.ExceptionObject.ToString(), MessageBoxButtons.OK);
                return;
            }
            DisplayException(exception);
        }

        /// <summary>
        ///     Display exception in a message box and log it
        /// </summary>
        /// <param name="e"></param>
        private static void DisplayException(Exception e)
        {
            ErrorHandlingSupport.HandleCrash(null, e, true);
        }

        /// <summary>
        /// The /log argument enables debug logging and is removed from the arguments; any other
        /// arguments keep their order. Example: { "a", "/LOG", "b" } becomes { "a", "b" }.
        /// </summary>
        private static void InitLogging(ref string[] arguments)
        {
            // Set the presence of the '/log' command-line argument as the trigger
            // to enable error logging, otherwise logging will be disabled
            if (arguments.Length > 0 && IsLogArgumentApplied(arguments))
            {
                Logger.Level = (LoggingLevel.Debug);
                if (arguments.Length > 1)
                {
                    // Sized for exactly one /log match; more than one match leaves null entries at
                    // the end.
                    string[] remainingArguments = new string[arguments.Length - 1];
                    int counter = 0;
                    foreach (string arg in arguments.Where(t => string.Compare(t, "/log", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        remainingArguments[counter] = arg;
                        counter++;
                    }
                    arguments = remainingArguments;
                }
                else
                {
                    arguments = new string[0];
                }
            }
            else
            {
                Logger.Level = LoggingLevel.None;
            }

            Logger.LogFolder = Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Log");
            Logger.LogFileName = ProductInfo.Instance.ProductName.Replace(" ", "") 
                                + "." 
                                + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) 
                                + ".log";

            // 10 * 1024 * 1024 = 10,485,760 bytes.
            Logger.MaxLogSize = 10 * 1024 * 1024;
        }


        private static bool IsLogArgumentApplied(System.Collections.Generic.IEnumerable<string> arguments)
        {
            return arguments.Any(t => string.Compare(t, "/log", StringComparison.OrdinalIgnoreCase) == 0);
        }

        [STAThread]
        private static int Main(string[] args)
        {
            // Must run first: the log folder, the options file path and the product name all come
            // from ProductInfo.
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);

            // The mutex is owned for the whole run and released on dispose; whether ownership was
            // granted is not checked.
            using (Mutex mutex = new Mutex(true, APPLICATION_MUTEX))
            {
                // Handlers are attached before any other startup work, so errors during logging,
                // options or telemetry setup are reported as well.
                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                InitLogging(ref args);

                Logger.Info("{0} {1}", ProductInfo.Instance.ProductName, ProductInfo.Instance.FormatVersion);
            
                // Options are loaded before telemetry starts, because telemetry reads its settings
                // from GuiOptions.
                GuiOptions.Instance.Load();
                Application.ApplicationExit += ApplicationOnApplicationExit;
                Telemetry.Instance.Initialize(ActivationManager.Instance()
                    .State.ToString(), GuiOptions.Instance);
                Telemetry.Instance.Start();

                StartGui();

                return 0;
            }
        }

        private static void StartGui()
        {
            SkinManager.EnableFormSkins();

            UserLookAndFeel.Default.SetSkinStyle(GuiOptions.Instance.Theme);

            // Application.Exit does not return from this method, so the method returns itself
            // after an update and the main window is not opened.
            if (ProductUpdater.CheckForUpdatesAndRenewalAtStartup(null, GuiOptions.Instance))
            {
                // Close the app if the update was required and it was downloaded/run
                Application.Exit();
                return;
            }

            Application.Run(new ScriptsForm());
        }
    }
}
