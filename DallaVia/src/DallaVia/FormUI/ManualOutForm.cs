/*
 * A car at an exit lane whose plate was not read (or was read wrongly): the operator finds its
 * entry record among the cars in the lane's area and the video cell sends that plate and card type
 * down the exit flow. CurItemInfo is the chosen entry record after OK; it is never null, and an
 * empty plate means nothing was chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;

namespace DallaVia.FormUI
{
    public class ManualOutForm : Form
    {
        private Label labelQueryNo;
        private TextBox textQueryNo;
        private Button btnQuery;
        private DataGridView dataGridView1;
        private PictureBox pictureVehicleImage;
        private PictureBox pictureInInfoImage;
        private Button btOK;
        private Button btCancel;
        /// <summary>
        /// Kept so the query button can read the same area's cars again.
        /// </summary>
        private Guid areaID;
        /// <summary>
        /// Starts empty so CurItemInfo and the selection handler work before the first query.
        /// </summary>
        private List<Report_VehicleInInfo> inInfoList = new List<Report_VehicleInInfo>();

        public ManualOutForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// vehicleImageFile is the exit picture shown; sourceImageFile the camera's own file, which
        /// the caller deletes on Cancel; vehicleNo the plate read, if any ("无" when none), which
        /// pre-filters the list; areaID the lane's area, whose cars are listed.
        /// </summary>
        public void Init(string vehicleImageFile, string sourceImageFile, string vehicleNo, Guid areaID)
        {
            this.areaID = areaID;
            this.pictureVehicleImage.Image = BigImageForm.LoadImage(vehicleImageFile);
            // "无" is skipped so it is not used as filter text.
            if (!string.IsNullOrEmpty(vehicleNo) && vehicleNo != "无")
            {
                this.textQueryNo.Text = vehicleNo;
            }
            // Runs after the query box is filled, so a read plate narrows the first list.
            this.queryInInfo();
        }

        public Report_VehicleInInfo CurItemInfo
        {
            get
            {
                DataGridViewRow row = this.dataGridView1.CurrentRow;
                // The row index is used as a list index, which holds because the grid is bound to
                // inInfoList itself and shows it in list order.
                if (row != null && row.Index >= 0 && row.Index < this.inInfoList.Count)
                {
                    return this.inInfoList[row.Index];
                }
                // With no current row, e.g. an empty list, a fresh record with an empty plate is
                // returned instead of null.
                Report_VehicleInInfo none = new Report_VehicleInInfo();
                none.VehicleNo = string.Empty;
                return none;
            }
        }

        /// <summary>
        /// Lists the cars in the area whose plate contains the query text (all of them when it is
        /// empty), latest entry first.
        /// </summary>
        private void queryInInfo()
        {
            List<Report_VehicleInInfo> list = new List<Report_VehicleInInfo>();
            try
            {
                // A provider that does not return a Report_VehicleInService leaves the list empty,
                // as does a failed read.
                Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                if (service != null)
                {
                    list = service.ReadInfoListByAreaID(this.areaID);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            string query = this.textQueryNo.Text.Trim().ToUpper();
            // Matching ignores case and treats a null plate as empty: the query "a12" becomes
            // "A12" and keeps a plate such as "XA123"; an empty query keeps every car.
            this.inInfoList = list.Where(p => query.Length == 0 || (p.VehicleNo ?? string.Empty).ToUpper().Contains(query))
                .OrderByDescending(p => p.InTime).ToList();
            // Binding the new list keeps row indices in step with inInfoList for CurItemInfo.
            this.dataGridView1.DataSource = this.inInfoList;
            // OK is disabled when nothing matched, so the dialog cannot close with OK on an empty
            // list; the double-click handler checks the same flag.
            this.btOK.Enabled = this.inInfoList.Count > 0;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the chosen record's entry picture next to the exit picture.
            this.pictureInInfoImage.Image = BigImageForm.LoadImage(this.CurItemInfo.InImageFile);
        }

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
            this.labelQueryNo = new Label();
            this.textQueryNo = new TextBox();
            this.btnQuery = new Button();
            this.dataGridView1 = new DataGridView();
            this.pictureVehicleImage = new PictureBox();
            this.pictureInInfoImage = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.labelQueryNo.Text = "车牌号码";
            this.labelQueryNo.Location = new Point(12, 16);
            this.labelQueryNo.Size = new Size(70, 20);
            this.textQueryNo.Location = new Point(90, 12);
            this.textQueryNo.Size = new Size(160, 24);
            this.btnQuery.Text = "查询";
            this.btnQuery.Location = new Point(260, 10);
            this.btnQuery.Size = new Size(80, 28);
            this.btnQuery.Click += delegate { this.queryInInfo(); };
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Location = new Point(12, 46);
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
            this.pictureVehicleImage.Location = new Point(12, 254);
            this.pictureVehicleImage.Size = new Size(370, 240);
            this.pictureVehicleImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureVehicleImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureVehicleImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.pictureInInfoImage.Location = new Point(402, 254);
            this.pictureInInfoImage.Size = new Size(370, 240);
            this.pictureInInfoImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureInInfoImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureInInfoImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "确定出场";
            this.btOK.Location = new Point(520, 504);
            this.btOK.Size = new Size(120, 36);
            this.btOK.DialogResult = DialogResult.OK;
            this.btCancel.Text = "取消";
            this.btCancel.Location = new Point(652, 504);
            this.btCancel.Size = new Size(120, 36);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(784, 552);
            this.Controls.AddRange(new Control[] { this.labelQueryNo, this.textQueryNo, this.btnQuery, this.dataGridView1, this.pictureVehicleImage, this.pictureInInfoImage, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "人工出场";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
