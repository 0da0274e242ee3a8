/*
 * Checks the three-state check boxes of the package tree in a running main window: a package click
 * updates its repository's state, a repository click sets all its packages, a click on the text
 * leaves the state unchanged, and Space toggles it. Clicks go to the protected OnMouseDown and
 * OnKeyDown by reflection, with points computed from the node's bounds. The stub server fixture
 * comes through the xUnit collection, so tests in that collection do not run in parallel.
 */
using AntiMalwareToolkit.Controls;
using AntiMalwareToolkit.Tests.Support;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AntiMalwareToolkit.Controls.TriStateTreeView.CheckState;

namespace AntiMalwareToolkit.Tests
{
    [Collection("stub server")]
    public class TreeTests
    {
        private readonly StubServer stub;

        public TreeTests(StubServer stub)
        {
            this.stub = stub;
        }

        private static void Press(TriStateTreeView tree, TreeNode node, int offset)
        {
            var bounds = node.Bounds;
            var press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // The Y value is the node's vertical middle; for a node with Top 20 and Height 16 the
            // press lands at Y 28, and X is the text's left edge plus offset.
            press.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.Left + offset, bounds.Top + bounds.Height / 2, 0) });
        }

        // The check box stands left of the node's text.
        private static void ClickCheckBox(TriStateTreeView tree, TreeNode node) => Press(tree, node, -12);

        [Fact]
        public void CheckBoxesSetTheChildrenAndShowTheParentsState()
        {
            // Default settings: automatic update on, no categories, proxy at the stub server.
            stub.Start();
            MainWindow.Run(form =>
            {
                var tree = form.tvwApps;
                var security = MainWindow.Node(form, "Security Tools");
                var cleanup = MainWindow.Node(form, "Cleanup Tools");
                // Indeterminate here means the stub data starts with some, but not all, Security
                // Tools packages checked.
                Assert.Equal(Indeterminate, tree.GetChecked(security));

                ClickCheckBox(tree, MainWindow.Node(form, "Rootkit Finder"));
                ClickCheckBox(tree, MainWindow.Node(form, "Big Rescue Disk"));
                // Checking these two packages completes the repository, so it shows Checked.
                Assert.Equal(Checked, tree.GetChecked(security));

                // A click on a Checked repository unchecks it and each of its packages.
                ClickCheckBox(tree, security);
                Assert.Equal(Unchecked, tree.GetChecked(security));
                Assert.All(security.Nodes.Cast<TreeNode>(), node => Assert.Equal(Unchecked, tree.GetChecked(node)));

                ClickCheckBox(tree, cleanup);
                Assert.All(cleanup.Nodes.Cast<TreeNode>(), node => Assert.Equal(Checked, tree.GetChecked(node)));

                // A click on the text only selects the node; Space then turns its check box.
                var sweeper = MainWindow.Node(form, "Temp Sweeper");
                Press(tree, sweeper, 5);
                // The package is still Checked from the repository click above, showing that the
                // press on the text did not toggle it.
                Assert.Equal(Checked, tree.GetChecked(sweeper));
                tree.SelectedNode = sweeper;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
                Assert.Equal(Unchecked, tree.GetChecked(sweeper));
                // With one package unchecked and the others checked, the repository shows
                // Indeterminate.
                Assert.Equal(Indeterminate, tree.GetChecked(cleanup));

                // The expected list reflects the whole tree after the steps above, in tree order,
                // with only fully Checked packages.
                Assert.Equal(new[] { "Legacy Startup Manager", "Withdrawn Tool" }, MainWindow.Checked(form));
            });
        }
    }
}
