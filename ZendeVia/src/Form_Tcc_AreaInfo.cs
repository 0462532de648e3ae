/*
 * Edits parking zone records through a paged grid with an editor panel above it. The lazily
 * created area service supplies an IQueryable that feeds the pager. Row changes push the selected
 * record into the controls through the curItemInfo setter. The curItemInfo getter reads the
 * controls back into the same cached object on every access. Toolbar operations arrive through
 * EventOptTypeDelProc and go to insert, delete, save, cancel, refresh and export helpers, most of
 * which call generic helpers that share curPageInfos and curRowIndex. Saving checks name
 * uniqueness and the space totals, then stores a computed free-space count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Db_Models;
using Db_Services;
using DallaVia;

//车场区域管理
namespace ZendeVia
{
    public partial class Form_Tcc_AreaInfo : FormBaseInfo
    {
        #region 成员变量定义
        /// <summary>
        /// 当前行定位，-1表示没有定位
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// 当前页数据列表
        /// </summary>
        private List<Tcc_AreaInfo> curPageInfos;
        #endregion

        #region 化构造函数
        /// <summary>
        /// 化构造函数
        /// </summary>
        public Form_Tcc_AreaInfo()
        {//Form构造函数
            InitializeComponent();
            // The pager callbacks drive the editor: a page change reloads curPageInfos, a row
            // change loads the selected record into the controls, and cell formatting turns stored
            // codes into display names.
            dataGridPager1.OnPageChange += new Tcc_UserLibriary.EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new Tcc_UserLibriary.EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new Tcc_UserLibriary.EventCellFormatting(dataGridCellFormatting);

            // Toolbar actions are routed to the override below, which runs the base handling
            // before its own dispatch.
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
            // These handlers also fire when the curItemInfo setter writes the checkbox and combo,
            // not only on user clicks.
            checkBoxControlApb.CheckedChanged += new EventHandler(checkBoxControlApb_CheckedChanged);
            comBoxFullInMode.SelectedIndexChanged += new EventHandler(comBoxFullInMode_SelectedIndexChanged);

            // The three count boxes share the number key handler; their MaxLength of 6 keeps typed
            // values within int range when the getter parses them.
            textVehicleCount.KeyPress += new KeyPressEventHandler(ConstItemDataMng.NumberKeyPress);
            textFixCount.KeyPress += new KeyPressEventHandler(ConstItemDataMng.NumberKeyPress);
            textTempCount.KeyPress += new KeyPressEventHandler(ConstItemDataMng.NumberKeyPress);
        }
        /// <summary>
        /// 显示(非模态显示)
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            // Init runs before every show, so combos, lists and grid data are rebuilt each time.
            Init();
            base.Show();
        }
        /// <summary>
        /// 显示（模态显示）
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            base.ShowDialog();
        }
        /// <summary>
        /// 显示（非模态显示）
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isInit"></param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // Passing false skips Init and shows the form with whatever data and editor state it
            // last had.
            if (isInit)
                Init();
            base.Show();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {//初始化
            base.Init();

            //数据操作初始化区
            this.dataOptButton1.btQuery.Visible = false;
            // The query, import, export and print buttons and their separators are hidden on this
            // screen.
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btExport.Visible = false;
            dataOptButton1.btPreview.Visible = false;
            dataOptButton1.btPrint.Visible = false;
            dataOptButton1.btPrintUISet.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparator4.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            dataGridPager1.CurDataGridView.MultiSelect = false;

            // The combos and list views are filled before any data is loaded, because the
            // curItemInfo setter selects combo entries by SelectedValue and checks list items by
            // card type.
            ConstItemDataMng.InitComboBox(comBoxShowCountMode, "ShowCountMode");
            ConstItemDataMng.InitComboBox(comBoxFullInMode, "FullInMode");
            ConstItemDataMng.InitComboBox(cbxAction, "FullInAction");

            // The one-in-one-out list offers three vehicle classes, while the no-count and
            // full-lot lists share one four-class list read by item name.
            initListViewControlCardTypes();
            initlistViewCardTypes();

            toolTip1.SetToolTip(cbxAction, "该选项只对满位后禁止入场的车辆有效");

            // Assigning the property also re-initializes the pager with the new row count.
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
            // With no areas stored, the form starts in insert mode with a blank record, so the
            // first area can be entered at once.
            if (iQueryableInfo.Count() <= 0)
            {
                insertDataInfo();
                DataOperateType = Db_Services.DataOptType.Insert;
            }

        }
        /// <summary>
        /// 车场控制车类
        /// </summary>
        private void initListViewControlCardTypes()
        {
            List<Pub_ConstItemInfo> cardTypeInfoList = Db_Services.Pub_ConstItemService.ReadInfoListByItemName(new string[] { "月租车", "储值车", "免费" });
            ConstItemDataMng.InitListView(listViewControlCardTypes, cardTypeInfoList);
        }
        private void initlistViewCardTypes()
        {
            List<Pub_ConstItemInfo> cardTypeInfoList = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "月租车", "储值车", "免费车" });
            ConstItemDataMng.InitListView(listViewNoCountCardTypes, cardTypeInfoList);
            ConstItemDataMng.InitListView(listViewFullCardTypes, cardTypeInfoList);
        }
        #endregion
        #region 数据信息操作
        /// <summary>
        ///Tcc_AreaInfo数据服务
        /// </summary>
        private Tcc_AreaInfoService _dataProvide;
        /// <summary>
        /// The service is created on first use. queryDataInfo disposes and nulls it, so the next
        /// access builds a fresh instance.
        /// </summary>
        private Tcc_AreaInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
                }
                return _dataProvide;
            }
        }
        /// <summary>
        /// 可遍历的数据列表
        /// </summary>
        private IQueryable<Tcc_AreaInfo> _iQueryableInfo;
        private IQueryable<Tcc_AreaInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            // The first assignment gives the pager the column layout. Later assignments pass only
            // the row count, guarded by isInitChsColumn.
            set 
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(iQueryableInfo.Count());
                    return;
                }
                
                dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                isInitChsColumn = true; 
            }
        }
        /// <summary>
        /// Set to true once the grid columns have been built; nothing in this class sets it back.
        /// </summary>
        private bool isInitChsColumn;
        /// <summary>
        /// 初始化表格列信息集合
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> initList = new List<Pub_DataColumnInfo>();
            // Reading curItemInfo goes through its getter, which creates the cached record if
            // needed and fills it from the controls; only its type name is used here.
            String tableName = curItemInfo.GetType().Name;

            initList.Add(new Pub_DataColumnInfo(tableName, "AreaID", "车场区域ID", false, 120));
            initList.Add(new Pub_DataColumnInfo(tableName, "AreaName", "车场区域名称", true, 120));
            initList.Add(new Pub_DataColumnInfo(tableName, "VehicleCount", "车场车位总数", true, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "FixCount", "固定车位数", true, 120));
            initList.Add(new Pub_DataColumnInfo(tableName, "TempCount", "临时车位数", true, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "ShowCountMode", "剩余车位显示模式", true, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "FullInMode", "满位入场模式", true, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "ControlApb", "控制一进一出", false, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "ControlCardTypes", "控制一进一出的车场车类列表", false, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "NoCountCardTypes", "不计车位车场车类列表", false, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "FullCardTypes", "满位允许入场车场车类列表", false, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "SpareCount", "车场剩余车位数", false, 120));
            initList.Add(new Pub_DataColumnInfo(tableName, "BigAreaL", "是否大车场", false, 160));
            // ShowCountMode, FullInMode and ForbidInAction hold stored codes that
            // dataGridCellFormatting replaces with display names.
            initList.Add(new Pub_DataColumnInfo(tableName, "ForbidInAction", "满位后入场", true, 160));
            initList.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", false, 560));
            return initList;
        }
        /// <summary>
        /// 当前Tcc_AreaInfo信息
        /// </summary>
        private Tcc_AreaInfo _curItemInfo;
        /// <summary>
        /// Every read refreshes the same cached object from the controls, so callers always get the
        /// editor's values. Fields with no control, such as AreaID and SpareCount, keep what the
        /// last assigned record held.
        /// </summary>
        private Tcc_AreaInfo curItemInfo 
        {
            get 
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_AreaInfo();
                }
                _curItemInfo.AreaName = textAreaName.Text;
                // An empty box counts as 0; a non-empty box goes through int.Parse, which throws
                // on text that is not an integer.
                if (textVehicleCount.Text != string.Empty)
                {
                    _curItemInfo.VehicleCount = int.Parse(textVehicleCount.Text);
                }
                else
                {
                    _curItemInfo.VehicleCount = 0;
                }
                if (textFixCount.Text != string.Empty)
                {
                    _curItemInfo.FixCount = int.Parse(textFixCount.Text);
                }
                else
                {
                    _curItemInfo.FixCount = 0;
                }
                if (textTempCount.Text != string.Empty)
                {
                    _curItemInfo.TempCount = int.Parse(textTempCount.Text);
                }
                else
                {
                    _curItemInfo.TempCount = 0;
                }
                // A combo with nothing selected leaves the previous mode on the record rather than
                // clearing it.
                if (this.comBoxShowCountMode.SelectedValue != null)
                {
                    _curItemInfo.ShowCountMode = (String)comBoxShowCountMode.SelectedValue;
                }
                if (this.comBoxFullInMode.SelectedValue != null)
                {
                    _curItemInfo.FullInMode = (String)comBoxFullInMode.SelectedValue;
                }
                _curItemInfo.ControlApb = checkBoxControlApb.Checked;
                _curItemInfo.BigAreaL = checkBoxBigAreaL.Checked;
                // ForbidInAction is copied without a null check, so an unselected combo stores
                // null.
                _curItemInfo.ForbidInAction = (string)cbxAction.SelectedValue;
                // Each card-type list is rebuilt from the checked items of its list view.
                _curItemInfo.ControlCardTypes = ConstItemDataMng.GetListViewCardTypes(listViewControlCardTypes);
                _curItemInfo.NoCountCardTypes = ConstItemDataMng.GetListViewCardTypes(listViewNoCountCardTypes);
                _curItemInfo.FullCardTypes = ConstItemDataMng.GetListViewCardTypes(listViewFullCardTypes);
                return _curItemInfo;
            }
            // Assigning a record pushes it into the controls; assigning null clears the editor.
            set 
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    this.textAreaName.Text = _curItemInfo.AreaName;
                    this.textVehicleCount.Text = _curItemInfo.VehicleCount.ToString();
                    this.textFixCount.Text = _curItemInfo.FixCount.ToString();
                    this.textTempCount.Text = _curItemInfo.TempCount.ToString();
                    // A null mode leaves the combo on its previous selection.
                    if (_curItemInfo.ShowCountMode != null)
                    {
                        comBoxShowCountMode.SelectedValue = _curItemInfo.ShowCountMode;
                    }
                    if (_curItemInfo.FullInMode != null)
                    {
                        this.comBoxFullInMode.SelectedValue = _curItemInfo.FullInMode;
                    }
                    // Setting the checkbox fires its handler, which checks or unchecks every
                    // control class, and setting FullInMode above may clear the full-lot list. The
                    // stored lists are applied after both, so they overwrite those side effects.
                    this.checkBoxControlApb.Checked = _curItemInfo.ControlApb;
                    this.checkBoxBigAreaL.Checked = _curItemInfo.BigAreaL;
                    if (_curItemInfo.ForbidInAction != null)
                    {
                        this.cbxAction.SelectedValue = _curItemInfo.ForbidInAction;
                    }
                    ConstItemDataMng.SetListViewCardTypes(listViewControlCardTypes, _curItemInfo.ControlCardTypes);
                    ConstItemDataMng.SetListViewCardTypes(listViewNoCountCardTypes, _curItemInfo.NoCountCardTypes);
                    ConstItemDataMng.SetListViewCardTypes(listViewFullCardTypes, _curItemInfo.FullCardTypes);
                }
                else
                {
                    this.textAreaName.Clear();
                    this.textVehicleCount.Clear();
                    this.textFixCount.Clear();
                    this.textTempCount.Clear();
                    this.comBoxShowCountMode.Text = string.Empty;
                    this.comBoxFullInMode.Text = string.Empty;
                    this.checkBoxControlApb.Checked = false;
                    // A cleared editor defaults the big-area box to checked.
                    this.checkBoxBigAreaL.Checked = true;
                    ConstItemDataMng.SetListViewCardTypes(listViewControlCardTypes, null);
                    ConstItemDataMng.SetListViewCardTypes(listViewNoCountCardTypes, null);
                    ConstItemDataMng.SetListViewCardTypes(listViewFullCardTypes, null);

                }
            }
        }


        #endregion
        #region 数据表格分页、定位处理
        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {//翻页
            // Reloads the current page's records into curPageInfos, which insert, cancel and row
            // updates index with curRowIndex.
            this.DataGridPageChange<Tcc_AreaInfo>(iQueryableInfo, ref curPageInfos);
        }
        private void dataGridRowChange()
        {//行定位
            // The pager reports the selected index through curRowIndex, and the setter loads the
            // record into the controls. A row that is not a Tcc_AreaInfo becomes null and clears
            // the editor.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_AreaInfo;
        }
        /// <summary>
        /// These static caches map stored codes to display names for the life of the process and
        /// are shared by all instances of the form. A lookup that yields null is looked up again on
        /// the next cell.
        /// </summary>
        private static Hashtable htShowCountMode = new Hashtable();
        private static Hashtable htFullInMode = new Hashtable();
        private static Hashtable htFullInAction = new Hashtable();
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {//dataGridView单元格格式化
            string tmpvalue = string.Empty;
            // Empty codes are shown as they are. Otherwise the cached name replaces the code, and
            // FormattingApplied tells the grid no further formatting is needed.
            if (columns[e.ColumnIndex].Name.Equals("ShowCountMode"))
            {
                tmpvalue = e.Value as string;
                if (string.IsNullOrEmpty(tmpvalue))
                    return;
                if (htShowCountMode[tmpvalue] == null)
                    htShowCountMode[tmpvalue] = Pub_ConstItemService.GetItemName("ShowCountMode", tmpvalue);
                e.Value = htShowCountMode[tmpvalue];
                e.FormattingApplied = true;

            }
            if (columns[e.ColumnIndex].Name.Equals("FullInMode"))
            {
                tmpvalue = e.Value as string;
                if (string.IsNullOrEmpty(tmpvalue))
                    return;
                if (htFullInMode[tmpvalue] == null)
                    htFullInMode[tmpvalue] = Pub_ConstItemService.GetItemName("FullInMode", tmpvalue);
                e.Value = htFullInMode[tmpvalue];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("ForbidInAction"))
            {
                tmpvalue = e.Value as string;
                if (string.IsNullOrEmpty(tmpvalue))
                    return;
                if (htFullInAction[tmpvalue] == null)
                    htFullInAction[tmpvalue] = Pub_ConstItemService.GetItemName("FullInAction", tmpvalue);
                e.Value = htFullInAction[tmpvalue];
                e.FormattingApplied = true;
            }
        }




        #endregion
        #region 数据操作控件事件处理
        protected override void EventOptTypeDelProc(Tcc_UserLibriary.EventOptType eventOptType)
        {
            // The base handler runs before the local helper for every operation type.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case Tcc_UserLibriary.EventOptType.Insert:
                    insertDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Query:
                    queryDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Save:
                    saveDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Cancel:
                    cancelDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Refurbish:
                    refurbishDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Import:
                    importDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Export:
                    exportDataInfo();
                    break;
                // EditStart writes the editor's current values into the selected grid row.
                case Tcc_UserLibriary.EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }
        private void checkBoxControlApb_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the option on checks every class, and turning it off unchecks them all, so
            // any earlier partial selection is lost.
            listViewControlCardTypes.Enabled = checkBoxControlApb.Checked;
            foreach (ListViewItem item in listViewControlCardTypes.Items)
            {
                item.Checked = checkBoxControlApb.Checked;
            }
        }

        private void comBoxFullInMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comBoxFullInMode.SelectedValue != null)
            {
                // The full-lot allowed-class list is enabled only for mode code "03"; any other
                // code or no selection disables it and clears its checks.
                groupBox3.Enabled = this.comBoxFullInMode.SelectedValue.ToString().Equals("03");
            }
            else
            {
                groupBox3.Enabled = false;
            }
            if (groupBox3.Enabled == false)
            {
                ConstItemDataMng.SetListViewCardTypes(listViewFullCardTypes, null);
            }
        }
        /// <summary>
        /// 删除确认
        /// </summary>
        /// <param name="selectList">选择列表</param>
        /// <param name="deleteList">确定删除的列表</param>
        /// <returns>返回具体的删除列表</returns>
        private bool deleteDataInfoConfirm(List<Tcc_AreaInfo> selectList, out List<Tcc_AreaInfo> deleteList)
        {
            // Returns true when at least one area may be deleted, with those areas collected in
            // deleteList.
            deleteList = new List<Tcc_AreaInfo>();
            // A single area shows its own message when it still has lanes. Several areas are
            // filtered silently, and only an empty result is reported. An empty selection falls
            // through the loop and shows that report.
            if (selectList.Count() == 1)
            {
                if (!deleteDataInfoConfirm(selectList[0], true))
                {
                    deleteList.Add(selectList[0]);
                    return true;
                }
                return false;
            }
            foreach (var item in selectList)
            {
                if (!deleteDataInfoConfirm(item, false))
                {
                    deleteList.Add(item);
                }
            }
            if (deleteList.Count() == 0)
            {
                SysMessageBox.ShowMessageBoxStop(this, "没有可以删除的区域信息，请检查选择的区域中是否关联有车道信息！");
            }
            return deleteList.Count() > 0;
        }
        /// <summary>
        /// Returns true when the area still has lanes, that is, when it must not be deleted. A null
        /// area returns false.
        /// </summary>
        private bool deleteDataInfoConfirm(Tcc_AreaInfo area, bool showDialog)
        {
            bool isHaveChildInfo = false;
            if (area != null)
            {
                // A lane service is opened and disposed for each area checked.
                using (Tcc_ChannelInfoService service = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService)
                {
                    List<Tcc_ChannelInfo> list = service.ReadInfoListByAreaID(area.AreaID);
                    isHaveChildInfo = list.Count() > 0 ? true : false;
                }
                if (isHaveChildInfo)
                {
                    if (showDialog)
                    {
                        SysMessageBox.ShowMessageBoxStop(this, "不能删除当前区域信息，当前区域中还关联有车道信息，如确定要删除请先删除车道信息！");
                    }
                    return isHaveChildInfo;
                }
            }
            return isHaveChildInfo;
        }
        private void insertDataInfo()
        {
            //定位分页的最后一页
            dataGridPager1.MoveToLastPage();
            Tcc_AreaInfo item = new Tcc_AreaInfo();
            this.InsertDataInfo<Tcc_AreaInfo>(curPageInfos, item, ref curRowIndex);
            curItemInfo = item;
        }
        private void deleteDataInfo()
        {
            List<Tcc_AreaInfo> selectList = dataGridPager1.GetSelectRowsDataInfo<Tcc_AreaInfo>(true);
            List<Tcc_AreaInfo> deleteList;
            if (!deleteDataInfoConfirm(selectList, out deleteList))
            {
                // A refused delete switches the operation type back to browsing (editing).
                DataOperateType = Db_Services.DataOptType.Browse;
                return;
            }
            Tcc_AreaInfo tmpItem = null;
            // The helper removes the row through dataProvide and returns the record to show next,
            // which is loaded into the editor.
            this.DeleteDataInfo<Tcc_AreaInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref tmpItem);
            curItemInfo = tmpItem;
        }
        private void queryDataInfo()
        {
            //重新获取业务数据
            if (_dataProvide != null)
            {
                // Disposing and dropping the service makes the property build a new one before all
                // areas are read again.
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
        }

        //保存数据
        private void saveDataInfo()
        {
            // The empty-name and uniqueness checks use the trimmed name.
            string AreaName = this.textAreaName.Text.Trim();
            if (AreaName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxStop(this, "车场区域名称不能为空！");
                return;
            }
            Tcc_AreaInfo areaInfo = dataProvide.ReadOneInfo(AreaName);
            if (areaInfo != null)
            {
                // A name match is an error when inserting, or when updating a different AreaID;
                // saving an area under its own name passes.
                bool isExeqrr = ((DataOperateType == Db_Services.DataOptType.Insert) ||
                          (DataOperateType == Db_Services.DataOptType.Browse && areaInfo.AreaID != curItemInfo.AreaID));
                if (isExeqrr)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的车场区域名称已存在系统中，请重新输入！");
                    return;
                }
            }
            // Example: a total of 100 with 60 fixed and 40 temporary passes, while 100 with 60 and
            // 30 is rejected. Blank boxes count as 0, so an all-blank form passes.
            if (curItemInfo.VehicleCount != curItemInfo.FixCount + curItemInfo.TempCount)
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的车位数有误，车场总车位数应该等于固定车位数+临时车位数，请重新输入！");
                return;
            }
            // The getter never writes SpareCount, so the computed value stays on the cached record
            // passed to SaveDataInfo.
            curItemInfo.SpareCount = getSpareCount(curItemInfo);
            SaveDataInfo(dataProvide, curItemInfo);
            SysMessageBox.ShowMessageBoxInfo(this, "车场区域保存成功");
        }
        /// <summary>
        /// 返回车场当前剩余车位数
        /// </summary>
        /// <param name="areaInfo"></param>
        /// <returns></returns>
        private int getSpareCount(Tcc_AreaInfo areaInfo)
        {
            // Subtracts the vehicle count taken with flag 1 from the total. If nothing remains and
            // the show mode is not "01", it recounts with flag 0 and subtracts that from the fixed
            // total for mode "03", or from the temporary total otherwise. Example: a total of 100
            // and a first count of 100 give 0; in mode "03" with 60 fixed and a second count of
            // 45, the result is 15. Negative results are clamped to 0.
            int spareCount = 0;
            if (areaInfo == null)
                return spareCount;
            int vhlCount = 0;
            // The big-area flag selects which flow service does the counting, both here and in the
            // recount below.
            if (areaInfo.BigAreaL)
            {
                vhlCount = DallaViaervices.ReadGigAreaInVehiclerCount(areaInfo, 1);
            }
            else
            {
                vhlCount = DallaViaervices.ReadAreaInVehiclerCount(areaInfo, 1);
            }
            spareCount = areaInfo.VehicleCount - vhlCount;
            if (spareCount <= 0 && areaInfo.ShowCountMode != "01")
            {
                if (areaInfo.BigAreaL)
                {
                    vhlCount = DallaViaervices.ReadGigAreaInVehiclerCount(areaInfo, 0);
                }
                else
                {
                    vhlCount = DallaViaervices.ReadAreaInVehiclerCount(areaInfo, 0);
                }
                if (areaInfo.ShowCountMode == "03")
                    spareCount = areaInfo.FixCount - vhlCount;
                else
                    spareCount = areaInfo.TempCount - vhlCount;
            }
            if (spareCount < 0)
                spareCount = 0;
            return spareCount;
        }
        private void cancelDataInfo()
        {
            // The helper restores the row and reports its index; the record at that index is
            // reloaded into the editor when it lies within the current page.
            this.CancelDataInfo<Tcc_AreaInfo>(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }
        private void refurbishDataInfo()
        {
            // Refresh goes through the helper using the current query and service.
            this.RefurbishDataInfo<Tcc_AreaInfo>(iQueryableInfo, dataProvide);
        }
        private void importDataInfo()
        {
        }
        private void exportDataInfo()
        {
            if (iQueryableInfo == null)
                return;
            // Exports the whole query rather than only the current page.
            dataGridPager1.ExportData(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            // Reading curItemInfo pulls the editor's values into the record written to the current
            // row.
            this.UpdateGridViewRowData<Tcc_AreaInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
