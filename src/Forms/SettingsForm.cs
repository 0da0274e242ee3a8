/*
 * Copies values between Program.Settings and the dialog's controls. Loading fills the controls
 * through LoadSettings and then picks the download path. OK writes the controls back through
 * SaveSettings, persists them with SettingsManager, assigns WebCheck.Proxy to
 * WebRequest.DefaultWebProxy and closes. Cancel closes without writing anything, and the two proxy
 * checkbox handlers keep dependent fields enabled to match.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace AntiMalwareToolkit.Forms
{
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked raises the CheckedChanged handlers wired in the designer, so the proxy
        /// fields are enabled to match the stored flags. The download path is filled by the Load
        /// handler, not here.
        /// </summary>
        public void LoadSettings()
        {
            chkSaveDownPath.Checked = Program.Settings.SaveDownloadPath;
            chkUseCategories.Checked = Program.Settings.UseCategories;
            chkOpenDownFolder.Checked = Program.Settings.OpenDownloadFolder;
            chkRemoveDownloaded.Checked = Program.Settings.PurgeDownloads;
            chkAutoUpdate.Checked = Program.Settings.AutoUpdate;

            chkUseProxy.Checked = Program.Settings.ProxyEnabled;
            txtProxyAddress.Text = Program.Settings.ProxyAddress;
            // NumericUpDown throws if the stored port lies outside 0..65535.
            numProxyPort.Value = Program.Settings.ProxyPort;
            chkProxyAuth.Checked = Program.Settings.ProxyAuth;
            txtProxyUsername.Text = Program.Settings.ProxyUsername;
            txtProxyPassword.Text = Program.Settings.ProxyPassword;
        }

        public void SaveSettings()
        {
            // With saving turned off, an empty path is stored, so the next Load falls back to
            // DefaultDownloadPath.
            Program.Settings.DownloadPath = chkSaveDownPath.Checked ? txtDownloadPath.Text : "";
            Program.Settings.SaveDownloadPath = chkSaveDownPath.Checked;
            Program.Settings.UseCategories = chkUseCategories.Checked;
            Program.Settings.OpenDownloadFolder = chkOpenDownFolder.Checked;
            Program.Settings.PurgeDownloads = chkRemoveDownloaded.Checked;
            Program.Settings.AutoUpdate = chkAutoUpdate.Checked;

            Program.Settings.ProxyEnabled = chkUseProxy.Checked;
            Program.Settings.ProxyAddress = txtProxyAddress.Text;
            // The control allows only whole numbers from 0 to 65535, so this cast keeps the exact
            // value.
            Program.Settings.ProxyPort = (int)numProxyPort.Value;
            Program.Settings.ProxyAuth = chkProxyAuth.Checked;
            Program.Settings.ProxyUsername = txtProxyUsername.Text;
            Program.Settings.ProxyPassword = txtProxyPassword.Text;

            AntiMalwareToolkit.Settings.SettingsManager.SaveSettings();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            LoadSettings();

            // For example, a SaveDownloadPath of true with a stored path of "  " still shows
            // DefaultDownloadPath.
            if (Program.Settings.SaveDownloadPath && !string.IsNullOrWhiteSpace(Program.Settings.DownloadPath))
                txtDownloadPath.Text = Program.Settings.DownloadPath;
            else
                txtDownloadPath.Text = Program.DefaultDownloadPath;
        }

        private void BtnSaveTo_Click(object sender, EventArgs e)
        {
            var folderBrowser = new FolderBrowserDialog();
            folderBrowser.Description = "Select a folder to save your files.";
            using (folderBrowser)
            {
                // Cancelling the folder dialog leaves the current path unchanged.
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtDownloadPath.Text = folderBrowser.SelectedPath;
                }
            }
        }

        private void ChkUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            txtProxyAddress.Enabled = chkUseProxy.Checked;
            numProxyPort.Enabled = chkUseProxy.Checked;
            chkProxyAuth.Enabled = chkUseProxy.Checked;
        }

        private void ChkProxyAuth_CheckedChanged(object sender, EventArgs e)
        {
            txtProxyUsername.Enabled = chkProxyAuth.Checked;
            txtProxyPassword.Enabled = chkProxyAuth.Checked;

            // Unchecking authentication clears the credentials, so SaveSettings stores empty
            // strings for them. Unchecking Use Proxy only disables this box and leaves the
            // credentials in place.
            if (!chkProxyAuth.Checked)
            {
                txtProxyUsername.Text = "";
                txtProxyPassword.Text = "";
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The settings are written before WebCheck.Proxy is read and applied.
            SaveSettings();
            WebRequest.DefaultWebProxy = WebCheck.Proxy;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Program.Settings keeps its earlier values because SaveSettings is not called.
            Close();
        }
    }
}
