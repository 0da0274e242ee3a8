using AntiMalwareToolkit.Logging;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    /// <summary>
    /// Sends the user's description of a problem, with the program's version, the operating
    /// system and the debug log, to the bug report address.
    /// </summary>
    public partial class BugReportForm : Form
    {
        public BugReportForm()
        {
            InitializeComponent();
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtDescription.Text))
            {
                MessageBox.Show("Please describe the problem before sending the report.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                using var webClient = new WebClient();
                webClient.Headers.Add(HttpRequestHeader.UserAgent, Program.UserAgent);
                webClient.UploadValues("https://www.zennelin.example/amt/bugreport", new NameValueCollection
                {
                    { "description", txtDescription.Text },
                    { "version", Program.AppVersion },
                    { "os", OperatingSystem.FullName },
                    { "log", string.Join(Environment.NewLine, Logger.Lines) }
                });

                MessageBox.Show("Thank you, the bug report was sent.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (WebException ex)
            {
                // The text stays in the box, so it can be sent again.
                MessageBox.Show("The bug report could not be sent:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
