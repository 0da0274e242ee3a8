using AntiMalwareToolkit.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace AntiMalwareToolkit.Downloader
{
    /// <summary>
    /// Downloads the queued packages one at a time on a worker thread. Events are raised on that
    /// thread, except DownloadPaused and DownloadResumed, which are raised by Pause and Resume.
    /// </summary>
    public static class DownloadManager
    {
        private static readonly List<Download> queue = new();

        // Set while not paused
        private static readonly ManualResetEvent resumed = new(true);

        private static volatile bool skipRequested;
        private static volatile bool stopRequested;
        private static volatile WebRequest request;
        private static volatile DownloadStatus status;

        public static event EventHandler<DownloadEventArgs> DownloadStarted;
        public static event EventHandler<DownloadEventArgs> ProgressChanged;
        public static event EventHandler<DownloadEventArgs> FileDownloaded;
        public static event EventHandler DownloadCompleted;
        public static event EventHandler DownloadPaused;
        public static event EventHandler DownloadResumed;
        public static event EventHandler DownloadAborted;

        public static string DownloadPath { get; set; }

        /// <summary>
        /// Saves each file in a folder named after its category, under DownloadPath.
        /// </summary>
        public static bool UseCategories { get; set; }

        public static DownloadStatus Status => status;

        public static int DownloadCount => queue.Count;

        /// <summary>
        /// Zero-based index of the package being downloaded.
        /// </summary>
        public static int DownloadIndex { get; private set; }

        public static int SuccessfulDownloads { get; private set; }

        public static void Clear()
        {
            queue.Clear();
        }

        public static void AddPackage(Package package, string category)
        {
            queue.Add(new Download(package, category));
        }

        public static void Start()
        {
            DownloadIndex = 0;
            SuccessfulDownloads = 0;
            skipRequested = false;
            stopRequested = false;
            resumed.Set();
            status = DownloadStatus.Downloading;

            new Thread(Run) { IsBackground = true }.Start();
        }

        public static void Pause()
        {
            resumed.Reset();
            DownloadPaused?.Invoke(null, EventArgs.Empty);
        }

        public static void Resume()
        {
            resumed.Set();
            DownloadResumed?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Abandons the current file and goes on with the next.
        /// </summary>
        public static void Skip()
        {
            skipRequested = true;
            request?.Abort();
        }

        /// <summary>
        /// Abandons the current file and the rest of the queue.
        /// </summary>
        public static void Stop()
        {
            stopRequested = true;
            request?.Abort();
        }

        private static void Run()
        {
            for (DownloadIndex = 0; DownloadIndex < queue.Count; DownloadIndex++)
            {
                skipRequested = false;

                var download = queue[DownloadIndex];
                var state = new DownloadState();
                state.Successful = DownloadFile(download, state);

                if (stopRequested)
                {
                    break;
                }

                if (state.Successful)
                {
                    SuccessfulDownloads++;
                }

                FileDownloaded?.Invoke(null, new DownloadEventArgs(download, state));
            }

            DownloadCompleted?.Invoke(null, EventArgs.Empty);

            if (stopRequested)
            {
                DownloadAborted?.Invoke(null, EventArgs.Empty);
            }

            // Idle only once the events have been handled, so a window waiting for Idle to close
            // is still there for them.
            status = DownloadStatus.Idle;
        }

        // Saves one package's file; what was written of it is deleted when it fails or is abandoned.
        private static bool DownloadFile(Download download, DownloadState state)
        {
            var package = download.Package;
            var folder = UseCategories ? Path.Combine(DownloadPath, download.Category) : DownloadPath;
            package.Download = Path.Combine(folder, package.FileName);

            try
            {
                Directory.CreateDirectory(folder);

                var webRequest = (HttpWebRequest)WebRequest.Create(package.Url);
                webRequest.UserAgent = Program.UserAgent;
                request = webRequest;

                using var response = webRequest.GetResponse();
                state.Response = response;
                state.BytesAvailable = response.ContentLength;
                DownloadStarted?.Invoke(null, new DownloadEventArgs(download, state));

                using (var stream = response.GetResponseStream())
                using (var file = File.Create(package.Download))
                {
                    var buffer = new byte[16384];
                    int read;

                    while (WaitWhilePaused() && (read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        file.Write(buffer, 0, read);
                        state.BytesReceived += read;
                        ProgressChanged?.Invoke(null, new DownloadEventArgs(download, state));
                    }
                }

                if (!skipRequested && !stopRequested)
                {
                    return true;
                }
            }
            catch (Exception ex) when (ex is WebException or IOException or UnauthorizedAccessException)
            {
                if (!skipRequested && !stopRequested)
                {
                    Logger.WriteLine($"{package.Name}: {ex.Message}");
                }
            }
            finally
            {
                request = null;
            }

            if (File.Exists(package.Download))
            {
                File.Delete(package.Download);
            }

            return false;
        }

        // Blocks while paused; false once the current file is to be abandoned.
        private static bool WaitWhilePaused()
        {
            while (!resumed.WaitOne(100))
            {
                if (skipRequested || stopRequested)
                {
                    return false;
                }
            }

            return !skipRequested && !stopRequested;
        }
    }
}
