/*
 * Lets staff maintain workstation records in a paged grid, with an edit panel above it, on top of
 * a shared base form that supplies the toolbar, grid helpers and the New/Update operation mode.
 * Init loads every record as a query from the service and passes the row count to the pager. The
 * pager's page, row and cell-formatting events fill curPageInfos and push the selected row into
 * the text boxes. Toolbar actions arrive in EventOptTypeDelProc, which dispatches to one private
 * handler per action; each handler reads the edit panel back through curItemInfo. Saving first
 * rejects a blank name, and any name or host that another record already holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CustomerTextBox;
using DallaVia;


namespace ZendeVia
{
    public partial class Form_Tcc_WorkstationInfo : FormBaseInfo
    {

        /// <summary>
        /// Created lazily by dataProvide; queryDataInfo disposes it and sets it to null so the next
        /// access builds a fresh service.
        /// </summary>
        private Tcc_WorkstationInfoService _dataProvide = null;
        /// <summary>
        /// False until the first query assignment passes the column definitions to the pager; later
        /// assignments pass only the new row count.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Tcc_WorkstationInfo> _iQueryableInfo = null;
        /// <summary>
        /// Rows of the page shown in the grid, filled by the base page-change helper through ref;
        /// insert, delete, cancel and row update all work on this list by curRowIndex.
        /// </summary>
        private List<Tcc_WorkstationInfo> curPageInfos = null;
        /// <summary>
        /// Starts at -1, before any row has been selected.
        /// </summary>
        private int curRowIndex = -1;
        private Tcc_WorkstationInfo _curItemInfo = null;
        /// <summary>
        /// Static, so every instance of this form shares these caches of code-to-display-name
        /// lookups, and each code is looked up once per process.
        /// </summary>
        private static Hashtable htShowCountMode = new Hashtable();
        private static Hashtable htFullInMode = new Hashtable();

        public Form_Tcc_WorkstationInfo()
            : base()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            // Routes toolbar actions from the base form's delegate to EventOptTypeDelProc.
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// Both plain show methods run Init every time, so each showing reloads the data; the owner
        /// argument is not passed on.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            this.Init();
            this.Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();
            this.ShowDialog();
        }

        /// <summary>
        /// With isInit false the form keeps its current query and grid contents.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit) Init();
            this.Show();
        }

        public override void Init()
        {
            base.Init();
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btExport.Visible = false;
            this.dataOptButton1.btPreview.Visible = false;
            this.dataOptButton1.btPrint.Visible = false;
            this.dataOptButton1.btPrintUISet.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.toolStripSeparator4.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;
            // Assigning the property rather than the field also re-initialises the pager and the
            // base form's query.
            this.iQueryableInfo = this.dataProvide.ReadAllInfoQueryable();

            // An empty table opens straight into a new blank record in New mode, so the first
            // workstation can be typed at once.
            if (this.iQueryableInfo.Count<Tcc_WorkstationInfo>() <= 0)
            {
                this.insertDataInfo();
                this.DataOperateType = DataOptType.Insert;
            }
        }        

        /// <summary>
        /// Gets the service from a generic factory; the as-cast yields null if the factory returns
        /// some other type.
        /// </summary>
        private Tcc_WorkstationInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_WorkstationInfo>.GetService() as Tcc_WorkstationInfoService;
                }
                return _dataProvide;
            }
        }

        private IQueryable<Tcc_WorkstationInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                // Keeps the base form's IQueryableDataInfo pointing at the same query.
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_WorkstationInfo>();
                if (!isInitChsColumn)
                {
                    // With 3 records, the first assignment calls Init(3, columns), and later ones
                    // call Init(3).
                    this.dataGridPager1.Init(iQueryableInfo.Count<Tcc_WorkstationInfo>(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
                else
                {
                    this.dataGridPager1.Init(iQueryableInfo.Count<Tcc_WorkstationInfo>());
                }
            }
        }

        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfos = new List<Pub_DataColumnInfo>();
            // Reading curItemInfo goes through its getter, which creates the record if needed and
            // copies the text boxes into it; only the type name is used here.
            string tableName = curItemInfo.GetType().Name;
            columnInfos.Add(new Pub_DataColumnInfo(tableName, "WorkStationID", "工作站ID", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(tableName, "WorkStationName", "电脑命名", true, 200));
            columnInfos.Add(new Pub_DataColumnInfo(tableName, "HostName", "电脑名称", true, 200));
            columnInfos.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", true, 1024));
            return columnInfos;
        }

        /// <summary>
        /// Two-way bridge between the edit panel and the current record: every read copies the
        /// three text boxes onto the object, so the uniqueness checks and the save see the typed
        /// values rather than the stored ones.
        /// </summary>
        private Tcc_WorkstationInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_WorkstationInfo();
                }
                _curItemInfo.WorkStationName = this.textWorkStationName.Text.Trim();
                _curItemInfo.HostName = textHostName.Text;
                _curItemInfo.Remark = textRemark.Text;
                
                return _curItemInfo;
            }
            set
            {
                // Assigning a record fills all three boxes; assigning null clears only the name
                // box.
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    this.textWorkStationName.Text = _curItemInfo.WorkStationName;
                    textHostName.Text = _curItemInfo.HostName;
                    textRemark.Text = _curItemInfo.Remark;
                }
                else
                {
                    this.textWorkStationName.Clear();
                }
            }
        }

        private void dataGridPageChange(EventArgs e)
        {
            // Base helper reloads curPageInfos for the page now shown.
            this.DataGridPageChange<Tcc_WorkstationInfo>(this.iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            // The pager sets curRowIndex by ref, and the row object becomes the current record,
            // filling the text boxes.
            this.curItemInfo = (Tcc_WorkstationInfo)this.dataGridPager1.CurRowDataInfo(ref curRowIndex);
        }

        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            string curKey = string.Empty;
            // Swaps a stored code in this column for its display name from Pub_ConstItemService,
            // caching it in the static table; an empty code is left as is, and a second cell with
            // the same code reads the cache.
            if (columns[e.ColumnIndex].Name.Equals("ShowCountMode"))
            {
                curKey = (string)e.Value;
                if (curKey.Length < 1)
                {
                    return;
                }
                if (htShowCountMode[curKey] == null)
                {
                    htShowCountMode[curKey] = Pub_ConstItemService.GetItemName("ShowCountMode", curKey);
                }
                e.Value = htShowCountMode[curKey];
                e.FormattingApplied = true;
            }

            if (columns[e.ColumnIndex].Name.Equals("FullInMode"))
            {
                curKey = (string)e.Value;
                if (curKey.Length < 1)
                {
                    return;
                }
                if (htFullInMode[curKey] == null)
                {
                    htFullInMode[curKey] = Pub_ConstItemService.GetItemName("FullInMode", curKey);
                }
                e.Value = htFullInMode[curKey];
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 主按钮事件(继承类中重载)
        /// </summary>
        /// <param name="eventOptType">按钮类型</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // Base processing runs first, then the form-specific handler.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert: //insert
                    this.insertDataInfo();
                    break;
                case EventOptType.Delete:
                    this.deleteDataInfo();
                    break;
                case EventOptType.Query:
                    this.queryDataInfo();
                    break;
                case EventOptType.Save:
                    this.saveDataInfo();
                    break;
                case EventOptType.Cancel:
                    this.cancelDataInfo();
                    break;
                case EventOptType.Refurbish:
                    this.refurbishDataInfo();
                    break;
                case EventOptType.Import:
                    this.importDataInfo();
                    break;
                case EventOptType.Export:
                    this.exportDataInfo();
                    break;

                case EventOptType.Update:
                    this.updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }

        private void insertDataInfo()
        {
            // Shows the last page before the blank record is added to curPageInfos.
            dataGridPager1.MoveToLastPage();
            Tcc_WorkstationInfo newItemInfo = new Tcc_WorkstationInfo();

            this.InsertDataInfo<Tcc_WorkstationInfo>(this.curPageInfos, newItemInfo, ref curRowIndex);
            // The blank record becomes current, so its empty fields clear the text boxes.
            this.curItemInfo = newItemInfo;
        }

        private void deleteDataInfo()
        {
            Tcc_WorkstationInfo delItemInfo = null;
            // Base helper deletes the selected row through the service, moves curRowIndex by ref
            // and returns the record to show next in delItemInfo.
            this.DeleteDataInfo<Tcc_WorkstationInfo>(this.curPageInfos, null, this.dataProvide, ref curRowIndex, ref delItemInfo);
            curItemInfo = delItemInfo;
        }

        private void queryDataInfo()
        {
            // Drops the cached service so the reload runs on a new one.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            this.iQueryableInfo = this.dataProvide.ReadAllInfoQueryable();
        }

        private void saveDataInfo()
        {
            // The name is trimmed for the blank check and the name lookup; the host is looked up
            // exactly as typed.
            if (this.textWorkStationName.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxStop(this, "工作站名称不能为空！");
                return;
            }
            Tcc_WorkstationInfo tempInfo = this.dataProvide.ReadOneInfoByName(this.textWorkStationName.Text.Trim());

            if (tempInfo != null)
            {
                // A match is a conflict when adding, or when updating a record other than the
                // match: editing ID 5 and finding the name on ID 5 passes, and finding it on ID 7
                // stops.
                if (DataOperateType == DataOptType.Insert || (DataOperateType == DataOptType.Browse && tempInfo.WorkStationID != curItemInfo.WorkStationID))
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的工作站名称已存在系统中，请重新输入！");
                    return;
                }
            }
            // Same conflict rule, applied to the host name or address.
            tempInfo = this.dataProvide.ReadOneInfo(textHostName.Text);
            if (tempInfo != null)
            {
                if (DataOperateType == DataOptType.Insert || (DataOperateType == DataOptType.Browse && tempInfo.WorkStationID != curItemInfo.WorkStationID))
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的主机名(或IP)已存在系统中，请重新输入！");
                    return;
                }
            }

            // Reads curItemInfo again, so the saved object carries the current text box values.
            this.SaveDataInfo(this.dataProvide, this.curItemInfo);
            SysMessageBox.ShowMessageBoxInfo(this, "工作站保存成功");
        }

        private void cancelDataInfo()
        {
            this.CancelDataInfo<Tcc_WorkstationInfo>(this.curPageInfos, ref curRowIndex);
            // Reloads the edit panel only when the returned index still points into the page list;
            // with 3 rows, an index of 3 leaves the boxes unchanged.
            if (curRowIndex >= 0 && curRowIndex < this.curPageInfos.Count)
            {
                this.curItemInfo = this.curPageInfos[curRowIndex];
            }
        }

        private void refurbishDataInfo()
        {
            // Base helper refreshes using the current query and service.
            this.RefurbishDataInfo<Tcc_WorkstationInfo>(this.iQueryableInfo, this.dataProvide);
        }

        private void importDataInfo()
        {
        }

        private void exportDataInfo()
        {
            // Nothing is exported before the first load has set the query.
            if (this.iQueryableInfo == null)
            {
                return;
            }
            this.dataGridPager1.ExportData<Tcc_WorkstationInfo>(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            // Writes the current text box values into the grid row at curRowIndex.
            this.UpdateGridViewRowData<Tcc_WorkstationInfo>(this.curPageInfos, curRowIndex, this.curItemInfo);
        }

        private void btnGetLocalIp_Click(object sender, EventArgs e)
        {
            string hostName = string.Empty;
            // Tcc_DevicesThread fills hostName by ref; the value goes only into the host box and
            // is stored when the user saves.
            Tcc_DevicesThread.GetLocalIP(out hostName);
            textHostName.Text = hostName;//获取要绑定的IP地址
        }

    }
}
