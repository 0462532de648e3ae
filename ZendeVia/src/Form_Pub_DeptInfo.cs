/*
 * Maintains department records through a tree on the left and a paged grid with edit fields. Every
 * load goes through the iQueryableInfo setter, which resets the pager. The pager then calls back
 * for each page, filling curPageInfos, and for each row change, which binds that record to the
 * text boxes through curItemInfo. Toolbar actions arrive as EventOptType values and are routed to
 * insert, delete, save, cancel and refresh helpers built on the base form's list operations.
 * Parent codes are shown as department names through a cache keyed by code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia
{
    public partial class Form_Pub_DeptInfo : FormBaseInfo
    {
        /// <summary>
        /// False until the pager has been given its column list once; later reloads pass only the
        /// row count.
        /// </summary>
        private bool isInitChsColumn;
        /// <summary>
        /// Index of the current row within curPageInfos; -1 before any row is chosen. The base
        /// helpers update it through ref.
        /// </summary>
        private int curRowIndex = -1;
        private System.Linq.IQueryable<Pub_DeptInfo> _iQueryableInfo;
        /// <summary>
        /// Rows of the page now shown, filled by the base form's DataGridPageChange; save validates
        /// only these rows.
        /// </summary>
        private List<Pub_DeptInfo> curPageInfos;
        private Pub_DeptInfo _curItemInfo;

        /// <summary>
        /// Cache used by getDeptName, cleared after every successful save so renamed parents are
        /// looked up again.
        /// </summary>
        private System.Collections.Hashtable htDeptInfo = new System.Collections.Hashtable();//部门ID与部门名称对应
        /// <summary>
        /// Wires the pager's page, row and cell-format callbacks and the tree's node-change
        /// callback, so data loads are driven by those controls rather than by the form.
        /// </summary>
        public Form_Pub_DeptInfo()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);

            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
            this.deptTreeView1.TreeNodeChangeDel = new EventTreeNodeChange(treeNodeChangeProc);
        }

        public override void ShowForm(IWin32Window owner)
        {
            this.Init();



            Show();
        }
        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();

            ShowDialog();
        }
        /// <summary>
        /// With isInit false the form is shown with whatever data it already holds, without
        /// reloading the tree.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit == true)
            {
                this.Init();
            }

            Show();
        }

        #region - - - 界面相关设置 - - -

        /// <summary>
        /// 界面初始化,自定义配置
        /// </summary>
        public override void Init()
        {
            // Hides the query, import, export and print buttons and their separators, then loads
            // the tree and grid.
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
            this.initTree();

        }

        #endregion

        #region - - - 界面实体 - - -

        /// <summary>
        /// Setting this is the single point that reloads the grid: the query is also handed to the
        /// base form's IQueryableDataInfo, and the pager is re-initialised with the new row count,
        /// which in turn raises the page-change callback.
        /// </summary>
        private System.Linq.IQueryable<Pub_DeptInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (this.isInitChsColumn == false)
                {
                    // The column list is built only on the first load; reading curItemInfo here
                    // also creates the held record if none exists yet.
                    this.dataGridPager1.Init(this.iQueryableInfo.Count(), this.initDataColumnInfoList());
                    this.isInitChsColumn = true;
                }
                else
                {
                    this.dataGridPager1.Init(this.iQueryableInfo.Count());
                }

            }
        }
        /// <summary>
        /// 为列表初始化列名信息
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();

            // The type name of the record is used as the table name for every column entry.
            string tableName = this.curItemInfo.GetType().Name;

            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeptCode", "部门编号", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeptName", "部门名称", true, 160));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeptDutys", "部门主管", true, 160));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "FatherCode", "上级部门", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", true, 700));


            return dataColumnInfoList;
        }

        /// <summary>
        /// Reading this copies the edit fields into the held record, creating one if needed, so
        /// every read returns the latest text. Code and name are trimmed; duty and remark are kept
        /// as typed.
        /// </summary>
        private Pub_DeptInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Pub_DeptInfo();
                }

                _curItemInfo.DeptCode = this.textDeptCode.Text.Trim();
                _curItemInfo.DeptName = this.textDeptName.Text.Trim();
                _curItemInfo.DeptDutys = this.textDeptDutys.Text;

                // The parent code is kept in the Tag, not the Text, because the Text shows the
                // parent's name; a null Tag leaves the record's FatherCode unchanged.
                if (this.textFatherCode.Tag != null)
                {
                    _curItemInfo.FatherCode = (string)this.textFatherCode.Tag;
                }

                _curItemInfo.Remark = this.textRemark.Text;

                return _curItemInfo;
            }
            set
            {
                // Writing a record fills the fields and resolves the parent code to a name for
                // display; writing null empties the fields.
                this._curItemInfo = value;
                if (_curItemInfo != null)
                {
                    this.textDeptCode.Text = _curItemInfo.DeptCode;
                    this.textDeptName.Text = _curItemInfo.DeptName;
                    this.textDeptDutys.Text = _curItemInfo.DeptDutys;

                    this.textFatherCode.Tag = _curItemInfo.FatherCode;
                    this.textFatherCode.Text = this.getDeptName(_curItemInfo.FatherCode);

                    this.textRemark.Text = _curItemInfo.Remark;
                }
                else
                {
                    this.textDeptCode.Clear();
                    this.textDeptName.Clear();
                    this.textDeptDutys.Clear();

                    this.textFatherCode.Clear();

                    this.textRemark.Clear();
                }
            }
        }

        #endregion



        #region - - - 界面控件事件 - - -

        /// <summary>
        /// 初始化树形
        /// </summary>
        private void initTree()
        {
            // Reloads every department for both the tree and the grid. With no departments at all,
            // a blank record is added in Insert mode with the code field unlocked so a first
            // department can be entered.
            this.iQueryableInfo = this.DeptDataService.ReadAllInfoQueryable();
            this.deptTreeView1.InitTree(this.iQueryableInfo);

            if (this.iQueryableInfo.Count() <= 0)//如果没有数据录入默认的部门
            {
                this.insertDataInfo();
                this.DataOperateType = DataOptType.Insert;

                this.textDeptCode.ReadOnly = false;
            }

        }

        /// <summary>
        /// 树形节显示变化时的处理函数
        /// </summary>
        private void treeNodeChangeProc(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return;
            }
            // The level-0 node shows every department; any other node's Name is used as the
            // department code to filter the grid.
            if (treeNode.Level == 0)
            {
                this.iQueryableInfo = this.DeptDataService.ReadAllInfoQueryable();
            }
            else
            {
                this.iQueryableInfo = this.DeptDataService.ReadInfoListByDeptCode(treeNode.Name, true);
            }
        }

        #region － － － 数据列表相关事件及方法 － － －

        /// <summary>
        /// 分页变化事件处理函数
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            this.DataGridPageChange(iQueryableInfo, ref this.curPageInfos);
        }
        /// <summary>
        /// 当前行变化事件处理函数
        /// </summary>
        void dataGridRowChange()
        {
            // The pager returns the selected row's record and updates curRowIndex; binding it here
            // refreshes the edit fields.
            this.curItemInfo = this.dataGridPager1.CurRowDataInfo(ref this.curRowIndex) as Pub_DeptInfo;
        }



        /// <summary>
        /// 通过部门Code获取部门名称
        /// </summary>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        private string getDeptName(string deptCode)
        {
            if (deptCode == null || deptCode == string.Empty)
            {
                return string.Empty;
            }
            // A lookup that returns null stores null, so that code is looked up again on the next
            // call.
            if (this.htDeptInfo[deptCode] == null)
            {
                this.htDeptInfo[deptCode] = Db_Services.Pub_DeptInfoService.ReadDeptName(deptCode);
            }
            return (string)this.htDeptInfo[deptCode];
        }
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Shows the parent's name in the FatherCode column instead of its code;
            // FormattingApplied tells the grid the value needs no further formatting.
            if (columns[e.ColumnIndex].Name.Equals("FatherCode"))
            {
                e.Value = getDeptName((string)e.Value);
                e.FormattingApplied = true;
            }
        }

        #endregion

        #region - - - 操作事件 - - -

        /// <summary>
        /// 操作类型消息委托对应的处理函数
        /// </summary>
        /// <param name="eventOptType"></param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base form handles the operation first; the cases below add the
            // department-specific steps.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert://插入
                    this.textDeptCode.ReadOnly = false;
                    this.insertDataInfo();
                    break;
                case EventOptType.Delete://删除
                    this.deleteDataInfo();
                    break;
                case EventOptType.Update://修改
                    // The code is locked while editing an existing department and unlocked only
                    // for inserts, so a saved record's code is not changed in the fields.
                    this.textDeptCode.ReadOnly = true;
                    break;
                case EventOptType.Query://查询
                    this.queryDataInfo();
                    break;
                case EventOptType.Save://保存
                    this.saveDataInfo();
                    break;
                case EventOptType.Cancel://取消
                    this.cancelDataInfo();
                    break;
                case EventOptType.Refurbish://刷新
                    this.refurbishDataInfo();
                    break;
                case EventOptType.Import://导入
                    this.importDataInfo();
                    break;
                case EventOptType.Export://导出
                    this.exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave:
                    // Pushes the current edit field values into the selected grid row.
                    this.updateGridViewRowData();
                    break;
                case EventOptType.Print://打印
                    break;
                case EventOptType.Preview://预览打印

                    break;
                case EventOptType.PrintSet://预览打印界面设置
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// 插入新的信息
        /// </summary>
        void insertDataInfo()
        {
            // Moves to the last page first so the blank record is added to that page's list, then
            // binds the edit fields to it.
            this.dataGridPager1.MoveToLastPage();
            Pub_DeptInfo dataInfo = new Pub_DeptInfo();
            this.InsertDataInfo(this.curPageInfos, dataInfo, ref this.curRowIndex);
            this.curItemInfo = dataInfo;


        }

        /// <summary>
        /// 删除信息
        /// </summary>
        void deleteDataInfo()
        {
            List<Pub_DeptInfo> deptList = this.dataGridPager1.GetSelectRowsDataInfo<Pub_DeptInfo>(true);
            List<Pub_DeptInfo> deleteList;
            // When nothing may be deleted, the mode goes back to browsing (editing) and no rows are touched.
            if (this.deleteDeptInfoConfirm(deptList, out deleteList) == false)
            {
                this.DataOperateType = DataOptType.Browse;
                return;
            }


            Pub_DeptInfo curInfo = null;
            // The base form deletes the rows and returns the record to show next; the tree is then
            // rebuilt so deleted departments disappear from it.
            this.DeleteDataInfo(this.curPageInfos, deleteList, this.DeptDataService, ref this.curRowIndex, ref curInfo);
            this.curItemInfo = curInfo;
            this.initTree();
        }
        /// <summary>
        /// 删除部门信息
        /// </summary>
        private bool deleteDeptInfoConfirm(List<Pub_DeptInfo> deptList, out List<Pub_DeptInfo> deleteList)
        {
            deleteList = new List<Pub_DeptInfo>();
            if (deptList == null)
            {
                return false;
            }
            if (deptList.Count() == 1)
            {
                if (this.deleteDeptInfoConfirm(deptList[0], true) == false)
                {
                    deleteList.Add(deptList[0]);
                    return true;
                }
                return false;
            }
            foreach (Pub_DeptInfo dept in deptList)
            {
                if (!this.deleteDeptInfoConfirm(dept, false))
                {
                    deleteList.Add(dept);
                }
            }

            bool isDelete = (deleteList.Count() > 0);

            if (!isDelete)
            {
                SysMessageBox.ShowMessageBoxStop(this, "没有符合删除条件的数据！");
            }

            return isDelete;
        }

        /// <summary>
        /// 删除部门信息确认
        /// </summary>
        /// <param name="dept"></param>
        /// <param name="showDialog"></param>
        private bool deleteDeptInfoConfirm(Pub_DeptInfo dept, bool showDialog)
        {
            bool isHasSubDept = false;
            if (dept != null)
            {
                IQueryable<Pub_DeptInfo> subDeptInfoList = this.DeptDataService.ReadInfoListByDeptCode(dept.DeptCode, true);
                isHasSubDept = (subDeptInfoList.Count() > 1);
                if (isHasSubDept)
                {
                    if (showDialog)
                    {
                        SysMessageBox.ShowMessageBoxStop(this, "不能删除当前部门，当前部门下有子部门信息，如确定要删除请先删除子部门信息！");
                    }
                    return isHasSubDept;
                }
                // The staff service is disposed by the using block once the count has been read.
                Pub_UseBaseInfoService baseService = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                using (baseService)
                {
                    IQueryable<Pub_UseBaseInfo> baseInfoList = baseService.ReadInfoListByDeptCode(dept.DeptCode, true);
                    isHasSubDept = (baseInfoList.Count() > 0);
                }
                if (isHasSubDept)
                {
                    if (showDialog)
                    {
                        SysMessageBox.ShowMessageBoxStop(this, "不能删除当前部门，当前部门下有人员信息，如确定要删除请先删除部门下人员信息！");
                        return isHasSubDept;
                    }
                }
            }
            return isHasSubDept;
        }
        /// <summary>
        /// 查询数据信息
        /// </summary>
        void queryDataInfo()
        {
            this.initTree();
        }
        /// <summary>
        /// 保存数据信息
        /// </summary>
        void saveDataInfo()
        {
            // Reading and writing back copies the fields into the record and then rewrites the
            // fields from it, so the text boxes show the trimmed code and name that will be saved.
            this.curItemInfo = this.curItemInfo;

            string deptCode = this.textDeptCode.Text.Trim();
            string deptName = this.textDeptName.Text.Trim();

            // Every row on the current page must have a code and a name, not only the edited one.
            foreach (Pub_DeptInfo deptInfo in this.curPageInfos)
            {
                if (deptInfo.DeptCode.Equals(""))
                {
                    SysMessageBox.ShowMessageBoxStop(this, "部门代码不能为空！");
                    return;
                }
                if (deptInfo.DeptName.Equals(""))
                {
                    SysMessageBox.ShowMessageBoxStop(this, "部门名称不能为空！");
                    return;
                }
            }
            // Groups the page's rows by code. For example, codes 01, 02, 01 give group 01 a count
            // of 2, and the save stops.
            var codeGroups = from p in this.curPageInfos group p by p.DeptCode into g select new { tempKey = g.Key, tempCount = g.Count() };
            foreach (var codeGroup in codeGroups)
            {
                if (codeGroup.tempCount > 1)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "部门代码不能重复使用，请重新输入！");
                    return;
                }
            }
            // Only a new department is checked against codes already stored; an edited one keeps
            // its own code.
            if (this.DataOperateType == DataOptType.Insert && Pub_DeptInfoService.ReadDeptInfo(deptCode) != null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的部门代码已存在系统中，请重新输入！");
                return;
            }

            Pub_DeptInfo isExistDeptInfo = Pub_DeptInfoService.ReadDeptInfoByName(deptName);
            if (isExistDeptInfo != null)
            {
                // A name already stored is refused on insert, and on modify only when it belongs
                // to another code. Renaming department 03 to its own current name is therefore
                // allowed.
                if (this.DataOperateType == DataOptType.Insert ||
                    (this.DataOperateType == DataOptType.Browse && isExistDeptInfo.DeptCode != this.curItemInfo.DeptCode)
                    )
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的部门名称已存在系统中，请重新输入！");
                    return;
                }
            }
            // After saving, the tree and grid are reloaded and the name cache is emptied so the
            // grid shows any changed parent names.
            this.SaveDataInfo(this.DeptDataService, this.curItemInfo);
            this.initTree();
            this.htDeptInfo.Clear();
            SysMessageBox.ShowMessageBoxInfo(this, "部门信息保存成功");
            this.textDeptCode.ReadOnly = true;
        }
        /// <summary>
        /// 取消数据信息
        /// </summary>
        void cancelDataInfo()
        {
            this.CancelDataInfo(this.curPageInfos, ref this.curRowIndex);

            this.textDeptCode.ReadOnly = true;
            // After a cancel the current index can fall outside the page list, so the record is
            // rebound only when the index is still in range.
            if (this.curRowIndex < this.curPageInfos.Count)
            {
                this.curItemInfo = this.curPageInfos[this.curRowIndex];
            }
        }
        /// <summary>
        /// 刷新数据信息
        /// </summary>
        void refurbishDataInfo()
        {
            this.RefurbishDataInfo(this.iQueryableInfo, this.DeptDataService);
        }
        /// <summary>
        /// 导入数据信息
        /// </summary>
        void importDataInfo()
        {

        }
        /// <summary>
        /// 导出数据信息
        /// </summary>
        void exportDataInfo()
        {
            if (iQueryableInfo == null)
            {
                return;
            }
            // Exports every row of the current query, not only the page shown.
            this.dataGridPager1.ExportData<Pub_DeptInfo>(iQueryableInfo);
        }

        void updateGridViewRowData()
        {
            this.UpdateGridViewRowData(this.curPageInfos, this.curRowIndex, this.curItemInfo);
        }
        private void btSelect_Click(object sender, EventArgs e)
        {

            using (FormDeptSelect deptSelect = new FormDeptSelect())
            {
                string deptCode = this.textDeptCode.Text;
                // The department selection dialog is opened with the current code.
                deptSelect.Init(deptCode);
                if (deptSelect.ShowDialog(this) == DialogResult.OK)
                {
                    if (deptSelect.DeptInfo != null)
                    {
                        this.textFatherCode.Tag = deptSelect.DeptInfo.DeptCode;
                        this.textFatherCode.Text = deptSelect.DeptInfo.DeptName;
                    }
                    else
                    {
                        // An OK without a chosen department stores an empty string rather than null in
                        // the Tag. Because the Tag is then not null, the curItemInfo getter writes the
                        // empty code to FatherCode and the parent is cleared.
                        this.textFatherCode.Tag = string.Empty;
                        this.textFatherCode.Text = string.Empty;
                    }

                }
            }
        }
        #endregion

        #region - - - 验证相关事件 - - -

        /// <summary>
        /// 部门名称控件KeyPress事件的处理函数,限制控件输入的内容
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">传递进来的参数</param>
        private void textDeptName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)//如果按键不是删除键
            {
                // Allows one character from the CJK ideograph range, a digit, an ASCII letter or a
                // space. Every other key, including control keys other than backspace, is
                // discarded.
                System.Text.RegularExpressions.Regex myRegex = new System.Text.RegularExpressions.Regex(@"^[一-龥 0-9 A-Z a-z]$");

                if (!myRegex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 部门代码控件KeyPress事件的处理函数,限制控件输入的内容
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">传递进来的参数</param>
        private void textDeptCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)//如果按键不是删除键
            {
                // Besides non-digits, control keys other than backspace are discarded here too, so
                // keyboard shortcuts that produce a control character do not reach the field.
                if (e.KeyChar < (char)48 || e.KeyChar > (char)57)//只能输入数字(48-57)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #endregion
    }
}
