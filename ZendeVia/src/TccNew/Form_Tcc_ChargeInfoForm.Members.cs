/*
 * The members of the fee-rule form that its other parts use and that none of them declared: the
 * constructor, the data services, the working fields, the standard-tab rule in focus (curItemInfo,
 * the group-0 twin of curItemInfoC), Init, which the Load handler calls, and initListView, which
 * refills a tab's rule list after every save or delete. Written from those callers and from the
 * fee-rule form Form_Tcc_ChargeInfo, which binds the same combo boxes the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;

namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_ChargeInfoForm : Form
    {
        public Form_Tcc_ChargeInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mode of the rule being edited (0 standard, 1 per entry, 2 day/night, 3 time-based), set
        /// by the mode radios of both tabs from their Tag.
        /// </summary>
        int chargeType = 0;
        /// <summary>
        /// True while the standard tab, or for addFlagC the overtime tab, is in add mode.
        /// </summary>
        bool addFlag = false;
        bool addFlagC = false;
        /// <summary>
        /// Unit of the monthly-rental prices, "月" or "日", as the period radios set it; the
        /// designer checks radioBtnMonth, so it starts as "月".
        /// </summary>
        string MonthOrDay = "月";
        /// <summary>
        /// Rules shown in lvChargeInfo (ChargeGroup 0) and lvChargeInfo_C (ChargeGroup 1).
        /// </summary>
        List<Tcc_ChargeInfo> chargeList = new List<Tcc_ChargeInfo>();
        List<Tcc_ChargeInfo> chargeList_C = new List<Tcc_ChargeInfo>();
        Tcc_ChargeInfo _curItemInfo = null;
        Tcc_ChargeInfo _curItemInfoC = null;

        Tcc_ChargeInfoService _dataProvide = null;
        /// <summary>
        /// 收费标准数据服务
        /// </summary>
        Tcc_ChargeInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;
                }
                return _dataProvide;
            }
        }

        Tcc_UserAreaChargeService _dataUserAreaChargeProvide = null;
        /// <summary>
        /// Links of the standard rules to an area and a vehicle type.
        /// </summary>
        Tcc_UserAreaChargeService dataUserAreaChargeProvide
        {
            get
            {
                if (_dataUserAreaChargeProvide == null)
                {
                    _dataUserAreaChargeProvide = Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
                }
                return _dataUserAreaChargeProvide;
            }
        }

        Tcc_UserAreaChargeCService _dataUserAreaChargeCProvide = null;
        /// <summary>
        /// Links of the overtime rules to an area and a vehicle type.
        /// </summary>
        Tcc_UserAreaChargeCService dataUserAreaChargeCProvide
        {
            get
            {
                if (_dataUserAreaChargeCProvide == null)
                {
                    _dataUserAreaChargeCProvide = Data_Provide<Tcc_UserAreaCharge_C>.GetService() as Tcc_UserAreaChargeCService;
                }
                return _dataUserAreaChargeCProvide;
            }
        }

        Tcc_ChannelInfoService channelDataService = null;
        /// <summary>
        /// 通道数据服务, read by SetChargeRule to find the gates of the chosen area.
        /// </summary>
        Tcc_ChannelInfoService ChannelDataService
        {
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
        }

        Tcc_AreaInfoService _dataAreaProvide = null;
        /// <summary>
        /// 车场区域数据服务, the source of both area combo boxes.
        /// </summary>
        Tcc_AreaInfoService dataAreaProvide
        {
            get
            {
                if (_dataAreaProvide == null)
                {
                    _dataAreaProvide = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
                }
                return _dataAreaProvide;
            }
        }

        /// <summary>
        /// The standard-tab rule, built the same way as curItemInfoC from the main controls and
        /// with ChargeGroup 0: each read re-encodes ChargeParam from the controls of the current
        /// chargeType, and each write fills those controls and the area and vehicle-type combos.
        /// </summary>
        private Tcc_ChargeInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_ChargeInfo();
                }
                _curItemInfo.ChargeName = cbxArea.Text + "-" + cbxCardType.Text;
                _curItemInfo.ChargeType = chargeType;
                _curItemInfo.Remark = "";
                _curItemInfo.ChargeGroup = 0;
                if (chargeType == 0)
                {
                    _curItemInfo.ChargeParam = GetStandrdParam(txtFeeTime.Text, isFeeMoney.Checked, txtMaxMoney.Text, panel1);
                }
                else if (chargeType == 1)
                {
                    _curItemInfo.ChargeParam = GetParamByCount();
                }
                else if (chargeType == 2)
                {
                    _curItemInfo.ChargeParam = GetParamByDayAndNight(txtFeeTime.Text, isFeeMoney.Checked, txtMaxMoney.Text, gbxDay, gbxNight);
                }
                else
                {
                    _curItemInfo.ChargeParam = getParamByTime(txtFeeTime.Text, isFeeMoney.Checked, txtMaxMoney.Text, gbxByTime, chkFee.Checked, chkPTFee.Checked, chkLingFee.Checked);
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    chargeType = _curItemInfo.ChargeType;
                    if (chargeType == 0 && _curItemInfo.ChargeParam != null)
                    {
                        SetStandrdParam(_curItemInfo.ChargeParam);
                    }
                    if (chargeType == 1 && _curItemInfo.ChargeParam != null)
                    {
                        SetParamByCount(_curItemInfo.ChargeParam);
                    }
                    if (chargeType == 2 && _curItemInfo.ChargeParam != null)
                    {
                        SetParamByDayAndNight(_curItemInfo.ChargeParam);
                    }
                    if (chargeType == 3 && _curItemInfo.ChargeParam != null)
                    {
                        SetParamByTime(_curItemInfo.ChargeParam);
                    }
                    List<Tcc_UserAreaCharge> list = dataUserAreaChargeProvide.ReadInfoListByChargeID(_curItemInfo.ChargeID);
                    if (list.Count() > 0)
                    {
                        cbxArea.SelectedValue = list[0].AreaID;
                        cbxCardType.SelectedValue = list[0].CardTypeCode;
                    }
                }
                else
                {
                    clearForm();
                }
            }
        }

        /// <summary>
        /// Binds the area and vehicle-type combos of both tabs, hooks the digits-only filter on
        /// their input boxes, loads the monthly-rental tab and both rule lists, and makes the first
        /// rule of each list current. The overtime tab is loaded first because chargeType is
        /// shared, so it ends on the standard tab's rule, the tab shown on opening.
        /// </summary>
        private void Init()
        {
            // Each combo gets its own list, so their selections do not move together.
            Tcc_UserLibriary.ConstItemDataMng.InitComboBox(cbxCardType, Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "储值车" }), "ItemCode", "ItemName");
            Tcc_UserLibriary.ConstItemDataMng.InitComboBox(cbxCardType_C, Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "储值车" }), "ItemCode", "ItemName");
            cbxArea.ValueMember = "AreaID";
            cbxArea.DisplayMember = "AreaName";
            cbxArea.DataSource = dataAreaProvide.ReadAllInfoQueryable().ToList();
            cbxArea_C.ValueMember = "AreaID";
            cbxArea_C.DisplayMember = "AreaName";
            cbxArea_C.DataSource = dataAreaProvide.ReadAllInfoQueryable().ToList();

            setKeyPressEvent(tabPage1);
            setKeyPressEvent(tabPage2);
            InitMonthCbInfo();

            chargeList_C = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 1).ToList();
            initListView(1, chargeList_C);
            if (lvChargeInfo_C.Items.Count > 0)
            {
                lvChargeInfo_C.ContextMenuStrip = cbxDel;
                lvChargeInfo_C.Items[0].Selected = true;
                btnSave_C.Enabled = true;
                curItemInfoC = (Tcc_ChargeInfo)lvChargeInfo_C.Items[0].Tag;
            }

            chargeList = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 0).ToList();
            initListView(0, chargeList);
            if (lvChargeInfo.Items.Count > 0)
            {
                lvChargeInfo.ContextMenuStrip = cbxDel;
                lvChargeInfo.Items[0].Selected = true;
                btnSave.Enabled = true;
                curItemInfo = (Tcc_ChargeInfo)lvChargeInfo.Items[0].Tag;
            }
        }

        /// <summary>
        /// Refills the rule list of one tab, group 0 the standard list and any other group the
        /// overtime list: one row per rule, showing its name, with the rule itself in the Tag.
        /// </summary>
        private void initListView(int group, List<Tcc_ChargeInfo> list)
        {
            ListView listView = group == 0 ? lvChargeInfo : lvChargeInfo_C;
            listView.BeginUpdate();
            listView.Items.Clear();
            foreach (Tcc_ChargeInfo info in list)
            {
                ListViewItem item = new ListViewItem(info.ChargeName);
                item.Tag = info;
                listView.Items.Add(item);
            }
            listView.EndUpdate();
        }
    }
}
