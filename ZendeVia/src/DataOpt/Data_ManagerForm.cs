/*
 * 系统设置 (menu 001002): the system tools in one window. The buttons on the left open the
 * database connection settings (Form_Sys_DBConfig, owned by the main window so that closing it
 * unchanged returns to the program), the table update (Data_DbInit_Form) and the data clean-up
 * (Data_Clear_Form). The grid lists the backup and archive plans of Pub_SysDbMngInfo that
 * DBAutoBackUp_Thread runs; rows are added, removed and edited in the grid and written back with
 * 保存 through Pub_SysDbMngService; the thread reads them again when they are saved or removed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DallaVia;
using DallaVia.Threads;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using ZendeVia.Sys;

namespace ZendeVia.DataOpt
{
    public partial class Data_ManagerForm : Form
    {
        /// <summary>
        /// Kept open while the form is, so the plans it read stay tracked and an edit in the grid
        /// is written by SubmitChanges.
        /// </summary>
        private Pub_SysDbMngService dataProvide = new Pub_SysDbMngService();
        private BindingList<Pub_SysDbMngInfo> planList;

        public Data_ManagerForm()
        {
            InitializeComponent();
            Icon = Tcc_FlowConvers.MainIcon;
        }

        private void Data_ManagerForm_Load(object sender, EventArgs e)
        {
            loadPlans();
        }

        private void loadPlans()
        {
            planList = new BindingList<Pub_SysDbMngInfo>(dataProvide.ReadAllInfoList() ?? new System.Collections.Generic.List<Pub_SysDbMngInfo>());
            dgvPlan.DataSource = planList;
            string[,] headers = { { "BackupPath", "备份路径" }, { "BackupCyc", "备份周期" }, { "SelectDay", "备份日" }, { "BackupTime", "备份时间" },
                                  { "SaveFileCount", "保留数量" }, { "AutoBackup", "自动备份" }, { "RecordType", "计划类型" }, { "Remark", "备注" } };
            foreach (DataGridViewColumn column in dgvPlan.Columns)
            {
                column.Visible = false;
                for (int i = 0; i < headers.GetLength(0); i++)
                {
                    if (column.DataPropertyName == headers[i, 0])
                    {
                        column.HeaderText = headers[i, 1];
                        column.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// A new plan: a daily automatic backup at 00:00 keeping every file, into the backup
        /// folder beside the program.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Pub_SysDbMngInfo info = new Pub_SysDbMngInfo();
            info.RecordID = Guid.NewGuid();
            info.BackupPath = System.IO.Path.Combine(Application.StartupPath, "backup");
            info.BackupCyc = "01";
            info.SelectDay = "";
            info.BackupTime = "00:00";
            info.SaveFileCount = -1;
            info.AutoBackup = true;
            info.RecordType = 0;
            info.Remark = "";
            planList.Add(info);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Pub_SysDbMngInfo info = dgvPlan.CurrentRow == null ? null : dgvPlan.CurrentRow.DataBoundItem as Pub_SysDbMngInfo;
            if (info == null || !SysMessageBox.MessageBoxQuestion(this, "确定要删除该备份计划吗？"))
            {
                return;
            }
            if (dataProvide.ReadOneInfo(info.RecordID) == null || dataProvide.OptOneDataInfo(DataOptType.Delete, info))
            {
                planList.Remove(info);
                DBAutoBackUp_Thread.ReadDBMngInfo();
                Report_SysLogService.SaveSysOptLog("删除备份计划:" + info.BackupPath);
            }
            else
            {
                SysMessageBox.ShowMessageBoxError(this, "删除备份计划失败");
            }
        }

        /// <summary>
        /// Plans not yet stored are inserted; the stored ones carry the grid's edits.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvPlan.EndEdit();
            bool result = true;
            foreach (Pub_SysDbMngInfo info in planList.ToList())
            {
                if (dataProvide.ReadOneInfo(info.RecordID) == null)
                {
                    result &= dataProvide.OptOneDataInfo(DataOptType.Insert, info);
                }
            }
            try
            {
                dataProvide.SubmitChanges();
            }
            catch
            {
                result = false;
            }
            // The backup thread runs the saved plans from now on, not only after a restart.
            DBAutoBackUp_Thread.ReadDBMngInfo();
            if (result)
            {
                Report_SysLogService.SaveSysOptLog("保存备份计划");
                SysMessageBox.ShowMessageBoxInfo(this, "备份计划保存成功");
            }
            else
            {
                SysMessageBox.ShowMessageBoxError(this, "备份计划保存失败");
            }
        }

        private void btnDBConfig_Click(object sender, EventArgs e)
        {
            using (Form_Sys_DBConfig form = new Form_Sys_DBConfig())
            {
                form.ShowDialog(FormTccMainEasy.GetInstance());
            }
        }

        private void btnDbInit_Click(object sender, EventArgs e)
        {
            using (Data_DbInit_Form form = new Data_DbInit_Form())
            {
                form.ShowDialog(this);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            using (Data_Clear_Form form = new Data_Clear_Form())
            {
                form.ShowDialog(this);
            }
        }

        private void Data_ManagerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            dataProvide.Dispose();
        }

        #region 界面

        private Panel panelTools;
        private Button btnDBConfig;
        private Button btnDbInit;
        private Button btnClear;
        private GroupBox gbxPlan;
        private DataGridView dgvPlan;
        private Panel panelPlanOpt;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnSave;

        private void InitializeComponent()
        {
            this.panelTools = new Panel();
            this.btnDBConfig = new Button();
            this.btnDbInit = new Button();
            this.btnClear = new Button();
            this.gbxPlan = new GroupBox();
            this.dgvPlan = new DataGridView();
            this.panelPlanOpt = new Panel();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnSave = new Button();
            this.panelTools.SuspendLayout();
            this.gbxPlan.SuspendLayout();
            ((ISupportInitialize)(this.dgvPlan)).BeginInit();
            this.panelPlanOpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTools
            // 
            this.panelTools.Controls.Add(this.btnClear);
            this.panelTools.Controls.Add(this.btnDbInit);
            this.panelTools.Controls.Add(this.btnDBConfig);
            this.panelTools.Dock = DockStyle.Left;
            this.panelTools.Padding = new Padding(8);
            this.panelTools.Width = 160;
            this.btnDBConfig.Dock = DockStyle.Top;
            this.btnDBConfig.Height = 40;
            this.btnDBConfig.Text = "数据库连接设置";
            this.btnDBConfig.Click += new EventHandler(this.btnDBConfig_Click);
            this.btnDbInit.Dock = DockStyle.Top;
            this.btnDbInit.Height = 40;
            this.btnDbInit.Text = "更新数据库表";
            this.btnDbInit.Click += new EventHandler(this.btnDbInit_Click);
            this.btnClear.Dock = DockStyle.Top;
            this.btnClear.Height = 40;
            this.btnClear.Text = "数据清理";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // gbxPlan
            // 
            this.gbxPlan.Controls.Add(this.dgvPlan);
            this.gbxPlan.Controls.Add(this.panelPlanOpt);
            this.gbxPlan.Dock = DockStyle.Fill;
            this.gbxPlan.Text = "数据库备份计划";
            this.dgvPlan.AllowUserToAddRows = false;
            this.dgvPlan.AllowUserToDeleteRows = false;
            this.dgvPlan.Dock = DockStyle.Fill;
            this.dgvPlan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlan.MultiSelect = false;
            this.panelPlanOpt.Controls.Add(this.btnSave);
            this.panelPlanOpt.Controls.Add(this.btnDelete);
            this.panelPlanOpt.Controls.Add(this.btnAdd);
            this.panelPlanOpt.Dock = DockStyle.Bottom;
            this.panelPlanOpt.Height = 44;
            this.btnAdd.Location = new System.Drawing.Point(8, 8);
            this.btnAdd.Size = new System.Drawing.Size(75, 28);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new System.Drawing.Point(92, 8);
            this.btnDelete.Size = new System.Drawing.Size(75, 28);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSave.Location = new System.Drawing.Point(176, 8);
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // Data_ManagerForm
            // 
            this.ClientSize = new System.Drawing.Size(820, 460);
            this.Controls.Add(this.gbxPlan);
            this.Controls.Add(this.panelTools);
            this.Name = "Data_ManagerForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.Load += new EventHandler(this.Data_ManagerForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.Data_ManagerForm_FormClosed);
            this.panelTools.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvPlan)).EndInit();
            this.panelPlanOpt.ResumeLayout(false);
            this.gbxPlan.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
