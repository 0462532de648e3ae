/*
 * The function-module tree of the role forms: the modules nested by FatherCode, one check box
 * each. ShowRolePurviewInfo ticks the modules the role CurRoleID may use; SaveRolePurviewInfo
 * stores the ticked ones as that role's rights. Ticks can be changed only while the form inserts
 * or updates (CurDataOptType).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;

namespace Tcc_UserLibriary
{
    public class ModuleTreeView : TreeView
    {
        /// <summary>
        /// Starts as Browse, so OnBeforeCheck rejects user ticks until a form sets Insert or
        /// Update.
        /// </summary>
        private DataOptType curDataOptType = DataOptType.Browse;
        /// <summary>
        /// True while this class sets Checked itself. OnBeforeCheck then lets the change through
        /// and OnAfterCheck does not cascade it.
        /// </summary>
        private bool settingChecks;

        public ModuleTreeView()
        {
            CheckBoxes = true;
            HideSelection = false;
        }

        public Guid CurRoleID { get; set; }

        public DataOptType CurDataOptType
        {
            get { return curDataOptType; }
            set { curDataOptType = value; }
        }

        public void InitTree(IQueryable<Pub_FunModuleInfo> funModuleInfos)
        {
            BeginUpdate();
            Nodes.Clear();
            // Modules are sorted by ModuleOrder, then by code, before any node is made; a null
            // source gives an empty tree.
            List<Pub_FunModuleInfo> modules = funModuleInfos == null ? new List<Pub_FunModuleInfo>()
                : funModuleInfos.ToList().OrderBy(m => m.ModuleOrder).ThenBy(m => m.FunModuleCode).ToList();
            Dictionary<string, TreeNode> byCode = new Dictionary<string, TreeNode>();
            foreach (Pub_FunModuleInfo module in modules)
            {
                // Modules with a null code are skipped, and for a repeated code only the first
                // module gets a node.
                if (module.FunModuleCode != null && !byCode.ContainsKey(module.FunModuleCode))
                {
                    TreeNode node = new TreeNode(module.FunModuleName);
                    node.Name = module.FunModuleCode;
                    node.Tag = module;
                    byCode.Add(module.FunModuleCode, node);
                }
            }
            foreach (TreeNode node in byCode.Values.ToList())
            {
                Pub_FunModuleInfo module = (Pub_FunModuleInfo)node.Tag;
                TreeNode father;
                // A module becomes a top-level node when its FatherCode is empty, equals its own
                // code, names no known module, or would close a loop. For example, with A under B
                // and B under A, A is handled first and goes under B. For B, isBelow(A, B) finds B
                // above A, so B stays at top level.
                if (!string.IsNullOrEmpty(module.FatherCode) && module.FatherCode != module.FunModuleCode
                    && byCode.TryGetValue(module.FatherCode, out father) && !isBelow(father, node))
                {
                    father.Nodes.Add(node);
                }
                else
                {
                    Nodes.Add(node);
                }
            }
            ExpandAll();
            EndUpdate();
        }

        /// <summary>Ticks exactly the modules role CurRoleID may use.</summary>
        public void ShowRolePurviewInfo()
        {
            HashSet<string> codes;
            using (Db_Service db = new Db_Service())
            {
                Guid roleID = CurRoleID;
                codes = new HashSet<string>(db.Pub_RolePurviewInfoTable.Where(p => p.RoleID == roleID).Select(p => p.FunModuleCode).ToList());
            }
            // Raising settingChecks stops OnBeforeCheck from cancelling in Browse mode and keeps
            // OnAfterCheck from cascading, so each tick mirrors the stored rights exactly. The
            // finally block clears it even if setting a tick throws.
            settingChecks = true;
            try
            {
                foreach (TreeNode node in allNodes(Nodes))
                {
                    // Nodes are matched by Name, which holds the module code.
                    node.Checked = codes.Contains(node.Name);
                }
            }
            finally
            {
                settingChecks = false;
            }
        }

        /// <summary>Replaces role CurRoleID's rights by the ticked modules.</summary>
        public void SaveRolePurviewInfo()
        {
            Guid roleID = CurRoleID;
            using (Db_Service db = new Db_Service())
            {
                // The role's existing rights are all marked for deletion and the ticked modules
                // marked for insertion, then both are sent in a single SubmitChanges. With nothing
                // ticked, the role ends with no rights.
                db.Pub_RolePurviewInfoTable.DeleteAllOnSubmit(db.Pub_RolePurviewInfoTable.Where(p => p.RoleID == roleID).ToList());
                foreach (TreeNode node in allNodes(Nodes).Where(n => n.Checked))
                {
                    db.Pub_RolePurviewInfoTable.InsertOnSubmit(new Pub_RolePurviewInfo(roleID, node.Name));
                }
                db.SubmitChanges();
            }
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            // Checks made by code pass while settingChecks is true; a user's tick is cancelled
            // unless the form inserts or updates.
            if (!settingChecks && curDataOptType != DataOptType.Insert && curDataOptType != DataOptType.Update)
            {
                e.Cancel = true;
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // A change with action Unknown did not come from mouse or keyboard, so it is not
            // cascaded.
            if (settingChecks || e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            // A ticked module ticks its sub-modules and its parents; an unticked one unticks its
            // sub-modules.
            settingChecks = true;
            try
            {
                // allNodes reaches sub-modules at every depth, not just direct children.
                foreach (TreeNode child in allNodes(e.Node.Nodes))
                {
                    child.Checked = e.Node.Checked;
                }
                // Unticking leaves the parents as they are, so a parent can stay ticked with no
                // ticked sub-modules.
                if (e.Node.Checked)
                {
                    for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                    {
                        parent.Checked = true;
                    }
                }
            }
            finally
            {
                settingChecks = false;
            }
        }

        /// <summary>
        /// Depth-first and pre-order: each node comes before its own sub-modules.
        /// </summary>
        private static IEnumerable<TreeNode> allNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in allNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// True when node is candidate itself or one of candidate's ancestors, that is, when
        /// candidate already lies inside node's subtree.
        /// </summary>
        private static bool isBelow(TreeNode candidate, TreeNode node)
        {
            for (TreeNode n = candidate; n != null; n = n.Parent)
            {
                if (n == node)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
