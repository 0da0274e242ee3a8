using AntiMalwareToolkit.Controls;
using AntiMalwareToolkit.Downloader;
using AntiMalwareToolkit.Logging;
using AntiMalwareToolkit.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    public partial class MainForm : Form
    {
        private DebugLogForm debugLogForm;

        private readonly Dictionary<string, string> platforms = new()
        {
            { "Windows 11", "win11" },
            { "Windows 10", "win10" },
            { "Windows 8.1", "win8" },
            { "Windows 7", "win7" },
            { "Custom", "custom" }
        };

        private readonly List<string> downloadedFiles = new();

        public MainForm()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Setup manager callback events
            DownloadManager.DownloadStarted += OnDownloadStarted;
            DownloadManager.ProgressChanged += OnDownloadProgressChanged;
            DownloadManager.FileDownloaded += OnDownloadFileCompleted;
            DownloadManager.DownloadCompleted += OnDownloadCompleted;
            DownloadManager.DownloadPaused += OnDownloadPaused;
            DownloadManager.DownloadResumed += OnDownloadResumed;
            DownloadManager.DownloadAborted += OnDownloadAborted;

            // Add application and operating system version info to form title bar
            Text = Application.ProductName + " " + Program.AppVersion;
            Icon = Resources.icon;

            // Set OS short name and version info in the status bar
            tlsOS.Text = OperatingSystem.FullName;

            switch (OperatingSystem.ShortName)
            {
                case "Windows 11":
                    tlsOS.Image = Resources.windows_11;
                    break;
                case "Windows 10":
                    tlsOS.Image = Resources.windows_10;
                    break;
                case "Windows 8":
                    tlsOS.Image = Resources.windows_8;
                    break;
                case "Windows 7":
                    tlsOS.Image = Resources.windows_7;
                    break;
            }

            // DisplayMember and ValueMember must be set before DataSource so the first binding
            // already uses them.
            cboOSList.DisplayMember = "Key";
            cboOSList.ValueMember = "Value";
            // Binding the dictionary as a list of KeyValuePair lets the combo show the key and
            // return the short value as SelectedValue.
            cboOSList.DataSource = platforms.ToList();

            // Add custom combobox item for unsupported operating systems
            // and select the correct operating system by default (by prefix, so "Windows 8" selects "Windows 8.1")
            var index = cboOSList.FindString(OperatingSystem.ShortName);
            if (index == -1)
            {
                index = cboOSList.FindStringExact("Custom");
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which refreshes the tree; at this
            // point the tree is still empty.
            cboOSList.SelectedIndex = index;

            // Check for updates
            if (Program.Settings.AutoUpdate)
            {
                bgwUpdateCheck.RunWorkerAsync();
            }
            else
            {
                tlsUpdate.Text = Resources.UpdatesDisabled;
                tlsUpdate.ForeColor = Color.Red;
                tlsUpdate.Image = Resources.update_disabled;
            }

            // BeginUpdate stops repainting while repositories load and nodes are checked; it must
            // be paired with EndUpdate below.
            tvwApps.BeginUpdate();

            // Load repositories
            LoadRepositories();

            // Tick default application checkboxes
            RefreshTreeView();

            tvwApps.EndUpdate();
        }

        // Add applications to treeview
        private void LoadRepositories()
        {
            Logger.WriteLine("Loading repositories");

            try
            {
                using var webClient = new WebClient();
                webClient.Headers.Add(HttpRequestHeader.UserAgent, Program.UserAgent);
                var repoData = webClient.DownloadString("https://www.zennelin.example/amt/repositories.json");

                var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                var root = JsonSerializer.Deserialize<RepositoryRoot>(repoData, options);

                // Each repository is loaded on its own, so one failing URL only shows its own
                // error and the others still load.
                foreach (var repo in root?.Repositories ?? new())
                {
                    LoadRepository(repo);
                }

                // Nodes[0] is only touched when at least one repository node exists, which avoids
                // an index error when every load failed.
                if (tvwApps.GetNodeCount(false) > 0)
                {
                    tvwApps.ExpandAll();
                    tvwApps.Nodes[0].EnsureVisible();
                }
            }
            catch (Exception ex) when (ex is WebException or JsonException)
            {
                MessageBox.Show("Failed to load repositories:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadRepository(Repository repository)
        {
            try
            {
                using var webClient = new WebClient();
                webClient.Headers.Add(HttpRequestHeader.UserAgent, Program.UserAgent);
                var repoData = webClient.DownloadString(repository.Url);

                var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                var root = JsonSerializer.Deserialize<PackageRoot>(repoData, options);

                // Add root node
                var rootNode = tvwApps.Nodes.Add(repository.Name);

                // Add nodes from remote repository
                foreach (var p in root?.Data ?? new())
                {
                    var node = new TreeNode
                    {
                        Text = p.Name,
                        Tag = p
                    };
                    rootNode.Nodes.Add(node);
                }
            }
            catch (Exception ex) when (ex is WebException or JsonException)
            {
                MessageBox.Show("Failed to load remote repository:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Setup treeview node to load each download to the download manager.
        private void LoadNodesToQueue(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // Children are visited before the node itself is checked, so queue order follows
                // tree order within each repository.
                if (node.Nodes.Count > 0)
                {
                    LoadNodesToQueue(node.Nodes);
                }

                // Root nodes are repository names with no Package in Tag, so only child nodes are
                // queued, using the parent's text as the category.
                if (node.Parent is not null)
                {
                    if (tvwApps.GetChecked(node) == TriStateTreeView.CheckState.Checked)
                    {
                        var package = (Package)node.Tag;
                        var categoryName = node.Parent.Text;

                        DownloadManager.AddPackage(package, categoryName);
                    }
                }
            }
        }

        // Set checkbox state (checked, unchecked or indeterminate) for each node in a collection
        private void SetCheckState(TreeNodeCollection nodes, TriStateTreeView.CheckState state)
        {
            foreach (TreeNode node in nodes)
            {
                tvwApps.SetChecked(node, state);
                SetCheckState(node.Nodes, state);
            }
        }

        // Update checked items based on the matching operating system
        // and highlight failed search results for unsupported os and architecture
        private void RefreshTreeView()
        {
            // Only the second level is visited: top nodes are repositories and their children hold
            // the Package tags.
            for (var i = 0; i < tvwApps.Nodes.Count; i++)
            {
                for (var j = 0; j < tvwApps.Nodes[i].Nodes.Count; j++)
                {
                    var node = tvwApps.Nodes[i].Nodes[j];
                    var package = (Package)node.Tag;

                    // search failed for either incompatible os or architecture
                    var fail = package.Incompatible.Contains(cboOSList.SelectedValue);

                    node.ForeColor = fail ? Color.Red : Color.Black;

                    // A package is pre-checked only when its list names the selected platform and
                    // it is not marked incompatible.
                    var check = package.Packages.Contains(cboOSList.SelectedValue) && !fail;
                    tvwApps.SetChecked(node, check ? TriStateTreeView.CheckState.Checked : TriStateTreeView.CheckState.Unchecked);
                }
            }
        }

        // Handle Y/N confirmation in case of download stop/abort
        // and delete downloaded files if purge downloads option is selected
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DownloadManager.Status == DownloadStatus.Downloading)
            {
                const string message = "Downloads are still being processed.\r\nAre you sure you want to stop downloading and exit?";

                if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DownloadManager.Stop();

                    // Wait for operation to finish before closing the parent window
                    do
                    {
                        // Pumping messages keeps the manager's events, which are marshalled with
                        // Invoke, able to run; a blocking wait here would deadlock with them.
                        Application.DoEvents();
                    }
                    while (DownloadManager.Status == DownloadStatus.Downloading);
                }
                else
                {
                    // Cancelling the close keeps the form and downloads running when the user
                    // answers No.
                    e.Cancel = true;
                    return;
                }
            }

            // Delete downloaded files if purge option selected and operation was not cancelled
            if (DownloadManager.Status == DownloadStatus.Idle && Program.Settings.PurgeDownloads)
            {
                foreach (var file in downloadedFiles)
                {
                    if (File.Exists(file))
                    {
                        // Ignore file delete errors (if user still has files open)
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception) { /* ignored */ }
                    }
                }
            }

            // Dispose debug log form class
            debugLogForm?.Dispose();
        }

        // Start process and wait for it to exit
        private void StartProc(string program, string args, string command, bool elevated = false)
        {
            try
            {
                using Process process = new();
                // The command is appended after the switch, so "/k" keeps the console open after
                // the tool finishes while "/c" closes it.
                ProcessStartInfo startInfo = new(program, args + " " + command)
                {
                    CreateNoWindow = false
                };
                if (elevated)
                {
                    // The runas verb requests elevation and needs UseShellExecute, which is the
                    // default on .NET Framework.
                    startInfo.Verb = "runas";
                }

                process.StartInfo = startInfo;
                process.Start();

                // Waiting makes tasks that call StartProc in sequence run one after another
                // instead of in parallel.
                process.WaitForExit();
            }
            catch (Win32Exception)
            {
                // ERROR_CANCELLED (user declined to authenticate as an administrator): nothing is
                // started and the program goes on
            }
        }

        // Tasks

        private void RunSFCScannow()
        {
            // A separate thread keeps the UI responsive while StartProc blocks until the console
            // closes.
            Thread t = new(() =>
            {
                StartProc("cmd.exe", "/k", "sfc /scannow", elevated: true);
            });
            t.Start();
        }

        private void RunDismScanHealth()
        {
            Thread t = new(() =>
            {
                StartProc("cmd.exe", "/k", "DISM /Online /Cleanup-Image /ScanHealth", elevated: true);
            });
            t.Start();
        }

        private void RunDismRestoreHealth()
        {
            Thread t = new(() =>
            {
                StartProc("cmd.exe", "/k", "DISM /Online /Cleanup-Image /RestoreHealth", elevated: true);
            });
            t.Start();
        }

        private void RunDismSfc()
        {
            Thread t = new(() =>
            {
                // DISM uses "/c" so its window closes and the wait ends, letting SFC start only
                // after DISM has finished.
                StartProc("cmd.exe", "/c", "DISM /Online /Cleanup-Image /RestoreHealth", elevated: true);
                StartProc("cmd.exe", "/k", "sfc /scannow", elevated: true);
            });
            t.Start();
        }

        /// <summary>
        /// This runs on the UI thread, so the form stays blocked until the chkdsk console is
        /// closed.
        /// </summary>
        private void RunChkdskStandard()
        {
            // gets the C: Logical Disk for the operation system drive
            var ld = Path.GetPathRoot(Environment.SystemDirectory);

            StartProc("cmd.exe", "/k", "chkdsk " + ld, elevated: true);
        }

        private void RunChkdskThorough()
        {
            // gets the C: Logical Disk for the operation system drive
            var ld = Path.GetPathRoot(Environment.SystemDirectory);

            // chkdsk with /r on the system drive normally cannot lock the volume and offers to run
            // at the next restart.
            StartProc("cmd.exe", "/k", "chkdsk " + ld + " /r", elevated: true);
        }

        private void RunNetworkFixes()
        {
            Thread t = new(() =>
            {
                // flush domain name system (dns) cache
                StartProc("cmd.exe", "/c", "ipconfig /flushdns");

                // reset winsock registry entries
                StartProc("cmd.exe", "/c", "netsh winsock reset", elevated: true);
            });
            t.Start();
        }

        private void RunFixWindowsUpdate()
        {
            Thread t = new(() =>
            {
                // The path is expanded by cmd when the del command runs, not by .NET.
                const string path = "%ALLUSERSPROFILE%\\Application Data\\Microsoft\\Network\\Downloader\\qmgr*.dat";

                // Stop background Intelligent Transfers service
                StartProc("cmd.exe", "/c", "net stop bits", elevated: true);

                // Stop background Windows Update service
                StartProc("cmd.exe", "/c", "net stop wuauserv", elevated: true);

                // Stop background Windows Update AppID service
                StartProc("cmd.exe", "/c", "net stop appidsvc", elevated: true);

                // Stop background Windows Update Cryptographic service
                StartProc("cmd.exe", "/c", "net stop cryptsvc", elevated: true);

                // This will delete all .dat files downloaded to the end users windows update client
                StartProc("cmd.exe", "/c", "del /s /q /f \"" + path + "\"", elevated: true);

                // Start background Intelligent Transfers service
                StartProc("cmd.exe", "/c", "net start bits", elevated: true);

                // Start background Windows Update service
                StartProc("cmd.exe", "/c", "net start wuauserv", elevated: true);

                // Start background Windows Update AppID service
                StartProc("cmd.exe", "/c", "net start appidsvc", elevated: true);

                // Start background Windows Update Cryptographic service
                StartProc("cmd.exe", "/c", "net start cryptsvc", elevated: true);

                // Clears all pending windows update jobs
                StartProc("cmd.exe", "/c", "bitsadmin.exe /reset /allusers", elevated: true);
            });
            t.Start();
        }

        private void RunDiskCleanup()
        {
            Thread t = new(() =>
            {
                // Passing null as the command still appends a space to the arguments.
                StartProc("cleanmgr.exe", "/verylowdisk", null);
            });
            t.Start();
        }

        // Run Microsoft Removal Tool (msrt)
        private void RunMSRT()
        {
            Thread t = new(() =>
            {
                StartProc("mrt.exe", null, null);
            });
            t.Start();
        }

        // Form link events

        private void LklProdUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only absolute http and https URLs from the package are opened; any other text in the
            // link is ignored.
            if (Uri.TryCreate(lklProdUrl.Text, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void LklPCCleanup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://wiki.zennelin.example/wiki/PC_Cleanup");
        }

        // Menu link events

        private void LklZennelin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.zennelin.example");
        }

        private void LklForums_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://forums.zennelin.example");
        }

        private void LklDonate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.zennelin.example/donate");
        }

        // Status strip events

        // Open the website if there is an update available.
        private void TlsUpdate_Click(object sender, EventArgs e)
        {
            if (tlsUpdate.IsLink)
            {
                Process.Start("https://www.zennelin.example/downloads");
            }
        }

        // Menu file item events

        private void MnuOpenPath_Click(object sender, EventArgs e)
        {
            using Process p = new();
            p.StartInfo.FileName = "explorer.exe";
            p.StartInfo.Arguments = Program.Settings.DownloadPath == "" ? Program.DefaultDownloadPath : Program.Settings.DownloadPath;
            p.Start();
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // Menu edit item events

        private void MnuCheckAll_Click(object sender, EventArgs e)
        {
            SetCheckState(tvwApps.Nodes, TriStateTreeView.CheckState.Checked);
        }

        private void MnuUncheckAll_Click(object sender, EventArgs e)
        {
            SetCheckState(tvwApps.Nodes, TriStateTreeView.CheckState.Unchecked);
        }

        private void MnuRefresh_Click(object sender, EventArgs e)
        {
            tvwApps.BeginUpdate();
            // Clearing first prevents the reload from adding duplicate repository nodes.
            tvwApps.Nodes.Clear();

            // Reload all repositories
            LoadRepositories();

            RefreshTreeView();
            tvwApps.EndUpdate();
        }

        private void MnuSettings_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new()
            {
                ShowInTaskbar = false
            };

            using (settingsForm)
            {
                settingsForm.ShowDialog();
            }
        }

        // Menu tools events

        private void MnuTaskmgr_Click(object sender, EventArgs e)
        {
            Process.Start("taskmgr.exe");
        }

        private void MnuEventvwr_Click(object sender, EventArgs e)
        {
            Process.Start("eventvwr.msc");
        }

        private void MnuDevmgmt_Click(object sender, EventArgs e)
        {
            Process.Start("devmgmt.msc");
        }

        private void MnuServices_Click(object sender, EventArgs e)
        {
            Process.Start("services.msc");
        }

        private void MnuAppsFeatures_Click(object sender, EventArgs e)
        {
            // Case: 6 = Windows 7, 8.1 & 10, case 10 = Windows 10 (uwp immersive style settings dialog)
            switch (Environment.OSVersion.Version.Major)
            {
                case 6:
                    Process.Start("appwiz.cpl");
                    break;
                case 10:
                    Process.Start("ms-settings:appsfeatures");
                    break;
            }
        }

        private void MnuPowerShell_Click(object sender, EventArgs e)
        {
            try
            {
                using Process p = new();
                p.StartInfo.FileName = "powershell.exe";
                p.StartInfo.Verb = "runas";
                p.Start();
            }
            catch (Win32Exception)
            {
                // ERROR_CANCELLED (user declined to authenticate as an administrator): nothing is
                // started and the program goes on
            }
        }

        private void MnuCmd_Click(object sender, EventArgs e)
        {
            try
            {
                using Process p = new();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.Verb = "runas";
                p.Start();
            }
            catch (Win32Exception)
            {
                // ERROR_CANCELLED (user declined to authenticate as an administrator): nothing is
                // started and the program goes on
            }
        }

        private void MnuRegedit_Click(object sender, EventArgs e)
        {
            try
            {
                using Process p = new();
                p.StartInfo.FileName = "regedit.exe";
                p.StartInfo.Verb = "runas";
                p.Start();
            }
            catch (Win32Exception)
            {
                // ERROR_CANCELLED (user declined to authenticate as an administrator): nothing is
                // started and the program goes on
            }
        }

        private void MnuWindowsUpdate_Click(object sender, EventArgs e)
        {
            // Case: 6 = Windows 7, 8.1 & 10, case 10 = Windows 10 settings dialog (immersive style ui)
            switch (Environment.OSVersion.Version.Major)
            {
                case 6:
                    Process.Start("wuapp.exe");
                    break;
                case 10:
                    Process.Start("ms-settings:windowsupdate");
                    break;
            }
        }

        // Menu tasks events

        private void MnuSfcScannow_Click(object sender, EventArgs e)
        {
            RunSFCScannow();
        }

        private void MnuDismScan_Click(object sender, EventArgs e)
        {
            RunDismScanHealth();
        }

        private void MnuDismRestore_Click(object sender, EventArgs e)
        {
            RunDismRestoreHealth();
        }
        private void MnuDismSfc_Click(object sender, EventArgs e)
        {
            RunDismSfc();
        }

        private void MnuChkdskStandard_Click(object sender, EventArgs e)
        {
            RunChkdskStandard();
        }

        private void MnuChkdskThorough_Click(object sender, EventArgs e)
        {
            RunChkdskThorough();
        }

        private void MnuDiskCleanup_Click(object sender, EventArgs e)
        {
            RunDiskCleanup();
        }

        private void MnuNetworkFixes_Click(object sender, EventArgs e)
        {
            RunNetworkFixes();
        }

        private void MnuFixWindowsUpdate_Click(object sender, EventArgs e)
        {
            RunFixWindowsUpdate();
        }

        private void MnuRemovalTool_Click(object sender, EventArgs e)
        {
            RunMSRT();
        }

        // Menu help file item events

        private void MnuCleanup_Click(object sender, EventArgs e)
        {
            Process.Start("https://wiki.zennelin.example/wiki/PC_Cleanup");
        }

        private void MnuSecurity_Click(object sender, EventArgs e)
        {
            Process.Start("https://wiki.zennelin.example/wiki/PC_Security");
        }

        private void MnuHomepage_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.zennelin.example");
        }

        private void MnuForums_Click(object sender, EventArgs e)
        {
            Process.Start("https://forums.zennelin.example");
        }

        private void MnuWiki_Click(object sender, EventArgs e)
        {
            Process.Start("https://wiki.zennelin.example");
        }

        private void MnuDonate_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.zennelin.example/donate");
        }

        private void MnuReportBug_Click(object sender, EventArgs e)
        {
            BugReportForm bugReportForm = new()
            {
                ShowInTaskbar = false
            };

            using (bugReportForm)
            {
                bugReportForm.ShowDialog();
            }
        }

        private void MnuAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new()
            {
                ShowInTaskbar = false
            };

            using (aboutForm)
            {
                aboutForm.ShowDialog();
            }
        }

        // Open debug log form
        private void MnuDebugLog_Click(object sender, EventArgs e)
        {
            // The debug form is created once and reused; hiding it keeps the instance so it can be
            // shown again.
            if (debugLogForm == null)
            {
                debugLogForm = new DebugLogForm();
                debugLogForm.Show();
            }
            else
            {
                if (!debugLogForm.Visible)
                {
                    debugLogForm.Show();
                }
            }

            debugLogForm.Activate();
        }

        // Treeview context menu events

        // Run software selected in the treeview context menu
        private void CmuRun_Click(object sender, EventArgs e)
        {
            var node = tvwApps.SelectedNode;

            // Root nodes carry no Package, so the command is ignored when nothing or a repository
            // is selected.
            if (node?.Parent is null)
            {
                return;
            }

            var package = (Package)node.Tag;

            if (!string.IsNullOrEmpty(package.FileName))
            {
                // The file is the one the download manager saved for the package, and nothing runs
                // if it was not downloaded or is gone.
                if (File.Exists(package.Download))
                {
                    try
                    {
                        using Process p = new();
                        p.StartInfo.FileName = package.Download;
                        p.Start();
                    }
                    catch (Win32Exception)
                    {
                        // ERROR_CANCELLED (user declined to authenticate as an administrator):
                        // nothing is started and the program goes on
                    }
                }
            }
        }

        // Main tab events

        // Stop and clear download queue, cancel file download and delete if file exists.
        // Y/N confirmation is required before download is cancelled.
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            const string message = "Downloads are still being processed.\r\nAre you sure you want to stop downloading?";

            if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Remove Windows 7 taskbar progress
                TaskbarProgress.SetState(Handle, TaskbarProgress.TaskbarStates.NoProgress);
                DownloadManager.Stop();
            }
        }

        // Skip to the next file if there are multiple files to download in a single package.
        private void BtnSkip_Click(object sender, EventArgs e)
        {
            DownloadManager.Skip();
        }

        // Set and display download progress info and start downloading first file in download queue.
        // Pause current download if download button shows "Pause".
        // Resume download if download button shows "Resume".
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            switch (DownloadManager.Status)
            {
                case DownloadStatus.Idle:
                    // Check to make sure the user has a valid path,
                    // otherwise assign a default download path.
                    if (string.IsNullOrEmpty(Program.Settings.DownloadPath))
                    {
                        // An empty setting is replaced permanently with the default path so later
                        // uses share it.
                        Program.Settings.DownloadPath = Program.DefaultDownloadPath;
                    }

                    // Check to make sure the user downloads directory exists,
                    // otherwise create a new directory.
                    if (!Directory.Exists(Program.Settings.DownloadPath))
                    {
                        Directory.CreateDirectory(Program.Settings.DownloadPath);
                    }

                    // Set DownloadPath and UseCategories before calling LoadNodesToQueue()
                    DownloadManager.DownloadPath = Program.Settings.DownloadPath;
                    DownloadManager.UseCategories = Program.Settings.UseCategories;

                    // Clear the previous download queue
                    DownloadManager.Clear();

                    // Load selected file packages in treeview queue
                    LoadNodesToQueue(tvwApps.Nodes);

                    // Begin downloading selected files
                    DownloadManager.Start();

                    // Clear progress and results text if set previously
                    lblCurrent.Text = "";
                    lblOverall.Text = "";
                    lblResults.Text = "";
                    lblResults.Visible = false;

                    // Reset progress bar values
                    prgCurrent.Value = 0;
                    prgOverall.Value = 0;
                    // The overall bar counts packages, not bytes.
                    prgOverall.Maximum = DownloadManager.DownloadCount;

                    // Toggle user controls during in progress downloads
                    btnSkip.Enabled = true;
                    btnCancel.Enabled = true;
                    cboOSList.Enabled = false;

                    // Disable user form selections during in progress downloads
                    tvwApps.Enabled = false;
                    tvwApps.BackColor = SystemColors.Control;
                    mnuCheckAll.Enabled = false;
                    mnuUncheckAll.Enabled = false;
                    mnuRefresh.Enabled = false;

                    // Change download button text to "Pause"
                    btnDownload.Text = Resources.Pause;
                    break;

                case DownloadStatus.Downloading:
                    // The button text decides between pause and resume, so the Pause and Resume
                    // resources must stay distinct.
                    if (btnDownload.Text == Resources.Pause)
                    {
                        // Add paused state to taskbar progress
                        TaskbarProgress.SetState(Handle, TaskbarProgress.TaskbarStates.Paused);
                        DownloadManager.Pause();
                    }
                    else if (btnDownload.Text == Resources.Resume)
                    {
                        // Remove paused state to taskbar progress
                        TaskbarProgress.SetState(Handle, TaskbarProgress.TaskbarStates.Normal);
                        DownloadManager.Resume();
                    }
                    break;
            }
        }

        // Update checkbox states based on architecture and operating system compatibility,
        // highlight incompatible results
        private void CboOSList_SelectedIndexChanged(object sender, EventArgs e)
        {
            tvwApps.BeginUpdate();
            RefreshTreeView();
            tvwApps.EndUpdate();
        }

        private void TvwApps_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent is not null)
            {
                var package = (Package)e.Node.Tag;

                lblApplication.Text = package.Name;
                lblDescription.Text = package.Description;
                lblCompany.Text = package.Company;
                lblVersion.Text = package.Version;
                lblLicense.Text = package.License;
                lklProdUrl.Text = package.Homepage;

                toolTip.SetToolTip(lklProdUrl, package.Homepage);
            }
            else
            {
                lblApplication.Text = "";
                lblDescription.Text = "";
                lblCompany.Text = "";
                lblVersion.Text = "";
                lblLicense.Text = "";
                lklProdUrl.Text = "";
            }
        }

        // Select node under cursor for context menu item handling
        private void TvwApps_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking does not select a node by default, so it is selected here before
                // the context menu reads SelectedNode.
                tvwApps.SelectedNode = tvwApps.GetNodeAt(e.X, e.Y);
            }
        }

        // Update check and status bar events

        private void BgwUpdateCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using var webClient = new WebClient();
                webClient.Headers.Add(HttpRequestHeader.UserAgent, Program.UserAgent);
                var updateData = webClient.DownloadString("https://www.zennelin.example/amt/version.json");

                // Read response from web server
                var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                var latest = JsonSerializer.Deserialize<Update>(updateData, options);

                // ProductVersion must parse as a Version or this throws, which the WebException
                // handler does not catch.
                var current = new Version(Application.ProductVersion);

                // Check server version is higher than the current version
                if (Version.TryParse(latest.Version, out var version) && version > current)
                {
                    Logger.WriteLine($"New version available! ({version})");
                    Logger.WriteLine("https://www.zennelin.example/downloads");
                    Program.UpdateAvailable = true;
                }
            }
            catch (WebException ex)
            {
                // This runs on the worker thread, so the box is not owned by the form.
                MessageBox.Show("Update check failed:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Passed on as the worker's error, so the status bar shows the failure.
                throw;
            }
        }

        // Check complete: update visual status bar items
        private void BgwUpdateCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted runs on the UI thread, so the status strip can be updated
            // directly.
            if (Program.UpdateAvailable)
            {
                tlsUpdate.IsLink = true;
                tlsUpdate.ToolTipText = Resources.UpdateAvailableToolTip;
                tlsUpdate.Text = Resources.UpdateAvailable;
                tlsUpdate.Image = Resources.update_available;
            }
            else if (e.Error is not null)
            {
                tlsUpdate.Text = Resources.UpdateCheckFailed;
                tlsUpdate.Image = Resources.update_disabled;
            }
            else
            {
                tlsUpdate.Text = Resources.NoUpdateAvailable;
                tlsUpdate.Image = Resources.update_ok;
            }
        }

        // Download manager events

        // Fires at the start of each download
        private void OnDownloadStarted(object sender, DownloadEventArgs e)
        {
            if (InvokeRequired)
            {
                // Manager events can fire on a worker thread; re-entering through Invoke makes
                // every control update run on the UI thread.
                EventHandler<DownloadEventArgs> d = new(OnDownloadStarted);
                Invoke(d, new object[] { sender, e });
            }
            else
            {
                Logger.WriteLine($"Download Started: {e.Download.Package.Name} - {e.State.Response.ResponseUri.AbsoluteUri}");

                var package = e.Download.Package;

                lblApplication.Text = package.Name;
                lblDescription.Text = package.Description;
                lblCompany.Text = package.Company;
                lblVersion.Text = package.Version;
                lblLicense.Text = package.License;
                lklProdUrl.Text = package.Homepage;
            }
        }

        // Fires every time current download progress percentage is changed
        private void OnDownloadProgressChanged(object sender, DownloadEventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler<DownloadEventArgs> d = new(OnDownloadProgressChanged);
                Invoke(d, new object[] { sender, e });
            }
            else
            {
                var bytesReceived = e.State.BytesReceived;
                var bytesAvailable = e.State.BytesAvailable;

                // Cast to float before dividing so the result is not integer division; with 512 of
                // 2048 bytes this gives 0.25 * 100 = 25%. Without a length from the server no
                // percentage is shown.
                lblDownloadProgress.Text = bytesAvailable > 0 ? ((int)(((float)bytesReceived / bytesAvailable) * 100)) + "%" : "";

                // A server that sends no length leaves bytesAvailable below bytesReceived, so the
                // bar falls back to a 0-of-1 state and only the received size is shown.
                if (bytesAvailable >= bytesReceived)
                {
                    // Casting to int limits the current bar to files under about 2 GB; larger byte
                    // counts wrap to a negative value.
                    prgCurrent.Maximum = (int)bytesAvailable;
                    prgCurrent.Value = (int)bytesReceived;
                    // Subtracting one after setting Value makes the bar repaint to the exact
                    // position at once instead of animating toward it; the Maximum must be set
                    // first so Value never exceeds it.
                    prgCurrent.Value--;

                    lblCurrent.Text = $"{bytesReceived / (1024f * 1024f):0.00} MB of {bytesAvailable / (1024f * 1024f):0.00} MB";
                }
                else
                {
                    prgCurrent.Maximum = 1;
                    prgCurrent.Value = 0;

                    lblCurrent.Text = $"{bytesReceived / (1024f * 1024f):0.00} MB downloaded";
                }

                // DownloadIndex is zero based, so the bar shows completed items while the label
                // adds one to show the item in progress, e.g. index 2 of 5 reads "item 3 of 5".
                prgOverall.Value = DownloadManager.DownloadIndex;
                lblOverall.Text = $"Downloading item {DownloadManager.DownloadIndex + 1} of {DownloadManager.DownloadCount}";
            }
        }

        private void OnDownloadCompleted(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new(OnDownloadCompleted);
                // Invoke without arguments works here because the handler is re-entered with its
                // own sender and e captured by the delegate target only; the handler ignores both.
                Invoke(d);
            }
            else
            {
                prgCurrent.Value = prgCurrent.Maximum;
                prgOverall.Value = prgOverall.Maximum;

                lblDownloadProgress.Text = "";
                lblCurrent.Text = "";
                lblOverall.Text = "";

                // The folder only opens when at least one file downloaded successfully.
                if (Program.Settings.OpenDownloadFolder && DownloadManager.SuccessfulDownloads > 0)
                {
                    Process.Start("explorer.exe", Program.Settings.DownloadPath);
                }

                // Re enable controls

                btnDownload.Enabled = true;
                btnDownload.Text = Resources.Download;
                btnSkip.Enabled = false;
                btnCancel.Enabled = false;
                cboOSList.Enabled = true;

                // Re enable form selections

                tvwApps.Enabled = true;
                tvwApps.BackColor = SystemColors.Window;
                mnuCheckAll.Enabled = true;
                mnuUncheckAll.Enabled = true;
                mnuRefresh.Enabled = true;

                // Reset progress bars
                prgCurrent.Value = 0;
                prgOverall.Value = 0;

                // Show results count
                lblResults.Visible = true;
                lblResults.ForeColor = Color.Green;
                lblResults.Text = Resources.DownloadComplete;

                // Remove Windows 7 taskbar progress
                TaskbarProgress.SetState(Handle, TaskbarProgress.TaskbarStates.NoProgress);
            }
        }

        private void OnDownloadFileCompleted(object sender, DownloadEventArgs e)
        {
            // Logging and list updates run on the calling thread; only the taskbar update is done
            // after switching to the UI thread.
            if (InvokeRequired)
            {
                // Write download status to debug log
                if (e.State.Successful)
                {
                    Logger.WriteLine("Download Completed.");
                }
                else
                {
                    Logger.WriteLine("Download Failed.");
                }

                // The path is recorded on the worker thread before marshalling, so the purge on
                // close sees every file whether or not the download succeeded.
                downloadedFiles.Add(e.Download.Package.Download);

                EventHandler<DownloadEventArgs> d = new(OnDownloadFileCompleted);
                Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Update Windows 7 taskbar progress
                TaskbarProgress.SetValue(Handle, DownloadManager.DownloadIndex + 1, DownloadManager.DownloadCount);
            }
        }

        private void OnDownloadPaused(object sender, EventArgs e)
        {
            // Only the button's handle is checked, but Invoke runs on the form's thread, which
            // owns the button as well.
            if (btnDownload.InvokeRequired)
            {
                EventHandler d = new(OnDownloadPaused);
                Invoke(d);
            }
            else
            {
                // Change download button text to "Resume"
                btnDownload.Text = Resources.Resume;
            }
        }

        private void OnDownloadResumed(object sender, EventArgs e)
        {
            if (btnDownload.InvokeRequired)
            {
                EventHandler d = new(OnDownloadResumed);
                Invoke(d);
            }
            else
            {
                // Change download button text to "Pause"
                btnDownload.Text = Resources.Pause;
            }
        }

        private void OnDownloadAborted(object sender, EventArgs e)
        {
            if (lblResults.InvokeRequired)
            {
                EventHandler d = new(OnDownloadAborted);
                Invoke(d);
            }
            else
            {
                lblResults.Visible = true;
                lblResults.ForeColor = Color.Red;
                lblResults.Text = Resources.DownloadAborted;
            }
        }
    }
}
