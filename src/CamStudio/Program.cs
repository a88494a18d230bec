using System;
using System.Windows.Forms;
using ELDETEC.Apps.CamStudio.Views;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace ELDETEC.Apps.CamStudio
{
    internal static class Program
    {
        /// <summary>
        /// Sends the log to the settings' log file at their log level and above, then runs the
        /// main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var config = new LoggingConfiguration();
            config.AddRule(MainForm.Settings.LogLevel, LogLevel.Fatal, new FileTarget("logfile") { FileName = MainForm.Settings.LogFile });
            LogManager.Configuration = config;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
