/*
 * 高级设置: opened from the general settings form. It lists the general parameters that the gate
 * flows and the monitoring read but the general settings pages do not show, lets the operator edit
 * their values, saves the changed ones and reloads the parameters in use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DallaVia;
using Db_Models;
using Db_Services;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Shows a fixed list of general parameters with their stored values in a grid where only the
    /// value column can be edited, and saves back the values the operator changed. The constructor
    /// reads each name in advancedParams with type "Tcc_General" into loadedValues and one grid
    /// row. btnSave_Click compares each row with loadedValues, saves only the differences, reloads
    /// the general parameters and logs the change. A parameter with no stored record shows as empty
    /// text and is saved only once it is given a value.
    /// </summary>
    public class Form_Tcc_G_Advanced : Form
    {
        /// <summary>
        /// Parameter name and, where the code that reads it says, what it sets.
        /// </summary>
        private static readonly string[,] advancedParams = new string[,]
        {
            { "AllowResortTime", "中央收费后允许离场时间(分钟)" },
            { "MoneyOverTime", "" },
            { "StopTime", "" },
            { "StopCount", "" },
            { "OverDaysConfirm", "" },
            { "CanComeNoInBig", "无车号能进大区(1是)" },
            { "MoneyNoDialog", "收费不提示确认框(1是)" },
            { "NoShowManName", "不显示人员姓名(1是)" },
            { "FirstVehicleNo", "" },
            { "VehicleNoFilter", "" },
            { "InStunt", "" },
            { "ShowWellcome", "" },
            { "ShowWord", "" },
            { "ShowLen", "" },
            { "OnlineFontSize", "监控列表字体大小" },
            { "LinePassClose", "车道关闭密码" },
            { "IsEnableETCPay", "启用ETC支付(1是)" },
            { "ETCServerIP", "ETC服务器地址" },
            { "ETCServerPort", "ETC服务器端口" },
            { "TCCCKID", "" },
            { "TCCJKID", "" }
        };

        /// <summary>
        /// Holds each value as it was read or last saved, keyed by parameter name; the save
        /// compares rows against it so that unchanged rows cause no write.
        /// </summary>
        private readonly Dictionary<string, string> loadedValues = new Dictionary<string, string>();
        private DataGridView gridParam;
        private Button btnSave;
        private Button btnClose;

        public Form_Tcc_G_Advanced()
        {
            InitializeComponent();
            // GetLength(0) is the number of rows in the two-column table, so each parameter
            // becomes one grid row, in table order.
            for (int i = 0; i < advancedParams.GetLength(0); i++)
            {
                string name = advancedParams[i, 0];
                Tcc_GeneralInfo info = Tcc_GeneralInfoService.ReadGeneralInfo(name, "Tcc_General");
                string value = info == null ? string.Empty : info.ParamData;
                this.loadedValues[name] = value;
                // Cell order follows the columns built in InitializeComponent: name, description,
                // then the editable value.
                this.gridParam.Rows.Add(name, advancedParams[i, 1], value);
            }
        }

        /// <summary>
        /// Saves each value that was changed, then reloads the general parameters.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited; without this the last value typed would
            // be missing from Cells[2].Value.
            this.gridParam.EndEdit();
            foreach (DataGridViewRow row in this.gridParam.Rows)
            {
                string name = (string)row.Cells[0].Value;
                // A cleared cell has a null Value, and Convert.ToString turns it into an empty
                // string so it matches the empty default.
                string value = Convert.ToString(row.Cells[2].Value) ?? string.Empty;
                if (value != this.loadedValues[name])
                {
                    Tcc_GeneralInfo info = new Tcc_GeneralInfo();
                    info.ParamName = name;
                    info.ParamData = value;
                    info.ParamType = "Tcc_General";
                    Tcc_GeneralInfoService.SaveGeneralInfo(info);
                    // Moving the baseline forward means pressing save again without edits writes
                    // nothing.
                    this.loadedValues[name] = value;
                }
            }
            // Runs after the loop, so the reload reads values that have already been saved.
            Tcc_GeneralParams.GetTccGeneralList();
            Report_SysLogService.SaveSysOptLog("修改高级设置参数");
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gridParam = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridParam)).BeginInit();
            this.SuspendLayout();

            this.gridParam.AllowUserToAddRows = false;
            this.gridParam.AllowUserToDeleteRows = false;
            this.gridParam.RowHeadersVisible = false;
            this.gridParam.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridParam.Location = new Point(12, 12);
            this.gridParam.Size = new Size(520, 380);
            this.gridParam.Columns.Add("ParamName", "参数");
            this.gridParam.Columns.Add("ParamDesc", "说明");
            this.gridParam.Columns.Add("ParamData", "值");
            this.gridParam.Columns[0].ReadOnly = true;
            this.gridParam.Columns[1].ReadOnly = true;

            this.btnSave.Location = new Point(356, 404);
            this.btnSave.Size = new Size(80, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(452, 404);
            this.btnClose.Size = new Size(80, 27);
            this.btnClose.Text = "关闭";

            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(544, 443);
            this.Controls.Add(this.gridParam);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "高级设置";
            ((System.ComponentModel.ISupportInitialize)(this.gridParam)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
