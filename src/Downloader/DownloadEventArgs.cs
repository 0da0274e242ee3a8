using System;
using System.Net;

namespace AntiMalwareToolkit.Downloader
{
    public enum DownloadStatus
    {
        Idle,
        Downloading
    }

    /// <summary>
    /// A queued package and the category (repository name) it was queued under.
    /// </summary>
    public class Download
    {
        public Download(Package package, string category)
        {
            Package = package;
            Category = category;
        }

        public Package Package { get; }

        public string Category { get; }
    }

    /// <summary>
    /// Progress of the file being downloaded.
    /// </summary>
    public class DownloadState
    {
        public WebResponse Response { get; internal set; }

        public long BytesReceived { get; internal set; }

        /// <summary>
        /// Length given by the server, or -1 when it gave none.
        /// </summary>
        public long BytesAvailable { get; internal set; }

        public bool Successful { get; internal set; }
    }

    public class DownloadEventArgs : EventArgs
    {
        public DownloadEventArgs(Download download, DownloadState state)
        {
            Download = download;
            State = state;
        }

        public Download Download { get; }

        public DownloadState State { get; }
    }
}
