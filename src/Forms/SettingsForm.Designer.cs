using System.Drawing;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkAutoUpdate;
        private System.Windows.Forms.CheckBox chkOpenDownFolder;
        private System.Windows.Forms.CheckBox chkSaveDownPath;
        private System.Windows.Forms.CheckBox chkUseCategories;
        private System.Windows.Forms.GroupBox grpProxy;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.TextBox txtProxyAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.CheckBox chkProxyAuth;
        private System.Windows.Forms.CheckBox chkUseProxy;
        private System.Windows.Forms.NumericUpDown numProxyPort;
        private System.Windows.Forms.GroupBox grpDownPath;
        private System.Windows.Forms.Button BtnSaveTo;
        public System.Windows.Forms.TextBox txtDownloadPath;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkRemoveDownloaded;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            chkAutoUpdate = new CheckBox();
            chkOpenDownFolder = new CheckBox();
            chkSaveDownPath = new CheckBox();
            chkUseCategories = new CheckBox();
            grpProxy = new GroupBox();
            numProxyPort = new NumericUpDown();
            lblPassword = new Label();
            lblUsername = new Label();
            lblPort = new Label();
            txtProxyPassword = new TextBox();
            txtProxyUsername = new TextBox();
            txtProxyAddress = new TextBox();
            lblAddress = new Label();
            chkProxyAuth = new CheckBox();
            chkUseProxy = new CheckBox();
            grpDownPath = new GroupBox();
            BtnSaveTo = new Button();
            txtDownloadPath = new TextBox();
            BtnOk = new Button();
            BtnCancel = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            chkRemoveDownloaded = new CheckBox();
            grpProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numProxyPort).BeginInit();
            grpDownPath.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // chkAutoUpdate
            // 
            chkAutoUpdate.AutoSize = true;
            chkAutoUpdate.Location = new System.Drawing.Point(12, 167);
            chkAutoUpdate.Name = "chkAutoUpdate";
            chkAutoUpdate.Size = new System.Drawing.Size(197, 19);
            chkAutoUpdate.TabIndex = 8;
            chkAutoUpdate.Text = "Automatically check for updates";
            chkAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // chkOpenDownFolder
            // 
            chkOpenDownFolder.AutoSize = true;
            chkOpenDownFolder.Location = new System.Drawing.Point(12, 92);
            chkOpenDownFolder.Name = "chkOpenDownFolder";
            chkOpenDownFolder.Size = new System.Drawing.Size(297, 19);
            chkOpenDownFolder.TabIndex = 7;
            chkOpenDownFolder.Text = "Open download path folder when downloads finish";
            chkOpenDownFolder.UseVisualStyleBackColor = true;
            // 
            // chkSaveDownPath
            // 
            chkSaveDownPath.AutoSize = true;
            chkSaveDownPath.Location = new System.Drawing.Point(12, 67);
            chkSaveDownPath.Name = "chkSaveDownPath";
            chkSaveDownPath.Size = new System.Drawing.Size(133, 19);
            chkSaveDownPath.TabIndex = 5;
            chkSaveDownPath.Text = "Save download path";
            chkSaveDownPath.UseVisualStyleBackColor = true;
            // 
            // chkUseCategories
            // 
            chkUseCategories.AutoSize = true;
            chkUseCategories.Location = new System.Drawing.Point(12, 117);
            chkUseCategories.Name = "chkUseCategories";
            chkUseCategories.Size = new System.Drawing.Size(192, 19);
            chkUseCategories.TabIndex = 6;
            chkUseCategories.Text = "Download into category folders";
            chkUseCategories.UseVisualStyleBackColor = true;
            // 
            // grpProxy
            // 
            grpProxy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpProxy.Controls.Add(numProxyPort);
            grpProxy.Controls.Add(lblPassword);
            grpProxy.Controls.Add(lblUsername);
            grpProxy.Controls.Add(lblPort);
            grpProxy.Controls.Add(txtProxyPassword);
            grpProxy.Controls.Add(txtProxyUsername);
            grpProxy.Controls.Add(txtProxyAddress);
            grpProxy.Controls.Add(lblAddress);
            grpProxy.Controls.Add(chkProxyAuth);
            grpProxy.Controls.Add(chkUseProxy);
            grpProxy.Location = new System.Drawing.Point(6, 6);
            grpProxy.Name = "grpProxy";
            grpProxy.Size = new System.Drawing.Size(567, 173);
            grpProxy.TabIndex = 9;
            grpProxy.TabStop = false;
            grpProxy.Text = "Proxy";
            // 
            // numProxyPort
            // 
            numProxyPort.Enabled = false;
            numProxyPort.Location = new System.Drawing.Point(360, 47);
            numProxyPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numProxyPort.Name = "numProxyPort";
            numProxyPort.Size = new System.Drawing.Size(76, 23);
            numProxyPort.TabIndex = 10;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(6, 142);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(57, 15);
            lblPassword.TabIndex = 9;
            lblPassword.Text = "Password";
            lblPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Location = new System.Drawing.Point(6, 113);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(60, 15);
            lblUsername.TabIndex = 8;
            lblUsername.Text = "Username";
            lblUsername.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Location = new System.Drawing.Point(325, 50);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(29, 15);
            lblPort.TabIndex = 7;
            lblPort.Text = "Port";
            lblPort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtProxyPassword
            // 
            txtProxyPassword.Enabled = false;
            txtProxyPassword.Location = new System.Drawing.Point(72, 139);
            txtProxyPassword.Name = "txtProxyPassword";
            txtProxyPassword.PasswordChar = '*';
            txtProxyPassword.Size = new System.Drawing.Size(233, 23);
            txtProxyPassword.TabIndex = 9;
            // 
            // txtProxyUsername
            // 
            txtProxyUsername.Enabled = false;
            txtProxyUsername.Location = new System.Drawing.Point(72, 110);
            txtProxyUsername.Name = "txtProxyUsername";
            txtProxyUsername.Size = new System.Drawing.Size(233, 23);
            txtProxyUsername.TabIndex = 8;
            // 
            // txtProxyAddress
            // 
            txtProxyAddress.Enabled = false;
            txtProxyAddress.Location = new System.Drawing.Point(72, 47);
            txtProxyAddress.Name = "txtProxyAddress";
            txtProxyAddress.Size = new System.Drawing.Size(233, 23);
            txtProxyAddress.TabIndex = 5;
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new System.Drawing.Point(6, 49);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(49, 15);
            lblAddress.TabIndex = 2;
            lblAddress.Text = "Address";
            lblAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkProxyAuth
            // 
            chkProxyAuth.AutoSize = true;
            chkProxyAuth.Enabled = false;
            chkProxyAuth.Location = new System.Drawing.Point(6, 85);
            chkProxyAuth.Name = "chkProxyAuth";
            chkProxyAuth.Size = new System.Drawing.Size(127, 19);
            chkProxyAuth.TabIndex = 7;
            chkProxyAuth.Text = "Use Authentication";
            chkProxyAuth.UseVisualStyleBackColor = true;
            chkProxyAuth.CheckedChanged += ChkProxyAuth_CheckedChanged;
            // 
            // chkUseProxy
            // 
            chkUseProxy.AutoSize = true;
            chkUseProxy.Location = new System.Drawing.Point(6, 22);
            chkUseProxy.Name = "chkUseProxy";
            chkUseProxy.Size = new System.Drawing.Size(78, 19);
            chkUseProxy.TabIndex = 4;
            chkUseProxy.Text = "Use Proxy";
            chkUseProxy.UseVisualStyleBackColor = true;
            chkUseProxy.CheckedChanged += ChkUseProxy_CheckedChanged;
            // 
            // grpDownPath
            // 
            grpDownPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpDownPath.Controls.Add(BtnSaveTo);
            grpDownPath.Controls.Add(txtDownloadPath);
            grpDownPath.Location = new System.Drawing.Point(6, 9);
            grpDownPath.Name = "grpDownPath";
            grpDownPath.Size = new System.Drawing.Size(567, 52);
            grpDownPath.TabIndex = 25;
            grpDownPath.TabStop = false;
            grpDownPath.Text = "Download path";
            // 
            // BtnSaveTo
            // 
            BtnSaveTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSaveTo.Location = new System.Drawing.Point(453, 17);
            BtnSaveTo.Name = "BtnSaveTo";
            BtnSaveTo.Size = new System.Drawing.Size(108, 27);
            BtnSaveTo.TabIndex = 3;
            BtnSaveTo.Text = "Change";
            BtnSaveTo.UseVisualStyleBackColor = true;
            BtnSaveTo.Click += BtnSaveTo_Click;
            // 
            // txtDownloadPath
            // 
            txtDownloadPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDownloadPath.Location = new System.Drawing.Point(6, 20);
            txtDownloadPath.Name = "txtDownloadPath";
            txtDownloadPath.Size = new System.Drawing.Size(441, 23);
            txtDownloadPath.TabIndex = 2;
            // 
            // BtnOk
            // 
            BtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnOk.Location = new System.Drawing.Point(419, 331);
            BtnOk.Name = "BtnOk";
            BtnOk.Size = new System.Drawing.Size(87, 27);
            BtnOk.TabIndex = 26;
            BtnOk.Text = "OK";
            BtnOk.UseVisualStyleBackColor = true;
            BtnOk.Click += BtnOk_Click;
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnCancel.Location = new System.Drawing.Point(512, 331);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(87, 27);
            BtnCancel.TabIndex = 27;
            BtnCancel.Text = "Cancel";
            BtnCancel.UseVisualStyleBackColor = true;
            BtnCancel.Click += BtnCancel_Click;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(12, 12);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(587, 313);
            tabControl1.TabIndex = 28;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(chkRemoveDownloaded);
            tabPage1.Controls.Add(grpDownPath);
            tabPage1.Controls.Add(chkSaveDownPath);
            tabPage1.Controls.Add(chkOpenDownFolder);
            tabPage1.Controls.Add(chkAutoUpdate);
            tabPage1.Controls.Add(chkUseCategories);
            tabPage1.Location = new System.Drawing.Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(579, 285);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "General";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(grpProxy);
            tabPage2.Location = new System.Drawing.Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(579, 285);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Network";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkRemoveDownloaded
            // 
            chkRemoveDownloaded.AutoSize = true;
            chkRemoveDownloaded.Location = new System.Drawing.Point(12, 142);
            chkRemoveDownloaded.Name = "chkRemoveDownloaded";
            chkRemoveDownloaded.Size = new System.Drawing.Size(209, 19);
            chkRemoveDownloaded.TabIndex = 26;
            chkRemoveDownloaded.Text = "Remove downloaded files on close";
            chkRemoveDownloaded.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(611, 370);
            Controls.Add(tabControl1);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOk);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            Load += SettingsForm_Load;
            grpProxy.ResumeLayout(false);
            grpProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numProxyPort).EndInit();
            grpDownPath.ResumeLayout(false);
            grpDownPath.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
