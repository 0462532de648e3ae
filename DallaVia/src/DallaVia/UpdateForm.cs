/*
 * Lets an operator pick an entry record for a vehicle that could not be matched, or correct a
 * misread plate across the entry records. The caller runs Init before showing the form, which
 * loads up to ten days of entry records for one of two plates into the cached list iQueryableInfo.
 * The Shown event then fills the query bar and binds that list into the pager grid. Each grid row
 * change sets CurItemInfo, whose setter posts the record's fields, capture photo and registered
 * vehicle photo onto the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tcc_UserLibriary;
using System.Windows.Forms;
using Db_Models;
using System.Drawing;
using Db_Services;

namespace DallaVia
{
    public class UpdateForm : Form
    {
        /// <summary>
        /// 绑定表数据服务对象，用于初始化
        /// </summary>
        Report_VehicleInService _dataProvide;

        /// <summary>
        /// Init always records vehicleNoLast; vehicleNoFirst is set only when the search on the
        /// last plate finds nothing and the first plate is searched instead.
        /// </summary>
        string vehicleNoFirst = string.Empty;
        string vehicleNoLast = string.Empty;

        /// <summary>
        /// Backing field for CurItemInfo; curRowIndex starts at -1 and is passed by ref to the
        /// pager on every row change.
        /// </summary>
        Report_VehicleInInfo curItemInfo;
        int curRowIndex = -1;
        /// <summary>
        /// Set after the first grid binding so the column list is passed to the pager only once;
        /// later bindings pass just the row count.
        /// </summary>
        bool isInitChsColumn;

        /// <summary>
        /// The row-change handler is attached here once, so every selection in the grid flows
        /// through dataGridRowChange into CurItemInfo.
        /// </summary>
        public UpdateForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
        }

        /// <summary>
        /// Must run before the form is shown, because the Shown handler binds whatever list is
        /// cached here. Both searches cover the ten days up to now.
        /// </summary>
        public void Init(string vehicleNoFirst, string vehicleNoLast)
        {
            try
            {
                this.Icon = Tcc_FlowConvers.MainIcon;
                this.vehicleNoLast = vehicleNoLast;
                // The last plate is searched first; only if it returns no rows is the first plate
                // searched.
                queryVehicleInInfo(vehicleNoLast, DateTime.Now.AddDays(-10), DateTime.Now);
                if (this.iQueryableInfo.Count > 0)
                {
                    this.vehicleNoLast = vehicleNoLast;
                }
                else
                {
                    queryVehicleInInfo(vehicleNoFirst, DateTime.Now.AddDays(-10), DateTime.Now);
                    this.vehicleNoFirst = vehicleNoFirst;
                }
            }
            catch (Exception exp)
            {
                // Any failure, including a missing data service, is logged to a text file and
                // swallowed, so the form still opens, possibly with no list.
                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        private void UpdateForm_Shown(object sender, EventArgs e)
        {
            showDataGridInfProc();
        }

        private delegate void SetQueryDataInfoThread();
        /// <summary>
        /// Posts the query-bar fill and the grid binding to the UI thread. Nothing happens if the
        /// window handle does not exist yet, which is why this runs from Shown.
        /// </summary>
        private void showDataGridInfProc()
        {
            SetQueryDataInfoThread Invoker = new SetQueryDataInfoThread(delegate
            {
                // The plate field prefers vehicleNoLast whenever it is non-empty.
                if (vehicleNoLast != string.Empty)
                {
                    this.textQueryNo.Text = this.vehicleNoLast;
                }
                else
                {
                    this.textQueryNo.Text = this.vehicleNoFirst;
                }

                this.dtpBegTime.Value = DateTime.Now.AddDays(-10);
                this.dtpEndTime.Value = DateTime.Now;             

                showDataGridInfo();            
            });

            if (this.IsHandleCreated)
            {
                this.BeginInvoke(Invoker);
            }
        }

        /// <summary>
        /// A null list means no query has run, so the select button is disabled and the grid is
        /// left untouched.
        /// </summary>
        private void showDataGridInfo()
        {
            if (this.iQueryableInfo == null)
            {
                this.btOK.Enabled = false;
                return;
            }

            this.dataGridPager1.NewDataBinding<Report_VehicleInInfo>(this.iQueryableInfo, 0);
            if (isInitChsColumn)
            {
                this.dataGridPager1.Init(this.iQueryableInfo.Count());
            }
            else
            {
                this.dataGridPager1.Init(this.iQueryableInfo.Count(), this.initDataColumnInfoList());
                isInitChsColumn = true;
            }          
            
            this.dataGridPager1.CurDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // With rows, the first record becomes current and its details are shown. Without rows,
            // an empty record clears nothing but keeps CurItemInfo non-null.
            if (this.iQueryableInfo.Count > 0)
            {
                this.CurItemInfo = this.iQueryableInfo.First();
            }
            else
            {
                this.CurItemInfo = new Report_VehicleInInfo();
            }

            // The select button closes the form with DialogResult.OK, so it is enabled only when
            // at least one record exists to pick.
            this.btOK.Enabled = this.iQueryableInfo.Count > 0;
        }

        /// <summary>
        /// Creates the service lazily on first use. The as cast yields null if the returned service
        /// is not a Report_VehicleInService, and queryVehicleInInfo then skips the query.
        /// </summary>
        Report_VehicleInService dataProvide
        {
            get
            {
                if (this._dataProvide == null)
                {
                    this._dataProvide = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }

                return this._dataProvide;
            }
            set
            {
                this._dataProvide = value;
            }
        }

        /// <summary>
        /// Public so the caller can read the chosen record. The getter never returns null: it
        /// substitutes an empty record. The setter stores the value and redraws the detail panel.
        /// </summary>
        public Report_VehicleInInfo CurItemInfo
        {
            get
            {
                if (this.curItemInfo == null)
                {
                    this.curItemInfo = new Report_VehicleInInfo();
                }

                return this.curItemInfo;
            }
            set
            {
                this.curItemInfo = value;
                this.showInInfo(value);
            }
        }

        List<Report_VehicleInInfo> _iQueryableInfo;

        /// <summary>
        /// Null until a query succeeds; a skipped query leaves the previous list in place.
        /// </summary>
        List<Report_VehicleInInfo> iQueryableInfo
        {
            get
            {
                return this._iQueryableInfo;
            }
            set
            {
                this._iQueryableInfo = value;
            }
        }

        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnsList = new List<Pub_DataColumnInfo>();
            // CurItemInfo is never null here, so the key is always
            // "Report_VehicleInInfo_UpdateVehicleNo".
            string objectName = this.CurItemInfo.GetType().Name + "_UpdateVehicleNo";

            columnsList.Add(new Pub_DataColumnInfo(objectName, "UserName", "人员姓名", true, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "DeptName", "部门名称", true, 120));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "VehicleNo", "车牌号码", true, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "UserTypeName", "用户类型", true, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "InTime", "入场时间", true, 130));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "InChannelName", "入场车道", true, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "AreaName", "车场区域", true, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "Remark", "入场状态", true, 130));

            // Columns from here on pass false where the first eight pass true.
            columnsList.Add(new Pub_DataColumnInfo(objectName, "RecordID", "记录ID", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "CardNo", "车牌编号", false, 120));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "InChannelID", "车道ID", false, 120));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "AreaID", "区域ID", false, 120));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "CardTypeCode", "车类代码", false, 120));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "UserNo", "人员编号", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "InOptCode", "操作员代码", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "InOptName", "操作员", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "InImageFile", "图片文件", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "VehicleImageFile", "车辆图片文件", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "UserImageFile", "用户图片文件", false, 100));
            columnsList.Add(new Pub_DataColumnInfo(objectName, "RecordType", "记录类型", false, 100));

            return columnsList;
        }

        private void dataGridRowChange()
        {
            // The as cast gives null when the row data is not a Report_VehicleInInfo. The setter
            // then stores null, the detail view returns early, and the getter later hands back an
            // empty record.
            this.CurItemInfo = this.dataGridPager1.CurRowDataInfo(ref this.curRowIndex) as Report_VehicleInInfo;
        }

        private void queryVehicleInInfo(string vehicleNo, DateTime begTime, DateTime endTime)
        {
            if (this.dataProvide != null)
            {
                this.iQueryableInfo = this.dataProvide.ReadInfoList(vehicleNo, begTime, endTime);
            }
        }

        /// <summary>
        /// Requeries with whatever plate and time range the operator entered, then rebinds the grid
        /// and resets the current record.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.queryVehicleInInfo(this.textQueryNo.Text, this.dtpBegTime.Value, this.dtpEndTime.Value);
            this.showDataGridInfo();
        }


        /// <summary>
        /// Wraps the detail display so a failed image load or lookup is logged rather than breaking
        /// row selection.
        /// </summary>
        private void showInInfo(Report_VehicleInInfo vehicleInInfo)
        {
            try
            {
                this.showVehicleInInfo(vehicleInInfo);
            }
            catch (Exception exp)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        private delegate void ShowDetailInfoThread();

        /// <summary>
        /// The fields are filled inside a BeginInvoke, so they update after the setter has already
        /// returned and run on the UI thread whichever thread changed the row; a failure there is
        /// logged.
        /// </summary>
        private void showVehicleInInfo(Report_VehicleInInfo vehicleInInfo)
        {
            if (vehicleInInfo == null)
            {
                return;
            }

            ShowDetailInfoThread Invoker = new ShowDetailInfoThread(delegate
            {
                try
                {
                    this.textUserName.Text = vehicleInInfo.UserName;
                    this.textDeptName.Text = vehicleInInfo.DeptName;
                    this.textVehicleNo.Text = vehicleInInfo.VehicleNo;

                    this.textTransitTime.Text = vehicleInInfo.InTime.ToString();
                    this.textChannelName.Text = vehicleInInfo.InChannelName;
                    this.textCardTypeName.Text = vehicleInInfo.UserTypeName;
                    this.textAreaName.Text = vehicleInInfo.AreaName;
                    this.textOptName.Text = vehicleInInfo.InOptName;
                    this.textRemark.Text = vehicleInInfo.Remark;

                    // File.Exists is false for a null, empty or missing path, so the capture
                    // picture is cleared rather than left showing the previous record.
                    if (File.Exists(vehicleInInfo.InImageFile))
                    {
                        this.pictureInInfoImage.Load(vehicleInInfo.InImageFile);
                    }
                    else
                    {
                        this.pictureInInfoImage.Image = null;
                    }

                    // The second picture comes from the registered vehicle looked up by plate.
                    // When no vehicle is found, the picture is cleared.
                    Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(vehicleInInfo.VehicleNo);
                    if (vehicleInfo != null)
                    {
                        this.showImageView(vehicleInfo.Photos);
                    }
                    else
                    {
                        this.showImageView(null);
                    }
                }
                catch (Exception exp)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }
            });

            this.BeginInvoke(Invoker);
        }

        /// <summary>
        /// Decodes a byte array into the vehicle picture; null bytes clear the picture.
        /// </summary>
        private void showImageView(byte[] vehiclePhotos)
        {
            Image image;

            if (vehiclePhotos == null)
            {
                image = null;
            }
            else
            {
                MemoryStream ms = new MemoryStream(vehiclePhotos);
                using (Image decoded = System.Drawing.Image.FromStream(ms))
                {
                    image = new Bitmap(decoded);
                }

                ms.Close();
            }

            this.pictureVehicleImage.Image = image;
        }

        /// <summary>
        /// Corrects a plate. The check against the old plate is on the untrimmed text, while the
        /// stored value is trimmed. A failure, such as no record or no data service after a failed
        /// query, is logged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.textVehicleNo.Text.Trim() == string.Empty)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，车牌号码不能为空，请输入规范的车牌号码！");
                    return;
                }

                if (this.textVehicleNo.Text == this.curItemInfo.VehicleNo)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "车牌号码未修改，请输入规范的新车牌号码！");
                    return;
                }

                if (SysMessageBox.MessageBoxQuestion(this, "纠错是对识别错误的车牌号码进行修正，确定需要纠错码？"))
                {
                    // The new and old plates go in through the object array, not into the text. Every
                    // entry record carrying the old plate is rewritten, not just the selected one.
                    string sqlText = "Update Report_VehicleInInfo Set VehicleNo = {0} Where VehicleNo = {1} ";

                    dataProvide.ExecuteSQL(sqlText, new object[] { this.textVehicleNo.Text.Trim(), this.curItemInfo.VehicleNo });
                    // Dropping the service makes the next access through dataProvide fetch a fresh
                    // one.
                    this.dataProvide = null;

                    this.textQueryNo.Text = this.textVehicleNo.Text;
                    // Reloads the cached list under the new plate; the grid is rebound only when
                    // showDataGridInfo next runs.
                    this.queryVehicleInInfo(this.textQueryNo.Text, this.dtpBegTime.Value, this.dtpEndTime.Value);
                }
            }
            catch (Exception exp)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Both pictures open the same enlarged viewer, passing the clicked PictureBox.
        /// </summary>
        private void pictureInInfoImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BigImageForm.ShowBigImage(sender); 
        }

        private void pictureVehicleImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BigImageForm.ShowBigImage(sender); 
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The query bar is docked at the top and the pager grid fills the middle. The bottom panel
        /// holds the detail fields with the correction button, then the capture picture and vehicle
        /// picture side by side. The select button starts disabled, and Shown is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.panelDataList = new System.Windows.Forms.Panel();
            this.panelJpeg = new System.Windows.Forms.Panel();
            this.pictureVehicleImage = new System.Windows.Forms.PictureBox();
            this.pictureInInfoImage = new System.Windows.Forms.PictureBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelTransitInfo = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.textRemark = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textAreaName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textCardTypeName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textChannelName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textOptName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textTransitTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textVehicleNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textDeptName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataGrid = new System.Windows.Forms.Panel();
            this.dataGridPager1 = new Tcc_UserLibriary.DataGridPager();
            this.groupBoxQuery = new System.Windows.Forms.GroupBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.textQueryNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelDataList.SuspendLayout();
            this.panelJpeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVehicleImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInInfoImage)).BeginInit();
            this.panelTransitInfo.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBoxQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataList
            // 
            this.panelDataList.Controls.Add(this.panelJpeg);
            this.panelDataList.Controls.Add(this.splitter2);
            this.panelDataList.Controls.Add(this.panelTransitInfo);
            this.panelDataList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataList.Location = new System.Drawing.Point(0, 284);
            this.panelDataList.Name = "panelDataList";
            this.panelDataList.Size = new System.Drawing.Size(965, 319);
            this.panelDataList.TabIndex = 0;
            // 
            // panelJpeg
            // 
            this.panelJpeg.Controls.Add(this.pictureVehicleImage);
            this.panelJpeg.Controls.Add(this.pictureInInfoImage);
            this.panelJpeg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelJpeg.Location = new System.Drawing.Point(261, 0);
            this.panelJpeg.Name = "panelJpeg";
            this.panelJpeg.Size = new System.Drawing.Size(704, 319);
            this.panelJpeg.TabIndex = 4;
            // 
            // pictureVehicleImage
            // 
            this.pictureVehicleImage.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.pictureVehicleImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureVehicleImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureVehicleImage.Location = new System.Drawing.Point(350, 0);
            this.pictureVehicleImage.Name = "pictureVehicleImage";
            this.pictureVehicleImage.Size = new System.Drawing.Size(350, 319);
            this.pictureVehicleImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureVehicleImage.TabIndex = 1;
            this.pictureVehicleImage.TabStop = false;
            this.pictureVehicleImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureVehicleImage_MouseDoubleClick);
            // 
            // pictureInInfoImage
            // 
            this.pictureInInfoImage.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.pictureInInfoImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureInInfoImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureInInfoImage.Location = new System.Drawing.Point(0, 0);
            this.pictureInInfoImage.Name = "pictureInInfoImage";
            this.pictureInInfoImage.Size = new System.Drawing.Size(350, 319);
            this.pictureInInfoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureInInfoImage.TabIndex = 0;
            this.pictureInInfoImage.TabStop = false;
            this.pictureInInfoImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureInInfoImage_MouseDoubleClick);
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(258, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 319);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // panelTransitInfo
            // 
            this.panelTransitInfo.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.panelTransitInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTransitInfo.Controls.Add(this.button1);
            this.panelTransitInfo.Controls.Add(this.textRemark);
            this.panelTransitInfo.Controls.Add(this.label9);
            this.panelTransitInfo.Controls.Add(this.textAreaName);
            this.panelTransitInfo.Controls.Add(this.label5);
            this.panelTransitInfo.Controls.Add(this.textCardTypeName);
            this.panelTransitInfo.Controls.Add(this.label6);
            this.panelTransitInfo.Controls.Add(this.textChannelName);
            this.panelTransitInfo.Controls.Add(this.label7);
            this.panelTransitInfo.Controls.Add(this.textOptName);
            this.panelTransitInfo.Controls.Add(this.label8);
            this.panelTransitInfo.Controls.Add(this.textTransitTime);
            this.panelTransitInfo.Controls.Add(this.label4);
            this.panelTransitInfo.Controls.Add(this.textVehicleNo);
            this.panelTransitInfo.Controls.Add(this.label12);
            this.panelTransitInfo.Controls.Add(this.textDeptName);
            this.panelTransitInfo.Controls.Add(this.label13);
            this.panelTransitInfo.Controls.Add(this.textUserName);
            this.panelTransitInfo.Controls.Add(this.label14);
            this.panelTransitInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTransitInfo.Location = new System.Drawing.Point(0, 0);
            this.panelTransitInfo.Name = "panelTransitInfo";
            this.panelTransitInfo.Size = new System.Drawing.Size(258, 319);
            this.panelTransitInfo.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(177, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 23);
            this.button1.TabIndex = 49;
            this.button1.Text = "纠错";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textRemark
            // 
            this.textRemark.Location = new System.Drawing.Point(86, 285);
            this.textRemark.Name = "textRemark";
            this.textRemark.ReadOnly = true;
            this.textRemark.Size = new System.Drawing.Size(140, 21);
            this.textRemark.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Location = new System.Drawing.Point(15, 284);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 23);
            this.label9.TabIndex = 47;
            this.label9.Text = "入场状态";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textAreaName
            // 
            this.textAreaName.Location = new System.Drawing.Point(86, 251);
            this.textAreaName.Name = "textAreaName";
            this.textAreaName.ReadOnly = true;
            this.textAreaName.Size = new System.Drawing.Size(140, 21);
            this.textAreaName.TabIndex = 46;
            // 
            // label5
            // 
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(15, 250);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 23);
            this.label5.TabIndex = 45;
            this.label5.Text = "车场区域";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textCardTypeName
            // 
            this.textCardTypeName.Location = new System.Drawing.Point(86, 183);
            this.textCardTypeName.Name = "textCardTypeName";
            this.textCardTypeName.ReadOnly = true;
            this.textCardTypeName.Size = new System.Drawing.Size(140, 21);
            this.textCardTypeName.TabIndex = 44;
            // 
            // label6
            // 
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(15, 182);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 23);
            this.label6.TabIndex = 43;
            this.label6.Text = "用户类型";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textChannelName
            // 
            this.textChannelName.Location = new System.Drawing.Point(86, 149);
            this.textChannelName.Name = "textChannelName";
            this.textChannelName.ReadOnly = true;
            this.textChannelName.Size = new System.Drawing.Size(140, 21);
            this.textChannelName.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(15, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 23);
            this.label7.TabIndex = 41;
            this.label7.Text = "入场车道";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textOptName
            // 
            this.textOptName.Location = new System.Drawing.Point(86, 217);
            this.textOptName.Name = "textOptName";
            this.textOptName.ReadOnly = true;
            this.textOptName.Size = new System.Drawing.Size(140, 21);
            this.textOptName.TabIndex = 40;
            // 
            // label8
            // 
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(15, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 23);
            this.label8.TabIndex = 39;
            this.label8.Text = "操 作 员";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textTransitTime
            // 
            this.textTransitTime.Location = new System.Drawing.Point(86, 115);
            this.textTransitTime.Name = "textTransitTime";
            this.textTransitTime.ReadOnly = true;
            this.textTransitTime.Size = new System.Drawing.Size(140, 21);
            this.textTransitTime.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(15, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 23);
            this.label4.TabIndex = 37;
            this.label4.Text = "入场时间";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textVehicleNo
            // 
            this.textVehicleNo.Location = new System.Drawing.Point(86, 13);
            this.textVehicleNo.Name = "textVehicleNo";
            this.textVehicleNo.Size = new System.Drawing.Size(90, 21);
            this.textVehicleNo.TabIndex = 36;
            // 
            // label12
            // 
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Location = new System.Drawing.Point(15, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 23);
            this.label12.TabIndex = 35;
            this.label12.Text = "车牌号码";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textDeptName
            // 
            this.textDeptName.Location = new System.Drawing.Point(86, 81);
            this.textDeptName.Name = "textDeptName";
            this.textDeptName.ReadOnly = true;
            this.textDeptName.Size = new System.Drawing.Size(140, 21);
            this.textDeptName.TabIndex = 34;
            // 
            // label13
            // 
            this.label13.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.Location = new System.Drawing.Point(15, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 23);
            this.label13.TabIndex = 33;
            this.label13.Text = "部门名称";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUserName
            // 
            this.textUserName.Location = new System.Drawing.Point(86, 47);
            this.textUserName.Name = "textUserName";
            this.textUserName.ReadOnly = true;
            this.textUserName.Size = new System.Drawing.Size(140, 21);
            this.textUserName.TabIndex = 32;
            // 
            // label14
            // 
            this.label14.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.Location = new System.Drawing.Point(15, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 23);
            this.label14.TabIndex = 31;
            this.label14.Text = "人员姓名";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 281);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(965, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.panelDataGrid);
            this.panelData.Controls.Add(this.groupBoxQuery);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(965, 281);
            this.panelData.TabIndex = 2;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Controls.Add(this.dataGridPager1);
            this.panelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGrid.Location = new System.Drawing.Point(0, 55);
            this.panelDataGrid.Name = "panelDataGrid";
            this.panelDataGrid.Size = new System.Drawing.Size(965, 226);
            this.panelDataGrid.TabIndex = 1;
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.CurPageCount = 0;
            this.dataGridPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPager1.IsShowPage = false;
            this.dataGridPager1.Location = new System.Drawing.Point(0, 0);
            this.dataGridPager1.Name = "dataGridPager1";
            this.dataGridPager1.PageRowNum = 20000;
            this.dataGridPager1.SelectColumn = false;
            this.dataGridPager1.Size = new System.Drawing.Size(965, 226);
            this.dataGridPager1.TabIndex = 5;
            // 
            // groupBoxQuery
            // 
            this.groupBoxQuery.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.groupBoxQuery.Controls.Add(this.btCancel);
            this.groupBoxQuery.Controls.Add(this.btOK);
            this.groupBoxQuery.Controls.Add(this.btnQuery);
            this.groupBoxQuery.Controls.Add(this.dtpBegTime);
            this.groupBoxQuery.Controls.Add(this.label1);
            this.groupBoxQuery.Controls.Add(this.dtpEndTime);
            this.groupBoxQuery.Controls.Add(this.textQueryNo);
            this.groupBoxQuery.Controls.Add(this.label3);
            this.groupBoxQuery.Controls.Add(this.label2);
            this.groupBoxQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxQuery.Location = new System.Drawing.Point(0, 0);
            this.groupBoxQuery.Name = "groupBoxQuery";
            this.groupBoxQuery.Size = new System.Drawing.Size(965, 55);
            this.groupBoxQuery.TabIndex = 0;
            this.groupBoxQuery.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ForeColor = System.Drawing.Color.Red;
            this.btCancel.Location = new System.Drawing.Point(854, 19);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(85, 23);
            this.btCancel.TabIndex = 50;
            this.btCancel.Text = "关闭";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Enabled = false;
            this.btOK.ForeColor = System.Drawing.Color.Blue;
            this.btOK.Location = new System.Drawing.Point(728, 19);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(85, 23);
            this.btOK.TabIndex = 49;
            this.btOK.Text = "选择";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnQuery.Location = new System.Drawing.Point(602, 19);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 23);
            this.btnQuery.TabIndex = 48;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(68, 20);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.Size = new System.Drawing.Size(150, 21);
            this.dtpBegTime.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(415, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 42;
            this.label1.Text = "车牌号码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(248, 20);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(150, 21);
            this.dtpEndTime.TabIndex = 47;
            // 
            // textQueryNo
            // 
            this.textQueryNo.EmptyMessage = null;
            this.textQueryNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textQueryNo.ErrorIcon")));
            this.textQueryNo.ErrorMessage = null;
            this.textQueryNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textQueryNo.Location = new System.Drawing.Point(472, 20);
            this.textQueryNo.Name = "textQueryNo";
            this.textQueryNo.RegexExpression = null;
            this.textQueryNo.Size = new System.Drawing.Size(110, 21);
            this.textQueryNo.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(224, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 46;
            this.label3.Text = "至";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 44;
            this.label2.Text = "入场时间";
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 603);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelDataList);
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "无法匹配到入场车辆，请选择入场车辆或人工对比及纠错车牌号码";
            this.Shown += new System.EventHandler(this.UpdateForm_Shown);
            this.panelDataList.ResumeLayout(false);
            this.panelJpeg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureVehicleImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInInfoImage)).EndInit();
            this.panelTransitInfo.ResumeLayout(false);
            this.panelTransitInfo.PerformLayout();
            this.panelData.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.groupBoxQuery.ResumeLayout(false);
            this.groupBoxQuery.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelDataList;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.GroupBox groupBoxQuery;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textQueryNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Panel panelDataGrid;
        private Tcc_UserLibriary.DataGridPager dataGridPager1;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Returns DialogResult.OK to the caller. It is enabled only by showDataGridInfo when the
        /// list has rows.
        /// </summary>
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Panel panelTransitInfo;
        private System.Windows.Forms.TextBox textRemark;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textAreaName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textCardTypeName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textChannelName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textOptName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textTransitTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textVehicleNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textDeptName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textUserName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panelJpeg;
        private System.Windows.Forms.PictureBox pictureVehicleImage;
        private System.Windows.Forms.PictureBox pictureInInfoImage;
        /// <summary>
        /// The correction button, red and beside the editable plate box, handled by button1_Click.
        /// </summary>
        private System.Windows.Forms.Button button1;
    }
}
