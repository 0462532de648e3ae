/*
 * Manages personnel records on one screen. The department tree and the search box choose which
 * records the paged grid shows, and the edit panel above the grid shows the selected record. The
 * toolbar's operation events drive add, edit, save, cancel, delete, refresh, import and export.
 * iQueryableInfo is the query the grid pages through, and iQueryableInfo_All is the unsearched set
 * that the search box filters. curItemInfo links the record and the controls: setting it fills the
 * controls, and reading it copies the controls back into the record. Excel import and bulk
 * deletion run inside a progress dialog, and six buttons pass the current record to
 * vehicle-operation forms through the static userInfo field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Db_Services;
using Db_Models;
using Tcc_UserLibriary.CommFun;

namespace ZendeVia
{
    /// <summary>
    /// 用户资料信息输入窗口
    /// </summary>
    public partial class Form_Pub_UseBaseInfo : FormBaseInfo
    {
        #region 私有字段以及属性

        /// <summary>
        /// 数据提供服务对象实例
        /// </summary>
        private Pub_UseBaseInfoService _dataProvide;
        /// <summary>
        /// Created from the generic service factory on first read. queryDataInfo disposes it and
        /// sets the backing field to null, so the next read builds a new service.
        /// </summary>
        private Pub_UseBaseInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                }
                return _dataProvide;
            }
        }

        /// <summary>
        /// 上一次操作的行的索引号
        /// </summary>
        private int curRowIndex = -1;

        /// <summary>
        /// 当前页的数据信息
        /// </summary>
        private List<Pub_UseBaseInfo> curPageInfos;

        /// <summary>
        /// 数据提供接口
        /// </summary>
        private IQueryable<Pub_UseBaseInfo> _iQueryableInfo;
        /// <summary>
        /// The query the grid currently pages through; iQueryableInfo_All keeps the set that
        /// searches start from.
        /// </summary>
        private IQueryable<Pub_UseBaseInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                // Every assignment also sets the inherited IQueryableDataInfo and calls the
                // pager's Init with a fresh Count(), so each assignment counts the data once. Only
                // the first assignment also passes the column layout.
                if (!isInitChsColumn)
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
            }
        }
        /// <summary>
        /// 未筛选数据提供接口
        /// </summary>
        private IQueryable<Pub_UseBaseInfo> iQueryableInfo_All;
        /// <summary>
        /// 是否已经初始化了的DataGridView列信息
        /// </summary>
        private bool isInitChsColumn = false;
        /// <summary>
        /// 初始化构建DataGridView视图信息
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();
            // Reads curItemInfo only for its type name, but that getter also copies the edit
            // controls into the record and creates one if none exists.
            string tableName = curItemInfo.GetType().Name;

            // Each entry names a Pub_UseBaseInfo property, its column heading, a flag and a
            // number. The property names must match the record's properties, and DeptCode and Sexs
            // are the names dataGridCellFormatting looks for.
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "UserID", "人员ID", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "UserNo", "人员编号", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "UserName", "人员姓名", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeptCode", "部门名称", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Tels", "电话号码", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "E_Mail", "邮件地址", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ID_Card", "身份证号", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "BirthDate", "出生日期", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "NativePlace", "籍贯", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Nationality", "民族", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Sexs", "性别", true, 80));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Addres", "地址", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Photos", "人员照片", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Postalcode", "邮政编码", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Dutys", "职务", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Technicals", "职称", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Speciality", "专业", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "SchoolAge", "学历", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "FinishSchools", "毕业学校", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "PersonSpeciality", "专长", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "PolityVisage", "政治面貌", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "VehicleCount", "车位数量", true, 80));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", true, 120));

            return dataColumnInfoList;
        }

        /// <summary>
        /// 当前管理记录对象实例
        /// </summary>
        private Pub_UseBaseInfo _curItemInfo;
        /// <summary>
        /// Reading this property is not a plain get: it writes every edit control into the stored
        /// record and re-encodes the photo, so each read reflects the controls at that moment.
        /// </summary>
        private Pub_UseBaseInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Pub_UseBaseInfo();
                }

                _curItemInfo.UserNo = textUserNo.Text;
                _curItemInfo.UserName = textUserName.Text;
                _curItemInfo.Tels = textTels.Text;
                _curItemInfo.Remark = TxtRemask.Text;
                // textDeptCode.Tag holds the department code and its Text shows the name. A null
                // Tag leaves DeptCode as it was, and so does a null SelectedValue for Sexs.
                if (textDeptCode.Tag != null)
                {
                    _curItemInfo.DeptCode = textDeptCode.Tag as string;
                }
                _curItemInfo.ID_Card = textID_Card.Text;
                if (cbxSexs.SelectedValue != null)
                    _curItemInfo.Sexs = cbxSexs.SelectedValue as string;
                _curItemInfo.Addres = textAddres.Text;
                // BirthDate has no control and is set to the current time on every read.
                _curItemInfo.BirthDate = DateTime.Now;
                // An empty count box keeps the record's previous VehicleCount; otherwise the text
                // is parsed, so "12" gives 12. The designer limits the box to three characters.
                if (textVehicleCount.Text.Trim() != string.Empty)
                {
                    _curItemInfo.VehicleCount = int.Parse(textVehicleCount.Text);
                }

                //获取照片信息
                getPhotoImageFromView();
                
                return _curItemInfo;
            }
            // Assigning pushes the record into the controls, and null clears them; nothing is
            // saved here.
            set
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    textUserNo.Text = _curItemInfo.UserNo;
                    textUserName.Text = _curItemInfo.UserName;
                    textTels.Text = _curItemInfo.Tels;
                    TxtRemask.Text = _curItemInfo.Remark;

                    // The code goes into Tag and the name resolved by getDeptName goes into Text,
                    // the same pair the getter reads back.
                    textDeptCode.Tag = _curItemInfo.DeptCode;
                    textDeptCode.Text = getDeptName(_curItemInfo.DeptCode);

                    textID_Card.Text = _curItemInfo.ID_Card;
                    // A record with no sex code sets SelectedValue to an empty string.
                    if (_curItemInfo.Sexs != null)
                        cbxSexs.SelectedValue = _curItemInfo.Sexs;
                    else
                        cbxSexs.SelectedValue = string.Empty;
                    
                    textAddres.Text = _curItemInfo.Addres;
                    textVehicleCount.Text = _curItemInfo.VehicleCount.ToString();

                    //更新照片信息
                    updatePhotoImageView();
                }
                else
                {
                    // Null empties every field and the photo. Clear empties Text only, so
                    // textDeptCode.Tag keeps the previous code.
                    textUserNo.Clear();
                    textUserName.Clear();
                    textTels.Clear();
                    textDeptCode.Clear();
                    textID_Card.Clear();
                    cbxSexs.Text = string.Empty;
                    textAddres.Clear();
                    textVehicleCount.Clear();
                    pbxPhotos.Image = null;
                    TxtRemask.Clear();
                }
            }
        }

        /// <summary>
        /// 当前部门树
        /// </summary>
        private TreeNode treeNode;
        /// <summary>
        /// 选择的部门基本信息
        /// </summary>
        private Pub_DeptInfo selDeptInfo;
        /// <summary>
        /// 部门信息HashTable
        /// </summary>
        private Hashtable htDeptInfo = new Hashtable();

        /// <summary>
        /// 选择部门界面
        /// </summary>
        private FormDeptSelect formDeptSelect;
        
        #endregion

        /// <summary>
        /// 实例化用户信息窗口
        /// </summary>
        public Form_Pub_UseBaseInfo()
        {
            InitializeComponent();

            // The pager's page, row and formatting events keep curPageInfos, curItemInfo and the
            // displayed cell text in step with the grid, and EventOptTypeDel routes toolbar
            // operations to EventOptTypeDelProc.
            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);

            // Selecting a tree node re-queries the grid for that department through
            // treeNodeChangeProc.
            deptTreeView1.TreeNodeChangeDel = new EventTreeNodeChange(treeNodeChangeProc);

            //添加输入检测事件
            textTels.KeyPress += new KeyPressEventHandler(ConstItemDataMng.NumberKeyPress);
            textVehicleCount.KeyPress += new KeyPressEventHandler(ConstItemDataMng.NumberKeyPress);
        }

        #region 重载基类方法
        /// <summary>
        /// 显示窗体
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            // Init runs on every show, so each call reloads the records and the department tree.
            Init();
            Show();
        }

        /// <summary>
        /// 以对话框方式打开窗体
        /// </summary>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="owner">父级窗口</param>
        /// <param name="isInit">是否初始化</param>
        public override void ShowForm(IWin32Window owner,bool isInit)
        {
            //初始化
            if (isInit)
                Init();
            // With isInit false, the form is shown with whatever data it already holds.
            Show();
        }

        /// <summary>
        /// 初始化数据表信息
        /// </summary>
        public override void Init()
        {
            // base.Init runs first. The lines below then hide the query, export, preview and print
            // tool buttons on this screen.
            base.Init();

            deptTreeView1.Height = panelTree1.Height - 70;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            dataOptButton1.btExport.Visible = false;
            dataOptButton1.btPreview.Visible = false;
            dataOptButton1.btPrint.Visible = false;
            dataOptButton1.btPrintUISet.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparator4.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            
            // Single selection keeps the edit panel tied to one row. deleteDataInfo still takes
            // the selected rows as a list.
            dataGridPager1.CurDataGridView.MultiSelect = false;

            //初始化性别ComboBox
            ConstItemDataMng.InitComboBox(this.cbxSexs, "UserSexs");

            //初始化ICQueryable数据
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
            // The assignment above already initialised the pager; the same query is kept as the
            // unsearched set for btnSearch_Click.
            iQueryableInfo_All = iQueryableInfo;

            // Runs after the pager is filled because setOptBtnEnabled checks the grid's row count.
            setOptBtnEnabled(true);

            initTree();

            // With no stored records, the form opens straight into adding a first record numbered
            // by getAutoMaxUserNo.
            if (iQueryableInfo.Count()<=0)
            {
                insertDataInfo();
                DataOperateType = DataOptType.Insert;
            }
        }
        #endregion


        /// <summary>
        /// 设置操作按钮是否可用
        /// </summary>
        /// <param name="btnEnbled"></param>
        private void setOptBtnEnabled(bool btnEnbled)
        {
            // The vehicle-operation and bulk-delete buttons are disabled whenever the grid has no
            // rows, whatever value is passed in.
            if (dataGridPager1.CurDataGridView.Rows.Count <= 0)
            {
                btnEnbled = false;
            }
            btnFx.Enabled = btnEnbled;
            btnDeny.Enabled = btnEnbled;
            btnRecharge.Enabled = btnEnbled;
            btnHanding.Enabled = btnEnbled;
            btnUnHanding.Enabled = btnEnbled;
            btnBackCard.Enabled = btnEnbled;
            btnDeleteAll.Enabled = btnEnbled;
        }

        #region 图片相关函数
        /// <summary>
        /// 获取图片 
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        private Image getImageInfo(string fname)
        {
            // Reads the whole file into a byte array and closes it before decoding, so the picture
            // does not keep the file open. A missing file yields null.
            if (System.IO.File.Exists(fname) == true)
            {
                System.IO.FileStream fs = new System.IO.FileStream(fname, System.IO.FileMode.Open);
                byte[] fb = new byte[fs.Length];

                fs.Position = 0;
                fs.Read(fb, 0, (int)fs.Length);
                fs.Close();

                System.IO.MemoryStream ms = new System.IO.MemoryStream(fb);
                Image ret = Image.FromStream(ms);

                return ret;
            }
            else
                return null;
        }

        /// <summary>
        /// 将图片信息转换为二进制流
        /// </summary>
        private void getPhotoImageFromView()
        {
            // Writes into _curItemInfo directly, so it relies on the curItemInfo getter having
            // created that record first. An empty picture box stores null Photos.
            if (pbxPhotos.Image == null)
            {
                _curItemInfo.Photos = null;
                return;
            }
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The picture is redrawn at the box's current size and stored as JPEG. With the
            // designer's 211 by 161 box, a 1024 by 768 BMP is saved as a 211 by 161 JPEG.
            Image bp = new Bitmap(pbxPhotos.Image, pbxPhotos.Size);
            bp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            bp.Dispose();
            _curItemInfo.Photos = ms.ToArray();
            ms.Close();
        }

        /// <summary>
        /// 根据当前记录信息更新照片信息
        /// </summary>
        private void updatePhotoImageView()
        {
            // Decodes the stored bytes into the picture box; a record without Photos empties the
            // box.
            Image photo = null;
            if (_curItemInfo.Photos != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(_curItemInfo.Photos);
                using (Image img = Image.FromStream(ms))
                    photo = new Bitmap(img);
                ms.Close();
            }
            pbxPhotos.Image = photo;
        }

        /// <summary>
        /// 选择车辆图片
        /// </summary>
        private void btnSelectPic_Click(object sender, EventArgs e)
        {
            // Only jpg and bmp files are offered. The chosen picture goes into the box only and
            // reaches the record the next time curItemInfo is read, for example on save.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Image files (*.jpg;*.bmp;)|*.jpg;*.bmp;";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "选择车辆图片";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                pbxPhotos.Image = getImageInfo(openFileDialog.FileName);
            }
        }

        #endregion

        #region 部门树事件处理函数

        /// <summary>
        /// 初始化部门树
        /// </summary>
        private void initTree()
        {
            // Rebuilds the tree from all departments, then clears the static HashSubDeptInfo table
            // of Pub_DeptInfoService, which the closing handler also clears.
            IQueryable<Pub_DeptInfo> iQueryable = DeptDataService.ReadAllInfoQueryable();
            deptTreeView1.InitTree(iQueryable);
            Pub_DeptInfoService.HashSubDeptInfo.Clear();
        }

        //部门改变处理函数
        private void treeNodeChangeProc(TreeNode treeNode)
        {
            // Keeps the node so that a later query operation can re-run the same department
            // filter.
            this.treeNode = treeNode;
            treeNodeChangeQuery();
        }

        /// <summary>
        /// 部门更改改变查询当前信息
        /// </summary>
        private void treeNodeChangeQuery()
        {
            // Nodes below the root filter by department, using the node's Name as the code and
            // passing true to ReadInfoListByDeptCode. The root, or no node at all, shows every
            // record.
            if (treeNode != null && treeNode.Level > 0)
            {
                iQueryableInfo = dataProvide.ReadInfoListByDeptCode(treeNode.Name, true);
                // The department's records also become the set that btnSearch_Click filters.
                iQueryableInfo_All = iQueryableInfo;

                // selDeptInfo comes from the node's Tag and prefills the department of records
                // that insertDataInfo adds later.
                if (treeNode.Tag != null)
                    selDeptInfo = treeNode.Tag as Pub_DeptInfo;
                else
                    selDeptInfo = null;
            }
            else
            {
                iQueryableInfo = dataProvide.ReadAllInfoQueryable();
                iQueryableInfo_All = iQueryableInfo;
                selDeptInfo = null;
            }
            // Re-evaluated after each query so the buttons follow whether the new set has rows.
            setOptBtnEnabled(true);
        }

        #endregion

        #region DataGridView事件处理函数
        /// <summary>
        /// 页码更改之后刷新页面数据信息
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            // The inherited DataGridPageChange receives the current query and refills curPageInfos
            // by reference for the page now shown.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        //当前行更改事件处理函数
        private void dataGridRowChange()
        {
            // CurRowDataInfo updates curRowIndex by reference and returns the row's record, which
            // the curItemInfo setter then shows in the edit panel.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Pub_UseBaseInfo;
        }

        #region 单元格格式化处理函数
        /// <summary>
        /// 获取部门名称
        /// </summary>
        private string getDeptName(string deptCode)
        {
            // A null or empty code gives an empty name without a lookup.
            if (deptCode == null || deptCode == string.Empty)
                return string.Empty;

            // Names are cached per form instance in htDeptInfo, so each code is looked up once; a
            // lookup that yields null is tried again on the next call. Formatting a page of
            // DeptCode cells therefore costs one ReadDeptName per distinct code.
            if (htDeptInfo[deptCode] == null)
                htDeptInfo[deptCode] = Pub_DeptInfoService.ReadDeptName(deptCode);

            return htDeptInfo[deptCode] as string;
        }

        /// <summary>
        /// Static, so sex labels read through Pub_ConstItemService are shared by every instance of
        /// this form for the life of the process.
        /// </summary>
        private static Hashtable htSexsInfo = new Hashtable();
        /// <summary>
        /// 单元格信息绑定自定义处理函数
        /// </summary>
        private void dataGridCellFormatting(
            DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // The DeptCode column shows the department name in place of the stored code, using the
            // same cache as the edit panel.
            if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
            {
                e.Value = getDeptName(e.Value as string);
                e.FormattingApplied = true;
            }

            if (columns[e.ColumnIndex].Name.Equals("Sexs"))
            {
                string itemValue = e.Value as string;
                // An empty sex value keeps its raw cell value.
                if (itemValue == null || itemValue.Length < 1)
                    return;

                // The stored code is turned into its label from the UserSexs constant items,
                // looked up once per code.
                if (htSexsInfo[itemValue] == null)
                    htSexsInfo[itemValue] = Pub_ConstItemService.GetItemName("UserSexs", itemValue);

                e.Value = htSexsInfo[itemValue];
                e.FormattingApplied = true;

            }

        }
        #endregion
        #endregion

        #region 人员信息管理操作函数
        
        /// <summary>
        /// 设置操作按钮触发事件
        /// </summary>
        /// <param name="eventOptType"></param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs before the dispatch below, and the button update at the end
            // runs after both.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    insertDataInfo();
                    // The department box is set read-only, so its text is not typed in; a new
                    // department is set through btSelect_Click.
                    textDeptCode.ReadOnly = true;
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case EventOptType.Update:
                    textDeptCode.ReadOnly = true;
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
                case EventOptType.Import:   //导入数据信息处理函数
                    importDataInfo();
                    break;
                case EventOptType.Export:   //导出数据信息处理函数
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave: //自定更改显示信息处理函数
                    updateGridViewRowData();
                    break;
                default:
                    break;
            }
            // After each operation, the vehicle-operation buttons follow whether DataOperateType
            // is the edit state (browse mode). After Add they stay disabled until a later
            // operation or tree query enables them.
            setOptBtnEnabled(DataOperateType==DataOptType.Browse);
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        private void insertDataInfo()
        {
            // The pager moves to the last page before curPageInfos is handed, with the new record,
            // to the inherited InsertDataInfo.
            dataGridPager1.MoveToLastPage();

            Pub_UseBaseInfo pub_UseBaseInfo = new Pub_UseBaseInfo();
            // A department selected in the tree prefills the new record; with the root or nothing
            // selected, DeptCode stays unset.
            if (selDeptInfo != null)
            {
                pub_UseBaseInfo.DeptCode = selDeptInfo.DeptCode;
            }
            pub_UseBaseInfo.UserNo = getAutoMaxUserNo();

            // curRowIndex is updated by reference, then the setter shows the new record in the
            // edit panel.
            InsertDataInfo(curPageInfos, pub_UseBaseInfo, ref curRowIndex);

            curItemInfo = pub_UseBaseInfo;
        }

        /// <summary>
        /// 获取自动增长的人员编号
        /// </summary>
        /// <returns>自动增长的人员编号</returns>
        private string getAutoMaxUserNo()
        {
            // Takes the highest stored number, parses it and adds one, padded to eight digits: a
            // maximum of "00000041" gives "00000042". A maximum that does not parse counts as 0,
            // so the next number is "00000001".
            string sqlCmd = "Select Max(UserNo) As MaxUserNo From  Pub_UseBaseInfo";
            string MaxUserNo = dataProvide.ReadFirstInfoBySQL<string>(
                            "0", sqlCmd);
            
            int num = 0;
            int.TryParse(MaxUserNo, out num);
            num++;

            return num.ToString("00000000");
        }

        /// <summary>
        /// 删除当前选择的数据行
        /// </summary>
        private void deleteDataInfo()
        {
            // The selected rows are filtered down to records without vehicles before anything is
            // deleted.
            List<Pub_UseBaseInfo> pub_UseBaseInfoSelectList
                        = dataGridPager1.GetSelectRowsDataInfo<Pub_UseBaseInfo>(true);

            List<Pub_UseBaseInfo> pub_UseBaseInfoList;
            if (!deleteDataInfoConfirm(pub_UseBaseInfoSelectList, out pub_UseBaseInfoList))
            {
                // When nothing may be deleted, the operation type is set back to browsing (editing)
                // and nothing changes.
                DataOperateType = DataOptType.Browse;         //还原成编辑状态
                return;
            }
            Pub_UseBaseInfo pub_UseBaseInfo = null;
            // The inherited DeleteDataInfo receives the page list, the records and the service,
            // and sets curRowIndex and the record to show next by reference. A null record clears
            // the panel.
            DeleteDataInfo(curPageInfos, pub_UseBaseInfoList, dataProvide, ref curRowIndex, ref pub_UseBaseInfo);

            curItemInfo = pub_UseBaseInfo;
        }

        /// <summary>
        /// 删除选择的记录之前提示用户确认是否要删除信息
        /// </summary>
        private bool deleteDataInfoConfirm(List<Pub_UseBaseInfo> selectList, out List<Pub_UseBaseInfo> deleteList)
        {
            // The single-record overload returns true when the person still has vehicles, so a
            // false result here means the record may be deleted.
            deleteList = new List<Pub_UseBaseInfo>();
            // A single blocked record gets an explanatory message. With several, blocked records
            // are dropped silently, and a message appears only if none remain. An empty selection
            // also ends with that message and false.
            if (selectList.Count() == 1)            //单记录删除提示信息
            {
                bool ret = deleteDataInfoConfirm(selectList[0], true);
                if(!ret)
                {
                    deleteList.Add(selectList[0]); 
                    return true;
                }
                else
                    return false;
            }
            foreach (Pub_UseBaseInfo pub_UseBaseInfo in selectList)
            {
                if (!deleteDataInfoConfirm(pub_UseBaseInfo, false))
                    deleteList.Add(pub_UseBaseInfo);
            }
            if (deleteList.Count() == 0)
            {
                SysMessageBox.ShowMessageBoxStop(this,"没有可以删除的人员信息，请检查选择的人员信息下面是否有车辆！");
            }
            return deleteList.Count() > 0;
        }

        /// <summary>
        /// 删除记录之前判断是否可以删除，并提示用户删除信息
        /// </summary>
        bool deleteDataInfoConfirm(Pub_UseBaseInfo userInfo, bool showDialog)
        {
            // Returns true when the person has at least one vehicle, which is when deletion is
            // refused; a null record returns false.
            bool retValue = false;
            if (userInfo != null)
            {
                // A vehicle service is created on each call and disposed in finally even if the
                // count throws, so bulk deletion opens one service per record.
                Tcc_VehicleInfoService tcc_VehicleInfoService = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                try
                {
                    IQueryable<Tcc_VehicleInfo> iQueryable = tcc_VehicleInfoService.ReadInfoListByUserID(userInfo.UserID);
                    retValue = iQueryable.Count() > 0;
                }
                finally
                {
                    tcc_VehicleInfoService.Dispose();
                }
                if (retValue)
                {
                    // The message appears only when showDialog is true; the bulk paths pass false
                    // and count the refusal instead.
                    if (showDialog)
                        SysMessageBox.ShowMessageBoxStop(this, "不能删除当前人员信息，当前人员中还有关联车辆信息，如确定要删除请先删除车辆信息！");
                }
            }
            return retValue;
        }

        /// <summary>
        /// 查询符合条件的人员记录
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing the cached service and clearing its field makes the next dataProvide read
            // create a new one, so the query that follows goes through a fresh service.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }

            // Re-runs the filter of the last tree node selected.
            treeNodeChangeQuery();
        }
        /// <summary>
        /// 保存当前选择的数据行
        /// </summary>
        private void saveDataInfo()
        {
            // doValidate first rejects an empty number or name; the number is then looked up to
            // catch duplicates.
            if (doValidate())       //检查编号是否存在
            {
                Pub_UseBaseInfo pub_UseBaseInfo = dataProvide.ReadOneInfo(textUserNo.Text);

                if (pub_UseBaseInfo != null)
                {

                    // A stored record with the same number is a clash when adding, or when editing
                    // a different person. Editing UserID 5 to a number held by UserID 9 is
                    // refused, while re-saving UserID 5 under its own number passes.
                    bool isExists = (DataOperateType == DataOptType.Insert)
                        || (DataOperateType == DataOptType.Browse && pub_UseBaseInfo.UserID != curItemInfo.UserID);

                    if (isExists)
                    {
                        SysMessageBox.ShowMessageBoxStop(this,"对不起，您输入的人员编号已存在系统中，请重新输入！");
                        return;
                    }
                }

                // Reading curItemInfo here copies the current controls and photo into the record
                // before the inherited save.
                SaveDataInfo(dataProvide, curItemInfo);
                textDeptCode.ReadOnly = true;

                // Runs after the save, with the UserID the saved record now holds.
                dataProvide.UpdateVehicleInfo(curItemInfo.UserID);
                SysMessageBox.ShowMessageBoxInfo(this,"人员信息保存成功");
            }
        }

        /// <summary>
        /// 检测输入数据是否符合指定格式
        /// </summary>
        /// <returns>是否正确</returns>
        private bool doValidate()
        {
            // Both fields are trimmed, so text made only of spaces counts as empty.
            string UserNoStr = textUserNo.Text.Trim();
            string UserName = textUserName.Text.Trim();
            if (UserNoStr.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "用户编号不能为空");
                return false;
            }

            if (UserName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "用户姓名不能为空");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 取消当前记录的更改操作
        /// </summary>
        private void cancelDataInfo()
        {
            // The inherited cancel sets curRowIndex by reference. The index is checked against the
            // page size before the record is shown again, so an index past the end leaves the
            // panel unchanged.
            CancelDataInfo(curPageInfos, ref curRowIndex);

            if (curRowIndex < curPageInfos.Count)
                curItemInfo = curPageInfos[curRowIndex];

            // The unsearched set is reloaded with every record, so btnSearch_Click searches all
            // records until a department node is selected again.
            iQueryableInfo_All = dataProvide.ReadAllInfoQueryable();
        }
        /// <summary>
        /// 刷新当前记录
        /// </summary>
        private void refurbishDataInfo()
        {
            // Reloads the grid through the inherited refresh, rebuilds the tree and reloads the
            // unsearched set with all records.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
            initTree();
            iQueryableInfo_All = dataProvide.ReadAllInfoQueryable();
        }

        private void importDataInfo()
        {
            importUserInfo();        
        }

        private void exportDataInfo()
        {
            if (iQueryableInfo == null)
                return;

            // Exports the query currently shown, so the department and search filters apply to the
            // export.
            dataGridPager1.ExportData(iQueryableInfo);
        }
        /// <summary>
        /// 更改DataGridView更改数据信息
        /// </summary>
        private void updateGridViewRowData()
        {
            // Reading curItemInfo copies the controls into the record before the row at
            // curRowIndex in the page list is updated.
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        /// <summary>
        /// 用户信息记录对象
        /// </summary>
        public static Pub_UseBaseInfo userInfo = null;
        #region 部门选择按钮事件处理函数
        /// <summary>
        /// 点击按钮选择部门处理函数
        /// </summary>
        private void btSelect_Click(object sender, EventArgs e)
        {
            // The department dialog is built and initialised once, then reused for later clicks.
            if (formDeptSelect == null)
            {
                formDeptSelect = new FormDeptSelect();
                formDeptSelect.Init();
            }

            if (formDeptSelect.ShowDialog(this) == DialogResult.OK)
            {
                // A chosen department sets Tag, Text and the record's DeptCode. OK without a
                // department empties Tag and Text, and the getter then saves an empty code. Cancel
                // changes nothing.
                if (formDeptSelect.DeptInfo != null)
                {
                    textDeptCode.Tag = formDeptSelect.DeptInfo.DeptCode;
                    textDeptCode.Text = formDeptSelect.DeptInfo.DeptName;
                    _curItemInfo.DeptCode = formDeptSelect.DeptInfo.DeptCode;
                }
                else
                {
                    textDeptCode.Tag = string.Empty;
                    textDeptCode.Text = string.Empty;                         
                }
            }

        }
        #endregion
        /// <summary>
        /// 关闭窗口清空人员部门hash表
        /// </summary>
        private void Form_Pub_UseBaseInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The static HashSubDeptInfo table is cleared on close, as it is in initTree.
            Pub_DeptInfoService.HashSubDeptInfo.Clear();
        }

        private void importUserInfo()
        {
            // The picked workbook is read into dt, which doImportVehicleInfo reads. The progress
            // dialog is given that method and shown modally.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Title = "选择Excel";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ExcelHelper exh = new ExcelHelper(dlg.FileName);
                    dt = exh.ExcelToDataTable("", true);
                    progess = new Tcc.Form_Progress();
                    // The bar's maximum is the data-row count, which matches the processed-row
                    // count the import reports.
                    progess.progressBar.Maximum = dt.Rows.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = new Tcc.Progess(doImportVehicleInfo);
                    progess.doRefreshData = null;
                    progess.Title = "正在进行批量人事信息导入操作，可能需要比较长时间，请耐心等待...";
                    progess.ShowDialog();
                }
                catch (Exception err)
                {
                    // Errors raised while reading the file or running the dialog are shown to the
                    // user and written to the text log.
                    SysMessageBox.ShowMessageBoxError(this, "导入出错，请检查文件格式是否正确或者是否有其他程序正在使用Excel文件");
                    SysExceptInfo sy = new SysExceptInfo(err);
                    sy.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// Shared between the import or bulk-delete handler that creates it and the method the
        /// dialog is given, which writes labels and progress to it.
        /// </summary>
        private Tcc.Form_Progress progess;
        /// <summary>
        /// Rows loaded by importUserInfo for doImportVehicleInfo.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Each read builds a new query over all stored records, so every imported row is checked
        /// against the current database contents.
        /// </summary>
        private IQueryable<Pub_UseBaseInfo> iQueryableInfoAll
        {
            get
            {
                return dataProvide.ReadAllInfoQueryable();
            }
        }
        /// <summary>
        /// Imports rows from dt, reading columns by position: 0 number, 1 name, 2 department code,
        /// 3 vehicle count, 4 telephone, 5 ID card, 6 sex, 7 address, 8 remark. Rows are checked
        /// and collected first, then added in one batch.
        /// </summary>
        private int doImportVehicleInfo()
        {
            // This local hides the static userInfo field inside this method.
            Pub_UseBaseInfo userInfo = null;
            List<Pub_UseBaseInfo> userInfores = new List<Pub_UseBaseInfo>();
            int errcountres = 0;
            int updatecountres = 0;
            // A sheet with fewer than nine columns imports nothing and reports the format message.
            if (dt.Columns.Count >= 9)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The processed count includes rows that later fail: with 10 rows and 2
                    // rejected, the label ends at 10 imported and 2 failed. Each label is written
                    // before the current row is checked.
                    updatecountres++;
                    progess.LabelStr = String.Format("总共检测到{0}条人事信息,已经导入{1}条,其中导入失败有{2}条", dt.Rows.Count, updatecountres, errcountres);
                    progess.Worker.ReportProgress(updatecountres);
                    // Number, name and vehicle count are required, and a null cell in any of them
                    // counts as a failure.
                    if (dr[0] == System.DBNull.Value)
                    {
                        errcountres++;
                        continue;//系统工号为空
                    }
                    if (dr[1] == System.DBNull.Value)
                    {
                        errcountres++;
                        continue;//姓名为空
                    }
                    if (dr[3] == System.DBNull.Value)
                    {
                        errcountres++;
                        continue;//车位数量为空
                    }

                    // The number first goes through CarNumHelper.CheckCarNum and is then forced to
                    // eight characters: "123" becomes "00000123", and "1234567890" is cut to
                    // "12345678".
                    string userNo = CarNumHelper.CheckCarNum(dr[0].ToString());
                    //人员编号不满8位
                    int carnumlen = userNo.Length;
                    if (carnumlen < 8)
                    {
                        // The length is taken before padding, so the loop adds exactly eight minus
                        // the original length zeros.
                        for (int i = 0; i < 8 - carnumlen; i++)
                        {
                            userNo = "0" + userNo;
                        }
                    }
                    //人员编号大于8位
                    if (carnumlen > 8)
                    {
                        userNo = userNo.Substring(0, 8);
                    }

                    List<Pub_UseBaseInfo> listUserInfo;
                    // A number already stored, or already collected earlier from this sheet,
                    // counts as a failure, so only the first row with a given number is imported.
                    listUserInfo = iQueryableInfoAll.Where(p => p.UserNo.Equals(userNo)).ToList();
                    if (listUserInfo.Count > 0)
                    {
                        //系统工号在系统中已经在
                        errcountres++;
                        continue;//系统工号已在系统中
                    }
                    listUserInfo = userInfores.Where(p => p.UserNo.Equals(userNo)).ToList();
                    if (listUserInfo.Count > 0)
                    {
                        //系统工号在导入数据中重复
                        errcountres++;
                        continue;
                    }
                    try
                    {
                        userInfo = new Pub_UseBaseInfo();
                        userInfo.UserNo = userNo;
                        userInfo.UserName = dr[1].ToString().Trim();
                        userInfo.DeptCode = dr[2] == DBNull.Value ? "" : dr[2].ToString().Trim();
                        int carlimit = 0;
                        // A count that does not parse leaves VehicleCount at the new record's
                        // default instead of failing the row.
                        if (int.TryParse(dr[3].ToString().Trim(), out carlimit))
                            userInfo.VehicleCount = carlimit;
                        userInfo.Tels = dr[4] == DBNull.Value ? "" : dr[4].ToString().Trim();
                        userInfo.E_Mail = "";
                        userInfo.ID_Card = dr[5] == DBNull.Value ? "" : dr[5].ToString().Trim();
                        // BirthDate is set to the import time, as the edit panel does.
                        userInfo.BirthDate = DateTime.Now;
                        userInfo.NativePlace = "";
                        userInfo.Nationality = "";
                        // Only the two recognised sex texts map to "01" and "02". Anything else,
                        // including an empty cell read as "未知", is stored as "03".
                        string Sexs = dr[6] == DBNull.Value ? "未知" : dr[6].ToString().Trim();
                        switch (Sexs)
                        {
                            case "男":
                                userInfo.Sexs = "01";
                                break;
                            case "女":
                                userInfo.Sexs = "02";
                                break;
                            default:
                                userInfo.Sexs = "03";
                                break;
                        }
                        userInfo.Addres = dr[7] == DBNull.Value ? "" : dr[7].ToString().Trim();
                        userInfo.Postalcode = "";
                        userInfo.Dutys = "";
                        userInfo.Technicals = "";
                        userInfo.Speciality = "";
                        userInfo.SchoolAge = "";
                        userInfo.FinishSchools = "";
                        userInfo.PersonSpeciality = "";
                        userInfo.PolityVisage = "";
                        userInfo.Remark = dr[8] == DBNull.Value ? "" : dr[8].ToString().Trim();
                        userInfores.Add(userInfo);
                    }
                    catch (Exception err)
                    {
                        // A row that throws while being built is logged and counted as a failure,
                        // and the loop moves on.
                        SysExceptInfo sy = new SysExceptInfo(err);
                        sy.WriteExceptLogToTxt();
                        errcountres++;
                        continue;
                    }
                }
                progess.LabelStr = "正在将授权数据保存到数据库请稍等...";
                progess.Worker.ReportProgress(updatecountres);
                bool b = false;
                // The batch is written only when at least one row passed, and the operation log
                // entry only when OptBatchDataInfo returns true.
                if (userInfores.Count > 0)
                {
                    b = dataProvide.OptBatchDataInfo(DataOptType.Insert, userInfores.AsQueryable());
                }
                if (b)
                    Report_SysLogService.SaveSysOptLog(string.Format("进行人事信息导入操作，共导入人事信息{0}条", userInfores.Count()));
                progess.LabelStr = "人事信息导入完成";
                progess.Worker.ReportProgress(updatecountres);
            }
            else
            {
                progess.LabelStr = "数据格式不正确，请检查文件内容重试";
                progess.Worker.ReportProgress(dt.Rows.Count);
            }
            // The same -1 is returned after success, failure or a bad format.
            return -1;
        }

        private void btnDeny_Click(object sender, EventArgs e)
        {
            FormBaseInfo form = null;
            // One handler serves all six vehicle-operation buttons and picks the form by the
            // clicked button's Name, so a renamed button needs its case renamed as well.
            switch (((Button)sender).Name)
            {
                case "btnDeny":
                    form = new Form_Tcc_VehicleInfo_Deny();
                    break;
                case "btnRecharge":
                    form = new Form_Tcc_VehicleInfo_Recharge();
                    break;
                case "btnHanding":
                    form = new Form_Tcc_VehicleInfo_Handing();
                    break;
                case "btnUnHanding":
                    form = new Form_Tcc_VehicleInfo_UnHanding();
                    break;
                case "btnBackCard":
                    form = new Form_Tcc_VehicleInfo_BackCard();
                    break;
                case "btnFx":
                    form = new Form_Tcc_VehicleInfoForm();
                    break;
            }
            // The current record, freshly read from the controls, is placed in the static userInfo
            // field before the chosen form opens.
            userInfo = curItemInfo;
            form.WindowState = FormWindowState.Maximized;
            form.Location = new Point(0, 0);
            // The form is sized to the main window's width and to its height less 70.
            form.Height = FormTccMainEasy.GetInstance().Height - 70;
            form.Width = FormTccMainEasy.GetInstance().Width;
            form.ShowInTaskbar = false;
            form.MinimizeBox = false;
            
            form.ShowDialogForm(this);
            form.Dispose();

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Each search starts again from the unsearched set, then narrows by number and name
            // substrings together: "12" in the number box keeps "00001234" but drops "00005678".
            // Each assignment re-initialises the pager through the iQueryableInfo setter.
            iQueryableInfo = iQueryableInfo_All;
            if (!cbxSearchUserNo.Text.Trim().Equals(""))
            {
                string userno = cbxSearchUserNo.Text.Trim();
                iQueryableInfo = iQueryableInfo.Where(p => p.UserNo.IndexOf(userno) >= 0);
            }
            if (!cbxSearchUserName.Text.Trim().Equals(""))
            {
                string username = cbxSearchUserName.Text.Trim();
                iQueryableInfo = iQueryableInfo.Where(p => p.UserName.IndexOf(username) >= 0);
            }
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Only the records in the current query are processed, so the department and search
            // filters decide what "all" covers.
            if (SysMessageBox.MessageBoxQuestion(this, "您确定要删除所有的人员信息吗？"))
            {
                try
                {
                    progess = new Tcc.Form_Progress();
                    progess.progressBar.Maximum = iQueryableInfo.Count();
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = new Tcc.Progess(deleteAll);
                    // refreshDelegate is passed as doRefreshData; it reloads the grid through the
                    // inherited refresh.
                    progess.doRefreshData = new Tcc.RefreshData(refreshDelegate);
                    progess.Title = "正在进行批量删除人事信息操作，可能需要比较长时间，请耐心等待...";
                    progess.ShowDialog();
                }
                catch (Exception err)
                {
                    SysMessageBox.ShowMessageBoxError(this, "删除出错");
                    SysExceptInfo sy = new SysExceptInfo(err);
                    sy.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// Deletes one at a time each record in the current query that has no vehicles; records
        /// with vehicles are counted as failures. Returns -1 in every case.
        /// </summary>
        private int deleteAll()
        {
            int updatecountres = 0;
            int delcountres = 0;
            foreach (Pub_UseBaseInfo dr in iQueryableInfo)
            {
                if (!deleteDataInfoConfirm(dr,false))
                {
                    dataProvide.OptOneDataInfo(DataOptType.Delete,dr);
                }
                else
                {
                    delcountres++;
                }
                updatecountres++;
                // The total in the label comes from a new Count() on the query for every row.
                progess.LabelStr = String.Format("总共检测到{0}条要删除的人事信息,已经删除{1}条,其中删除失败有{2}条", iQueryableInfo.Count(), updatecountres, delcountres);
                progess.Worker.ReportProgress(updatecountres);
            }
            progess.LabelStr = "人事信息删除完成";
            progess.Worker.ReportProgress(updatecountres);
            return -1;
        }
        private void refreshDelegate()
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }
    }
}
