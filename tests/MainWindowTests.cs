/*
 * Covers the main window's startup and menus against the stub server: title and status bar,
 * repository loading and its failures, platform preselection, the check and refresh commands, and
 * the Tools and Tasks menus. Started programs are read back from stub.ProgramsStarted, one line
 * per program with its arguments. The assembly attribute below turns off parallel runs for every
 * test class. They all share the server, the settings file and static state such as
 * Program.Settings and DownloadManager.
 */
using AntiMalwareToolkit.Controls;
using AntiMalwareToolkit.Properties;
using AntiMalwareToolkit.Tests.Support;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AntiMalwareToolkit.Tests
{
    [Collection("stub server")]
    public class MainWindowTests
    {
        private readonly StubServer stub;

        public MainWindowTests(StubServer stub)
        {
            this.stub = stub;
        }

        [Fact]
        public void StartShowsTitleSystemRepositoriesAndUpdate()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // The title joins the product name and its version.
                Assert.Equal("Anti-Malware Toolkit 1.0.0", form.Text);
                var status = Ui.Get<StatusStrip>(form, "statusStrip");
                // Item 0 shows the system's full name. Item 2 shows the update notice, because the
                // update check against the stub server finds a newer version.
                Assert.Equal(OperatingSystem.FullName, status.Items[0].Text);
                Assert.Equal(Resources.UpdateAvailable, status.Items[2].Text);

                // Linux is no supported Windows, so the packages meant for "Custom" are checked.
                Assert.Equal("Custom", Ui.Get<ComboBox>(form, "cboOSList").Text);
                // Each repository becomes one top-level node holding its packages.
                Assert.Equal(new[] { "Security Tools", "Cleanup Tools" }, form.tvwApps.Nodes.Cast<TreeNode>().Select(node => node.Text));
                // Withdrawn Tool is among Custom's packages even though its file is missing on the
                // server, as the download tests show.
                Assert.Equal(new[] { "Scanner One", "Temp Sweeper", "Withdrawn Tool" }, MainWindow.Checked(form));
            });
        }

        [Fact]
        public void StartWithoutServerReportsTheFailureAndOpens()
        {
            // FreePort gives a port where no server answers, so loading the repositories fails.
            // With autoUpdate off, the update label reads UpdatesDisabled.
            stub.Start(autoUpdate: false, port: StubServer.FreePort());

            Ui.Run(() =>
            {
                using var form = new Forms.MainForm();
                // The failure is shown as a message box while the form is being shown, and the
                // window still opens with an empty tree.
                var message = Ui.Answer(DialogResult.OK, form.Show);

                Assert.StartsWith("Failed to load repositories:", message);
                Assert.True(form.Visible);
                Assert.Empty(form.tvwApps.Nodes);
                Assert.Equal(Resources.UpdatesDisabled, Ui.Get<ToolStripStatusLabel>(form, "tlsUpdate").Text);
                form.Close();
            });
        }

        [Fact]
        public void ARepositoryThatIsNotAPackageListFailsAloneAndTheOthersLoad()
        {
            stub.Start(autoUpdate: false);
            // The repository list names three repositories: one whose file is HTML, one that is
            // JSON without a package list, and a working one.
            stub.Serve("repositories.json", "{ \"repositories\": [ { \"name\": \"Broken\", \"url\": \"https://www.zennelin.example/amt/broken.json\" }, " +
                "{ \"name\": \"No List\", \"url\": \"https://www.zennelin.example/amt/nolist.json\" }, " +
                "{ \"name\": \"Security Tools\", \"url\": \"https://www.zennelin.example/amt/security.json\" } ] }");
            stub.Serve("broken.json", "<html>Service unavailable</html>");
            stub.Serve("nolist.json", "{ \"data\": null }");

            Ui.Run(() =>
            {
                using var form = new Forms.MainForm();
                Assert.StartsWith("Failed to load remote repository:", Ui.Answer(DialogResult.OK, form.Show));
                // Only the non-JSON repository is dropped; the JSON one with null data still gets
                // its node beside the working one.
                Assert.Equal(new[] { "No List", "Security Tools" }, form.tvwApps.Nodes.Cast<TreeNode>().Select(node => node.Text));
                Assert.Equal(new[] { "Scanner One" }, MainWindow.Checked(form));

                // A list of repositories that is not JSON is reported, and the window stays.
                stub.Serve("repositories.json", "<html>Service unavailable</html>");
                Assert.StartsWith("Failed to load repositories:", Ui.Answer(DialogResult.OK, () => Ui.Click(form, "mnuRefresh")));
                // A failed reload clears the tree instead of keeping the old nodes.
                Assert.Empty(form.tvwApps.Nodes);
                form.Close();
            });
        }

        [Fact]
        public void PlatformChoiceChecksItsPackagesAndMarksIncompatibleOnes()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // Choosing a platform replaces the checked set with that platform's packages and
                // paints the packages not meant for it red.
                MainWindow.SelectPlatform(form, "Windows 10");
                Assert.Equal(new[] { "Scanner One", "Rootkit Finder", "Temp Sweeper", "Withdrawn Tool" }, MainWindow.Checked(form));
                Assert.Equal(Color.Red, MainWindow.Node(form, "Legacy Startup Manager").ForeColor);

                MainWindow.SelectPlatform(form, "Windows 7");
                // The checked set is replaced, not added to: Rootkit Finder and Withdrawn Tool
                // drop out. The colours are recomputed, so Legacy Startup Manager turns black
                // again.
                Assert.Equal(new[] { "Scanner One", "Temp Sweeper", "Legacy Startup Manager" }, MainWindow.Checked(form));
                Assert.Equal(Color.Red, MainWindow.Node(form, "Rootkit Finder").ForeColor);
                Assert.Equal(Color.Black, MainWindow.Node(form, "Legacy Startup Manager").ForeColor);
            });
        }

        [Fact]
        public void CheckAllUncheckAllAndRefresh()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                Ui.Click(form, "mnuCheckAll");
                // There are six packages across the two repositories, and each repository node
                // reports Checked as a whole.
                Assert.Equal(6, MainWindow.Checked(form).Length);
                Assert.All(form.tvwApps.Nodes.Cast<TreeNode>(), node => Assert.Equal(TriStateTreeView.CheckState.Checked, form.tvwApps.GetChecked(node)));

                Ui.Click(form, "mnuUncheckAll");
                Assert.Empty(MainWindow.Checked(form));
                Assert.All(form.tvwApps.Nodes.Cast<TreeNode>(), node => Assert.Equal(TriStateTreeView.CheckState.Unchecked, form.tvwApps.GetChecked(node)));

                // Refresh loads the repositories again, without duplicates, with the platform's packages checked.
                Ui.Click(form, "mnuRefresh");
                Assert.Equal(2, form.tvwApps.Nodes.Count);
                Assert.Equal(6, MainWindow.Packages(form).Length);
                Assert.Equal(new[] { "Scanner One", "Temp Sweeper", "Withdrawn Tool" }, MainWindow.Checked(form));
            });
        }

        [Fact]
        public void ToolsMenuStartsEachProgram()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // Each Tools item starts one program. mnuOpenPath is expected to open
                // Program.DefaultDownloadPath, not the folder stub.Downloads that the download
                // tests save into.
                var items = new[] { "mnuTaskmgr", "mnuEventvwr", "mnuDevmgmt", "mnuServices", "mnuAppsFeatures", "mnuPowerShell", "mnuCmd", "mnuRegedit", "mnuWindowsUpdate", "mnuOpenPath" };
                foreach (var item in items)
                {
                    Ui.Click(form, item);
                }

                // The programs may start in any order, so both lists are sorted before they are
                // compared.
                Ui.PumpUntil(() => stub.ProgramsStarted().Length == items.Length);
                var expected = new[] { "taskmgr.exe", "eventvwr.msc", "devmgmt.msc", "services.msc", "appwiz.cpl", "powershell.exe", "cmd.exe", "regedit.exe", "wuapp.exe", "explorer.exe " + Program.DefaultDownloadPath };
                Assert.Equal(expected.OrderBy(line => line), stub.ProgramsStarted().OrderBy(line => line));
            });
        }

        [Fact]
        public void AProgramThatCannotStartLeavesTheProgramRunning()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // Without the stand-ins on PATH no program starts, as when the user declines elevation.
                var path = Environment.GetEnvironmentVariable("PATH");
                // Only system folders stay on PATH, so none of the launched program names can be
                // found.
                Environment.SetEnvironmentVariable("PATH", "/usr/bin:/bin");
                try
                {
                    // The task's commands run on a thread of their own, the tool's on the window's.
                    Ui.Click(form, "mnuNetworkFixes");
                    Ui.Click(form, "mnuPowerShell");
                    Ui.Pump(1000);
                }
                finally
                {
                    // PATH is restored in finally, since later tests need it to find the launched
                    // programs.
                    Environment.SetEnvironmentVariable("PATH", path);
                }

                // Both failures are handled: the window stays open and nothing is recorded as
                // started.
                Assert.True(form.Visible);
                Assert.Empty(stub.ProgramsStarted());
            });
        }

        [Fact]
        public void TasksMenuRunsItsCommandsInOrder()
        {
            stub.Start();
            MainWindow.Run(form =>
            {
                // Each task empties the programs log, clicks one menu item and waits for exactly
                // its own number of commands. This keeps one task's programs from mixing with the
                // next task's.
                void Task(string item, params string[] commands)
                {
                    File.WriteAllText(stub.ProgramsLog, "");
                    Ui.Click(form, item);
                    Ui.PumpUntil(() => stub.ProgramsStarted().Length == commands.Length);
                    // Assert.Equal on arrays compares order, so the steps of a multi-step task
                    // must start one after another.
                    Assert.Equal(commands, stub.ProgramsStarted());
                }

                Task("mnuSfcScannow", "cmd.exe /k sfc /scannow");
                Task("mnuDismScan", "cmd.exe /k DISM /Online /Cleanup-Image /ScanHealth");
                Task("mnuDismRestore", "cmd.exe /k DISM /Online /Cleanup-Image /RestoreHealth");
                // With cmd /c each earlier step exits, letting the next one start. Only the last
                // step uses /k, which keeps its window open.
                Task("mnuDismSfc", "cmd.exe /c DISM /Online /Cleanup-Image /RestoreHealth", "cmd.exe /k sfc /scannow");
                Task("mnuDiskCleanup", "cleanmgr.exe /verylowdisk");
                Task("mnuNetworkFixes", "cmd.exe /c ipconfig /flushdns", "cmd.exe /c netsh winsock reset");
                Task("mnuFixWindowsUpdate",
                    "cmd.exe /c net stop bits", "cmd.exe /c net stop wuauserv", "cmd.exe /c net stop appidsvc", "cmd.exe /c net stop cryptsvc",
                    // The path is quoted: Mono's argument parsing keeps it whole, backslashes and all.
                    @"cmd.exe /c del /s /q /f %ALLUSERSPROFILE%\Application Data\Microsoft\Network\Downloader\qmgr*.dat",
                    "cmd.exe /c net start bits", "cmd.exe /c net start wuauserv", "cmd.exe /c net start appidsvc", "cmd.exe /c net start cryptsvc",
                    "cmd.exe /c bitsadmin.exe /reset /allusers");
                Task("mnuRemovalTool", "mrt.exe");
            });
        }
    }
}
