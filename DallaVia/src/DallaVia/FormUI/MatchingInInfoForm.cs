/*
 * At an exit, fuzzy matching found several entry records for the plate read; the operator picks
 * the car's entry record. CurItemInfo is the chosen record after OK; it is never null, and an
 * empty plate means nothing was chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;

namespace DallaVia.FormUI
{
    public class MatchingInInfoForm : Form
    {
        private DataGridView dataGridView1;
        private PictureBox pictureInInfoImage;
        private Button btOK;
        private Button btCancel;
        /// <summary>
        /// Bound as the grid's DataSource, so grid row index N is list item N; CurItemInfo relies
        /// on that mapping.
        /// </summary>
        private List<Report_VehicleInInfo> inInfoList = new List<Report_VehicleInInfo>();

        public MatchingInInfoForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        public void Init(List<Report_VehicleInInfo> inInfoList)
        {
            // A null list becomes an empty one, so the grid shows no rows and OK stays disabled;
            // the double-click confirm also checks btOK.Enabled.
            this.inInfoList = inInfoList ?? new List<Report_VehicleInInfo>();
            this.dataGridView1.DataSource = this.inInfoList;
            this.btOK.Enabled = this.inInfoList.Count > 0;
        }

        public Report_VehicleInInfo CurItemInfo
        {
            get
            {
                DataGridViewRow row = this.dataGridView1.CurrentRow;
                // CurrentRow is null when no row is current, for example with an empty list, so
                // both the row and its index are checked before indexing the list.
                if (row != null && row.Index >= 0 && row.Index < this.inInfoList.Count)
                {
                    return this.inInfoList[row.Index];
                }
                Report_VehicleInInfo none = new Report_VehicleInInfo();
                none.VehicleNo = string.Empty;
                return none;
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Runs on each selection change, including the first row becoming current after
            // binding, so the picture follows the highlighted record.
            this.pictureInInfoImage.Image = BigImageForm.LoadImage(this.CurItemInfo.InImageFile);
        }

        /// <summary>
        /// Columns are added by hand because AutoGenerateColumns is off; each binds to the
        /// Report_VehicleInInfo property named by property.
        /// </summary>
        private static void AddColumn(DataGridView grid, string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Width = width;
            grid.Columns.Add(column);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.pictureInInfoImage = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Location = new Point(12, 12);
            this.dataGridView1.Size = new Size(760, 200);
            AddColumn(this.dataGridView1, "VehicleNo", "车牌号码", 100);
            AddColumn(this.dataGridView1, "UserName", "人员姓名", 90);
            AddColumn(this.dataGridView1, "UserTypeName", "用户类型", 90);
            AddColumn(this.dataGridView1, "InTime", "入场时间", 140);
            AddColumn(this.dataGridView1, "InChannelName", "入场车道", 100);
            AddColumn(this.dataGridView1, "AreaName", "车场区域", 100);
            AddColumn(this.dataGridView1, "Remark", "入场状态", 120);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.CellDoubleClick += delegate { if (this.btOK.Enabled) { this.DialogResult = DialogResult.OK; } };
            this.pictureInInfoImage.Location = new Point(12, 220);
            this.pictureInInfoImage.Size = new Size(370, 240);
            this.pictureInInfoImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureInInfoImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureInInfoImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "选择";
            this.btOK.Location = new Point(520, 424);
            this.btOK.Size = new Size(120, 36);
            this.btOK.DialogResult = DialogResult.OK;
            this.btCancel.Text = "取消";
            this.btCancel.Location = new Point(652, 424);
            this.btCancel.Size = new Size(120, 36);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(784, 472);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.pictureInInfoImage, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入场记录匹配";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
