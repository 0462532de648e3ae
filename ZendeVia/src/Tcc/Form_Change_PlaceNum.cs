/*
 * Corrects the free-space count of a car-park area when the spaces are counted by ground sensors
 * (FormTccOnLine opens it then): the chosen area's sensor count and free count both take the typed
 * number, from 0 to the area's number of spaces, and are saved, so the next refresh of online
 * monitoring shows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Keeps areaList in the same order as the combo box items, so the selected index of cbxArea is
    /// also the index of the chosen area in areaList.
    /// </summary>
    public class Form_Change_PlaceNum : Form
    {
        private Label labelArea;
        private ComboBox cbxArea;
        private Label labelSpare;
        private NumericUpDown numSpareCount;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Refilled on each Load from Tcc_AreaInfoService.ReadAllAreaInfo; both event handlers
        /// index it with cbxArea.SelectedIndex.
        /// </summary>
        private List<Tcc_AreaInfo> areaList = new List<Tcc_AreaInfo>();

        public Form_Change_PlaceNum()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelArea = new Label();
            this.cbxArea = new ComboBox();
            this.labelSpare = new Label();
            this.numSpareCount = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSpareCount)).BeginInit();
            this.SuspendLayout();
            this.labelArea.Location = new System.Drawing.Point(20, 23);
            this.labelArea.Size = new System.Drawing.Size(80, 20);
            this.labelArea.Text = "车场区域";
            this.cbxArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxArea.Location = new System.Drawing.Point(105, 20);
            this.cbxArea.Size = new System.Drawing.Size(170, 20);
            this.cbxArea.Name = "cbxArea";
            this.cbxArea.SelectedIndexChanged += new EventHandler(this.cbxArea_SelectedIndexChanged);
            this.labelSpare.Location = new System.Drawing.Point(20, 58);
            this.labelSpare.Size = new System.Drawing.Size(80, 20);
            this.labelSpare.Text = "剩余车位数";
            this.numSpareCount.Location = new System.Drawing.Point(105, 55);
            this.numSpareCount.Size = new System.Drawing.Size(170, 21);
            this.numSpareCount.Name = "numSpareCount";
            this.btnOK.Location = new System.Drawing.Point(105, 95);
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(195, 95);
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.labelArea);
            this.Controls.Add(this.cbxArea);
            this.Controls.Add(this.labelSpare);
            this.Controls.Add(this.numSpareCount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改剩余车位";
            this.Load += new EventHandler(this.Form_Change_PlaceNum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numSpareCount)).EndInit();
            this.ResumeLayout(false);
        }

        private void Form_Change_PlaceNum_Load(object sender, EventArgs e)
        {
            areaList = Tcc_AreaInfoService.ReadAllAreaInfo();
            // Clearing first keeps the item list one-to-one with areaList if Load runs again.
            cbxArea.Items.Clear();
            foreach (Tcc_AreaInfo areaInfo in areaList)
            {
                cbxArea.Items.Add(areaInfo.AreaName);
            }
            if (cbxArea.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, which loads that area's
                // bounds and count. With no areas, nothing is selected and OK shows a warning.
                cbxArea.SelectedIndex = 0;
            }
        }

        private void cbxArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while nothing is chosen.
            if (cbxArea.SelectedIndex < 0)
            {
                return;
            }
            Tcc_AreaInfo areaInfo = areaList[cbxArea.SelectedIndex];
            numSpareCount.Minimum = 0;
            // Maximum is set before Value because NumericUpDown throws when Value falls outside
            // Minimum..Maximum. A negative VehicleCount gives a maximum of 0.
            numSpareCount.Maximum = Math.Max(areaInfo.VehicleCount, 0);
            // Clamps the stored count into range. For example, VehicleCount 50 with SpareCount 63
            // shows 50; SpareCount -2 shows 0.
            numSpareCount.Value = Math.Min(Math.Max(areaInfo.SpareCount, 0), (int)numSpareCount.Maximum);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbxArea.SelectedIndex < 0)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "请选择车场区域");
                return;
            }
            Tcc_AreaInfo areaInfo = areaList[cbxArea.SelectedIndex];
            // 地感计数时，剩余车位由地感车位数得出
            areaInfo.GroudSensorCount = (int)numSpareCount.Value;
            areaInfo.SpareCount = areaInfo.GroudSensorCount;
            // Saves before setting DialogResult. Setting DialogResult closes the modal dialog, and
            // the caller then sees OK.
            Tcc_AreaInfoService.SaveAreaInfo(areaInfo);
            this.DialogResult = DialogResult.OK;
        }
    }
}
