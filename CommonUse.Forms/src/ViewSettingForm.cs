/*
 * A modal chooser over a tree with check boxes. The Tree setter shows a copy of the caller's nodes
 * with their expansion, and the user checks nodes. After OK the caller reads the form's own
 * TreeView through the Tree getter. A user check on a node pushes the same state down through all
 * its descendants, while its parents are left as they are. Expand All and Collapse All act on the
 * whole tree, and each can be hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// Shows a tree of columns or rows with check boxes; the user checks the ones to show.
    /// Checking a node checks or clears all nodes under it. After OK, Tree holds the choice.
    /// </summary>
    public class ViewSettingForm : Form
    {
        readonly TreeView treeView_view = new TreeView();
        readonly Button button_expand_all = new Button();
        readonly Button button_collapse_all = new Button();
        readonly Button button_ok = new Button();
        readonly Button button_cancel = new Button();

        public ViewSettingForm()
        {
            treeView_view.Name = "treeView_view";
            treeView_view.CheckBoxes = true;
            treeView_view.Dock = DockStyle.Fill;
            treeView_view.AfterCheck += (s, e) =>
            {
                // SetChecked changes Checked in code, which raises AfterCheck again with Action
                // Unknown. Returning here stops those inner events from walking the same subtree
                // again, since SetChecked already recurses.
                if (e.Action == TreeViewAction.Unknown) return;
                SetChecked(e.Node.Nodes, e.Node.Checked);
            };

            button_expand_all.Text = "Expand All";
            button_expand_all.Click += (s, e) => treeView_view.ExpandAll();
            button_collapse_all.Text = "Collapse All";
            button_collapse_all.Click += (s, e) => treeView_view.CollapseAll();
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = button_ok;
            CancelButton = button_cancel;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            // With RightToLeft flow the first control added is rightmost: Cancel, then OK,
            // Collapse All and Expand All to its left. A hidden button leaves no gap.
            buttons.Controls.AddRange(new Control[] { button_cancel, button_ok, button_collapse_all, button_expand_all });

            Controls.Add(treeView_view);
            Controls.Add(buttons);
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Load += (s, e) => LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public string Title { set { Text = value; } }

        /// <summary>
        /// Set: a copy of the given tree is shown (text, tag, check state, expansion). Get: the
        /// tree as the user left it.
        /// </summary>
        public TreeView Tree
        {
            get { return treeView_view; }
            set
            {
                // The nodes are cloned, so the user's checks stay in this view and do not reach
                // the caller's tree. Setting null leaves the view empty.
                treeView_view.Nodes.Clear();
                if (value == null) return;
                foreach (TreeNode node in value.Nodes)
                    treeView_view.Nodes.Add((TreeNode)node.Clone());
                // Expansion is copied from the source nodes once the clones are in the view.
                RestoreExpansion(value.Nodes, treeView_view.Nodes);
            }
        }

        public bool EnableCollapseAllButton
        {
            get { return button_collapse_all.Visible; }
            set { button_collapse_all.Visible = value; }
        }

        public bool EnableExpandAllButton
        {
            get { return button_expand_all.Visible; }
            set { button_expand_all.Visible = value; }
        }

        static void SetChecked(TreeNodeCollection nodes, bool check)
        {
            foreach (TreeNode n in nodes)
            {
                n.Checked = check;
                SetChecked(n.Nodes, check);
            }
        }

        static void RestoreExpansion(TreeNodeCollection from, TreeNodeCollection to)
        {
            // Both trees are walked by position, stopping at the shorter list on each level.
            for (int i = 0; i < from.Count && i < to.Count; i++)
            {
                if (from[i].IsExpanded) to[i].Expand();
                RestoreExpansion(from[i].Nodes, to[i].Nodes);
            }
        }
    }
}
