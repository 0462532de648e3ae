/*
 * Manages operator accounts through a paged grid, an edit panel and a module tree that shows the
 * purview of the role picked in the combo box. Init loads the logged-in operator's role, fills the
 * role list and the role-id filter from the roles returned for that role's level, builds the tree,
 * and queries the operators whose RoleID is in that filter. Assigning iQueryableInfo
 * re-initialises the pager, whose page, row and cell-formatting events are handled here. The
 * curItemInfo property moves data between the edit controls and a Pub_OptInfo, encrypting and
 * decrypting the password with DES. Toolbar actions arrive through EventOptTypeDelProc, which
 * dispatches to the insert, delete, query, save and other handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommDialog;
using Tcc_UserLibriary.CommFun;
using Tcc_UserLibriary.CustomerTextBox;
using Db_Services;
using Db_Models;

namespace ZendeVia
{
    public partial class Form_Pub_OptInfo : FormBaseInfo
    {
        /// <summary>
        /// InitializeComponent has to run first, because the hookups below use the pager, combo box
        /// and confirm-password box that it creates.
        /// </summary>
        public Form_Pub_OptInfo()
        {
            InitializeComponent();

            // The three pager handlers share curPageInfos, curRowIndex and curItemInfo with the
            // toolbar handlers further down.
            this.dataGridPager1.OnPageChange += new EventPageChange(this.dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(this.dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(this.dataGridCellFormatting);

            //用事件回调的方式使变量看起来像属性一样
            this.EventOptTypeDel = new EventOptTypeDelegate(this.EventOptTypeDelProc);

            // Fires whenever the selected index changes, including when initRoleInfo selects index
            // 0 and when the curItemInfo setter assigns SelectedValue for a loaded row.
            this.comBoxRoleID.SelectedIndexChanged += new EventHandler(comBoxRoleID_SelectedIndexChanged);

            //密码确认验证
            textConfirmPass.CustomerValidated += new CustomerValidatedHandler(textConfirmPass_CustomerValidated);
        }

        #region 窗体方法
        /// <summary>
        /// Both this overload and ShowDialogForm always call Init; the overload with isInit can
        /// skip it and show whatever state the last Init left.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            Init();
            this.Show();
        }
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                Init();
            }
            this.Show();
        }
        /// <summary>
        /// The order is required: initCurRole sets role, initRoleInfo reads role.RoleLevel and
        /// fills roleIdList, and the query at the end filters on roleIdList.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // For the operator whose code is "888888", PasswordChar is set to '\0', which removes
            // the mask so both password boxes show plain text; other operators keep the '*' set in
            // the designer.
            if (Pub_OptInfoService.CurOptInfo.OptCode.Equals("888888"))
            {
                this.textOptPassword.PasswordChar = new char();
                this.textConfirmPass.PasswordChar = new char();
            }
            //初始化当前操作员权限组
            this.initCurRole();
            //权限钮的控制
            this.dataOptButton1.btQuery.Visible = false;
            // Hides the toolbar buttons this form doesn't use, along with their separators.
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btExport.Visible = false;
            this.dataOptButton1.btPreview.Visible = false;
            this.dataOptButton1.btPrint.Visible = false;
            this.dataOptButton1.btPrintUISet.Visible = false;

            //检索需要隐藏的控件菜单
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.toolStripSeparator4.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;

            // With single selection, the grid selection holds at most one row, so deleteDataInfo
            // only has to check element 0.
            this.dataGridPager1.CurDataGridView.MultiSelect = false;
            this.setControlsLayout();
            this.SetTreeViewEnable(true);
            this.initTree();
            this.initRoleInfo();

            // Each Init call appends the role ids to roleIdList again; Contains gives the same
            // result with duplicates present. Assigning through the property also re-initialises
            // the pager.
            this.iQueryableInfo = this.dataProvide.ReadAllInfoQueryable().Where(p => roleIdList.Contains(p.RoleID));
            // When no operator is visible, the form opens in insert mode on a blank new record, so
            // the first operator can be entered at once.
            if (this.iQueryableInfo.Count() <= 0)
            {
                this.insertDataInfo();
                this.DataOperateType = Db_Services.DataOptType.Insert;
            }
        }
        private void setControlsParent()
        {
            this.dataGridPager1.Parent = this.panelTree1;
            this.moduleTreeView1.Parent = this.panelDataGrid;
        }
        /// <summary>
        /// Docks the tree panel and splitter to the right edge and lets the edit panel fill the
        /// rest; in the designer they sit at the left, with the splitter at x 310.
        /// </summary>
        private void setControlsLayout()
        {
            this.panelTree1.Dock = DockStyle.Right;
            this.splitter1.Dock = DockStyle.Right;
            this.panelDataEdit.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// If the service can't be obtained as Pub_FunModuleService, the tree stays empty. The
        /// query is handed to InitTree before the finally block disposes the service that produced
        /// it.
        /// </summary>
        private void initTree()
        {
            Pub_FunModuleService dataService = Db_Services.Data_Provide<Pub_FunModuleInfo>.GetService() as Pub_FunModuleService;
            if (dataService == null)
            {
                return;
            }
            try
            {
                var iQFunModuleInfo = dataService.ReadAllInfoQueryable();
                this.moduleTreeView1.InitTree(iQFunModuleInfo);
            }
            finally
            {
                //确向保资源释放
                dataService.Dispose();
            }
        }
        /// <summary>
        /// Loads the logged-in operator's role into role; initRoleInfo reads role.RoleLevel, so
        /// this call must come first.
        /// </summary>
        private void initCurRole()
        {
            Pub_RoleInfoService roleService = Db_Services.Data_Provide<Pub_RoleInfo>.GetService() as Pub_RoleInfoService;
            if (roleService == null)
            {
                return;
            }
            try
            {
                role = roleService.ReadOneInfo(Pub_OptInfoService.CurOptInfo.RoleID);
            }
            finally
            {
                //确向保资源释放
                roleService.Dispose();
            }
        }
        /// <summary>
        /// roleInfoList feeds three consumers: roleIdList for the grid filter, the combo box (bound
        /// on the RoleID and RoleName properties), and getRoleNameByRoleID for the grid's role
        /// column.
        /// </summary>
        private void initRoleInfo()
        {
            Pub_RoleInfoService roleService = Db_Services.Data_Provide<Pub_RoleInfo>.GetService() as Pub_RoleInfoService;
            if (roleService == null)
            {
                return;
            }
            try
            {
                roleInfoList = roleService.ReadAllInfoList(role.RoleLevel);
                foreach (var roleInfo in roleInfoList)
                {
                    roleIdList.Add(roleInfo.RoleID);
                }
                ConstItemDataMng.InitComboBox(this.comBoxRoleID, roleInfoList, "RoleID", "RoleName");
                // Selecting index 0 gives new records a default role, and it also fires the tree
                // refresh through SelectedIndexChanged.
                if (this.comBoxRoleID.Items.Count > 0)
                {
                    this.comBoxRoleID.SelectedIndex = 0;
                }
            }
            finally
            {
                //确向保资源释放
                roleService.Dispose();
            }
        }
        /// <summary>
        /// A null SelectedValue, when there are no items or no selection, becomes Guid.Empty before
        /// the tree is redrawn.
        /// </summary>
        void comBoxRoleID_SelectedIndexChanged(object sender, EventArgs e)
        {
            //取下拉框选中的权限组，不读curItemInfo：它会把各控件的值(含上一行的备注)写进正在显示的行
            this.moduleTreeView1.CurRoleID = this.comBoxRoleID.SelectedValue == null ? Guid.Empty : (Guid)this.comBoxRoleID.SelectedValue;
            this.moduleTreeView1.ShowRolePurviewInfo();
        }
        /// <summary>
        /// The designer sets this box's Validate to UserDefined, so this handler decides whether
        /// the confirmation is valid. It fails with a message whenever the two texts differ.
        /// </summary>
        void textConfirmPass_CustomerValidated(object sender, CustomerEventArgs e)
        {
            string passWord = this.textOptPassword.Text;
            string confirmPass = this.textConfirmPass.Text;

            // string.Equals is ordinal and case-sensitive, so "Abc" and "abc" don't match. Two
            // empty boxes count as a match.
            if (!passWord.Equals(confirmPass))
            {
                e.ErrorMessage = "两次输入的密码不一致，请重新输入！";
                e.Validated = false;
            }
        }
        #endregion

        #region 属性
        private Pub_OptInfoService _dataProvide;//数据服务提供类
        /// <summary>
        /// Created on first access. queryDataInfo disposes the service and clears _dataProvide, so
        /// the next read builds a fresh service. If GetService returns some other type, the `as`
        /// gives null and the next access tries again.
        /// </summary>
        private Pub_OptInfoService dataProvide
        {
            get
            {
                if (this._dataProvide == null)
                {
                    this._dataProvide = Db_Services.Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return this._dataProvide;
            }
        }
        /// <summary>
        /// Column definitions go to the pager only on the first iQueryableInfo assignment; later
        /// assignments pass only the new row count.
        /// </summary>
        bool isInitChsColumn = false;//是否已经读取CHS配置
        private IQueryable<Pub_OptInfo> _iQueryableInfo;
        /// <summary>
        /// Each assignment runs Count() on the query and re-initialises the pager with the result.
        /// IQueryableDataInfo, which the base class uses, is set to the same query.
        /// </summary>
        private IQueryable<Pub_OptInfo> iQueryableInfo
        {
            get
            {
                return this._iQueryableInfo;
            }
            set
            {
                this._iQueryableInfo = value;
                this.IQueryableDataInfo = this._iQueryableInfo.AsQueryable();
                if (this.isInitChsColumn)
                {
                    this.dataGridPager1.Init(this.iQueryableInfo.Count());
                }
                else
                {
                    this.dataGridPager1.Init(this.iQueryableInfo.Count(), this.initDataColumnInfoList());
                    this.isInitChsColumn = true;
                }
            }
        }
        /// <summary>
        /// The column list is keyed by the runtime type name of curItemInfo. Reading curItemInfo
        /// here also creates _curItemInfo if it is null and copies the current control values into
        /// it. Widths range from 120 for the codes to 600 for the remark, and OptID is the only
        /// column flagged false.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();
            string className = curItemInfo.GetType().Name;
            columnInfoList.Add(new Pub_DataColumnInfo(className, "OptID", "操作员ID", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "OptCode", "操作员代码", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "OptName", "操作员名称", true, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "OptPassword", "登录密码", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "RoleID", "权限组名称", true, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "Remark", "备注", true, 600));
            return columnInfoList;
        }


        private Pub_OptInfo _curItemInfo;
        /// <summary>
        /// The getter returns the cached object after overwriting its fields from the controls.
        /// Because the setter keeps the grid row's own object, each read writes the edited values
        /// into the row being displayed. The password is re-encrypted on every read.
        /// </summary>
        private Pub_OptInfo curItemInfo
        {
            get
            {
                if (this._curItemInfo == null)
                {
                    this._curItemInfo = new Pub_OptInfo();
                }
                this._curItemInfo.OptCode = this.textOptCode.Text;
                this._curItemInfo.OptName = this.textOptName.Text;
                this._curItemInfo.OptPassword = Tcc_UserLibriary.CommFun.DES.EncryptDES(this.textOptPassword.Text);
                // With no role selected, RoleID keeps whatever value the object already had.
                if (this.comBoxRoleID.SelectedValue != null)
                {
                    this._curItemInfo.RoleID = (Guid)this.comBoxRoleID.SelectedValue;
                }
                this._curItemInfo.Remark = this.textRemark.Text;
                return this._curItemInfo;
            }
            set
            {
                // Stores the reference rather than a copy, so later getter reads change this same
                // row object.
                this._curItemInfo = value;
                if (this._curItemInfo != null)
                {
                    this.textOptCode.Text = this._curItemInfo.OptCode;
                    this.textOptName.Text = this._curItemInfo.OptName;
                    // The decrypted password goes into both boxes, so a record loaded and saved
                    // without changes passes the confirmation checks.
                    this.textOptPassword.Text = Tcc_UserLibriary.CommFun.DES.DecryptDES(this._curItemInfo.OptPassword);
                    this.textConfirmPass.Text = Tcc_UserLibriary.CommFun.DES.DecryptDES(this._curItemInfo.OptPassword);
                    this.comBoxRoleID.SelectedValue = this._curItemInfo.RoleID;
                    this.textRemark.Text = this._curItemInfo.Remark;
                }
                else
                {
                    // A null row, for example after a delete with nothing left to show, clears
                    // every edit control.
                    this.textOptCode.Clear();
                    this.textOptName.Clear();
                    this.textOptPassword.Clear();
                    this.textConfirmPass.Clear();
                    this.comBoxRoleID.Text = string.Empty;
                    this.textRemark.Clear();
                }
            }
        }
        #endregion
        /// <summary>
        /// role is the logged-in operator's role, roleInfoList holds the roles read for its level,
        /// and roleIdList holds their ids and filters which operators are listed.
        /// </summary>
        private Pub_RoleInfo role;
        private List<Pub_RoleInfo> roleInfoList;
        List<Guid> roleIdList = new List<Guid>();

        #region DataGrid的方法实现
        private List<Pub_OptInfo> curPageInfos;//DataGrid显示的当前页数据
        /// <summary>
        /// -1 means no row is current yet; the base-class helpers receive this field by ref and
        /// update it as rows are inserted, deleted or cancelled.
        /// </summary>
        private int curRowIndex = -1;

        private void dataGridPageChange(EventArgs e)
        {
            // The base helper fills curPageInfos with the pager's current page of iQueryableInfo.
            this.DataGridPageChange<Pub_OptInfo>(this.iQueryableInfo, ref this.curPageInfos);
        }
        private void dataGridRowChange()
        {
            // The pager returns the selected row and updates curRowIndex. If that row isn't a
            // Pub_OptInfo, the `as` gives null and the setter clears the controls.
            this.curItemInfo = this.dataGridPager1.CurRowDataInfo(ref this.curRowIndex) as Pub_OptInfo;
        }

        //为datagridview 的当前页数据，根据当前页索引找到对应的数据，将数据绑定到datagridview的列属性上
        Hashtable htRoleInfo = new Hashtable();//角色信息hashtable存储，提高查询效率
        /// <summary>
        /// Runs for each cell being painted. Each branch swaps the raw value for display text and
        /// sets FormattingApplied, so the grid shows e.Value as given.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("RoleID"))
            {
                // Role names are cached by RoleID for the life of the form. An unknown id caches
                // string.Empty, which is not null, so its lookup isn't repeated either.
                Guid roleId = (Guid)e.Value;
                if (this.htRoleInfo[roleId] == null)
                {
                    this.htRoleInfo[roleId] = this.getRoleNameByRoleID(roleId);
                }
                e.Value = this.htRoleInfo[roleId];
                e.FormattingApplied = true;
            }
            // Only the "888888" operator sees decrypted passwords. An empty stored value is shown
            // empty without calling DecryptDES. Everyone else sees a fixed "******" whatever the
            // length.
            if (columns[e.ColumnIndex].Name.Equals("OptPassword"))
            {
                string password = e.Value.ToString();
                //windows 账户，OptCode为"888888"这个代码，每个系统都会自动分配这个账户，
                //所以只有这个账户才能看到原始密码，其它账户一律为加密字符串
                if (Pub_OptInfoService.CurOptInfo.OptCode.Equals("888888"))
                {
                    if (password.Equals(""))
                    {
                        e.Value = "";
                    }
                    else
                    {
                        e.Value = Tcc_UserLibriary.CommFun.DES.DecryptDES(e.Value.ToString());
                    }

                }
                else
                {
                    e.Value = "******";
                }
                e.FormattingApplied = true;
            }
            // Example: a RoleLevel of 2 is shown as "2级权限".
            if (columns[e.ColumnIndex].Name.Equals("RoleLevel"))
            {
                int roleLevel = (int)e.Value;
                e.Value = roleLevel.ToString() + "级权限";
                e.FormattingApplied = true;
            }
        }
        /// <summary>
        /// SingleOrDefault throws when more than one role has the id. That exception is logged,
        /// curRoleInfo stays null, and string.Empty is returned, the same as when no role matches.
        /// </summary>
        private string getRoleNameByRoleID(Guid roleID)
        {
            Pub_RoleInfo curRoleInfo = null;
            try
            {
                curRoleInfo = this.roleInfoList.SingleOrDefault(p => p.RoleID.Equals(roleID));
            }
            catch (Exception err)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(err);
                exceptInfo.WriteExceptLogToTxt();
            }
            if (curRoleInfo == null)
            {
                return string.Empty;
            }
            return curRoleInfo.RoleName;
        }
        #endregion
        #region EventOptTypeDelegate委托方法
        /// <summary>
        /// 操作方法的实现，EventOptTypeDel作为属性返回该方法
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base class handles the action first; this override then runs the form-specific
            // work, and after every action the tree is enabled again.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    this.insertDataInfo();
                    break;
                case EventOptType.Delete:
                    this.deleteDataInfo();
                    break;
                case EventOptType.Update:
                    // An existing record's code can't be edited. The admin check reads
                    // _curItemInfo directly, so the control values are not copied into the record.
                    // For the admin the name box becomes read-only and the role box is disabled;
                    // for everyone else both are re-enabled.
                    this.textOptCode.ReadOnly = true;
                    if (this._curItemInfo != null)
                    {
                        //windows账户设置不能修改操作员名称及操作员权限
                        this.textOptName.ReadOnly = this._curItemInfo.OptID == Pub_Admin.AdminID;
                        this.comBoxRoleID.Enabled = (this._curItemInfo.OptID != Pub_Admin.AdminID);
                    }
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
                case EventOptType.MngFormDataLeave:
                    this.updateGridViewRowData();
                    break;
            }
            this.SetTreeViewEnable(true);
        }
        /// <summary>
        /// The pager moves to the last page first, so the base helper adds the blank record to that
        /// page and points curRowIndex at it. Assigning it to curItemInfo then loads the empty
        /// fields into the controls.
        /// </summary>
        private void insertDataInfo()
        {
            //转到最后一页
            this.dataGridPager1.MoveToLastPage();
            //添加要插入的记录
            Pub_OptInfo insertInfo = new Pub_OptInfo();
            this.InsertDataInfo<Pub_OptInfo>(this.curPageInfos, insertInfo, ref this.curRowIndex);
            this.curItemInfo = insertInfo;
        }
        private void deleteDataInfo()
        {
            List<Pub_OptInfo> SelectItemInfo = this.dataGridPager1.GetSelectRowsDataInfo<Pub_OptInfo>(true);
            // The admin record can't be deleted. The form drops back to browse mode and nothing is
            // removed.
            if (SelectItemInfo[0].OptID.Equals(Pub_Admin.AdminID))
            {
                SysMessageBox.ShowMessageBoxWarning(this, "超级管理员不能删除");
                this.DataOperateType = Db_Services.DataOptType.Browse;
                return;
            }
            Pub_OptInfo tValue = null;
            // The base helper deletes the row through dataProvide and returns the row to show next
            // in tValue; a null there clears the controls.
            this.DeleteDataInfo(this.curPageInfos, null
                                , this.dataProvide, ref this.curRowIndex, ref tValue);
            this.curItemInfo = tValue;
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing and clearing the cached service makes the query below run on a newly
            // created service.
            if (this._dataProvide!=null)
            {
                this.dataProvide.Dispose();
                this._dataProvide = null;
            }
            this.iQueryableInfo = this.dataProvide.ReadAllInfoQueryable().Where(p => roleIdList.Contains(p.RoleID));
            if (this.iQueryableInfo.Count() > 0)
            {
                // The first matching operator is loaded into the edit panel; with no matches, the
                // controls keep their current contents.
                this.curItemInfo = this.iQueryableInfo.First();
            }
        }
        /// <summary>
        /// Checks run in this order: required fields, duplicate code, duplicate name, password
        /// match. Only after all of them pass is the record saved, its shortcuts initialised and a
        /// message shown.
        /// </summary>
        private void saveDataInfo()
        {
            if (!this.doValidate())
            {
                return;
            }

            Pub_OptInfo existInfo = this.dataProvide.ReadOneInfo(this.textOptCode.Text);
            if (existInfo != null)
            {
                // && binds tighter than ||, so this is Insert || (Browse && ids differ). Example:
                // inserting a code that already exists is always an error; in Browse, finding your
                // own record (same OptID) is not.
                bool isError = this.DataOperateType == Db_Services.DataOptType.Insert ||
                               this.DataOperateType == Db_Services.DataOptType.Browse &&
                               existInfo.OptID != this.curItemInfo.OptID;
                if (isError)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的操作员代码已存在系统中，请重新输入！");
                    return;
                }
            }
            existInfo = this.dataProvide.ReadOneInfoByOptName(this.textOptName.Text);
            if (existInfo != null)
            {
                bool isError = this.DataOperateType == Db_Services.DataOptType.Insert ||
                               this.DataOperateType == Db_Services.DataOptType.Browse &&
                               existInfo.OptID != this.curItemInfo.OptID;
                if (isError)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的操作员名称已存在系统中，请重新输入！");
                    return;
                }
            }
            // Repeats the confirmation check here, because the save runs without waiting for the
            // control's own validation.
            if (!this.textOptPassword.Text.Equals(this.textConfirmPass.Text))
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，两次输入的密码不一致，请重新输入！");
                return;
            }
            // curItemInfo is read here, which copies the current control values in and encrypts
            // the password before saving.
            this.SaveDataInfo(this.dataProvide, this.curItemInfo);

            // Runs after the save, so the shortcut setup uses the OptID of the record just saved.
            this.addSysShortcutInfo();

            SysMessageBox.ShowMessageBoxInfo(this, "操作员信息保存成功,建议重新启动软件，否则汇总报表中将无法统计新增操作员的值班数据");
        }
        /// <summary>
        /// Values are trimmed before the check, so a code or name of only spaces counts as empty.
        /// SelectedValue is null when the role list is empty.
        /// </summary>
        private bool doValidate()
        {
            string optCode = this.textOptCode.Text.Trim();
            string optName = this.textOptName.Text.Trim();

            if (optCode.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "操作员代码不能为空");
                return false;
            }
            if (optName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "操作员名称不能为空");
                return false;
            }
            if (this.comBoxRoleID.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请选择操作员权限组");
                return false;
            }
            return true;
        }
        /// <summary>
        /// The shortcut service is disposed in finally, even if InitConst throws.
        /// </summary>
        private void addSysShortcutInfo()
        {
            Pub_SysShortcutService service = Data_Provide<Pub_SysShortcutInfo>.GetService() as Pub_SysShortcutService;
            try
            {
                service.InitConst(this.curItemInfo.OptID);
            }
            finally
            {
                service.Dispose();
            }
        }
        private void cancelDataInfo()
        {
            this.CancelDataInfo<Pub_OptInfo>(this.curPageInfos, ref this.curRowIndex);
            // The bound check prevents indexing past the end of curPageInfos after the base helper
            // adjusts curRowIndex; when it fails, the controls keep their values.
            if (this.curRowIndex < this.curPageInfos.Count)
            {
                this.curItemInfo = this.curPageInfos[this.curRowIndex];
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void refurbishDataInfo()
        {
            this.RefurbishDataInfo<Pub_OptInfo>(this.iQueryableInfo, this.dataProvide);
        }
        private void importDataInfo()
        {
        }
        private void exportDataInfo()
        {
            // Returns when no query has been assigned yet, which means there is nothing to export.
            if (this.iQueryableInfo == null)
            {
                return;
            }
            this.dataGridPager1.ExportData(this.iQueryableInfo);
        }
        private void updateGridViewRowData()
        {
            // Writes the edited values, via the curItemInfo getter, back into the current page row
            // at curRowIndex.
            this.UpdateGridViewRowData<Pub_OptInfo>(this.curPageInfos, this.curRowIndex, this.curItemInfo);
        }
        #endregion

        /// <summary>
        /// Allows only backspace (char 8) and the digits 0 to 9. Example: typing 'a' sets Handled,
        /// and the character is dropped.
        /// </summary>
        private void textOptCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8) // 不是退格键  
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }
    }
}
