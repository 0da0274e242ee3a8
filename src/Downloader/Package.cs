using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace AntiMalwareToolkit.Downloader
{
    /// <summary>
    /// A tool listed in a repository's package list.
    /// </summary>
    public class Package
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Company { get; set; }

        public string Version { get; set; }

        public string License { get; set; }

        public string Homepage { get; set; }

        /// <summary>
        /// Platforms (win11, win10, win8, win7, custom) the tool does not work on.
        /// </summary>
        public List<string> Incompatible { get; set; } = new();

        /// <summary>
        /// Platforms for which the tool is checked by default.
        /// </summary>
        public List<string> Packages { get; set; } = new();

        /// <summary>
        /// Name of the file the download is saved as.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Address the file is downloaded from.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Local path where the download manager saved the file.
        /// </summary>
        [JsonIgnore]
        public string Download { get; set; }
    }
}
