using System.Drawing;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.LinkLabel lklHomepage;
        private System.Windows.Forms.Button btnOk;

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
            lblProduct = new Label();
            lblVersion = new Label();
            lblDescription = new Label();
            lklHomepage = new LinkLabel();
            btnOk = new Button();
            SuspendLayout();
            // 
            // lblProduct
            // 
            lblProduct.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProduct.Location = new Point(12, 12);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(356, 25);
            lblProduct.TabIndex = 0;
            // 
            // lblVersion
            // 
            lblVersion.Location = new Point(12, 42);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(356, 15);
            lblVersion.TabIndex = 1;
            // 
            // lblDescription
            // 
            lblDescription.Location = new Point(12, 67);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(356, 34);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Downloads security tools from online repositories and runs Windows maintenance tools and tasks.";
            // 
            // lklHomepage
            // 
            lklHomepage.Location = new Point(12, 108);
            lklHomepage.Name = "lklHomepage";
            lklHomepage.Size = new Size(356, 15);
            lklHomepage.TabIndex = 3;
            lklHomepage.TabStop = true;
            lklHomepage.Text = "https://www.zennelin.example";
            lklHomepage.LinkClicked += LklHomepage_LinkClicked;
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(281, 135);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(87, 27);
            btnOk.TabIndex = 4;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 174);
            Controls.Add(lblProduct);
            Controls.Add(lblVersion);
            Controls.Add(lblDescription);
            Controls.Add(lklHomepage);
            Controls.Add(btnOk);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            Load += AboutForm_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
