using System;
using System.IO;
using System.Text.Json;

namespace AntiMalwareToolkit.Settings
{
    /// <summary>
    /// Loads Program.Settings from, and saves it to, a JSON file in the user's application-data
    /// folder.
    /// </summary>
    public static class SettingsManager
    {
        public static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Anti-Malware Toolkit", "settings.json");

        /// <summary>
        /// Reads the settings file, or takes the defaults when there is none yet.
        /// </summary>
        public static void LoadSettings()
        {
            var file = SettingsFile;
            Program.Settings = File.Exists(file) ? JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(file)) : new AppSettings();
        }

        public static void SaveSettings()
        {
            var file = SettingsFile;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(Program.Settings, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
