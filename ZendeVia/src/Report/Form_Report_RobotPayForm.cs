/*
 * 机器人收费报表 (menu 004002): the payments the pay robots (LCD lane terminals) reported, as
 * Tcc_LcdSmallControl stores them in Report_RobotPay.
 * The filter row (plate, from/to date) and the toolbar's Query both run the query; the paged grid
 * shows the result, and Export, Preview and Print hand the whole result to the pager, as the other
 * report screens do. Closing the form empties the grid and disposes the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using System.Data;
using System.Data.SqlClient;
using Helpers;

namespace ZendeVia.Report
{
    public partial class Form_Report_RobotPayForm : FormBaseInfo
    {
        #region 私有变量区
        /// <summary>
        /// -1 marks no row selected. dataGridRowChange hands it to the pager by ref.
        /// </summary>
        private int curRowIndex = -1;
        private bool isInitChsColumn = false;
        /// <summary>
        /// Holds the rows of the last query, already ordered by the SQL statement, as an in-memory
        /// list.
        /// </summary>
        private IQueryable<Report_RobotPayRecord> _iQueryableInfo = null;
        private List<Report_RobotPayRecord> curPageInfos;
        private Report_RobotPayRecord curItemInfo = null;
        #endregion

        public Form_Report_RobotPayForm()
        {
            InitializeComponent();

            // Wired before Init's first query, so the pager's page and row events reach this form.
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            // Toolbar operations reach EventOptTypeDelProc through this delegate.
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #region 公共方法函数

        public override void ShowForm(IWin32Window owner)
        {
            // Init resets the dates and re-queries on every ShowForm and ShowDialogForm.
            Init();
            Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // When isInit is false, the last filters and rows are kept.
            if (isInit)
            {
                this.Init();
            }
            Show();
        }

        /// <summary>
        /// Leaves the query, export and print buttons; the report rows are not edited here.
        /// </summary>
        public override void Init()
        {
            base.Init();
            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btRefurbish.Visible = false;
            this.dataOptButton1.btSelect.Visible = false;

            // Defaults to the month up to today. queryReport stretches the end date to its last
            // second.
            this.dtpBegTime.Value = DateTime.Now.Date.AddMonths(-1);
            this.dtpEndTime.Value = DateTime.Now.Date;
            queryReport();
        }

        #endregion

        #region 私有属性

        /// <summary>
        /// Assigning a result hands it to the base form and re-initialises the pager; the column
        /// list goes with the first assignment only.
        /// </summary>
        private IQueryable<Report_RobotPayRecord> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                // The base form receives the same result. The value must not be null, because
                // Count is called on it just below.
                this.IQueryableDataInfo = this._iQueryableInfo;
                // The column list goes to the pager with the first assignment only. Later queries
                // only change the row count.
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(_iQueryableInfo.Count());
                }
                else
                {
                    this.dataGridPager1.Init(_iQueryableInfo.Count(), this.initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// The property names here are those of Report_RobotPayRecord, not the column names of
        /// Report_RobotPay. The constructor of Report_RobotPayRecord maps one set to the other.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfos = new List<Pub_DataColumnInfo>();
            string ClassName = typeof(Report_RobotPayRecord).Name;
            // OrderId and OrderNo are two separate columns of the table (order_id and orderno).
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OrderId", "订单ID", true, 140));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OrderNo", "订单号", true, 120));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OrderMoney", "订单金额", true, 80));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "ReceiveMoney", "实收金额", true, 80));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "ChannelName", "通道", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "CarNum", "车牌号码", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "TransTime", "交易时间", true, 140));
            return columnInfos;
        }

        #endregion

        #region 查询

        /// <summary>
        /// The dates bound whole days: from the start of the first to the end of the second.
        /// </summary>
        private void queryReport()
        {
            // Reset on each query, so the export and print headings follow the latest filter.
            this.PrintTitle = "机器人收费报表";
            string carnum = this.txtCarnum.Text.Trim();
            DateTime begTime = this.dtpBegTime.Value.Date;
            // This is the next midnight minus one second. For example, a chosen end date D becomes
            // D 23:59:59, so transactions at any time on D match.
            DateTime endTime = this.dtpEndTime.Value.Date.AddDays(1).AddSeconds(-1);
            this.PrintDesc = string.Format("{0:yyyy-MM-dd} 至 {1:yyyy-MM-dd}", begTime, endTime);
            // Plate text and dates go in as SQL parameters. The plate is wrapped in % signs, so an
            // empty box becomes '%%' and matches every non-null carnum. The SQL itself sorts
            // newest first, so the rows keep that order.
            DataTable table = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString,
                "select * from Report_RobotPay where carnum like @carnum and transtime >= @begTime and transtime <= @endTime order by transtime desc",
                new SqlParameter[] { new SqlParameter("@carnum", "%" + carnum + "%"), new SqlParameter("@begTime", begTime), new SqlParameter("@endTime", endTime) });
            // Starts empty, so a null table still gives the grid a valid, empty result.
            List<Report_RobotPayRecord> rows = new List<Report_RobotPayRecord>();
            // If the helper returns no table, the loop is skipped and the grid shows zero rows.
            if (table != null)
            {
                foreach (DataRow dr in table.Rows)
                {
                    // One record per data row, in the order the query returned them.
                    rows.Add(new Report_RobotPayRecord(dr));
                }
            }
            // Needs no extra sort or ToList, because rows is already an ordered in-memory list.
            this.iQueryableInfo = rows.AsQueryable();
        }

        #endregion

        #region 事件处理函数

        private void dataGridPageChange(EventArgs e)
        {
            // On every page change, this rebuilds curPageInfos from the full result for the
            // pager's current page.
            this.DataGridPageChange<Report_RobotPayRecord>(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            // The pager updates curRowIndex through ref and returns the selected record.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_RobotPayRecord;
        }

        /// <summary>
        /// Intentionally empty, so cells keep the pager's default formatting.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
        }

        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs for every operation. This switch adds only Query and Export.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Query:
                    this.queryReport();
                    break;
                case EventOptType.Export:
                    this.exportDataInfo();
                    break;
                default:
                    break;
            }
        }

        private void exportDataInfo()
        {
            // The result is null only if no query has run.
            if (this.iQueryableInfo == null)
            {
                return;
            }
            // The export is recorded in the operation log before the pager exports the rows.
            Report_SysLogService.SaveSysOptLog("导出机器人收费报表");
            dataGridPager1.PrintTitle = this.PrintTitle;
            dataGridPager1.PrintDesc = this.PrintDesc;
            dataGridPager1.ExportData<Report_RobotPayRecord>(iQueryableInfo);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            queryReport();
        }

        private void Form_Report_RobotPayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This form holds no service, so closing only swaps in an empty list, which the
            // setter's Count call needs instead of null.
            this.iQueryableInfo = new List<Report_RobotPayRecord>().AsQueryable();
        }

        #endregion

        #region 界面

        /// <summary>
        /// These are the filter row controls. queryReport reads the text box and both pickers.
        /// </summary>
        private Label lblCarnum;
        private TextBox txtCarnum;
        private Label lblTime;
        private DateTimePicker dtpBegTime;
        private Label lblTo;
        private DateTimePicker dtpEndTime;
        private Button btnSearch;

        /// <summary>
        /// The filter row inside the base form's edit group box, above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCarnum = new Label();
            this.txtCarnum = new TextBox();
            this.lblTime = new Label();
            this.dtpBegTime = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpEndTime = new DateTimePicker();
            this.btnSearch = new Button();
            this.groupBoxEdit.SuspendLayout();
            this.SuspendLayout();
            this.lblCarnum.AutoSize = true;
            this.lblCarnum.Location = new System.Drawing.Point(12, 22);
            this.lblCarnum.Text = "车牌号码";
            this.txtCarnum.Location = new System.Drawing.Point(72, 18);
            this.txtCarnum.Size = new System.Drawing.Size(110, 21);
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(196, 22);
            this.lblTime.Text = "交易日期";
            this.dtpBegTime.Format = DateTimePickerFormat.Short;
            this.dtpBegTime.Location = new System.Drawing.Point(256, 18);
            this.dtpBegTime.Size = new System.Drawing.Size(110, 21);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(372, 22);
            this.lblTo.Text = "至";
            this.dtpEndTime.Format = DateTimePickerFormat.Short;
            this.dtpEndTime.Location = new System.Drawing.Point(394, 18);
            this.dtpEndTime.Size = new System.Drawing.Size(110, 21);
            this.btnSearch.Location = new System.Drawing.Point(520, 15);
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.groupBoxEdit.Controls.Add(this.lblCarnum);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Controls.Add(this.lblTime);
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.lblTo);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Height = 52;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Name = "Form_Report_RobotPayForm";
            this.Text = "机器人收费报表";
            this.FormClosing += new FormClosingEventHandler(this.Form_Report_RobotPayForm_FormClosing);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// One row of Report_RobotPay (no LINQ model maps that table).
    /// </summary>
    public class Report_RobotPayRecord
    {
        /// <summary>
        /// Each column name must exist in the row's table, or the DataRow indexer throws. Null text
        /// columns become empty strings through DBNull.ToString.
        /// </summary>
        public Report_RobotPayRecord(DataRow dr)
        {
            // Kept as a string whatever the column type, so it is shown as text.
            OrderId = dr["order_id"].ToString();
            OrderNo = dr["orderno"].ToString();
            // A null amount becomes 0 instead of failing in Convert.ToDecimal.
            OrderMoney = dr["order_money"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["order_money"]);
            ReceiveMoney = dr["receive_money"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["receive_money"]);
            ChannelName = dr["channel_name"].ToString();
            CarNum = dr["carnum"].ToString();
            // A null time becomes DateTime.MinValue, which sorts below every real transaction
            // time.
            TransTime = dr["transtime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["transtime"]);
        }

        /// <summary>
        /// These plain properties are what the pager's column list refers to by name.
        /// </summary>
        public string OrderId { get; set; }
        public string OrderNo { get; set; }
        public decimal OrderMoney { get; set; }
        public decimal ReceiveMoney { get; set; }
        public string ChannelName { get; set; }
        public string CarNum { get; set; }
        public DateTime TransTime { get; set; }
    }
}
