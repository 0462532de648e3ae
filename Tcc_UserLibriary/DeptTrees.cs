/*
 * Department trees. Every tree has one root, "所有部门" (level 0), and under it the departments
 * nested by FatherCode (a department whose father is not in the list hangs from the root). A
 * department node has the department code as Name, its name as Text and the Pub_DeptInfo in Tag;
 * DeptUserTreeView adds the people (Pub_UseBaseInfo in Tag) under their departments. A change of
 * the chosen node is reported to TreeNodeChangeDel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Models;

namespace Tcc_UserLibriary
{
    internal static class DeptTreeBuilder
    {
        public const string RootText = "所有部门";

        /// <summary>Fills nodes with the root and the department nodes; returns them by code.</summary>
        public static Dictionary<string, TreeNode> Build(TreeNodeCollection nodes, IEnumerable<Pub_DeptInfo> deptInfos)
        {
            nodes.Clear();
            TreeNode root = new TreeNode(RootText);
            root.Name = string.Empty;
            nodes.Add(root);
            Dictionary<string, TreeNode> byCode = new Dictionary<string, TreeNode>();
            List<Pub_DeptInfo> depts = deptInfos == null ? new List<Pub_DeptInfo>() : deptInfos.ToList();
            foreach (Pub_DeptInfo dept in depts)
            {
                if (dept.DeptCode == null || byCode.ContainsKey(dept.DeptCode))
                {
                    continue;
                }
                TreeNode node = new TreeNode(dept.DeptName);
                node.Name = dept.DeptCode;
                node.Tag = dept;
                byCode.Add(dept.DeptCode, node);
            }
            foreach (Pub_DeptInfo dept in depts)
            {
                TreeNode node;
                if (dept.DeptCode == null || !byCode.TryGetValue(dept.DeptCode, out node) || node.Parent != null || node.TreeView != null)
                {
                    continue;
                }
                TreeNode father;
                if (!string.IsNullOrEmpty(dept.FatherCode) && dept.FatherCode != dept.DeptCode && byCode.TryGetValue(dept.FatherCode, out father) && !isAncestor(node, father))
                {
                    father.Nodes.Add(node);
                }
                else
                {
                    root.Nodes.Add(node);
                }
            }
            root.Expand();
            return byCode;
        }

        private static bool isAncestor(TreeNode node, TreeNode candidateChild)
        {
            for (TreeNode n = candidateChild; n != null; n = n.Parent)
            {
                if (n == node)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>The department tree of the department and person forms.</summary>
    public class DeptTreeView : TreeView
    {
        public DeptTreeView()
        {
            HideSelection = false;
        }

        public EventTreeNodeChange TreeNodeChangeDel { get; set; }

        public void InitTree(IQueryable<Pub_DeptInfo> deptInfos)
        {
            BeginUpdate();
            DeptTreeBuilder.Build(Nodes, deptInfos);
            EndUpdate();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (TreeNodeChangeDel != null)
            {
                TreeNodeChangeDel(e.Node);
            }
        }
    }

    /// <summary>Departments with their people, for choosing an owner.</summary>
    public class DeptUserTreeView : UserControl
    {
        private readonly TreeView treeView = new TreeView();

        public DeptUserTreeView()
        {
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.AfterSelect += delegate(object sender, TreeViewEventArgs e)
            {
                if (TreeNodeChangeDel != null)
                {
                    TreeNodeChangeDel(e.Node);
                }
            };
            Controls.Add(treeView);
            Size = new Size(200, 300);
        }

        public TreeView CurTreeView
        {
            get { return treeView; }
        }

        public EventTreeNodeChange TreeNodeChangeDel { get; set; }

        /// <summary>Whether nodes can be chosen.</summary>
        public bool IsEnabled
        {
            get { return treeView.Enabled; }
            set { treeView.Enabled = value; }
        }

        public void initTree(IQueryable<Pub_DeptInfo> deptInfos, IQueryable<Pub_UseBaseInfo> userInfos)
        {
            treeView.BeginUpdate();
            Dictionary<string, TreeNode> byCode = DeptTreeBuilder.Build(treeView.Nodes, deptInfos);
            TreeNode root = treeView.Nodes[0];
            if (userInfos != null)
            {
                foreach (Pub_UseBaseInfo user in userInfos.ToList())
                {
                    TreeNode node = new TreeNode(user.UserName);
                    node.Name = user.UserNo;
                    node.Tag = user;
                    TreeNode dept;
                    if (user.DeptCode != null && byCode.TryGetValue(user.DeptCode, out dept))
                    {
                        dept.Nodes.Add(node);
                    }
                    else
                    {
                        root.Nodes.Add(node);
                    }
                }
            }
            treeView.EndUpdate();
        }
    }

    /// <summary>
    /// A department field that drops down the department tree. SelectedNode is the chosen
    /// department (its Name the code); Text is what the field shows.
    /// </summary>
    public class DeptConmboBoxTree : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Button dropButton = new Button();
        private readonly TreeView treeView = new TreeView();
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private TreeNode selectedNode;

        public DeptConmboBoxTree()
        {
            textBox.ReadOnly = true;
            textBox.BackColor = SystemColors.Window;
            textBox.Dock = DockStyle.Fill;
            textBox.Click += delegate { showDropDown(); };
            dropButton.Text = "▼";
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 20;
            dropButton.FlatStyle = FlatStyle.Flat;
            dropButton.Click += delegate { showDropDown(); };
            treeView.HideSelection = false;
            treeView.BorderStyle = BorderStyle.None;
            treeView.NodeMouseClick += treeView_NodeMouseClick;
            ToolStripControlHost host = new ToolStripControlHost(treeView);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            // Mono centres the tree in the host by the tree's old size: pin it to the top.
            host.ControlAlign = ContentAlignment.TopLeft;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
            Controls.Add(textBox);
            Controls.Add(dropButton);
            Size = new Size(167, 23);
        }

        /// <summary>Only departments without sub-departments can be chosen.</summary>
        public bool AbsoluteChildrenSelectableOnly { get; set; }

        public ImageList Imagelist
        {
            get { return treeView.ImageList; }
            set { treeView.ImageList = value; }
        }

        public EventTreeNodeChange TreeNodeChangeDel { get; set; }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public override Color BackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; }
        }

        /// <summary>
        /// The chosen department, or null. A node of another department tree is taken too: the
        /// field shows its text and keeps its code.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                textBox.Text = value == null ? string.Empty : value.Text;
                if (value != null && value.TreeView != treeView)
                {
                    TreeNode[] own = treeView.Nodes.Find(value.Name ?? string.Empty, true);
                    treeView.SelectedNode = own.Length > 0 ? own[0] : null;
                }
                else
                {
                    treeView.SelectedNode = value;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree. The chosen department stays chosen where the new tree still has it
        /// (a node given from outside this tree is kept as it is); one that is gone is dropped.
        /// </summary>
        public void InitTree(IQueryable<Pub_DeptInfo> deptInfos)
        {
            TreeNode kept = selectedNode;
            bool own = kept != null && kept.TreeView == treeView;
            treeView.BeginUpdate();
            DeptTreeBuilder.Build(treeView.Nodes, deptInfos);
            treeView.EndUpdate();
            TreeNode[] again = own ? treeView.Nodes.Find(kept.Name, true) : null;
            SelectedNode = !own ? kept : again.Length > 0 ? again[0] : null;
        }

        private void showDropDown()
        {
            if (!Enabled)
            {
                return;
            }
            ToolStripControlHost host = (ToolStripControlHost)dropDown.Items[0];
            host.Size = new Size(Math.Max(Width, 160), 240);
            dropDown.Show(this, new Point(0, Height));
            treeView.Focus();
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 0 || (AbsoluteChildrenSelectableOnly && e.Node.Nodes.Count > 0))
            {
                return;
            }
            SelectedNode = e.Node;
            dropDown.Close();
            if (TreeNodeChangeDel != null)
            {
                TreeNodeChangeDel(e.Node);
            }
        }
    }
}
