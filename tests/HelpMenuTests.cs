/*
 * Exercises the Help menu's windows: the debug log viewer that mirrors Logger, the bug report form
 * that sends to the stub server, and the About box. The debug-log test runs inside the full main
 * window. The other two tests build their form alone inside Ui.Run.
 */
using AntiMalwareToolkit.Forms;
using AntiMalwareToolkit.Logging;
using AntiMalwareToolkit.Tests.Support;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AntiMalwareToolkit.Tests
{
    [Collection("stub server")]
    public class HelpMenuTests
    {
        private readonly StubServer stub;

        public HelpMenuTests(StubServer stub)
        {
            this.stub = stub;
        }

        [Fact]
        public void DebugLogShowsEarlierAndNewLinesAndComesBackAfterClosing()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // Available reflects the item's own visibility setting, which holds even while its
                // menu is not open.
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuDebugLog").Available);
                Ui.Click(form, "mnuDebugLog");
                var window = Ui.Get<DebugLogForm>(form, "debugLogForm");
                var log = Ui.Get<TextBox>(window, "txtLog");
                // The window shows lines logged before it was opened, such as the repository
                // loading.
                Assert.Contains("Loading repositories", log.Text);

                // Lines written on other threads, as the download manager's, are appended as they come.
                new Thread(() => Logger.WriteLine("Download Started: from a worker")).Start();
                Ui.PumpUntil(() => log.Text.Contains("Download Started: from a worker"));
                // The box's non-empty lines match Logger.Lines one for one, so the worker's line
                // was added exactly once and in order.
                Assert.Equal(Logger.Lines, log.Lines.Where(line => line != ""));

                // Closing only hides the window: reopening shows the same instance, and it is
                // disposed only when the main form closes.
                window.Close();
                Assert.False(window.Visible);
                Ui.Click(form, "mnuDebugLog");
                Assert.True(window.Visible);
                Assert.Same(window, Ui.Get<DebugLogForm>(form, "debugLogForm"));

                form.Close();
                Assert.True(window.IsDisposed);
            });
        }

        [Fact]
        public void BugReportRefusesAnEmptyDescriptionAndSendsOneWithTheLog()
        {
            Ui.Run(() =>
            {
                using var form = new BugReportForm();
                form.Show();
                var description = Ui.Get<TextBox>(form, "txtDescription");

                // Starting with port 1 makes sending fail; the form stays open and keeps the
                // description for another try.
                stub.Start(port: 1);
                description.Text = "The tree stays empty";
                Assert.StartsWith("The bug report could not be sent:", Ui.Answer(DialogResult.OK, () => Ui.Click(form, "btnSend")));
                Assert.True(form.Visible);
                Assert.Equal("The tree stays empty", description.Text);

                stub.Start();
                // With the server back, a description of only whitespace is refused and no report
                // reaches stub.Reports.
                description.Text = " ";
                Assert.StartsWith("Please describe the problem", Ui.Answer(DialogResult.OK, () => Ui.Click(form, "btnSend")));
                Assert.Empty(Directory.GetFiles(stub.Reports));

                description.Text = "The tree stays empty";
                Logger.WriteLine("a line for the report");
                // An accepted report closes the form. The report holds the description, the
                // version, OperatingSystem.FullName and the logged lines.
                Assert.StartsWith("Thank you", Ui.Answer(DialogResult.OK, () => Ui.Click(form, "btnSend")));
                Assert.False(form.Visible);

                var report = File.ReadAllText(Directory.GetFiles(stub.Reports).Single());
                // The report file is removed so later tests find stub.Reports empty.
                File.Delete(Directory.GetFiles(stub.Reports).Single());
                Assert.Contains("The tree stays empty", report);
                Assert.Contains("1.0.0", report);
                Assert.Contains(OperatingSystem.FullName, report);
                Assert.Contains("a line for the report", report);
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Ui.Run(() =>
            {
                using var form = new AboutForm();
                form.Show();
                Assert.Equal("Anti-Malware Toolkit", Ui.Get<Label>(form, "lblProduct").Text);
                Assert.Equal("Version 1.0.0", Ui.Get<Label>(form, "lblVersion").Text);
            });
        }
    }
}
