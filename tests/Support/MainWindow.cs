/*
 * Helpers that drive the program's main window from tests. Run clears the download manager's
 * static event handlers, then builds and shows MainForm on the shared UI thread through Ui.Run. It
 * waits for the status strip's third item to change its text before calling the test, and waits
 * for downloads to go idle before closing the window. The other helpers read and set the package
 * tree, where top-level nodes are repositories and their direct children are packages.
 */
using AntiMalwareToolkit.Controls;
using AntiMalwareToolkit.Downloader;
using AntiMalwareToolkit.Forms;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AntiMalwareToolkit.Tests.Support
{
    internal static class MainWindow
    {
        /// <summary>
        /// Opens the main window as the program does, waits for the update check, runs test and
        /// closes the window.
        /// </summary>
        public static void Run(Action<MainForm> test)
        {
            // Every main window subscribes to the static download events; only this one may get them.
            foreach (var field in typeof(DownloadManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                // Nulling each static delegate field drops every handler stored there, so events
                // raised during this test reach only the window created below.
                field.SetValue(null, null);
            }

            Ui.Run(() =>
            {
                var form = new MainForm();
                form.Show();
                var update = Ui.Get<StatusStrip>(form, "statusStrip").Items[2];
                // Pumps messages until the third status item's text leaves that value; if it never
                // changes, a TimeoutException after 60 seconds ends the run before test is called.
                Ui.PumpUntil(() => update.Text != "Update check disabled");
                try
                {
                    test(form);
                }
                finally
                {
                    // Because this is in finally, a failed assertion still waits for downloads to
                    // finish; if this wait times out, its TimeoutException replaces the test's
                    // exception and Close and Dispose are skipped.
                    Ui.PumpUntil(() => DownloadManager.Status == DownloadStatus.Idle);
                    form.Close();
                    form.Dispose();
                }
            });
        }

        public static TreeNode[] Packages(MainForm form)
        {
            return form.tvwApps.Nodes.Cast<TreeNode>().SelectMany(repository => repository.Nodes.Cast<TreeNode>()).ToArray();
        }

        public static TreeNode Node(MainForm form, string text)
        {
            // Single throws when no node or more than one node has the text, so names must be
            // unique across repositories and packages together.
            return form.tvwApps.Nodes.Cast<TreeNode>().Concat(Packages(form)).Single(node => node.Text == text);
        }

        public static string[] Checked(MainForm form)
        {
            // Returns only fully Checked packages in tree order; repositories and Indeterminate
            // nodes are never included.
            return Packages(form).Where(node => form.tvwApps.GetChecked(node) == TriStateTreeView.CheckState.Checked).Select(node => node.Text).ToArray();
        }

        public static void CheckOnly(MainForm form, params string[] packages)
        {
            foreach (var node in Packages(form))
            {
                // Every package that is not named is unchecked, so the result does not depend on
                // the earlier state; names that match no package are ignored.
                form.tvwApps.SetChecked(node, packages.Contains(node.Text) ? TriStateTreeView.CheckState.Checked : TriStateTreeView.CheckState.Unchecked);
            }
        }

        public static void SelectPlatform(MainForm form, string platform)
        {
            var list = Ui.Get<ComboBox>(form, "cboOSList");
            // FindStringExact gives -1 when no item matches, and setting -1 clears the selection
            // instead of throwing.
            list.SelectedIndex = list.FindStringExact(platform);
        }

        /// <summary>
        /// Starts the download of the checked packages and waits until the current file has data.
        /// </summary>
        public static void StartDownload(MainForm form)
        {
            Ui.Click(form, "btnDownload");
            var bar = Ui.Get<ProgressBar>(form, "prgCurrent");
            // A progress value above zero is taken as the sign that data arrived; PumpUntil throws
            // after 60 seconds otherwise.
            Ui.PumpUntil(() => bar.Value > 0);
        }
    }
}
