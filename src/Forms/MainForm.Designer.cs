using AntiMalwareToolkit.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    partial class MainForm :Form
    {
        #region Controls declaration

        public Controls.TriStateTreeView tvwApps;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tlsOS;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckAll;
        private System.Windows.Forms.ToolStripMenuItem mnuUncheckAll;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripSeparator mnuEditSep;
        private System.Windows.Forms.LinkLabel lklPCCleanup;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuTaskmgr;
        private System.Windows.Forms.ToolStripMenuItem mnuEventvwr;
        private System.Windows.Forms.ToolStripMenuItem mnuDevmgmt;
        private System.Windows.Forms.ToolStripMenuItem mnuServices;
        private System.Windows.Forms.ToolStripMenuItem mnuAppsFeatures;
        private System.Windows.Forms.ToolStripMenuItem mnuRegedit;
        private System.Windows.Forms.ToolStripMenuItem mnuWindowsUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuCleanup;
        private System.Windows.Forms.ToolStripMenuItem mnuSecurity;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSep;
        private System.Windows.Forms.ToolStripMenuItem mnuZennelin;
        private System.Windows.Forms.ToolStripMenuItem mnuHomepage;
        private System.Windows.Forms.ToolStripMenuItem mnuWiki;
        private System.Windows.Forms.ToolStripMenuItem mnuForums;
        private System.Windows.Forms.ToolStripMenuItem mnuDonate;
        private System.ComponentModel.BackgroundWorker bgwUpdateCheck;
        private System.Windows.Forms.ToolStripStatusLabel tlsUpdate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cmuRun;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenPath;
        private System.Windows.Forms.ToolStripSeparator mnuFileSep;
        private System.Windows.Forms.ToolStripMenuItem mnuCmd;
        private System.Windows.Forms.ToolStripMenuItem mnuPowerShell;
        private System.Windows.Forms.ToolStripSeparator mnuEditSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Button btnSkip;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.GroupBox grpProgInfo;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDescInfo;
        private System.Windows.Forms.LinkLabel lklProdUrl;
        private System.Windows.Forms.Label lblLicenseInfo;
        private System.Windows.Forms.Label lblUrlInfo;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionInfo;
        private System.Windows.Forms.Label lblApplication;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCompanyInfo;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Label lblAppInfo;
        private System.Windows.Forms.GroupBox grpProgress;
        private System.Windows.Forms.Label lblDownloadProgress;
        private System.Windows.Forms.Label lblOverall;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblOverallPrg;
        private System.Windows.Forms.Label lblCurrentPrg;
        private System.Windows.Forms.ProgressBar prgOverall;
        private System.Windows.Forms.ProgressBar prgCurrent;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboOSList;
        private System.Windows.Forms.Label lblStats;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.ToolStripMenuItem tasksStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuRemovalTool;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripStatusLabel tlsPadding;
        private System.Windows.Forms.ToolStripMenuItem mnuSfcScannow;
        private System.Windows.Forms.ToolStripMenuItem mnuDismToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuDismScan;
        private System.Windows.Forms.ToolStripMenuItem mnuDismRestore;
        private System.Windows.Forms.ToolStripMenuItem mnuDismSfc;
        private System.Windows.Forms.ToolStripMenuItem diskScanningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuChkdskStandard;
        private System.Windows.Forms.ToolStripMenuItem mnuChkdskThorough;
        private System.Windows.Forms.ToolStripMenuItem mnuNetworkFixes;
        private System.Windows.Forms.ToolStripMenuItem mnuFixWindowsUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuDiskCleanup;
        private System.Windows.Forms.ToolStripMenuItem mnuReportBug;
        private System.Windows.Forms.ToolStripMenuItem mnuDebugLog;

        #endregion

        #region .NET Generated Form Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            lklPCCleanup = new LinkLabel();
            lblOS = new Label();
            statusStrip = new StatusStrip();
            tlsOS = new ToolStripStatusLabel();
            tlsPadding = new ToolStripStatusLabel();
            tlsUpdate = new ToolStripStatusLabel();
            menuStrip = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            mnuOpenPath = new ToolStripMenuItem();
            mnuFileSep = new ToolStripSeparator();
            mnuExit = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            mnuCheckAll = new ToolStripMenuItem();
            mnuUncheckAll = new ToolStripMenuItem();
            mnuEditSep = new ToolStripSeparator();
            mnuRefresh = new ToolStripMenuItem();
            mnuEditSep2 = new ToolStripSeparator();
            mnuSettings = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            mnuTaskmgr = new ToolStripMenuItem();
            mnuEventvwr = new ToolStripMenuItem();
            mnuDevmgmt = new ToolStripMenuItem();
            mnuServices = new ToolStripMenuItem();
            mnuAppsFeatures = new ToolStripMenuItem();
            mnuPowerShell = new ToolStripMenuItem();
            mnuCmd = new ToolStripMenuItem();
            mnuRegedit = new ToolStripMenuItem();
            mnuWindowsUpdate = new ToolStripMenuItem();
            tasksStripMenuItem = new ToolStripMenuItem();
            mnuSfcScannow = new ToolStripMenuItem();
            mnuDismToolStripMenuItem = new ToolStripMenuItem();
            mnuDismScan = new ToolStripMenuItem();
            mnuDismRestore = new ToolStripMenuItem();
            mnuDismSfc = new ToolStripMenuItem();
            diskScanningToolStripMenuItem = new ToolStripMenuItem();
            mnuChkdskStandard = new ToolStripMenuItem();
            mnuChkdskThorough = new ToolStripMenuItem();
            mnuDiskCleanup = new ToolStripMenuItem();
            mnuNetworkFixes = new ToolStripMenuItem();
            mnuFixWindowsUpdate = new ToolStripMenuItem();
            mnuRemovalTool = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            mnuCleanup = new ToolStripMenuItem();
            mnuSecurity = new ToolStripMenuItem();
            mnuHelpSep = new ToolStripSeparator();
            mnuZennelin = new ToolStripMenuItem();
            mnuHomepage = new ToolStripMenuItem();
            mnuForums = new ToolStripMenuItem();
            mnuWiki = new ToolStripMenuItem();
            mnuDonate = new ToolStripMenuItem();
            mnuHelpSep2 = new ToolStripSeparator();
            mnuDebugLog = new ToolStripMenuItem();
            mnuReportBug = new ToolStripMenuItem();
            mnuAbout = new ToolStripMenuItem();
            contextMenuStrip = new ContextMenuStrip(components);
            cmuRun = new ToolStripMenuItem();
            bgwUpdateCheck = new System.ComponentModel.BackgroundWorker();
            btnSkip = new Button();
            btnDownload = new Button();
            grpProgInfo = new GroupBox();
            lblDescription = new Label();
            lblDescInfo = new Label();
            lklProdUrl = new LinkLabel();
            lblLicenseInfo = new Label();
            lblUrlInfo = new Label();
            lblVersion = new Label();
            lblVersionInfo = new Label();
            lblApplication = new Label();
            lblCompany = new Label();
            lblCompanyInfo = new Label();
            lblLicense = new Label();
            lblAppInfo = new Label();
            lblCurrent = new Label();
            lblResults = new Label();
            lblOverall = new Label();
            grpProgress = new GroupBox();
            lblStats = new Label();
            lblOverallPrg = new Label();
            lblDownloadProgress = new Label();
            lblCurrentPrg = new Label();
            prgOverall = new ProgressBar();
            prgCurrent = new ProgressBar();
            btnCancel = new Button();
            cboOSList = new ComboBox();
            pnlMain = new Panel();
            tvwApps = new Controls.TriStateTreeView();
            statusStrip.SuspendLayout();
            menuStrip.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            grpProgInfo.SuspendLayout();
            grpProgress.SuspendLayout();
            pnlMain.SuspendLayout();
            SuspendLayout();

            // 
            // lklPCCleanup
            // 
            lklPCCleanup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lklPCCleanup.LinkArea = new LinkArea(45, 10);
            lklPCCleanup.Location = new Point(14, 330);
            lklPCCleanup.Name = "lklPCCleanup";
            lklPCCleanup.Size = new Size(813, 15);
            lklPCCleanup.TabIndex = 22;
            lklPCCleanup.TabStop = true;
            lklPCCleanup.Text = "Need help with these applications? Visit the PC Cleanup guide, also found under the Help menu.";
            lklPCCleanup.TextAlign = ContentAlignment.MiddleCenter;
            toolTip.SetToolTip(lklPCCleanup, "https://wiki.zennelin.example/wiki/PC_Cleanup");
            lklPCCleanup.UseCompatibleTextRendering = true;
            lklPCCleanup.LinkClicked += LklPCCleanup_LinkClicked;

            // 
            // lblOS
            // 
            lblOS.Location = new Point(3, 7);
            lblOS.Name = "lblOS";
            lblOS.Size = new Size(26, 15);
            lblOS.TabIndex = 30;
            lblOS.Text = "OS:";
            toolTip.SetToolTip(lblOS, "Operating System");

            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { tlsOS, tlsPadding, tlsUpdate });
            statusStrip.Location = new Point(0, 369);
            statusStrip.Name = "statusStrip";
            statusStrip.Padding = new Padding(1, 0, 16, 0);
            statusStrip.Size = new Size(841, 22);
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 17;
            statusStrip.Text = "statusStrip";

            // 
            // tlsOS
            // 
            tlsOS.Name = "tlsOS";
            tlsOS.Size = new Size(52, 17);
            tlsOS.Text = "toolStrip";
            tlsOS.TextAlign = ContentAlignment.MiddleLeft;

            // 
            // tlsPadding
            // 
            tlsPadding.Name = "tlsPadding";
            tlsPadding.Size = new Size(646, 17);
            tlsPadding.Spring = true;

            // 
            // tlsUpdate
            // 
            tlsUpdate.Name = "tlsUpdate";
            tlsUpdate.Size = new Size(126, 17);
            tlsUpdate.Text = "Update check disabled";
            tlsUpdate.TextAlign = ContentAlignment.MiddleRight;
            tlsUpdate.Click += TlsUpdate_Click;

            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, editToolStripMenuItem, toolsToolStripMenuItem, tasksStripMenuItem, helpToolStripMenuItem });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Padding = new Padding(5, 1, 0, 1);
            menuStrip.Size = new Size(841, 24);
            menuStrip.TabIndex = 18;
            menuStrip.Text = "menuStrip1";

            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuOpenPath, mnuFileSep, mnuExit });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 22);
            fileToolStripMenuItem.Text = "&File";

            // 
            // mnuOpenPath
            // 
            mnuOpenPath.Image = Resources.mnuOpenPath;
            mnuOpenPath.Name = "mnuOpenPath";
            mnuOpenPath.Size = new Size(186, 22);
            mnuOpenPath.Text = "Open download path";
            mnuOpenPath.Click += MnuOpenPath_Click;

            // 
            // mnuFileSep
            // 
            mnuFileSep.Name = "mnuFileSep";
            mnuFileSep.Size = new Size(183, 6);

            // 
            // mnuExit
            // 
            mnuExit.Image = Resources.mnuExit;
            mnuExit.Name = "mnuExit";
            mnuExit.Size = new Size(186, 22);
            mnuExit.Text = "E&xit";
            mnuExit.Click += MnuExit_Click;

            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuCheckAll, mnuUncheckAll, mnuEditSep, mnuRefresh, mnuEditSep2, mnuSettings });
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.ShortcutKeys = Keys.F5;
            editToolStripMenuItem.Size = new Size(39, 22);
            editToolStripMenuItem.Text = "&Edit";

            // 
            // mnuCheckAll
            // 
            mnuCheckAll.Image = Resources.mnuCheckAll;
            mnuCheckAll.Name = "mnuCheckAll";
            mnuCheckAll.Size = new Size(137, 22);
            mnuCheckAll.Text = "Check All";
            mnuCheckAll.Click += MnuCheckAll_Click;

            // 
            // mnuUncheckAll
            // 
            mnuUncheckAll.Image = Resources.mnuUncheckAll;
            mnuUncheckAll.Name = "mnuUncheckAll";
            mnuUncheckAll.Size = new Size(137, 22);
            mnuUncheckAll.Text = "Uncheck All";
            mnuUncheckAll.Click += MnuUncheckAll_Click;

            // 
            // mnuEditSep
            // 
            mnuEditSep.Name = "mnuEditSep";
            mnuEditSep.Size = new Size(134, 6);

            // 
            // mnuRefresh
            // 
            mnuRefresh.Image = Resources.mnuRefresh;
            mnuRefresh.Name = "mnuRefresh";
            mnuRefresh.ShortcutKeys = Keys.F5;
            mnuRefresh.ShowShortcutKeys = false;
            mnuRefresh.Size = new Size(137, 22);
            mnuRefresh.Text = "Refresh";
            mnuRefresh.Click += MnuRefresh_Click;

            // 
            // mnuEditSep2
            // 
            mnuEditSep2.Name = "mnuEditSep2";
            mnuEditSep2.Size = new Size(134, 6);

            // 
            // mnuSettings
            // 
            mnuSettings.Image = Resources.mnuSettings;
            mnuSettings.Name = "mnuSettings";
            mnuSettings.Size = new Size(137, 22);
            mnuSettings.Text = "Settings";
            mnuSettings.Click += MnuSettings_Click;

            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuTaskmgr, mnuEventvwr, mnuDevmgmt, mnuServices, mnuAppsFeatures, mnuPowerShell, mnuCmd, mnuRegedit, mnuWindowsUpdate });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new Size(46, 22);
            toolsToolStripMenuItem.Text = "Tools";

            // 
            // mnuTaskmgr
            // 
            mnuTaskmgr.Image = Resources.mnuTaskmgr;
            mnuTaskmgr.Name = "mnuTaskmgr";
            mnuTaskmgr.Size = new Size(174, 22);
            mnuTaskmgr.Text = "Task Manager";
            mnuTaskmgr.Click += MnuTaskmgr_Click;

            // 
            // mnuEventvwr
            // 
            mnuEventvwr.Image = Resources.mnuEventvwr;
            mnuEventvwr.Name = "mnuEventvwr";
            mnuEventvwr.Size = new Size(174, 22);
            mnuEventvwr.Text = "Event Viewer";
            mnuEventvwr.Click += MnuEventvwr_Click;

            // 
            // mnuDevmgmt
            // 
            mnuDevmgmt.Image = Resources.mnuDevmgmt;
            mnuDevmgmt.Name = "mnuDevmgmt";
            mnuDevmgmt.Size = new Size(174, 22);
            mnuDevmgmt.Text = "Device Manager";
            mnuDevmgmt.Click += MnuDevmgmt_Click;

            // 
            // mnuServices
            // 
            mnuServices.Image = Resources.mnuServices;
            mnuServices.Name = "mnuServices";
            mnuServices.Size = new Size(174, 22);
            mnuServices.Text = "Services";
            mnuServices.Click += MnuServices_Click;

            // 
            // mnuAppsFeatures
            // 
            mnuAppsFeatures.Image = Resources.mnuAppsFeatures;
            mnuAppsFeatures.Name = "mnuAppsFeatures";
            mnuAppsFeatures.Size = new Size(174, 22);
            mnuAppsFeatures.Text = "Apps && Features";
            mnuAppsFeatures.Click += MnuAppsFeatures_Click;

            // 
            // mnuPowerShell
            // 
            mnuPowerShell.Image = Resources.mnuPowerShell;
            mnuPowerShell.Name = "mnuPowerShell";
            mnuPowerShell.Size = new Size(174, 22);
            mnuPowerShell.Text = "PowerShell";
            mnuPowerShell.Click += MnuPowerShell_Click;

            // 
            // mnuCmd
            // 
            mnuCmd.Image = Resources.mnuCmd;
            mnuCmd.Name = "mnuCmd";
            mnuCmd.Size = new Size(174, 22);
            mnuCmd.Text = "Command Prompt";
            mnuCmd.Click += MnuCmd_Click;

            // 
            // mnuRegedit
            // 
            mnuRegedit.Image = Resources.mnuRegedit;
            mnuRegedit.Name = "mnuRegedit";
            mnuRegedit.Size = new Size(174, 22);
            mnuRegedit.Text = "Regedit";
            mnuRegedit.Click += MnuRegedit_Click;

            // 
            // mnuWindowsUpdate
            // 
            mnuWindowsUpdate.Image = Resources.mnuWindowsUpdate;
            mnuWindowsUpdate.Name = "mnuWindowsUpdate";
            mnuWindowsUpdate.Size = new Size(174, 22);
            mnuWindowsUpdate.Text = "Windows Update";
            mnuWindowsUpdate.Click += MnuWindowsUpdate_Click;

            // 
            // tasksStripMenuItem
            // 
            tasksStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuSfcScannow, mnuDismToolStripMenuItem, mnuDismSfc, diskScanningToolStripMenuItem, mnuDiskCleanup, mnuNetworkFixes, mnuFixWindowsUpdate, mnuRemovalTool });
            tasksStripMenuItem.Name = "tasksStripMenuItem";
            tasksStripMenuItem.Size = new Size(46, 22);
            tasksStripMenuItem.Text = "Tasks";

            // 
            // mnuSfcScannow
            // 
            mnuSfcScannow.Image = Resources.mnuConsole;
            mnuSfcScannow.Name = "mnuSfcScannow";
            mnuSfcScannow.Size = new Size(182, 22);
            mnuSfcScannow.Text = "SFC Scannow";
            mnuSfcScannow.Click += MnuSfcScannow_Click;

            // 
            // mnuDismToolStripMenuItem
            // 
            mnuDismToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuDismScan, mnuDismRestore });
            mnuDismToolStripMenuItem.Image = Resources.mnuConsole;
            mnuDismToolStripMenuItem.Name = "mnuDismToolStripMenuItem";
            mnuDismToolStripMenuItem.Size = new Size(182, 22);
            mnuDismToolStripMenuItem.Text = "DISM";

            // 
            // mnuDismScan
            // 
            mnuDismScan.Image = Resources.mnuConsole;
            mnuDismScan.Name = "mnuDismScan";
            mnuDismScan.Size = new Size(148, 22);
            mnuDismScan.Text = "ScanHealth";
            mnuDismScan.Click += MnuDismScan_Click;

            // 
            // mnuDismRestore
            // 
            mnuDismRestore.Image = Resources.mnuConsole;
            mnuDismRestore.Name = "mnuDismRestore";
            mnuDismRestore.Size = new Size(148, 22);
            mnuDismRestore.Text = "RestoreHealth";
            mnuDismRestore.Click += MnuDismRestore_Click;

            // 
            // mnuDismSfc
            // 
            mnuDismSfc.Image = Resources.mnuConsole;
            mnuDismSfc.Name = "mnuDismSfc";
            mnuDismSfc.Size = new Size(182, 22);
            mnuDismSfc.Text = "DISM && SFC";
            mnuDismSfc.Click += MnuDismSfc_Click;

            // 
            // diskScanningToolStripMenuItem
            // 
            diskScanningToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuChkdskStandard, mnuChkdskThorough });
            diskScanningToolStripMenuItem.Image = Resources.mnuDiskScanning;
            diskScanningToolStripMenuItem.Name = "diskScanningToolStripMenuItem";
            diskScanningToolStripMenuItem.Size = new Size(182, 22);
            diskScanningToolStripMenuItem.Text = "Disk Scanning";

            // 
            // mnuChkdskStandard
            // 
            mnuChkdskStandard.Image = Resources.mnuDiskScanning;
            mnuChkdskStandard.Name = "mnuChkdskStandard";
            mnuChkdskStandard.Size = new Size(168, 22);
            mnuChkdskStandard.Text = "Chkdsk Standard";
            mnuChkdskStandard.Click += MnuChkdskStandard_Click;

            // 
            // mnuChkdskThorough
            // 
            mnuChkdskThorough.Image = Resources.mnuDiskScanning;
            mnuChkdskThorough.Name = "mnuChkdskThorough";
            mnuChkdskThorough.Size = new Size(168, 22);
            mnuChkdskThorough.Text = "Chkdsk Thorough";
            mnuChkdskThorough.Click += MnuChkdskThorough_Click;

            // 
            // mnuDiskCleanup
            // 
            mnuDiskCleanup.Image = Resources.mnuDiskCleanup;
            mnuDiskCleanup.Name = "mnuDiskCleanup";
            mnuDiskCleanup.Size = new Size(182, 22);
            mnuDiskCleanup.Text = "Disk Cleanup";
            mnuDiskCleanup.Click += MnuDiskCleanup_Click;

            // 
            // mnuNetworkFixes
            // 
            mnuNetworkFixes.Image = Resources.mnuFixNetwork;
            mnuNetworkFixes.Name = "mnuNetworkFixes";
            mnuNetworkFixes.Size = new Size(182, 22);
            mnuNetworkFixes.Text = "Network Fixes";
            mnuNetworkFixes.Click += MnuNetworkFixes_Click;

            // 
            // mnuFixWindowsUpdate
            // 
            mnuFixWindowsUpdate.Image = Resources.mnuWindowsUpdate;
            mnuFixWindowsUpdate.Name = "mnuFixWindowsUpdate";
            mnuFixWindowsUpdate.Size = new Size(182, 22);
            mnuFixWindowsUpdate.Text = "Fix Windows Update";
            mnuFixWindowsUpdate.Click += MnuFixWindowsUpdate_Click;

            // 
            // mnuRemovalTool
            // 
            mnuRemovalTool.Image = Resources.mnuMSRT;
            mnuRemovalTool.Name = "mnuRemovalTool";
            mnuRemovalTool.Size = new Size(182, 22);
            mnuRemovalTool.Text = "Microsoft MSRT";
            mnuRemovalTool.Click += MnuRemovalTool_Click;

            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuCleanup, mnuSecurity, mnuHelpSep, mnuZennelin, mnuHelpSep2, mnuDebugLog, mnuReportBug, mnuAbout });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(44, 22);
            helpToolStripMenuItem.Text = "&Help";

            // 
            // mnuCleanup
            // 
            mnuCleanup.Image = Resources.mnuCleanup;
            mnuCleanup.Name = "mnuCleanup";
            mnuCleanup.Size = new Size(180, 22);
            mnuCleanup.Text = "PC Cleanup";
            mnuCleanup.Click += MnuCleanup_Click;

            // 
            // mnuSecurity
            // 
            mnuSecurity.Image = Resources.mnuSecurity;
            mnuSecurity.Name = "mnuSecurity";
            mnuSecurity.Size = new Size(180, 22);
            mnuSecurity.Text = "PC Security";
            mnuSecurity.Click += MnuSecurity_Click;

            // 
            // mnuHelpSep
            // 
            mnuHelpSep.Name = "mnuHelpSep";
            mnuHelpSep.Size = new Size(177, 6);

            // 
            // mnuZennelin
            // 
            mnuZennelin.DropDownItems.AddRange(new ToolStripItem[] { mnuHomepage, mnuForums, mnuWiki, mnuDonate });
            mnuZennelin.Image = Resources.mnuZennelin;
            mnuZennelin.Name = "mnuZennelin";
            mnuZennelin.Size = new Size(180, 22);
            mnuZennelin.Text = "Zennelin";

            // 
            // mnuHomepage
            // 
            mnuHomepage.Image = Resources.mnuHomepage;
            mnuHomepage.Name = "mnuHomepage";
            mnuHomepage.Size = new Size(133, 22);
            mnuHomepage.Text = "Homepage";
            mnuHomepage.Click += MnuHomepage_Click;

            // 
            // mnuForums
            // 
            mnuForums.Image = Resources.mnuForums;
            mnuForums.Name = "mnuForums";
            mnuForums.Size = new Size(133, 22);
            mnuForums.Text = "Forums";
            mnuForums.Click += MnuForums_Click;

            // 
            // mnuWiki
            // 
            mnuWiki.Image = Resources.mnuWiki;
            mnuWiki.Name = "mnuWiki";
            mnuWiki.Size = new Size(133, 22);
            mnuWiki.Text = "Wiki";
            mnuWiki.Click += MnuWiki_Click;

            // 
            // mnuDonate
            // 
            mnuDonate.Image = Resources.mnuDonate;
            mnuDonate.Name = "mnuDonate";
            mnuDonate.Size = new Size(133, 22);
            mnuDonate.Text = "Donate";
            mnuDonate.Click += MnuDonate_Click;

            // 
            // mnuHelpSep2
            // 
            mnuHelpSep2.Name = "mnuHelpSep2";
            mnuHelpSep2.Size = new Size(177, 6);

            // 
            // mnuDebugLog
            // 
            mnuDebugLog.Name = "mnuDebugLog";
            mnuDebugLog.Size = new Size(180, 22);
            mnuDebugLog.Text = "Debug Log";
            mnuDebugLog.Click += MnuDebugLog_Click;

            // 
            // mnuReportBug
            // 
            mnuReportBug.Image = Resources.mnuBugReport;
            mnuReportBug.Name = "mnuReportBug";
            mnuReportBug.Size = new Size(180, 22);
            mnuReportBug.Text = "Report a Bug";
            mnuReportBug.Click += MnuReportBug_Click;

            // 
            // mnuAbout
            // 
            mnuAbout.Image = Resources.mnuAbout;
            mnuAbout.Name = "mnuAbout";
            mnuAbout.Size = new Size(180, 22);
            mnuAbout.Text = "About";
            mnuAbout.Click += MnuAbout_Click;

            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { cmuRun });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(96, 26);

            // 
            // cmuRun
            // 
            cmuRun.Image = Resources.cmuRun;
            cmuRun.Name = "cmuRun";
            cmuRun.Size = new Size(95, 22);
            cmuRun.Text = "Run";
            cmuRun.Click += CmuRun_Click;

            // 
            // bgwUpdateCheck
            // 
            bgwUpdateCheck.DoWork += BgwUpdateCheck_DoWork;
            bgwUpdateCheck.RunWorkerCompleted += BgwUpdateCheck_RunWorkerCompleted;

            // 
            // btnSkip
            // 
            btnSkip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSkip.Enabled = false;
            btnSkip.Location = new Point(737, 252);
            btnSkip.Name = "btnSkip";
            btnSkip.Size = new Size(100, 33);
            btnSkip.TabIndex = 26;
            btnSkip.Text = "Skip";
            btnSkip.UseVisualStyleBackColor = true;
            btnSkip.Click += BtnSkip_Click;

            // 
            // btnDownload
            // 
            btnDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDownload.Location = new Point(737, 212);
            btnDownload.Name = "btnDownload";
            btnDownload.Size = new Size(100, 33);
            btnDownload.TabIndex = 25;
            btnDownload.Text = "Download";
            btnDownload.UseVisualStyleBackColor = true;
            btnDownload.Click += BtnDownload_Click;

            // 
            // grpProgInfo
            // 
            grpProgInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpProgInfo.Controls.Add(lblDescription);
            grpProgInfo.Controls.Add(lblDescInfo);
            grpProgInfo.Controls.Add(lklProdUrl);
            grpProgInfo.Controls.Add(lblLicenseInfo);
            grpProgInfo.Controls.Add(lblUrlInfo);
            grpProgInfo.Controls.Add(lblVersion);
            grpProgInfo.Controls.Add(lblVersionInfo);
            grpProgInfo.Controls.Add(lblApplication);
            grpProgInfo.Controls.Add(lblCompany);
            grpProgInfo.Controls.Add(lblCompanyInfo);
            grpProgInfo.Controls.Add(lblLicense);
            grpProgInfo.Controls.Add(lblAppInfo);
            grpProgInfo.Location = new Point(279, 117);
            grpProgInfo.Name = "grpProgInfo";
            grpProgInfo.Size = new Size(451, 210);
            grpProgInfo.TabIndex = 28;
            grpProgInfo.TabStop = false;
            grpProgInfo.Text = "Program Information";

            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblDescription.Location = new Point(108, 48);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(336, 70);
            lblDescription.TabIndex = 16;

            // 
            // lblDescInfo
            // 
            lblDescInfo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDescInfo.Location = new Point(7, 48);
            lblDescInfo.Name = "lblDescInfo";
            lblDescInfo.Size = new Size(94, 15);
            lblDescInfo.TabIndex = 15;
            lblDescInfo.Text = "Description:";

            // 
            // lklProdUrl
            // 
            lklProdUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lklProdUrl.Location = new Point(108, 187);
            lklProdUrl.Name = "lklProdUrl";
            lklProdUrl.Size = new Size(336, 15);
            lklProdUrl.TabIndex = 14;
            lklProdUrl.LinkClicked += LklProdUrl_LinkClicked;

            // 
            // lblLicenseInfo
            // 
            lblLicenseInfo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLicenseInfo.Location = new Point(7, 164);
            lblLicenseInfo.Name = "lblLicenseInfo";
            lblLicenseInfo.Size = new Size(94, 15);
            lblLicenseInfo.TabIndex = 11;
            lblLicenseInfo.Text = "License:";

            // 
            // lblUrlInfo
            // 
            lblUrlInfo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblUrlInfo.Location = new Point(7, 187);
            lblUrlInfo.Name = "lblUrlInfo";
            lblUrlInfo.Size = new Size(94, 15);
            lblUrlInfo.TabIndex = 10;
            lblUrlInfo.Text = "Product Url:";

            // 
            // lblVersion
            // 
            lblVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblVersion.Location = new Point(108, 141);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(336, 15);
            lblVersion.TabIndex = 9;

            // 
            // lblVersionInfo
            // 
            lblVersionInfo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVersionInfo.Location = new Point(7, 141);
            lblVersionInfo.Name = "lblVersionInfo";
            lblVersionInfo.Size = new Size(94, 15);
            lblVersionInfo.TabIndex = 8;
            lblVersionInfo.Text = "Version:";

            // 
            // lblApplication
            // 
            lblApplication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblApplication.Location = new Point(108, 25);
            lblApplication.Name = "lblApplication";
            lblApplication.Size = new Size(336, 15);
            lblApplication.TabIndex = 7;

            // 
            // lblCompany
            // 
            lblCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblCompany.Location = new Point(108, 118);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new Size(336, 15);
            lblCompany.TabIndex = 5;

            // 
            // lblCompanyInfo
            // 
            lblCompanyInfo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCompanyInfo.Location = new Point(7, 118);
            lblCompanyInfo.Name = "lblCompanyInfo";
            lblCompanyInfo.Size = new Size(94, 15);
            lblCompanyInfo.TabIndex = 3;
            lblCompanyInfo.Text = "Company:";

            // 
            // lblLicense
            // 
            lblLicense.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLicense.Location = new Point(108, 164);
            lblLicense.Name = "lblLicense";
            lblLicense.Size = new Size(336, 15);
            lblLicense.TabIndex = 2;

            // 
            // lblAppInfo
            // 
            lblAppInfo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAppInfo.Location = new Point(7, 25);
            lblAppInfo.Name = "lblAppInfo";
            lblAppInfo.Size = new Size(94, 15);
            lblAppInfo.TabIndex = 0;
            lblAppInfo.Text = "Application:";

            // 
            // lblCurrent
            // 
            lblCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblCurrent.Location = new Point(344, 76);
            lblCurrent.Name = "lblCurrent";
            lblCurrent.Size = new Size(143, 15);
            lblCurrent.TabIndex = 4;
            lblCurrent.TextAlign = ContentAlignment.TopRight;

            // 
            // lblResults
            // 
            lblResults.Location = new Point(65, 76);
            lblResults.Name = "lblResults";
            lblResults.Size = new Size(156, 15);
            lblResults.TabIndex = 8;
            lblResults.Visible = false;

            // 
            // lblOverall
            // 
            lblOverall.Location = new Point(65, 76);
            lblOverall.Name = "lblOverall";
            lblOverall.Size = new Size(191, 15);
            lblOverall.TabIndex = 5;

            // 
            // grpProgress
            // 
            grpProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpProgress.Controls.Add(lblResults);
            grpProgress.Controls.Add(lblCurrent);
            grpProgress.Controls.Add(lblOverall);
            grpProgress.Controls.Add(lblStats);
            grpProgress.Controls.Add(lblOverallPrg);
            grpProgress.Controls.Add(lblDownloadProgress);
            grpProgress.Controls.Add(lblCurrentPrg);
            grpProgress.Controls.Add(prgOverall);
            grpProgress.Controls.Add(prgCurrent);
            grpProgress.Location = new Point(279, 3);
            grpProgress.Name = "grpProgress";
            grpProgress.Size = new Size(559, 106);
            grpProgress.TabIndex = 29;
            grpProgress.TabStop = false;
            grpProgress.Text = "Progress";

            // 
            // lblStats
            // 
            lblStats.AutoSize = true;
            lblStats.Location = new Point(10, 76);
            lblStats.Name = "lblStats";
            lblStats.Size = new Size(42, 15);
            lblStats.TabIndex = 7;
            lblStats.Text = "Status:";

            // 
            // lblOverallPrg
            // 
            lblOverallPrg.AutoSize = true;
            lblOverallPrg.Location = new Point(10, 46);
            lblOverallPrg.Name = "lblOverallPrg";
            lblOverallPrg.Size = new Size(47, 15);
            lblOverallPrg.TabIndex = 3;
            lblOverallPrg.Text = "Overall:";

            // 
            // lblDownloadProgress
            // 
            lblDownloadProgress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblDownloadProgress.Location = new Point(493, 76);
            lblDownloadProgress.Name = "lblDownloadProgress";
            lblDownloadProgress.Size = new Size(55, 15);
            lblDownloadProgress.TabIndex = 6;
            lblDownloadProgress.TextAlign = ContentAlignment.TopRight;

            // 
            // lblCurrentPrg
            // 
            lblCurrentPrg.AutoSize = true;
            lblCurrentPrg.Location = new Point(10, 24);
            lblCurrentPrg.Name = "lblCurrentPrg";
            lblCurrentPrg.Size = new Size(50, 15);
            lblCurrentPrg.TabIndex = 2;
            lblCurrentPrg.Text = "Current:";

            // 
            // prgOverall
            // 
            prgOverall.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            prgOverall.Location = new Point(69, 46);
            prgOverall.Name = "prgOverall";
            prgOverall.Size = new Size(479, 17);
            prgOverall.TabIndex = 1;

            // 
            // prgCurrent
            // 
            prgCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            prgCurrent.Location = new Point(69, 22);
            prgCurrent.Name = "prgCurrent";
            prgCurrent.Size = new Size(479, 17);
            prgCurrent.TabIndex = 0;

            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Enabled = false;
            btnCancel.Location = new Point(737, 293);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 33);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;

            // 
            // cboOSList
            // 
            cboOSList.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOSList.FormattingEnabled = true;
            cboOSList.Location = new Point(34, 5);
            cboOSList.Name = "cboOSList";
            cboOSList.Size = new Size(236, 23);
            cboOSList.TabIndex = 22;
            cboOSList.SelectedIndexChanged += CboOSList_SelectedIndexChanged;

            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(btnDownload);
            pnlMain.Controls.Add(btnCancel);
            pnlMain.Controls.Add(lklPCCleanup);
            pnlMain.Controls.Add(btnSkip);
            pnlMain.Controls.Add(grpProgInfo);
            pnlMain.Controls.Add(grpProgress);
            pnlMain.Controls.Add(tvwApps);
            pnlMain.Controls.Add(lblOS);
            pnlMain.Controls.Add(cboOSList);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 24);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(841, 345);
            pnlMain.TabIndex = 32;

            // 
            // tvwApps
            // 
            tvwApps.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tvwApps.ContextMenuStrip = contextMenuStrip;
            tvwApps.ImageIndex = 1;
            tvwApps.Location = new Point(7, 35);
            tvwApps.Name = "tvwApps";
            tvwApps.SelectedImageIndex = 1;
            tvwApps.Size = new Size(264, 291);
            tvwApps.TabIndex = 23;
            tvwApps.AfterSelect += TvwApps_AfterSelect;
            tvwApps.NodeMouseClick += TvwApps_NodeMouseClick;

            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(841, 391);
            Controls.Add(pnlMain);
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MainMenuStrip = menuStrip;
            MaximizeBox = false;
            MinimumSize = new Size(857, 430);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Anti-Malware Toolkit";
            FormClosing += Main_FormClosing;
            Load += Main_Load;

            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            grpProgInfo.ResumeLayout(false);
            grpProgress.ResumeLayout(false);
            grpProgress.PerformLayout();
            pnlMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
