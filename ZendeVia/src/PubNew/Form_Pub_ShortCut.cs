/*
 * Shows the operator's name and a checklist of monitoring function modules that are both in a
 * fixed code list and permitted for the operator's role, ticks those already saved as the
 * operator's shortcuts, and rewrites the saved set on save. On load, LoadAllData fills the list
 * and keeps each module's code in the item's Tag. DisplayView then reads the saved shortcut rows,
 * and IscheckedByCode ticks the items whose Tag matches. Saving deletes every shortcut row for the
 * operator and inserts one row per checked item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Helpers;
using Db_Services;
using Db_Models;

namespace ZendeVia.PubNew
{
    public class Form_Pub_ShortCut : Form
    {
        /// <summary>
        /// The operator whose shortcuts are edited. Load reads its OptName, RoleID and OptID, so it
        /// must be assigned before the form is shown, or Load throws on the null reference.
        /// </summary>
        public Pub_OptInfo optInfo;

        private System.ComponentModel.IContainer components = null;
        private Label label3;
        private TextBox txtOptName;
        private Button btnCancel;
        private Button btnSave;
        private ListView listView1;
        private ColumnHeader ChNo;
        private ColumnHeader columnHeader1;

        public Form_Pub_ShortCut()
        {
            InitializeComponent();
        }


        #region 窗体事件
        private void Form_Pub_ShortCut_Load(object sender, EventArgs e)
        {
            // Save stays disabled unless the role grants at least one listed module, so an empty
            // list cannot be saved.
            btnSave.Enabled = false;
            txtOptName.Text = optInfo.OptName;

            LoadAllData();

            if (listView1.Items.Count > 0)
            {
                // Ticking comes after the list is filled, because DisplayView can only check items
                // that already exist.
                btnSave.Enabled = true;
                DisplayView();
            }
        }

        /// <summary>
        /// 抽取所有在线监测功能模块
        /// </summary>
        private void LoadAllData()
        {
            string code = "";
            // Returns only modules whose code is in the fixed list and also appears in the role's
            // permission rows, so a module missing from either set never shows up.
            string sSql = "select * from Pub_FunModuleInfo where FunModuleCode in(";
            sSql += "'002015','002010','002012','003002','004001','004002','004008','005008','005007','005002','005006','005004'";
            sSql += ",'005010','005014','005013','005003','005005')";
            sSql += " and FunModuleCode in (";
            sSql += "select FunModuleCode from Pub_RolePurviewInfo where RoleID = @RoleID)";

            try
            {
                System.Data.DataTable dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, sSql,
                    new SqlParameter("@RoleID", string.Empty + this.optInfo.RoleID));

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ListViewItem item = new ListViewItem();
                        // Column one shows a 1-based row number and column two the module name;
                        // the code goes in Tag, which both IscheckedByCode and btnSave_Click read.
                        item.Text = (i + 1).ToString();
                        code = dt.Rows[i]["FunModuleName"].ToString();
                        item.SubItems.Add(code);
                        code = dt.Rows[i]["FunModuleCode"].ToString();
                        item.Tag = code;

                        listView1.Items.Add(item);
                    }
                }
                dt = null;
            }
            catch { }
        }
        /// <summary>
        /// 显示数据库记录
        /// </summary>
        private void DisplayView()
        {
            string code = "";
            //导入快捷记录
            string sSql = "select * from Pub_SysShortcutInfo where OptID  = @OptID";
            try
            {
                System.Data.DataTable dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, sSql,
                    new SqlParameter("@OptID", string.Empty + optInfo.OptID));

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        code = dt.Rows[i]["FunModuleCode"].ToString();
                        // Each saved code is matched on its own. A saved code with no list item,
                        // such as a module the role no longer permits, checks nothing and is
                        // dropped on the next save.
                        this.IscheckedByCode(code);
                    }
                }
                dt = null;
            }
            catch (Exception ex)
            {
                btnSave.Enabled = false;
                MessageBox.Show(this, "读取快捷记录失败：" + ex.Message, "快捷操作", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Scans the whole list and checks every item whose Tag equals sCode. It never unchecks, so
        /// items keep any tick already set.
        /// </summary>
        private void IscheckedByCode(string sCode)
        {
            string code = "";
            if (this.listView1.Items.Count > 0)
            {
                foreach (ListViewItem item in this.listView1.Items)
                {
                    code = item.Tag.ToString();
                    if (sCode == code)
                    {
                        item.Checked = true;
                    }
                }
            }
        }

        private static int ExecInTran(SqlTransaction tran, string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, tran.Connection, tran))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int jz = 0;
            int yz = 0;
            string msg = "";

            try
            {
               
                using (SqlConnection conn = new SqlConnection(Db_Manager.SqlConnectString))
                {
                conn.Open();
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                // All existing rows for the operator are removed first, so afterwards the table
                // holds exactly the checked items and unchecked ones are dropped by omission.
                string sql = "delete from Pub_SysShortcutInfo where OptID = @OptID";
                ExecInTran(tran, sql,
                    new SqlParameter("@OptID", string.Empty + optInfo.OptID));

                foreach (ListViewItem item in listView1.Items)
                {
                    if (!item.Checked) continue;

                    string menuCode = item.Tag.ToString();
                    sql = "insert into Pub_SysShortcutInfo (RecordID,OptID,FunModuleCode,Remark) values (";
                    sql += "NewID(),@OptID,@FunModuleCode,@Remark)";
                    // Remark holds the 0-based order among the checked items, and yz adds up each
                    // insert's affected-row count. With three checked items, the Remarks are "0",
                    // "1" and "2", and jz and yz both end at 3.
                    yz += ExecInTran(tran, sql,
                        new SqlParameter("@OptID", string.Empty + optInfo.OptID),
                        new SqlParameter("@FunModuleCode", menuCode),
                        new SqlParameter("@Remark", jz.ToString()));
                    jz++;
                }
                if (jz == yz) tran.Commit();
                }
                }
               
            }
            catch (Exception ex)
            {
               msg = ex.ToString();
            }

            // Success needs the affected-row total to equal the number of checked items and no
            // exception. Otherwise the dialog stays open and shows the exception text, which is
            // empty when only the counts differ.
            if (jz == yz && string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(this, "保存成功！", "保存", MessageBoxButtons.OK,MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show(this, "保存失败：" + msg, "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Pub_ShortCut));
            this.label3 = new Label();
            this.txtOptName = new TextBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.listView1 = new ListView();
            this.ChNo = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "操作员姓名";
            // 
            // txtOptName
            // 
            this.txtOptName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtOptName.Location = new Point(86, 12);
            this.txtOptName.Name = "txtOptName";
            this.txtOptName.ReadOnly = true;
            this.txtOptName.Size = new Size(287, 23);
            this.txtOptName.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new Point(220, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new Point(106, 376);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 30);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // listView1
            // 
            this.listView1.BackColor = Color.FromArgb(220, 233, 251);
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.ChNo,
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.ImeMode = ImeMode.Off;
            this.listView1.Location = new Point(15, 41);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(358, 324);
            this.listView1.TabIndex = 39;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // ChNo
            // 
            this.ChNo.Text = "序号";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "快捷操作名称";
            this.columnHeader1.Width = 260;
            // 
            // Form_Pub_ShortCut
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(220, 233, 251);
            this.ClientSize = new Size(385, 414);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOptName);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new Size(401, 450);
            this.MinimumSize = new Size(401, 450);
            this.Name = "Form_Pub_ShortCut";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "在线监控快捷操作管理";
            this.Load += new EventHandler(this.Form_Pub_ShortCut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
