/*
 * Manages role groups through a paged grid, an edit panel and a module tree. Init reads the
 * signed-in operator's own group, and that group's level bounds both the level choices and which
 * groups are listed. Toolbar actions arrive through EventOptTypeDelProc, which dispatches to
 * insert, delete, save, cancel, query, refresh or export, then copies DataOperateType into the
 * tree. The curItemInfo property links the edit controls to the selected row: reading it copies
 * the controls into the object, and writing it fills the controls. A grid row change loads that
 * group's permissions into the tree, and saving writes them back under the group's RoleID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Db_Services;
using Db_Models;
using ZendeVia.GeneralData;

namespace ZendeVia
{
    public partial class Form_Pub_RoleInfo : FormBaseInfo
    {
        #region 变量
        /// <summary>
        /// 当前权限信息
        /// </summary>
        Pub_RoleInfo role;
        #endregion
        
        #region 成员变量
        /// <summary>
        /// 数据查询实现对象
        /// </summary>
        Pub_RoleInfoService _dataProvide;
        /// <summary>
        /// 是否初始化DataGridView的列：仅初始化一次DataGridView的列
        /// </summary>
        bool isInitChsColumn;
        /// <summary>
        /// 可查询的数据信息
        /// </summary>
        IQueryable<Pub_RoleInfo> _iQueryableInfo;
        /// <summary>
        /// 当前分页的数据信息
        /// </summary>
        List<Pub_RoleInfo> curPageInfos;
        /// <summary>
        /// 当前选择的数据信息
        /// </summary>
        Pub_RoleInfo _curItemInfo;
        /// <summary>
        /// 当前DataGridView控件的行号
        /// </summary>
        int curRowIndex = -1;
        #endregion

        #region 构造函数
        public Form_Pub_RoleInfo()
        {
            InitializeComponent();

            // The pager raises page and row changes here; the row handler keeps the edit panel and
            // the tree in step with the selected group.
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            //DataGridView CellFormatting 事件
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            // Routes the base form's toolbar events into this form's dispatcher.
            EventOptTypeDel = EventOptTypeDelProc;

        }
        #endregion

        #region 窗体显示
        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowForm(IWin32Window owner)
        {
            // Init runs before every show, so the grid and tree are reloaded each time the form
            // opens.
            Init();
            this.Show();
        }
        /// <summary>
        /// 显示模式窗口
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isInit"></param>
        public override void ShowForm(System.Windows.Forms.IWin32Window owner, bool isInit)
        {
            // Passing false reshows the form with its existing list, selection and edit state.
            if (isInit)
            {
                Init();
            }
            this.Show();
        }
        #endregion
        
        #region 成员方法
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // The base setup runs first; the toolbar is then reduced to the actions this screen
            // handles.
            base.Init();
            //不显示查询按钮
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

            //用户名权限信息
            Pub_OptInfo opt = Pub_OptInfoService.CurOptInfo;
            //用户权限信息
            role = dataProvide.ReadOneInfo(opt.RoleID);
            //权限等级数据源信息
            //-- 填充权限组别
            cbxRoleLevel.DataSource = GeneralDataInfo.RoleLevelList(role.RoleLevel);
            //设置控件布局
            setControlsLayout();
            //初始化树型菜单
            initTree();
            // Both the level combo and this query are bounded by the operator's own RoleLevel. The
            // combo must be filled before this assignment, because the setter's first run builds
            // the grid columns through curItemInfo, which parses cbxRoleLevel.SelectedValue.
            iQueryableInfo = dataProvide.ReadAllInfoQueryable(role.RoleLevel);
            // With no visible groups the form starts in insert mode on a blank row, so the first
            // group can be entered at once.
            if (iQueryableInfo.Count() <= 0)
            {
                insertDataInfo();
                DataOperateType = DataOptType.Insert;
            }
            // The tree receives the form's mode here and again after every toolbar action.
            moduleTreeView1.CurDataOptType = DataOperateType;
        }
        /// <summary>
        /// 设置控件父窗口
        /// </summary>
        void setControlsParent()
        {
            this.dataGridPager1.Parent = this.panelTree1;
            this.moduleTreeView1.Parent = this.panelDataGrid;
        }
        /// <summary>
        /// 设置控件布局
        /// </summary>
        void setControlsLayout()
        { 
            // Docks the tree panel and splitter to the right and lets the edit panel fill the
            // remaining space.
            this.panelTree1.Dock = this.splitter1.Dock = DockStyle.Right;
            this.panelDataEdit.Dock = DockStyle.Fill;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// 数据服务
        /// </summary>
        Pub_RoleInfoService dataProvide
        {
            get 
            {
                // Created on first use and again after queryDataInfo disposes it, so one service
                // instance serves each query cycle.
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Pub_RoleInfo>.GetService() as Pub_RoleInfoService;
                }
                return _dataProvide;
            }
        }
        /// <summary>
        /// 可查询数据
        /// </summary>
        IQueryable<Pub_RoleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                // Mirrors the query into the base class's IQueryableDataInfo.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                // Columns are passed only on the first assignment; later assignments only reset
                // the pager with the new row count.
                if (isInitChsColumn)
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }
       
        /// <summary>
        /// 初始化DataGridView控件的DataColumdInfo信息列表
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> result = new List<Pub_DataColumnInfo>();
            // On the first run, when no item is selected yet, reading curItemInfo creates an empty
            // Pub_RoleInfo, so the table name is "Pub_RoleInfo".
            string tableName = curItemInfo.GetType().Name;
            result.Add(new Pub_DataColumnInfo(tableName, "RoleID", "权限组ID", false, 160));
            result.Add(new Pub_DataColumnInfo(tableName, "RoleName", "权限组名称", true, 160));
            result.Add(new Pub_DataColumnInfo(tableName, "RoleLevel", "权限组等级", true, 120));
            result.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注",true, 200));
            return result;
        }
        /// <summary>
        /// 当前选择的数据信息
        /// </summary>
        Pub_RoleInfo curItemInfo
        {
            get
            {
                // Every read creates the object if it is missing. It then overwrites the name, the
                // remark and, when a level is selected, the level from the controls, so callers
                // always see the unsaved edits.
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Pub_RoleInfo();
                }
                _curItemInfo.RoleName = this.textRoleName.Text;
                _curItemInfo.Remark = this.textRemark.Text;
                if (cbxRoleLevel.SelectedValue != null)
                { 
                    // The combo holds level values as strings; the setter writes "3" for level 3,
                    // and the value is parsed back to an int here.
                    _curItemInfo.RoleLevel = int.Parse(cbxRoleLevel.SelectedValue.ToString());
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    this.textRoleName.Text = _curItemInfo.RoleName;
                    this.textRemark.Text = _curItemInfo.Remark;
                    // A level of 0, as on a new Pub_RoleInfo, leaves the combo on its previous
                    // choice. The next read then copies that choice into the object.
                    if (_curItemInfo.RoleLevel > 0)
                    {
                        this.cbxRoleLevel.SelectedValue = _curItemInfo.RoleLevel + "";
                    }
                }
                else
                {
                    // A null item clears the text fields but leaves the level combo unchanged.
                    this.textRoleName.Clear();
                    this.textRemark.Clear();
                }
            }
        }
        /// <summary>
        /// 初始化树菜单
        /// </summary>
        void initTree()
        {
            // The tree is built from every function module, whatever the operator's level.
            Pub_FunModuleService dataProvide = Data_Provide<Pub_FunModuleInfo>.GetService() as Pub_FunModuleService;
            IQueryable<Pub_FunModuleInfo> funModuleInfos = dataProvide.ReadAllInfoQueryable();
            this.moduleTreeView1.InitTree(funModuleInfos);

        }
        #endregion
        
        #region 事件处理
        /// <summary>
        /// DataGridView页面改变事件
        /// </summary>
        /// <param name="eventArgs"></param>
        void dataGridPageChange(EventArgs eventArgs)
        {
            // The base helper refills curPageInfos with the new page's rows from the full query.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }
        /// <summary>
        /// DataGridView记录行改变事件
        /// </summary>
        void dataGridRowChange()
        {
            // The setter fills the controls from the row. The read that follows copies the same
            // values back, so the object and the controls match; the pager also updates
            // curRowIndex.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Pub_RoleInfo;
            if(curItemInfo != null)
            {
                // Points the tree at this group and shows its stored permissions.
                moduleTreeView1.CurRoleID = curItemInfo.RoleID;
                moduleTreeView1.ShowRolePurviewInfo();
            }
        }
        /// <summary>
        /// 事件操作类型 处理过程
        /// </summary>
        /// <param name="eventOptType">事件操作类型</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs before the form's own action for every event type.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    insertDataInfo();
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case EventOptType.Query:
                    queryDataInfo();
                    break;
                case EventOptType.Save:
                    saveDataInfo();
                    break;
                case EventOptType.Cancel:
                    cancelDataInfo();
                    break;
                case EventOptType.Refurbish:
                    refurbishDataInfo();
                    break;
                case EventOptType.Import:
                    importDataInfo();
                    break;
                case EventOptType.Export:
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
            }
            // Runs after every event, including types the switch ignores, so the tree always
            // carries the form's current mode.
            moduleTreeView1.CurDataOptType = DataOperateType;
        }
        /// <summary>
        /// 编辑页面的记录可以数据
        /// </summary>
        void insertDataInfo()
        {
            // Moving to the last page first makes the blank row join the final page's list.
            // Assigning it to curItemInfo then empties the name and remark fields.
            dataGridPager1.MoveToLastPage();
            Pub_RoleInfo insertRowDataInfo = new Pub_RoleInfo();
            InsertDataInfo(curPageInfos, insertRowDataInfo, ref curRowIndex);
            curItemInfo = insertRowDataInfo;
        }
        /// <summary>
        /// 判断权限信息是否已被操作员使用
        /// </summary>
        /// <param name="selectItems">选择的相关项</param>
        /// <param name="deleteItems">将要删除的相关项</param>
        /// <returns></returns>
        bool isExistOptInfo(List<Pub_RoleInfo> selectItems, out List<Pub_RoleInfo> deleteItems)
        {
            // Returns true when no selected group is free of operators; otherwise deleteItems
            // holds just the groups that no operator references. Example: of three selected
            // groups, one with operators gives two deleteItems and false; all three with operators
            // give none and true.
            deleteItems = new List<Pub_RoleInfo>();
            // A null selection returns false with an empty deleteItems.
            if (selectItems == null)
            {
                return false;
            }
            Pub_OptInfoService serivce = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
            foreach (Pub_RoleInfo role in selectItems)
            {
                List<Pub_OptInfo> infos = serivce.ReadInfoListByRoleID(role.RoleID);
                if (infos.Count <= 0)
                {
                    deleteItems.Add(role);
                }
            }
            return deleteItems.Count() <= 0;
        }
        /// <summary>
        /// 删除
        /// </summary>
        void deleteDataInfo()
        {
            List<Pub_RoleInfo> infos = dataGridPager1.GetSelectRowsDataInfo<Pub_RoleInfo>(true);
            List<Pub_RoleInfo> deleteItems;
            bool isPass = isExistOptInfo(infos, out deleteItems);
            // Deletion stops only when none of the selected groups is free. Otherwise, groups that
            // still have operators are skipped without a message and the rest are deleted.
            if (isPass)
            {
                SysMessageBox.ShowMessageBoxStop(this, "不能删除当前权限组信息，当前权限组还关联操作员信息，如确定要删除请先取消关联或删除操作员！");
                DataOperateType = DataOptType.Browse;
                return;
            }
            Pub_RoleInfo showRowDataInfo = null;
            // The base helper removes deleteItems using the service and the page list, and returns
            // the row to show next in showRowDataInfo.
            DeleteDataInfo(curPageInfos, deleteItems, dataProvide, ref curRowIndex, ref showRowDataInfo);
            //删除对应的权限信息
            // Each group that left the page was deleted (a delete answered No leaves them all
            // there), whichever row is the current one.
            foreach (Pub_RoleInfo roleInfo in deleteItems)
                if (!curPageInfos.Contains(roleInfo))
                    dataProvide.ExecuteSQL("Delete From Pub_RolePurviewInfo Where RoleID = {0} ", roleInfo.RoleID);
            curItemInfo = showRowDataInfo;
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        void queryDataInfo()
        {
            //刷新DataProvide，并不是所有情况必须要刷新DataProvide
            if (_dataProvide != null)
            {
                // Disposing and nulling the service makes the next dataProvide access build a new
                // one before the list is read again.
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            iQueryableInfo = dataProvide.ReadAllInfoQueryable(role.RoleLevel);
            if (iQueryableInfo.Count() > 0)
            {
                // When groups exist, the first one is loaded into the edit panel.
                this.curItemInfo = iQueryableInfo.First();
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        void saveDataInfo()
        {
            //验证权限组名称是否重复，权限组名称不能为空
            string roleName = this.textRoleName.Text.Trim();
            // Checks run in this order: empty name, duplicate name, missing level. The first
            // failure shows a message and nothing is saved.
            if (roleName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "权限组名称不能为空！");
                return;
            }
            Pub_RoleInfo role = dataProvide.ReadOneInfo(this.textRoleName.Text);
            if (role != null)
            {
                // A name match blocks every insert, but in edit mode it blocks only when the match
                // belongs to another group. Example: editing group A and keeping its name finds A
                // itself, the RoleIDs match, and the save goes on.
                bool isPass = DataOperateType == DataOptType.Insert ||
                    (DataOperateType == DataOptType.Browse && role.RoleID != curItemInfo.RoleID);
                if (isPass)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的权限组名称已存在系统中，请重新输入！");
                    return;
                }
            }
            //权限组等级是不能为空
            if (cbxRoleLevel.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "权限组等级不能为空，请选择权限组等级！");
                return;
            }

            // The group is saved first, so the tree then stores its permissions under
            // curItemInfo.RoleID.
            SaveDataInfo(dataProvide, curItemInfo);
            //验证当前权限信息是否正常
            if (curItemInfo != null)
            { 
                //保存权限信息
                moduleTreeView1.CurRoleID = curItemInfo.RoleID;
                moduleTreeView1.SaveRolePurviewInfo();
            }
            SysMessageBox.ShowMessageBoxInfo(this, "权限组保存成功");           
           
        }
        /// <summary>
        /// 取消更改
        /// </summary>
        void cancelDataInfo()
        {
            CancelDataInfo(curPageInfos, ref curRowIndex);
            // The page list is indexed only while curRowIndex, as adjusted by the base cancel,
            // lies inside it.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        void refurbishDataInfo()
        {
            // Reloads through the base helper using the current query and service.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }
        /// <summary>
        /// 导入
        /// </summary>
        void importDataInfo()
        { 
        
        }
        /// <summary>
        /// 导出
        /// </summary>
        void exportDataInfo()
        {
            // Nothing is exported before a query has been assigned.
            if (iQueryableInfo == null)
            {
                return;
            }
            dataGridPager1.ExportData(iQueryableInfo);
        }
        /// <summary>
        /// 更新DataGridView当前行数据信息
        /// </summary>
        void updateGridViewRowData()
        {
            // Writes curItemInfo, freshly read from the controls, into the current page row so the
            // grid shows the edits.
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }


        /// <summary>
        /// DataGridView CellFormatting 事件 
        /// </summary>
        /// <param name="e"></param>
        void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Only the RoleLevel column is rewritten: a stored 3 is shown as "3级权限". Setting
            // FormattingApplied makes the grid use this text as is.
            if (columns[e.ColumnIndex].Name.Equals("RoleLevel"))
            {
                // The cast expects the cell to hold a boxed int.
                int data = (int)e.Value;
                e.Value = data + "级权限";
                e.FormattingApplied = true;
            }
        }

        #endregion

    }
}
