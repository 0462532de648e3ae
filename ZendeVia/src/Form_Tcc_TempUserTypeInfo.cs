/*
 * 临时车权限管理 (menu 002003): which temporary card types may pass which lane (Tcc_TempUserPurviewInfo,
 * one row per lane and card type).
 * The toolbar's Query reads the table again; the paged grid shows it, and Export, Preview and Print
 * hand the whole list to the pager, as the other screens do. Closing the form empties the grid and
 * disposes the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia
{
    public partial class Form_Tcc_TempUserTypeInfo : FormBaseInfo
    {
        #region 私有变量区
        /// <summary>
        /// Created on first use by the `dataProvide` property; closing the form disposes it and
        /// sets it back to null, so any later access builds a new service.
        /// </summary>
        private Tcc_TempUserPurviewService _dataProvide = null;
        /// <summary>
        /// Index of the selected row, kept up to date by the pager's `CurRowDataInfo`; it stays -1
        /// until a row is selected.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// Set by the first `iQueryableInfo` assignment. After that the pager keeps its column list
        /// and only its row count is reset.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Tcc_TempUserPurviewInfo> _iQueryableInfo = null;
        /// <summary>
        /// Filled by the base form's `DataGridPageChange` with the rows of the page now shown.
        /// </summary>
        private List<Tcc_TempUserPurviewInfo> curPageInfos;
        /// <summary>
        /// Holds the selected row. It is null when that row is not a `Tcc_TempUserPurviewInfo`,
        /// because of the `as` cast.
        /// </summary>
        private Tcc_TempUserPurviewInfo curItemInfo = null;
        /// <summary>
        /// Lane names by ID, read with each query, for the grid's lane column.
        /// </summary>
        private Dictionary<Guid, string> channelNames = new Dictionary<Guid, string>();
        #endregion

        public Form_Tcc_TempUserTypeInfo()
        {
            InitializeComponent();

            // The pager raises these three events when the page, the current row or a cell's
            // display changes.
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            // Routes the base form's toolbar actions to the override of `EventOptTypeDelProc`
            // below.
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #region 公共方法函数

        public override void ShowForm(IWin32Window owner)
        {
            // `Init` runs before `Show`, so the grid is already filled when the form appears.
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
            // Passing false shows an already loaded form again without running a new query.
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
            // The first query also makes the first `iQueryableInfo` assignment, which is when the
            // pager receives its columns.
            queryReport();
        }

        #endregion

        #region 私有属性

        private Tcc_TempUserPurviewService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = new Tcc_TempUserPurviewService();
                }
                return _dataProvide;
            }
        }

        /// <summary>
        /// Assigning a result hands it to the base form and re-initialises the pager; the column
        /// list goes with the first assignment only.
        /// </summary>
        private IQueryable<Tcc_TempUserPurviewInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                // `Count()` runs on every assignment, so the value must not be null; both
                // assignments in this form pass an in-memory list.
                this.IQueryableDataInfo = this._iQueryableInfo;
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

        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfos = new List<Pub_DataColumnInfo>();
            // Every column is keyed by the model class name and a property name; the formatter
            // matches cells by that property name through `DataPropertyName`.
            string ClassName = typeof(Tcc_TempUserPurviewInfo).Name;
            // The columns appear in the order card type, lane, remark. True marks each one as
            // shown, and 140, 160 and 200 are their widths.
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "CardTypeCode", "临时车类型", true, 140));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "ChannelID", "车道", true, 160));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "Remark", "备注", true, 200));
            return columnInfos;
        }

        #endregion

        #region 查询

        private void queryReport()
        {
            this.PrintTitle = "临时车权限管理";
            // Lane names are read again before the rows, so lanes added since the last query get
            // names. The `using` block disposes this service right after the read.
            using (Tcc_ChannelInfoService channelService = new Tcc_ChannelInfoService())
            {
                // Two lanes with the same `ChannelID` would make `ToDictionary` throw, and the
                // query would stop before the rows are read.
                channelNames = channelService.ReadAllInfoList().ToDictionary(p => p.ChannelID, p => p.ChannelName);
            }
            // `ToList` runs the read at once, so the pager pages through a fixed list sorted by
            // card type code instead of calling the service again.
            this.iQueryableInfo = dataProvide.ReadAllInfoList().OrderBy(p => p.CardTypeCode).ToList().AsQueryable();
        }

        #endregion

        #region 事件处理函数

        private void dataGridPageChange(EventArgs e)
        {
            this.DataGridPageChange<Tcc_TempUserPurviewInfo>(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_TempUserPurviewInfo;
        }

        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Card type and lane are stored as code and ID; the grid shows their names.
            if (e.Value == null)
            {
                return;
            }
            if (columns[e.ColumnIndex].DataPropertyName == "CardTypeCode")
            {
                e.Value = Pub_ConstItemService.GetUserTypeName(e.Value.ToString());
            }
            else if (columns[e.ColumnIndex].DataPropertyName == "ChannelID" && e.Value is Guid)
            {
                string channelName;
                if (channelNames.TryGetValue((Guid)e.Value, out channelName))
                {
                    e.Value = channelName;
                }
            }
        }

        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first. Afterwards, Query reads the data again and Export
            // writes it out; every other action needs nothing more here.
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
            // Export does nothing before the first query has run.
            if (this.iQueryableInfo == null)
            {
                return;
            }
            Report_SysLogService.SaveSysOptLog("导出临时车权限管理");
            // The pager receives the form's title and description, so the exported output carries
            // them.
            dataGridPager1.PrintTitle = this.PrintTitle;
            dataGridPager1.PrintDesc = this.PrintDesc;
            dataGridPager1.ExportData<Tcc_TempUserPurviewInfo>(iQueryableInfo);
        }

        private void Form_Tcc_TempUserTypeInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The empty list goes through the `iQueryableInfo` setter, which resets the pager to
            // zero rows.
            this.iQueryableInfo = new List<Tcc_TempUserPurviewInfo>().AsQueryable();
            // Only a service that was actually created is disposed.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
        }

        #endregion

        #region 界面

        /// <summary>
        /// The edit group box is hidden, so the grid and toolbar are the only working parts of this
        /// screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.groupBoxEdit.Visible = false;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Name = "Form_Tcc_TempUserTypeInfo";
            this.Text = "临时车权限管理";
            this.FormClosing += new FormClosingEventHandler(this.Form_Tcc_TempUserTypeInfo_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
