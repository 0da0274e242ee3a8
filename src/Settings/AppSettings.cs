/*
 * Holds the user's preferences as plain properties that SettingsManager writes to and reads from
 * JSON and that WebCheck reads to build the proxy; the initializers are the defaults a new
 * instance has when no settings file exists yet.
 */
namespace AntiMalwareToolkit.Settings
{
    /// <summary>
    /// The user's settings, edited in SettingsForm and stored by SettingsManager.
    /// </summary>
    public class AppSettings
    {
        public bool SaveDownloadPath { get; set; }

        public string DownloadPath { get; set; } = "";

        public bool UseCategories { get; set; }

        public bool OpenDownloadFolder { get; set; }

        public bool PurgeDownloads { get; set; }

        /// <summary>
        /// Update checks are on by default; every other flag starts false.
        /// </summary>
        public bool AutoUpdate { get; set; } = true;

        public bool ProxyEnabled { get; set; }

        public string ProxyAddress { get; set; } = "";

        public int ProxyPort { get; set; }

        public bool ProxyAuth { get; set; }

        public string ProxyUsername { get; set; } = "";

        public string ProxyPassword { get; set; } = "";
    }
}
