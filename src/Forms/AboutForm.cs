/*
 * Fills in the About dialog's product name and version when it loads, and opens the homepage when
 * its link is clicked.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            // The designer leaves this label blank, so the heading comes from the assembly's
            // product name.
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + Program.AppVersion;
        }

        private void LklHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.zennelin.example");
        }
    }
}
