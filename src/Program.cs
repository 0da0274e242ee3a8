using AntiMalwareToolkit.Forms;
using AntiMalwareToolkit.Settings;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace AntiMalwareToolkit
{
    internal static class Program
    {
        public static AppSettings Settings { get; set; }

        public static string AppVersion => Application.ProductVersion;

        public static string UserAgent => "AntiMalwareToolkit/" + AppVersion;

        /// <summary>
        /// Used when no download folder is set.
        /// </summary>
        public static string DefaultDownloadPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads", "Anti-Malware Toolkit");

        /// <summary>
        /// Set by the update check when the server names a newer version.
        /// </summary>
        public static bool UpdateAvailable { get; set; }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SettingsManager.LoadSettings();
            WebRequest.DefaultWebProxy = WebCheck.Proxy;

            Application.Run(new MainForm());
        }
    }
}
