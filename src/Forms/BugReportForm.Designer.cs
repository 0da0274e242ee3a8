using System.Drawing;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    partial class BugReportForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnSend;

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
            lblDescription = new Label();
            txtDescription = new TextBox();
            btnSend = new Button();
            SuspendLayout();
            // 
            // lblDescription
            // 
            lblDescription.Location = new Point(12, 12);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(456, 15);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "Describe the problem and what you were doing when it happened:";
            // 
            // txtDescription
            // 
            txtDescription.Location = new Point(12, 33);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.Size = new Size(456, 200);
            txtDescription.TabIndex = 1;
            // 
            // btnSend
            // 
            btnSend.Location = new Point(381, 241);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(87, 27);
            btnSend.TabIndex = 2;
            btnSend.Text = "Send";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += BtnSend_Click;
            // 
            // BugReportForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(480, 280);
            Controls.Add(lblDescription);
            Controls.Add(txtDescription);
            Controls.Add(btnSend);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BugReportForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Report a Bug";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
