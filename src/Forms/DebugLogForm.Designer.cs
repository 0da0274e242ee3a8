using AntiMalwareToolkit.Logging;
using System.Drawing;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    partial class DebugLogForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtLog;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Logger.MessageAdded -= Logger_MessageAdded;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            txtLog = new TextBox();
            SuspendLayout();
            // 
            // txtLog
            // 
            txtLog.Dock = DockStyle.Fill;
            txtLog.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLog.Multiline = true;
            txtLog.Name = "txtLog";
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Both;
            txtLog.TabIndex = 0;
            txtLog.WordWrap = false;
            // 
            // DebugLogForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 360);
            Controls.Add(txtLog);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "DebugLogForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Debug Log";
            FormClosing += DebugLogForm_FormClosing;
            Load += DebugLogForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
