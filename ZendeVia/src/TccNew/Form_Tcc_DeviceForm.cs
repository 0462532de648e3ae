/*
 * 车场设备管理 (menu 002006): the cameras, displays and other devices of the car park (Tcc_DeviceInfo).
 * 新增 opens the device dialog, which stores the new device. The toolbar's Query reads the table
 * again; the paged grid shows it, and Export, Preview and Print hand the whole list to the pager,
 * as the other screens do. Closing the form empties the grid and disposes the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_DeviceForm : FormBaseInfo
    {
        #region 私有变量区
        /// <summary>
        /// Created on first use by the dataProvide getter and disposed when the form closes; it is
        /// set back to null so a later read of dataProvide builds a new service.
        /// </summary>
        private Tcc_DeviceInfoService _dataProvide = null;
        /// <summary>
        /// Handed by ref to CurRowDataInfo on each row change, so the pager keeps it pointing at
        /// the selected row.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// Stays false until the first assignment to iQueryableInfo has passed the column list to
        /// the pager; after that the pager is given only the row count.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Tcc_DeviceInfo> _iQueryableInfo = null;
        /// <summary>
        /// Filled by DataGridPageChange through its ref argument each time the pager changes page.
        /// </summary>
        private List<Tcc_DeviceInfo> curPageInfos;
        /// <summary>
        /// Holds the selected row as a Tcc_DeviceInfo; the as-cast leaves it null when the row
        /// holds anything else.
        /// </summary>
        private Tcc_DeviceInfo curItemInfo = null;
        #endregion

        public Form_Tcc_DeviceForm()
        {
            InitializeComponent();

            // The pager raises these three events, and they drive paging, row selection and
            // display names for coded columns.
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            // Toolbar actions reach this form through the EventOptTypeDelProc override below.
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #region 公共方法函数

        /// <summary>
        /// Init runs on every call, so each showing re-reads the device table before the form
        /// appears.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            Init();
            Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        /// <summary>
        /// With isInit false the form is shown without reloading and keeps whatever list it last
        /// held.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                this.Init();
            }
            Show();
        }

        /// <summary>
        /// Leaves the query, insert, export and print buttons; a device is added in the device
        /// dialog.
        /// </summary>
        public override void Init()
        {
            // The base setup runs before the buttons are hidden, and the list is loaded last.
            base.Init();
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btRefurbish.Visible = false;
            this.dataOptButton1.btSelect.Visible = false;
            queryReport();
        }

        #endregion

        #region 私有属性

        private Tcc_DeviceInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = new Tcc_DeviceInfoService();
                }
                return _dataProvide;
            }
        }

        /// <summary>
        /// Assigning a result hands it to the base form and re-initialises the pager; the column
        /// list goes with the first assignment only.
        /// </summary>
        private IQueryable<Tcc_DeviceInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = this._iQueryableInfo;
                if (isInitChsColumn)
                {
                    // Count runs on the in-memory list built by queryReport; a null value would
                    // make Count throw, which is why the closing handler assigns an empty list
                    // instead.
                    this.dataGridPager1.Init(_iQueryableInfo.Count());
                }
                else
                {
                    // The first load passes the ten-column list along with the count, for example
                    // Init(12, columns) for 12 devices; a later Query passes only the new count.
                    this.dataGridPager1.Init(_iQueryableInfo.Count(), this.initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfos = new List<Pub_DataColumnInfo>();
            string ClassName = typeof(Tcc_DeviceInfo).Name;
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "DeviceID", "设备ID", false, 80));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "DeviceName", "设备名称", true, 140));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "DeviceType", "设备类型", true, 90));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "DeviceModel", "设备型号", true, 110));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "ConnectMode", "连接方式", true, 90));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "DeviceIP", "IP地址", true, 120));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "DevicePort", "端口", true, 70));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "MachineNo", "机号", true, 60));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "CanOpen", "可开闸", true, 60));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "Remark", "备注", true, 160));
            return columnInfos;
        }

        #endregion

        #region 查询

        private void queryReport()
        {
            this.PrintTitle = "车场设备管理";
            // ToList reads and sorts the table once, ordered by MachineNo ascending, so the Count
            // calls and paging that follow work on memory and not on the database.
            this.iQueryableInfo = dataProvide.ReadAllInfoList().OrderBy(p => p.MachineNo).ToList().AsQueryable();
        }

        #endregion

        #region 事件处理函数

        private void dataGridPageChange(EventArgs e)
        {
            // Fills curPageInfos with the rows of the page the pager is now on, taken from the
            // full list.
            this.DataGridPageChange<Tcc_DeviceInfo>(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_DeviceInfo;
        }

        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Type, model and connection are stored as constant codes; the grid shows their names.
            if (e.Value == null)
            {
                return;
            }
            // DataPropertyName equals the property names given in initDataColumnInfoList, so it
            // doubles as the constant kind; a DeviceType cell holding code 3 becomes
            // GetItemName("DeviceType", "3").
            string itemKind = columns[e.ColumnIndex].DataPropertyName;
            if (itemKind == "DeviceType" || itemKind == "DeviceModel" || itemKind == "ConnectMode")
            {
                e.Value = Pub_ConstItemService.GetItemName(itemKind, e.Value.ToString());
            }
        }

        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first, and then only Query, Insert and Export get extra
            // handling here.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Query:
                    this.queryReport();
                    break;
                case EventOptType.Insert:
                    this.insertDataInfo();
                    break;
                case EventOptType.Export:
                    this.exportDataInfo();
                    break;
                // Other actions get nothing here; their buttons are hidden by Init.
                default:
                    break;
            }
        }

        /// <summary>
        /// The device dialog stores the new device itself (as an "other" device until the user
        /// picks its type and model); the list is then read again.
        /// </summary>
        private void insertDataInfo()
        {
            // The using block disposes the dialog once its modal loop ends.
            using (ZendeVia.Tcc.Form_Tcc_DeviceDialog dialog = new ZendeVia.Tcc.Form_Tcc_DeviceDialog())
            {
                dialog.init(2, string.Empty);
                dialog.ShowDialog(this);
            }
            // Browse mode is set back and the list re-read whatever the dialog returned, whether
            // or not a device was saved.
            this.DataOperateType = DataOptType.Browse;
            queryReport();
        }

        private void exportDataInfo()
        {
            // The list is null only before the first query has run.
            if (this.iQueryableInfo == null)
            {
                return;
            }
            // The export is written to the operation log before the pager exports the list.
            Report_SysLogService.SaveSysOptLog("导出车场设备管理");
            dataGridPager1.PrintTitle = this.PrintTitle;
            dataGridPager1.PrintDesc = this.PrintDesc;
            dataGridPager1.ExportData<Tcc_DeviceInfo>(iQueryableInfo);
        }

        private void Form_Tcc_DeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty list rather than null keeps the setter's Count valid and re-initialises the
            // pager with zero rows.
            this.iQueryableInfo = new List<Tcc_DeviceInfo>().AsQueryable();
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
        }

        #endregion

        #region 界面

        /// <summary>
        /// The edit group box stays hidden because devices are added only through the dialog, and
        /// the closing handler that empties the grid is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.groupBoxEdit.Visible = false;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Name = "Form_Tcc_DeviceForm";
            this.Text = "车场设备管理";
            this.FormClosing += new FormClosingEventHandler(this.Form_Tcc_DeviceForm_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
