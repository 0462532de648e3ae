/*
 * Lets the user pick a department from a tree and exposes the choice through DeptInfo. The caller
 * calls Init or Init(deptCode) to fill the tree, shows the form as a dialog, and then reads
 * DeptInfo; OK and Cancel only set the dialog result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia
{
    public class FormDeptSelect : Form
    {
        private Pub_DeptInfo deptInfo;

        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Panel panel1;
        private Button btOK;
        private Button btCancel;
        private DeptTreeView deptTreeView1;

        public FormDeptSelect()
        {
            InitializeComponent();

            this.Icon = DallaVia.Tcc_FlowConvers.MainIcon;
            // The tree reports node changes through this delegate, which keeps deptInfo in step
            // with the current node.
            this.deptTreeView1.TreeNodeChangeDel = this.treeNodeChangeProc;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(string deptCode)
        {
            Pub_DeptInfoService service = Data_Provide<Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
            // Departments come from the service's lookup by deptCode; Init() passes an empty
            // string.
            IQueryable<Pub_DeptInfo> deptInfos = service.ReadInfoListNoByDeptCode(deptCode);
            this.deptTreeView1.InitTree(deptInfos);
        }
        public void Init()
        {
            Init(string.Empty);
        }

        /// <summary>
        /// 获取部门信息
        /// </summary>
        public Pub_DeptInfo DeptInfo
        {
            // Null until the tree reports a non-null node. Cancel does not clear it, so the value
            // alone doesn't show whether OK was pressed.
            get { return this.deptInfo; }
        }

        #region 冲顶类函数
        /// <summary>
        /// 树结点改变通知函数
        /// </summary>
        /// <param name="treeNode"></param>
        private void treeNodeChangeProc(TreeNode treeNode)
        {
            // A null node leaves the previous selection in place.
            if (treeNode != null)
            {
                this.deptInfo = (Pub_DeptInfo)treeNode.Tag;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.panel1 = new Panel();
            this.deptTreeView1 = new DeptTreeView();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btCancel);
            this.panel2.Controls.Add(this.btOK);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 443);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(514, 44);
            this.panel2.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.ForeColor = Color.Blue;
            this.btCancel.Location = new Point(304, 9);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(100, 26);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.ForeColor = Color.Blue;
            this.btOK.Location = new Point(103, 9);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(100, 26);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.deptTreeView1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(514, 443);
            this.panel1.TabIndex = 2;
            // 
            // deptTreeView1
            // 
            this.deptTreeView1.Dock = DockStyle.Fill;
            this.deptTreeView1.Location = new Point(0, 0);
            this.deptTreeView1.Name = "deptTreeView1";
            this.deptTreeView1.Size = new Size(510, 439);
            this.deptTreeView1.TabIndex = 0;
            // 
            // FormDeptSelect
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(514, 487);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.Name = "FormDeptSelect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "部门信息";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
