/*
 * Runs a dialog that creates one personnel record. On load it proposes the next staff number from
 * the highest stored one. The user then fills in the fields, picks a department from a separate
 * picker and loads a photo. The curItemInfo property links the controls and the model: its setter
 * pushes a record into the controls, and its getter rebuilds the record from them on every read,
 * including re-encoding the shown photo as JPEG. Saving runs doValidate, refuses a number already
 * stored, and only then inserts the record built by the getter and closes with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;

using Db_Models;
using Db_Services;

using Tcc_UserLibriary;
using DallaVia;

namespace ZendeVia.Pub
{
    public partial class Form_Pub_UserDialog : Form
    {
        /// <summary>
        /// Backing field for dataProvide; the service is fetched only on first use.
        /// </summary>
        private Pub_UseBaseInfoService _dataProvide;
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
        /// 信息是缓存下来的，多次查询后的部门名称
        /// </summary>
        Hashtable htDeptInfo = new Hashtable();
        public Form_Pub_UserDialog()
        {
            InitializeComponent();

            Icon = Tcc_FlowConvers.MainIcon;
        }
        #region 初始化
        private Pub_UseBaseInfo _curItemInfo;
        /// <summary>
        /// Every get re-reads all controls into the same cached instance, so callers always see
        /// current input but share one object. Fields that have no control on the form are set to
        /// fixed values here.
        /// </summary>
        public Pub_UseBaseInfo curItemInfo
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
                // The department code lives in the Tag and the visible Text holds only the name; a
                // null Tag leaves any earlier DeptCode untouched.
                if(textDeptCode.Tag!=null)
                {
                    _curItemInfo.DeptCode = textDeptCode.Tag as string;
                }
                _curItemInfo.ID_Card = textID_Card.Text;
                // With no item selected, the previous Sexs value is kept rather than cleared.
                if (cbxSexs.SelectedValue != null)
                {
                    _curItemInfo.Sexs = cbxSexs.SelectedValue as string;
                }
                _curItemInfo.Addres = textAddres.Text;
                _curItemInfo.Speciality = "";
                _curItemInfo.Dutys = textDutys.Text;
                _curItemInfo.NativePlace = textNativePlace.Text;
                _curItemInfo.Postalcode = "";
                _curItemInfo.BirthDate = DateTime.Now;
                
                // Blank or non-numeric input such as "abc" leaves VehicleCount unchanged instead
                // of zeroing it; "12" sets 12.
                if (textVehicleCount.Text.Trim() !=string.Empty)
                {
                    int vehicleCount;
                    if (int.TryParse(textVehicleCount.Text.Trim(), out vehicleCount))
                    {
                        _curItemInfo.VehicleCount = vehicleCount;
                    }
                }
                // Writes Photos straight into the backing field, so it must run after _curItemInfo
                // has been created above.
                getPhotoImageFromView();

                return _curItemInfo;
            }
            set
            {
                // A non-null record is mirrored into every control, with the department code put
                // in Tag and its looked-up name in Text; null clears every control instead.
                _curItemInfo = value;

                if (_curItemInfo != null)
                {
                    textUserNo.Text = _curItemInfo.UserNo;
                    textUserName.Text = _curItemInfo.UserName;
                    textTels.Text = _curItemInfo.Tels;
                    textDeptCode.Tag = _curItemInfo.DeptCode;
                    textDeptCode.Text = getDeptName(_curItemInfo.DeptCode);
                    textID_Card.Text = _curItemInfo.ID_Card;
                    if (_curItemInfo.Sexs != null)
                    {
                        cbxSexs.SelectedValue = _curItemInfo.Sexs;
                    }
                    else
                    {
                        cbxSexs.SelectedValue = string.Empty;
                    }
                    textAddres.Text = _curItemInfo.Addres;
                    textDutys.Text = _curItemInfo.Dutys;
                    textNativePlace.Text = _curItemInfo.NativePlace;
                    textVehicleCount.Text = _curItemInfo.VehicleCount.ToString();
                    updatePhotoImageView();
                }
                else
                {
                    textUserNo.Clear();
                    textUserName.Clear();
                    textTels.Clear();
                    textDeptCode.Clear();
                    textID_Card.Clear();
                    cbxSexs.Text = string.Empty;
                    textAddres.Clear();
                    textDutys.Clear();
                    textNativePlace.Clear();
                    textVehicleCount.Clear();
                    pbxPhotos.Image = null;
                }
            }
        }
        /// <summary>
        /// 获取部门名称
        /// </summary>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public string getDeptName(string deptCode)
        { 
            // Null or empty codes return before touching the cache, so no empty key is ever
            // stored.
            if(deptCode==null ||deptCode==string.Empty)
            {
                return string.Empty;
            }

            // A lookup that yields null is not remembered as a miss, so such a code is queried
            // again on every call.
            if (htDeptInfo[deptCode] == null)
            {
                htDeptInfo[deptCode] = Pub_DeptInfoService.ReadDeptName(deptCode);
            }

            return htDeptInfo[deptCode] as string;
        }
        /// <summary>
        /// 从显示栏取当前人员的照片
        /// </summary>
        private void getPhotoImageFromView()
        {
            // An empty picture box gives a null Photos value.
            if (pbxPhotos.Image == null)
            {
                _curItemInfo.Photos = null;
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                // The image is redrawn at the picture box's current size before JPEG encoding, so
                // the stored bytes follow the displayed size, not the source file's.
                Image img = new Bitmap(pbxPhotos.Image, pbxPhotos.Size);
                img.Save(ms, ImageFormat.Jpeg);
                img.Dispose();
                _curItemInfo.Photos = ms.ToArray();
                ms.Close();
            }
        }
        /// <summary>
        /// 显示当前人员的照片
        /// </summary>
        private void updatePhotoImageView()
        {
            Image img;
            // Reverse of getPhotoImageFromView: null bytes clear the picture box, otherwise the
            // bytes are decoded into an image.
            if (_curItemInfo.Photos == null)
            {
                img = null;
            }
            else
            {
                MemoryStream ms = new MemoryStream(_curItemInfo.Photos);
                using (Image decoded = Image.FromStream(ms))
                    img = new Bitmap(decoded);
                ms.Close();
            }

            pbxPhotos.Image = img;
        }
        #endregion
        //选择人员的照片
        private void btnSelectPic_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Only .jpg and .bmp files are offered; cancelling leaves the current photo in place.
            dialog.Filter = "Image files (*.jpg;*.bmp;)|*.jpg;*.bmp;";
            dialog.Multiselect = false;
            dialog.Title = "选择车辆图片";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                pbxPhotos.Image = getImageInfo(dialog.FileName);
            } 
        }
        /// <summary>
        /// 从文件读图片的信息
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        private Image getImageInfo(string fname)
        {
            // A path that no longer exists returns null, which clears the picture box.
            if (!File.Exists(fname))
            {
                return null;
            }

            // The whole file is copied into a byte array, so the image is decoded from memory
            // rather than from the file.
            FileStream fs = new FileStream(fname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] bImage = new byte[fs.Length];
            fs.Position = 0;
            fs.Read(bImage, 0, (int)fs.Length);
            fs.Close();

            MemoryStream ms = new MemoryStream(bImage);
            Image src = System.Drawing.Image.FromStream(ms);
            return src;
        }
        /// <summary>
        /// The department picker is created and initialised once, then reused on later clicks, so
        /// it keeps its state between openings.
        /// </summary>
        FormDeptSelect formDeptSelect;
        private void btSelect_Click(object sender, EventArgs e)
        {
            if(formDeptSelect ==null)
            {
                formDeptSelect = new FormDeptSelect();
                formDeptSelect.Init();
            }

            if(formDeptSelect.ShowDialog(this)== DialogResult.OK)
            {
                // OK with no selection clears the department; Cancel leaves it as it was.
                if(formDeptSelect.DeptInfo!=null)
                {
                    textDeptCode.Tag = formDeptSelect.DeptInfo.DeptCode;
                    textDeptCode.Text = formDeptSelect.DeptInfo.DeptName;
                }
                else
                {
                    textDeptCode.Tag = string.Empty;
                    textDeptCode.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 点击保存时触发的事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //如果数据验证通过  
            if (doValidate() == true)
            {
                //读  
                Pub_UseBaseInfo model = dataProvide.ReadOneInfo(textUserNo.Text);
                // An existing record with this number stops the save and keeps the dialog open for
                // another number.
                if (model != null)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的人员编号已存在系统中，请重新输入！");
                    return;
                }

                // Reading curItemInfo here runs its getter, so the record is rebuilt from the
                // controls at this moment. A failed insert keeps the dialog open.
                if (dataProvide.OptOneDataInfo(DataOptType.Insert, curItemInfo) == true) 
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "人事信息添加成功");
                    // Setting DialogResult on a modal dialog closes it and returns OK to the
                    // caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 窗口加载时执行的方法
        /// </summary>
        private void Form_Pub_UserDialog_Load(object sender, EventArgs e)
        {
            // The number is generated and the department can only be set through the picker, so
            // both boxes are read-only.
            textUserNo.ReadOnly = true;
            textDeptCode.ReadOnly = true;

            // The sex list must be filled before curItemInfo is assigned, or setting SelectedValue
            // would have no items to match.
            ConstItemDataMng.InitComboBox(cbxSexs, "UserSexs");

            Pub_UseBaseInfo model = new Pub_UseBaseInfo();
            model.UserNo = getAutoMaxUserNo();
            // Assigning through the setter fills every control from a blank record that carries
            // only the new number.
            this.curItemInfo = model;
        }
        /// <summary>
        /// 获取自动编号
        /// </summary>
        /// <returns></returns>
        private string getAutoMaxUserNo()
        {
            string strSql = "Select Max(UserNo) As MaxUserNo From  Pub_UseBaseInfo";
            string maxUserNo = dataProvide.ReadFirstInfoBySQL<string>("0", strSql, null);
            int inum = 0;
            // A result that doesn't parse leaves inum at 0, giving "00000001"; a maximum of
            // "00000123" gives "00000124". The format pads the number to eight digits.
            int.TryParse(maxUserNo, out inum);
            inum = inum + 1;
            return inum.ToString("00000000");
        }
        /// <summary>
        /// 在保存前验证数据的有效性
        /// </summary>
        /// <returns></returns>
        private bool doValidate()
        {
            // Both values are trimmed, so whitespace-only input counts as empty. The number is
            // checked first, so at most one message appears.
            string strUserNo = textUserNo.Text.Trim();
            string strUserName = textUserName.Text.Trim();

            if (strUserNo.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "用户编号不能为空");
                return false;
            }

            if (strUserName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "用户姓名不能为空");
                return false;
            }

            return true;
        }
    }
}
