/*
 * Drives the main window's download queue end to end against the shared stub server. Each test
 * starts the server with the settings it needs, opens the window through MainWindow.Run, then
 * clicks buttons or answers dialogs. It pumps messages until DownloadManager reaches the expected
 * status. It then checks the files under stub.Downloads, the form's labels and buttons, and the
 * programs the stub records as started.
 */
using AntiMalwareToolkit.Downloader;
using AntiMalwareToolkit.Properties;
using AntiMalwareToolkit.Tests.Support;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AntiMalwareToolkit.Tests
{
    /// <summary>
    /// Every class in the "stub server" collection gets the same StubServer instance through its
    /// constructor, and xUnit runs the collection's tests one after another.
    /// </summary>
    [Collection("stub server")]
    public class DownloadTests
    {
        private readonly StubServer stub;

        public DownloadTests(StubServer stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// With categories on, each file goes into a subfolder named after its repository. For
        /// example, Saved("Security Tools", "scanner-one.exe") is stub.Downloads/Security
        /// Tools/scanner-one.exe.
        /// </summary>
        private string Saved(string category, string file) => Path.Combine(stub.Downloads, category, file);

        [Fact]
        public void DownloadSavesTheCheckedPackagesPerRepositoryAndOpensTheFolder()
        {
            // useCategories makes files land where Saved looks. openFolder makes the end of the
            // queue start explorer on the download folder, which is checked at the end.
            stub.Start(useCategories: true, openFolder: true);
            MainWindow.Run(form =>
            {
                Ui.Click(form, "btnDownload");

                // Only the checked packages are queued; the one whose file is missing fails and the queue goes on.
                Assert.Equal(3, DownloadManager.DownloadCount);
                // The count is read right after the click, so it is the number queued, failures
                // included. Waiting for Idle lets the whole queue finish before any file is
                // checked.
                Ui.PumpUntil(() => DownloadManager.Status == DownloadStatus.Idle);

                // The server pads each file to its package's size, so the exact length shows that
                // the whole transfer was saved.
                Assert.Equal(400000, new FileInfo(Saved("Security Tools", "scanner-one.exe")).Length);
                Assert.Equal(350000, new FileInfo(Saved("Cleanup Tools", "temp-sweeper.exe")).Length);
                Assert.False(File.Exists(Saved("Cleanup Tools", "withdrawn-tool.exe")));
                // Three queued minus the missing file gives two successes. A failed item still
                // ends with DownloadComplete in green.
                Assert.Equal(2, DownloadManager.SuccessfulDownloads);

                var result = Ui.Get<Label>(form, "lblResults");
                Assert.Equal(Resources.DownloadComplete, result.Text);
                Assert.Equal(Color.Green, result.ForeColor);
                Assert.Equal(Resources.Download, Ui.Get<Button>(form, "btnDownload").Text);
                // The folder opened is the download root, not one of the category folders.
                Assert.Equal(new[] { "explorer.exe " + stub.Downloads }, stub.ProgramsStarted());
            });
        }

        [Fact]
        public void PauseHoldsTheTransferAndResumeGoesOn()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // This package is large (23.84 MB) so the transfer is still running while the test
                // pauses and resumes it.
                MainWindow.CheckOnly(form, "Big Rescue Disk");
                MainWindow.StartDownload(form);
                var current = Ui.Get<Label>(form, "lblCurrent");
                // Only the total is fixed; the amount received so far depends on timing.
                Assert.EndsWith(" MB of 23.84 MB", current.Text);
                Assert.Equal("Downloading item 1 of 1", Ui.Get<Label>(form, "lblOverall").Text);

                Ui.Click(form, "btnDownload");
                Assert.Equal(Resources.Resume, Ui.Get<Button>(form, "btnDownload").Text);
                // The label is sampled after half a second of pumping while paused. A further 1.5
                // s of pumping must leave it unchanged.
                Ui.Pump(500);
                var held = current.Text;
                Ui.Pump(1500);
                Assert.Equal(held, current.Text);

                Ui.Click(form, "btnDownload");
                Assert.Equal(Resources.Pause, Ui.Get<Button>(form, "btnDownload").Text);
                Ui.PumpUntil(() => current.Text != held);
                // Stops the unfinished transfer so it does not go on after the test's checks.
                DownloadManager.Stop();
            });
        }

        [Fact]
        public void SkipAbandonsTheCurrentFileAndGoesOn()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                MainWindow.CheckOnly(form, "Big Rescue Disk", "Temp Sweeper");
                MainWindow.StartDownload(form);

                // Skip is clicked while the large file is still downloading, so its partial file
                // must be gone and only the second package saved.
                Ui.Click(form, "btnSkip");
                Ui.PumpUntil(() => DownloadManager.Status == DownloadStatus.Idle);

                // Without useCategories, files are saved directly in stub.Downloads.
                Assert.False(File.Exists(Path.Combine(stub.Downloads, "big-rescue-disk.exe")));
                Assert.True(File.Exists(Path.Combine(stub.Downloads, "temp-sweeper.exe")));
                // A skipped file is not counted as a success, yet the result still reads
                // DownloadComplete rather than aborted.
                Assert.Equal(1, DownloadManager.SuccessfulDownloads);
                Assert.Equal(Resources.DownloadComplete, Ui.Get<Label>(form, "lblResults").Text);
            });
        }

        [Fact]
        public void CancelAsksThenStopsTheQueueAndDeletesThePartialFile()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                MainWindow.CheckOnly(form, "Big Rescue Disk", "Temp Sweeper");
                MainWindow.StartDownload(form);

                // Ui.Answer returns the text of the message box it answers. Answering No leaves
                // the download running.
                Assert.StartsWith("Downloads are still being processed.", Ui.Answer(DialogResult.No, () => Ui.Click(form, "btnCancel")));
                Assert.Equal(DownloadStatus.Downloading, DownloadManager.Status);

                // Yes stops the whole queue, so Temp Sweeper is never fetched and the partial file
                // is deleted, leaving the folder empty.
                Ui.Answer(DialogResult.Yes, () => Ui.Click(form, "btnCancel"));
                Ui.PumpUntil(() => DownloadManager.Status == DownloadStatus.Idle);

                Assert.False(Directory.EnumerateFiles(stub.Downloads).Any());
                var result = Ui.Get<Label>(form, "lblResults");
                Assert.Equal(Resources.DownloadAborted, result.Text);
                Assert.Equal(Color.Red, result.ForeColor);
                // After an abort the buttons return to their idle state: Download enabled, Cancel
                // disabled.
                Assert.True(Ui.Get<Button>(form, "btnDownload").Enabled);
                Assert.False(Ui.Get<Button>(form, "btnCancel").Enabled);
            });
        }

        [Fact]
        public void ClosingDuringADownloadAsksFirst()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                MainWindow.CheckOnly(form, "Big Rescue Disk");
                MainWindow.StartDownload(form);

                // Closing the window asks the same question, and No cancels the close.
                Ui.Answer(DialogResult.No, form.Close);
                Assert.True(form.Visible);
                Assert.Equal(DownloadStatus.Downloading, DownloadManager.Status);

                Ui.Answer(DialogResult.Yes, form.Close);
                // Status is Idle right after Close, with no pumping, so the download is stopped
                // inside Close itself.
                Assert.Equal(DownloadStatus.Idle, DownloadManager.Status);
                Assert.False(form.Visible);
                Assert.False(File.Exists(Path.Combine(stub.Downloads, "big-rescue-disk.exe")));
            });
        }

        [Fact]
        public void RunStartsTheDownloadedFileAndClosingPurgesIt()
        {
            // purge makes closing the window delete the files that were downloaded.
            stub.Start(purge: true);
            var file = Path.Combine(stub.Downloads, "scanner-one.exe");
            MainWindow.Run(form =>
            {
                MainWindow.CheckOnly(form, "Scanner One");
                Ui.Click(form, "btnDownload");
                Ui.PumpUntil(() => DownloadManager.Status == DownloadStatus.Idle);

                // Run acts on the selected tree node, so the node is selected before the
                // context-menu item is clicked.
                form.tvwApps.SelectedNode = MainWindow.Node(form, "Scanner One");
                Ui.Click(form, "cmuRun");
                // The started program logs its own path, which here is the saved file's full path.
                Ui.PumpUntil(() => stub.ProgramsStarted().Length == 1);
                Assert.Equal(file, stub.ProgramsStarted()[0]);

                form.Close();
                // The file is already gone when Close returns, so the purge runs during closing.
                Assert.False(File.Exists(file));
            });
        }
    }
}
