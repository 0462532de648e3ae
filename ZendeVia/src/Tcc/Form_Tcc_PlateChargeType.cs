/*
 * 收费车类设置: opened from the charge rule forms. It lists the vehicle classes a charge rule can be
 * set for (the constant items named 临时车* and 储值车*, which the rule forms' class list reads) and
 * saves the remark the operator writes against each class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Db_Models;
using Db_Services;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Loads the constant items listed under the names 临时车 and 储值车 into a grid, one row per item in
    /// list order, and lets the operator edit only the remark column. On save, each row is compared
    /// with the item at the same index in typeList, and only changed remarks are written back as
    /// updates.
    /// </summary>
    public class Form_Tcc_PlateChargeType : Form
    {
        private List<Pub_ConstItemInfo> typeList;
        private DataGridView gridType;
        private Button btnSave;
        private Button btnClose;

        public Form_Tcc_PlateChargeType()
        {
            InitializeComponent();
            // When the service returns null, an empty list is used instead, so the grid stays
            // empty and the save loop writes nothing.
            this.typeList = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "储值车" }) ?? new List<Pub_ConstItemInfo>();
            foreach (Pub_ConstItemInfo item in this.typeList)
            {
                this.gridType.Rows.Add(item.ItemCode, item.ItemName, item.Remark);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.gridType.EndEdit();
            using (Pub_ConstItemService service = new Pub_ConstItemService())
            {
                for (int i = 0; i < this.typeList.Count; i++)
                {
                    // Row i was added from typeList[i] in the constructor, which is what pairs the
                    // two here.
                    string remark = Convert.ToString(this.gridType.Rows[i].Cells[2].Value) ?? string.Empty;
                    // A null stored remark counts as empty, so an untouched empty cell does not
                    // cause an update.
                    if (remark != (this.typeList[i].Remark ?? string.Empty))
                    {
                        this.typeList[i].Remark = remark;
                        service.OptOneDataInfo(DataOptType.Update, this.typeList[i]);
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gridType = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridType)).BeginInit();
            this.SuspendLayout();

            this.gridType.AllowUserToAddRows = false;
            this.gridType.AllowUserToDeleteRows = false;
            this.gridType.RowHeadersVisible = false;
            this.gridType.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridType.Location = new Point(12, 12);
            this.gridType.Size = new Size(400, 220);
            this.gridType.Columns.Add("ItemCode", "编码");
            this.gridType.Columns.Add("ItemName", "车辆类型");
            this.gridType.Columns.Add("Remark", "说明");
            this.gridType.Columns[0].ReadOnly = true;
            this.gridType.Columns[1].ReadOnly = true;

            this.btnSave.Location = new Point(236, 244);
            this.btnSave.Size = new Size(80, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(332, 244);
            this.btnClose.Size = new Size(80, 27);
            this.btnClose.Text = "关闭";

            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(424, 283);
            this.Controls.Add(this.gridType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "收费车类设置";
            ((System.ComponentModel.ISupportInitialize)(this.gridType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
