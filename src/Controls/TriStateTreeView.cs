using AntiMalwareToolkit.Helpers.Windows;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace AntiMalwareToolkit.Controls
{
    /// <summary>
    /// A tree view whose nodes show a check box that is unchecked, checked or indeterminate. The
    /// state is the node's state image index. Clicking a check box, or Space on the selected node,
    /// checks or unchecks the node with all its children; a parent is checked when all its children
    /// are, unchecked when none are, and indeterminate otherwise.
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        public enum CheckState
        {
            Unchecked = 0,
            Checked = 1,
            Indeterminate = 2
        }

        // The Windows calls exist only on Windows; elsewhere (Mono) the tree view's own hit test is used.
        private static readonly bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public TriStateTreeView()
        {
            var themed = IsThemed();

            StateImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };

            foreach (CheckState state in Enum.GetValues(typeof(CheckState)))
            {
                StateImageList.Images.Add(DrawCheckBox(state, themed));
            }
        }

        public CheckState GetChecked(TreeNode node)
        {
            return node.StateImageIndex < 0 ? CheckState.Unchecked : (CheckState)node.StateImageIndex;
        }

        /// <summary>
        /// Sets the node's state, gives a checked or unchecked state to all its children too, and
        /// updates its parents.
        /// </summary>
        public void SetChecked(TreeNode node, CheckState state)
        {
            SetSubtree(node, state);

            for (var parent = node.Parent; parent is not null; parent = parent.Parent)
            {
                parent.StateImageIndex = (int)GetChildrenState(parent);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                var node = GetStateIconNode(e.X, e.Y);
                if (node is not null)
                {
                    Toggle(node);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Space && SelectedNode is not null)
            {
                Toggle(SelectedNode);
                e.Handled = true;
            }
        }

        private void Toggle(TreeNode node)
        {
            SetChecked(node, GetChecked(node) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
        }

        private static void SetSubtree(TreeNode node, CheckState state)
        {
            node.StateImageIndex = (int)state;

            if (state != CheckState.Indeterminate)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    SetSubtree(child, state);
                }
            }
        }

        private CheckState GetChildrenState(TreeNode parent)
        {
            var checkedCount = 0;

            foreach (TreeNode child in parent.Nodes)
            {
                switch (GetChecked(child))
                {
                    case CheckState.Indeterminate:
                        return CheckState.Indeterminate;
                    case CheckState.Checked:
                        checkedCount++;
                        break;
                }
            }

            return checkedCount == 0 ? CheckState.Unchecked : checkedCount == parent.Nodes.Count ? CheckState.Checked : CheckState.Indeterminate;
        }

        // The node whose check box (state icon) is at the point, or null.
        private TreeNode GetStateIconNode(int x, int y)
        {
            if (isWindows)
            {
                var info = new HitTestInfo { X = x, Y = y };
                NativeMethods.SendMessage(Handle, TreeViewMessage.HitTest, 0, ref info);

                return (info.Flags & TreeViewHit.OnItemStateIcon) != 0 ? GetNodeAt(x, y) : null;
            }

            var hit = HitTest(x, y);
            return hit.Location == TreeViewHitTestLocations.StateImage ? hit.Node : null;
        }

        // Visual styles are drawn with comctl32 version 6 when themes are on for the program and the system.
        private static bool IsThemed()
        {
            if (!isWindows)
            {
                return false;
            }

            var version = new DllVersionInfo { cbSize = Marshal.SizeOf(typeof(DllVersionInfo)) };

            return NativeMethods.DllGetVersion(ref version) == 0 && version.dwMajorVersion >= 6 && NativeMethods.IsAppThemed() && NativeMethods.IsThemeActive();
        }

        private static Bitmap DrawCheckBox(CheckState state, bool themed)
        {
            var bitmap = new Bitmap(16, 16);

            using var graphics = Graphics.FromImage(bitmap);

            if (themed)
            {
                var style = state switch
                {
                    CheckState.Checked => CheckBoxState.CheckedNormal,
                    CheckState.Indeterminate => CheckBoxState.MixedNormal,
                    _ => CheckBoxState.UncheckedNormal
                };
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(1, 1), style);
            }
            else
            {
                var style = state switch
                {
                    CheckState.Checked => ButtonState.Checked,
                    CheckState.Indeterminate => ButtonState.Checked | ButtonState.Inactive,
                    _ => ButtonState.Normal
                };
                ControlPaint.DrawCheckBox(graphics, new Rectangle(1, 1, 13, 13), style);
            }

            return bitmap;
        }
    }
}
