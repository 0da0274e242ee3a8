using AntiMalwareToolkit.Logging;
using System;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Forms
{
    /// <summary>
    /// Shows every line logged since the start and appends new ones as they come.
    /// </summary>
    public partial class DebugLogForm : Form
    {
        // Number of logged lines already in the box
        private int shownLines;

        public DebugLogForm()
        {
            InitializeComponent();
        }

        private void DebugLogForm_Load(object sender, EventArgs e)
        {
            Logger.MessageAdded += Logger_MessageAdded;
            ShowNewLines();
        }

        // Lines are logged on any thread and appended on this window's thread.
        private void Logger_MessageAdded(object sender, MessageEventArgs e)
        {
            BeginInvoke(new MethodInvoker(ShowNewLines));
        }

        private void ShowNewLines()
        {
            var lines = Logger.Lines;

            for (; shownLines < lines.Length; shownLines++)
            {
                txtLog.AppendText(lines[shownLines] + Environment.NewLine);
            }
        }

        // Closing by the user only hides the window, so it can be shown again.
        private void DebugLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
