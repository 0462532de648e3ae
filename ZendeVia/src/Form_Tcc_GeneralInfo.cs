/*
 * Loads the parking-lot general parameters into a tabbed settings dialog and writes them back as
 * one batch. Each option control carries its parameter name in Tag. initData walks the four
 * setting panels two levels deep, and btnSave_Click walks the same panels, where
 * GetUnitGeneralInfo turns each control into a Tcc_GeneralInfo row according to its type. Init
 * must bind every list-backed combo box before initData applies stored values, and only then syncs
 * dependent check boxes to their parent options. The runtime statics are updated and the dialog
 * closes only after the batch update succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Db_Models;
using Db_Services;
using DallaVia;
using Tcc_UserLibriary.CommFun;
using Tcc_UserLibriary.CustomerTextBox;
using DallaVia.Threads;

namespace ZendeVia
{
    public partial class Form_Tcc_GeneralInfo : Form,IFormDataMng
    {
        /// <summary>
        /// Cached service instance behind dataProvide; it stays null until first access.
        /// </summary>
        private Tcc_GeneralInfoService _dataProvide;
        private Tcc_GeneralInfoService dataProvide
        {
            get
            {
                // Created lazily on first use and reused afterwards. The as cast gives null rather
                // than throwing if the returned service is of another type, and then each access
                // repeats the lookup.
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_GeneralInfo>.GetService() as Tcc_GeneralInfoService;
                }

                return _dataProvide;
            }
        }
        /// <summary>
        /// Rows read from storage on each initData call; each reload replaces the list rather than
        /// merging into it.
        /// </summary>
        private List<Tcc_GeneralInfo> generalList;

        private System.ComponentModel.IContainer components;
        private StyleWinForm.TabControls.TabControlEx tbGeneral;
        private TabPage tbpMoneySet;
        private TabPage tbpOnLineSet;
        private Button btnSave;
        private Button btnCancel;
        private TabPage tbpOtherSet;
        private Panel panelBottom;
        private Panel panelButton;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private Panel panelMoneySet;
        private Panel panelOnLineSet;
        private Panel panelOtherSet;
        private CheckBox chkLineFixFullToTemp;
        private CustomerTextBox cbxMoneyOverTime;
        private Label label21;
        private CustomerTextBox cbxAllowResortTime;
        private Label label18;
        private TabPage tbRecogniseSet;
        private Panel panelRecogniseSet;
        private ComboBox cbxInMatchPrecision;
        private Label label23;
        private ComboBox cbxInMatchModel;
        private Label label22;
        private CheckBox chkFirstNumInUse;
        private CheckBox chkInShowDialog;
        private Label label24;
        private CustomerTextBox customerTextBox1;
        private Label label25;
        private CustomerTextBox txtAutoDeleteDays;
        private CheckBox chkAutoDeleteInvalidationCar;
        private ImageList imageList1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label27;
        private CustomerTextBox textBox1;
        private Label label26;
        private CheckBox checkBox3;
        private Label label28;
        private CheckBox chkFirstNumOutUse;
        private CustomerTextBox textBox2;
        private ComboBox cbxOutMatchPrecision;
        private Label label29;
        private Label label31;
        private CheckBox checkBox11;
        private ComboBox cbxOutMatchModel;
        private Label label30;
        private CheckBox chkOutShowDialog;
        private GroupBox groupBox3;
        private ComboBox cbxDoubleMatchPrecision;
        private CheckBox checkBox20;
        private Label label32;
        private ComboBox cbxDoubleMatchModel;
        private Label label33;
        private GroupBox groupBox4;
        private Label label35;
        private CustomerTextBox textBox3;
        private Label label34;
        private Label label36;
        private CustomerTextBox textBox4;
        private Label label39;
        private Label label40;
        private CustomerTextBox textBox6;
        private ComboBox cbxAction;
        private Label label46;
        private Label label45;
        private Label label8;
        private Label label7;
        private CheckBox chkMonthD;
        private CheckBox chkMonthC;
        private Label label43;
        private Label label9;
        private Label label6;
        private Label label5;
        private ComboBox cbxTempCardTypeA;
        private CheckBox chkMonthB;
        private CheckBox chkMonthA;
        private CheckBox chkMonthNoInPay;
        private Label label48;
        private CustomerTextBox txtMonthNoInPayMoney;
        private Label label47;
        private CustomerTextBox txtTempNoInPayMoney;
        private CheckBox chkTempNoInPay;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private Button btnFolderSelect;
        private CustomerTextBox txtImageSavePath;
        private Label label44;
        private Label label42;
        private CustomerTextBox customerTextBox5;
        private CheckBox checkBox23;
        private CheckBox checkBox12;
        private CheckBox checkBox7;
        private Label label4;
        private CheckBox checkBox9;
        private CustomerTextBox customerTextBox2;
        private CheckBox checkBox8;
        private CheckBox chkLineSoftNoConfirm;
        private CheckBox chkLineSoftOpenBT;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private CheckBox checkBox2;
        private CheckBox chkLineTempAutoToFix;
        private ComboBox cbxOtherTimeLevel;
        private Label label16;
        private ComboBox cbxPlayTimeLevel;
        private CheckBox checkBox18;
        private Label label14;
        private ComboBox cbxDayPlayEndTime;
        private Label label10;
        private Label label13;
        private ComboBox cbxOtherSoundType;
        private ComboBox cbxDayPlayBeginTime;
        private Label label11;
        private Label label12;
        private GroupBox gbxRepatView;
        private RadioButton rdo3;
        private RadioButton rdo0;
        private RadioButton rdo2;
        private RadioButton rdo1;
        private CheckBox checkBox19;
        private CheckBox checkBox22;
        private CheckBox chkMoneyDiscount;
        private Button deleteCase;
        private CheckBox chkMoneyDecimal;
        private Button btnSaveCase;
        private CheckBox chkMoneyFree;
        private ComboBox cbxDialogType;
        private CheckBox chkMoneyUpdate;
        private CustomerTextBox cbxMoneyDialogTime;
        private ComboBox cbxMoneyFreeCause;
        private Label label50;
        private Label label51;
        private Label label52;
        private CheckBox chkMoneyFixOverTime;
        private CheckBox checkBox1;
        private CheckBox chkMoneyFreeCardSnatch;
        private GroupBox groupBox11;
        private Label label2;
        private Label label1;
        private Button btnPrintView;
        private CustomerTextBox txtCompanyname;
        private CustomerTextBox txtPrintTitle;
        private ComboBox cbxPrintFont;
        private Label label49;
        private ComboBox cbxTitleFont;
        private Label label3;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private CheckBox checkBox5;
        private CheckBox chkLineDownLoadToCamera;
        private CheckBox chkOtherPrintBill;
        private CheckBox checkBox13;
        private CheckBox chkOtherAutoPrint;
        private CheckBox checkBox26;
        private CheckBox checkBox10;
        private GroupBox groupBox17;
        private GroupBox groupBox18;
        private CheckBox checkBox21;
        private GroupBox groupBox16;
        private CustomerTextBox txtCwShowTimes;
        private CustomerTextBox dymicShowTimes;
        private ComboBox cbxFourColor;
        private Label label63;
        private ComboBox cbxThreeColor;
        private Label label64;
        private ComboBox cbxTwoColor;
        private Label label62;
        private Label label61;
        private ComboBox cbxOneColor;
        private ComboBox cbxSpeed;
        private Label label58;
        private Label label60;
        private Label label59;
        private GroupBox groupBox13;
        private CheckBox checkBox25;
        private Label label66;
        private CustomerTextBox txtSpecialVehicleNo;
        private GroupBox groupBox14;
        private Label label67;
        private CustomerTextBox txtSameVehicleNo;
        private CustomerTextBox customerTextBox3;
        private CustomerTextBox customerTextBox4;
        private Label label17;
        private Label label19;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private ComboBox cbxTempCardTypeD;
        private ComboBox cbxTempCardTypeC;
        private ComboBox cbxTempCardTypeB;
        private CustomerTextBox customerTextBox7;
        private Label label53;
        private CheckBox checkBox6;
        private GroupBox groupBox12;
        private CheckBox checkBox29;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private Button BtbAdv;
        private CheckBox checkBox32;
        private CheckBox checkBox33;
        private CustomerTextBox Txt_Url;
        private Label label15;
        private CheckBox checkBox24;
        private CheckBox checkBox34;
        private Label label20;
        private CheckBox checkBox35;
        private CheckBox checkBox36;
        private CheckBox CheckMsgLCD;
        private CheckBox ChkPopupWindows;
        private GroupBox grpETCParmSet;
        private CustomerTextBox ctxtETCServerPort;
        private Label label38;
        private CheckBox chkIsEnableETCPay;

        /// <summary>
        /// Init already runs here, so the controls are filled before any Show call. The Show
        /// methods below run it again.
        /// </summary>
        public Form_Tcc_GeneralInfo()
        {
            InitializeComponent();

            this.Icon = Tcc_FlowConvers.MainIcon;

            Init();
        }

        /// <summary>
        /// Builds "HH:MM" entries for every hour, stepping the minutes by cycle. With cycle 60 the
        /// inner loop tries j = 0 and j = 1; j = 1 gives 60 and breaks, so the list runs "00:00" to
        /// "23:00", 24 entries.
        /// </summary>
        private List<string> getTimeData(int cycle)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < 24; i++)
            {
                string val;
                // The bound 60 / cycle plus the >= 60 check keeps the minutes below 60. For
                // example, cycle 15 yields 0, 15, 30 and 45, then stops at j = 4.
                for (int j = 0; j <= 60 / cycle; j++)
                {
                    if (cycle * j >= 60)
                    {
                        break;
                    }

                    // Hours under 10 get a leading zero so every hour reads as two digits. Minute
                    // zero is written as "00".
                    if (i < 10)
                    {
                        val = "0" + i + ":" + (cycle * j == 0 ? "00" : (cycle * j).ToString());
                    }
                    else
                    {
                        val = i + ":" + (cycle * j == 0 ? "00" : (cycle * j).ToString());
                    }

                    list.Add(val);

                }
            }

            return list;
        }

        /// <summary>
        /// Returns "0" through maxLevel - 1 as strings. getSoundLevel(8) gives the eight levels "0"
        /// to "7", and 0 or a negative value gives an empty list.
        /// </summary>
        private List<string> getSoundLevel(int maxLevel)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < maxLevel; i++)
            {
                list.Add(i.ToString());
            }

            return list;
        }

        /// <summary>
        /// Reruns Init, so the stored parameters are read again each time the dialog opens.
        /// </summary>
        public virtual void ShowDialogForm(IWin32Window owner)
        {
            Init();

            this.ShowDialog();
        }

        public void ShowForm(IWin32Window owner)
        {
            Init();

            this.Show();
        }
        /// <summary>
        /// With isInit false the controls keep whatever was loaded or edited before, so a hidden
        /// and reshown form still shows unsaved edits.
        /// </summary>
        public void ShowForm(IWin32Window owner, Boolean isInit)
        {
            if (isInit)
            {
                Init();
            }
            Show();
        }
        /// <summary>
        /// The order matters. Every list-backed combo box is bound first, then initData applies the
        /// stored values, and only afterwards are dependent controls enabled or cleared from those
        /// loaded values.
        /// </summary>
        public void Init()
        {
            ConstItemDataMng.InitComboBox(cbxDialogType, "MoneyDialogType");

            // Begin and end get separate lists. Binding both to one list object would give them a
            // shared currency manager in the same binding context, so picking a begin time would
            // move the end time too.
            cbxDayPlayBeginTime.DataSource = getTimeData(60);
            cbxDayPlayEndTime.DataSource = getTimeData(60);

            cbxPlayTimeLevel.DataSource = getSoundLevel(8);
            cbxOtherTimeLevel.DataSource = getSoundLevel(8);

            cbxTitleFont.DataSource = new string[] { "8", "9", "10", "11", "12", "13", "14", "15", "16" };
            cbxPrintFont.DataSource = new string[] { "8", "9", "10", "11", "12", "13", "14", "15", "16" };


            ConstItemDataMng.InitComboBox(cbxOtherSoundType, "OtherLedSoundType");

            // Each temporary card-type combo reads its own list for the same reason as the time
            // lists: separate data sources keep the four selections independent.
            List<Pub_ConstItemInfo> cardTypeList = Pub_ConstItemService.ReadInfoListByItemName("临时车");
            ConstItemDataMng.InitComboBox(cbxTempCardTypeA, cardTypeList, "ItemCode", "ItemName");

            List<Pub_ConstItemInfo> cardTypeList2 = Pub_ConstItemService.ReadInfoListByItemName("临时车");
            ConstItemDataMng.InitComboBox(cbxTempCardTypeB, cardTypeList2, "ItemCode", "ItemName");

            List<Pub_ConstItemInfo> cardTypeList3 = Pub_ConstItemService.ReadInfoListByItemName("临时车");
            ConstItemDataMng.InitComboBox(cbxTempCardTypeC, cardTypeList3, "ItemCode", "ItemName");

            List<Pub_ConstItemInfo> cardTypeList4 = Pub_ConstItemService.ReadInfoListByItemName("临时车");
            ConstItemDataMng.InitComboBox(cbxTempCardTypeD, cardTypeList4, "ItemCode", "ItemName");

            // Must follow all DataSource assignments, because assigning a DataSource afterwards
            // would reset the selection that initData restored.
            initData();

            // Each card-type combo is usable only while its matching monthly check box is on.
            cbxTempCardTypeA.Enabled = chkMonthA.Checked;
            cbxTempCardTypeB.Enabled = chkMonthB.Checked;
            cbxTempCardTypeC.Enabled = chkMonthC.Checked;
            cbxTempCardTypeD.Enabled = chkMonthD.Checked;

            txtMonthNoInPayMoney.Enabled = chkMonthNoInPay.Checked;
            txtTempNoInPayMoney.Enabled = chkTempNoInPay.Checked;

            // Sub-options are disabled whenever their parent option is off.
            chkLineSoftNoConfirm.Enabled = chkLineSoftOpenBT.Checked;
            chkMoneyFreeCardSnatch.Enabled = chkMoneyFree.Checked;
            chkOtherAutoPrint.Enabled = chkOtherPrintBill.Checked;

            chkLineTempAutoToFix.Enabled = chkLineFixFullToTemp.Checked;

            // A sub-option is also forced unchecked when its parent is off, so the next save
            // writes "0" for it. For example, chkLineSoftOpenBT off leaves chkLineSoftNoConfirm
            // disabled and stored as "0".
            chkLineSoftNoConfirm.Checked = chkLineSoftOpenBT.Checked ? chkLineSoftNoConfirm.Checked : false;
            chkMoneyFreeCardSnatch.Checked = chkMoneyFree.Checked ? chkMoneyFreeCardSnatch.Checked : false;
            chkOtherAutoPrint.Checked = chkOtherPrintBill.Checked ? chkOtherAutoPrint.Checked : false;

            chkLineTempAutoToFix.Checked = chkLineFixFullToTemp.Checked ? chkLineTempAutoToFix.Checked : false;
            txtAutoDeleteDays.Enabled = chkAutoDeleteInvalidationCar.Checked;
            // The advanced button is enabled only when the current operator code equals this exact
            // string; any other code leaves it disabled.
            if (Pub_OptInfoService.CurOptInfo.OptCode.Equals("888888"))
            {
                BtbAdv.Enabled = true;
            }
            else
            {
                BtbAdv.Enabled = false;
            }
        }

        /// <summary>
        /// Centers the button panel and the three setting panels in the tab area. For example, a
        /// form width of 800 and a panel width of 600 give Left = (800 - 600) / 2 = 100; integer
        /// division drops the half pixel on odd differences.
        /// </summary>
        private void initView()
        {
            this.tbGeneral.Width = this.Width;
            this.tbGeneral.Height = this.Height - panelBottom.Height;
            this.panelButton.Left = (panelBottom.Width - panelButton.Width) / 2;

            this.panelMoneySet.Left = (this.Width - panelMoneySet.Width) / 2;
            this.panelMoneySet.Top = (tbGeneral.Height - panelMoneySet.Height) / 2;

            this.panelOnLineSet.Left = (this.Width - panelOnLineSet.Width) / 2;
            this.panelOnLineSet.Top = (tbGeneral.Height - panelOnLineSet.Height) / 2;

            this.panelOtherSet.Left = (this.Width - panelOtherSet.Width) / 2;
            this.panelOtherSet.Top = (tbGeneral.Height - panelOtherSet.Height) / 2;
        }

        /// <summary>
        /// Each combo gets its list from a separate call so that no two combo boxes share a data
        /// source. These lists must be bound before the loops below apply stored values.
        /// </summary>
        private void initData()
        {
            // Kept disabled here; btnSave_Click relies on this to force the box unchecked before
            // saving.
            CheckMsgLCD.Enabled = false;
            generalList = dataProvide.ReadAllInfoList();


            cbxInMatchModel.DataSource = ZendeVia.GeneralData.GeneralDataInfo.MatchModelList();
            cbxInMatchPrecision.DataSource = ZendeVia.GeneralData.GeneralDataInfo.MatchPrecisionList();

            cbxOutMatchModel.DataSource = ZendeVia.GeneralData.GeneralDataInfo.MatchModelList();
            cbxOutMatchPrecision.DataSource = ZendeVia.GeneralData.GeneralDataInfo.MatchPrecisionList();

            cbxDoubleMatchModel.DataSource = ZendeVia.GeneralData.GeneralDataInfo.MatchModelList();
            cbxDoubleMatchPrecision.DataSource = ZendeVia.GeneralData.GeneralDataInfo.MatchPrecisionList();

            cbxAction.DataSource = ZendeVia.GeneralData.GeneralDataInfo.doActionList();
            cbxSpeed.DataSource = ZendeVia.GeneralData.GeneralDataInfo.InSpeedList();

            cbxOneColor.DataSource = ZendeVia.GeneralData.GeneralDataInfo.ColorList();
            cbxTwoColor.DataSource = ZendeVia.GeneralData.GeneralDataInfo.ColorList();
            cbxThreeColor.DataSource = ZendeVia.GeneralData.GeneralDataInfo.ColorList();
            cbxFourColor.DataSource = ZendeVia.GeneralData.GeneralDataInfo.ColorList();


            // Only controls exactly two levels below each panel are visited, meaning those inside
            // a group box or other child container. Controls placed directly on a panel, or nested
            // deeper, are neither loaded here nor saved by btnSave_Click, so these four loops must
            // match the ones there.
            foreach (Control panel in panelMoneySet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    SetUnitGeneralInfo(control);
                }
            }

            foreach (Control panel in panelOnLineSet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    SetUnitGeneralInfo(control);
                }
            }
            foreach (Control panel in panelOtherSet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    SetUnitGeneralInfo(control);
                }
            }
            foreach (Control panel in panelRecogniseSet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    SetUnitGeneralInfo(control);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Collects one parameter row per supported control across the four panels and writes them
        /// all in a single batch update.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Disabled to block a second click while saving. It is re-enabled only on failure,
            // since success closes the form.
            btnSave.Enabled = false;

            // While CheckMsgLCD stays disabled, as initData leaves it, its box is cleared so the
            // saved value is always "0".
            if (!this.CheckMsgLCD.Enabled)
            {
                this.CheckMsgLCD.Checked = false;
            }

            List<Tcc_GeneralInfo> genList = new List<Tcc_GeneralInfo>();
            Tcc_GeneralInfo generalInfo;
            // Same two-level walk as initData. GetUnitGeneralInfo returns null for labels,
            // unsupported types, unchecked radio buttons and the MoneyFreeCause combo, and those
            // controls are left out of the batch.
            foreach (Control panel in panelMoneySet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    generalInfo = GetUnitGeneralInfo(control);

                    if (generalInfo != null)
                    {
                        genList.Add(generalInfo);
                    }
                }
            }
            foreach (Control panel in panelOnLineSet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    generalInfo = GetUnitGeneralInfo(control);

                    if (generalInfo != null)
                    {
                        genList.Add(generalInfo);
                    }
                }
            }
            foreach (Control panel in panelOtherSet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    generalInfo = GetUnitGeneralInfo(control);

                    if (generalInfo != null)
                    {
                        genList.Add(generalInfo);
                    }
                }
            }
            foreach (Control panel in panelRecogniseSet.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    generalInfo = GetUnitGeneralInfo(control);

                    if (generalInfo != null)
                    {
                        genList.Add(generalInfo);
                    }
                }
            }


            // Every collected row is sent as an update. The runtime values below change only if
            // the whole call reports true.
            bool result = dataProvide.OptBatchDataInfo(DataOptType.Update, genList.AsQueryable());

            if (result)
            {
                Report_SysLogService.SaveSysOptLog("设置车场参数成功");
                SysMessageBox.ShowMessageBoxInfo(this, "参数设置成功");

                // The runtime copies are updated from the controls only after a successful save,
                // so a failed save leaves the running settings untouched.
                ImageHelper.CUR_IMAGEHEAD = txtImageSavePath.Text.Trim();
                Tcc_CommandDataInfo.LineDownLoadToCamera = chkLineDownLoadToCamera.Checked;

                DBAutoBackUp_Thread.AutoDeleteInvalidationCar = chkAutoDeleteInvalidationCar.Checked;
                // The day count is taken from the text box even when automatic deletion is off.
                int autoDeleteDays;
                if (int.TryParse(txtAutoDeleteDays.Text, out autoDeleteDays))
                {
                    DBAutoBackUp_Thread.AutoDeleteDays = autoDeleteDays;
                }

                // Runs only on success, after the batch update and the statics above, and before
                // the form closes.
                Tcc_GeneralParams.GetTccGeneralList();

                this.Close();
            }
            else
            {
                // The form stays open with the values as edited, so the user can retry.
                SysMessageBox.ShowMessageBoxWarning(this, "参数设置失败");
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Maps one control to a parameter row whose ParamName is the control's Tag and whose
        /// ParamType is always "Tcc_General". Returns null when the control is not to be saved.
        /// </summary>
        private Tcc_GeneralInfo GetUnitGeneralInfo(Control control)
        {
            Tcc_GeneralInfo generalInfo = null;

            // Types are compared exactly with GetType(), so a subclass of any listed type matches
            // no branch and is not saved.
            if (control.GetType() == typeof(Label))
            {
                return null;// Label不保存
            }
            else if (control.GetType() == typeof(CustomerTextBox))
            {
                generalInfo = new Tcc_GeneralInfo();
                CustomerTextBox txt = (CustomerTextBox)control;

                // The text is stored exactly as typed, without trimming.
                generalInfo.ParamName = (string)txt.Tag;
                generalInfo.ParamData = txt.Text;
                generalInfo.ParamType = "Tcc_General";
            }
            else if (control.GetType() == typeof(ComboBox))
            {
                // The Tag is read with ToString(), so every ComboBox reached by the panel walks
                // needs a Tag set.
                if (!control.Tag.ToString().Equals("MoneyFreeCause"))// 免费原因 另行保存
                {
                    generalInfo = new Tcc_GeneralInfo();
                    System.Windows.Forms.ComboBox cbx = (System.Windows.Forms.ComboBox)control;

                    generalInfo.ParamName = (string)cbx.Tag;

                    // For a list-bound combo with an item selected, SelectedValue holds the bound
                    // value. With no selection it is null, and the displayed Text is stored instead.
                    if (cbx.SelectedValue != null)
                    {
                        generalInfo.ParamData = (string)cbx.SelectedValue;
                    }
                    else
                    {
                        generalInfo.ParamData = cbx.Text;
                    }

                    generalInfo.ParamType = "Tcc_General";
                }
            }
            else if (control.GetType() == typeof(CheckBox))
            {
                generalInfo = new Tcc_GeneralInfo();
                System.Windows.Forms.CheckBox cbx = (System.Windows.Forms.CheckBox)control;

                generalInfo.ParamName = (string)cbx.Tag;
                // The checked state becomes "1" or "0". Unchecked boxes are still saved, so
                // clearing a box overwrites the stored value.
                generalInfo.ParamData = (cbx.Checked ? "1" : "0");
                generalInfo.ParamType = "Tcc_General";
            }
            else if (control.GetType() == typeof(RadioButton))
            {
                RadioButton r = (RadioButton)control;
                // Only the checked radio button in a group yields a row, so the group's parameter
                // is written once; unchecked buttons return null.
                if (r.Checked)
                {
                    generalInfo = new Tcc_GeneralInfo();
                    generalInfo.ParamName = (string)control.Tag;
                    // The value comes from which of rdo0 to rdo3 is checked, not from r itself.
                    // For example, rdo2 checked gives "2", stored under the Tag of the checked
                    // button.
                    if (rdo0.Checked)
                    {
                        generalInfo.ParamData = "0";
                    }
                    if (rdo1.Checked)
                    {
                        generalInfo.ParamData = "1";
                    }
                    if (rdo2.Checked)
                    {
                        generalInfo.ParamData = "2";
                    }
                    if (rdo3.Checked)
                    {
                        generalInfo.ParamData = "3";
                    }
                    generalInfo.ParamType = "Tcc_General";
                }
            }
            else if (control.GetType() == typeof(System.Windows.Forms.NumericUpDown))
            {
                generalInfo = new Tcc_GeneralInfo();
                System.Windows.Forms.NumericUpDown num = (System.Windows.Forms.NumericUpDown)control;

                generalInfo.ParamName = (string)num.Tag;
                // The decimal value is converted with ToString(), so its formatting follows the
                // current culture.
                generalInfo.ParamData = num.Value .ToString();
                generalInfo.ParamType = "Tcc_General";
            }

            return generalInfo;
        }
    }
}
