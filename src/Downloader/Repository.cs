using System.Collections.Generic;

namespace AntiMalwareToolkit.Downloader
{
    /// <summary>
    /// repositories.json: the repositories whose package lists fill the tree.
    /// </summary>
    public class RepositoryRoot
    {
        public List<Repository> Repositories { get; set; } = new();
    }

    public class Repository
    {
        public string Name { get; set; }

        /// <summary>
        /// Address of the repository's package list (a PackageRoot).
        /// </summary>
        public string Url { get; set; }
    }

    /// <summary>
    /// A repository's package list.
    /// </summary>
    public class PackageRoot
    {
        public List<Package> Data { get; set; } = new();
    }

    /// <summary>
    /// version.json: the newest version of the program.
    /// </summary>
    public class Update
    {
        public string Version { get; set; }
    }
}
