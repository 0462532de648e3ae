/*
 * Runs one window where staff register an owner, issue one or more plates with lane permissions,
 * and then extend, top up or refund, suspend, restore or cancel a selected vehicle. Saving runs
 * from department to owner to vehicle: SaveDeptInfo yields a department code, SaveUserInfo inserts
 * or updates the owner, and SaveVehicleInfo or UpdateVehicleInfo writes vehicles, lane permissions
 * and reports before queuing whitelist commands. State kept on the form carries an edit between
 * events: oldV holds the owner's first vehicle, and tempVehicleList and tempDeleteList hold plates
 * waiting to be issued or removed. channelList, filled on Load, is needed by every command call,
 * and lazy service properties give each table one cached service.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using Helpers;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using DallaVia;
using System.Text.RegularExpressions;
using ElneRix;
using ConstItemDataMng = Tcc_UserLibriary.ConstItemDataMng;

namespace ZendeVia.Tcc
{
    public partial class Form_VehicleAllInOne : Form
    {

        /// <summary>
        /// Holds the four tab pages, captured on Load, so dgvVehicle_SelectionChanged can insert a
        /// page again after removing it; once a page is removed from TabPages, the control no
        /// longer holds it.
        /// </summary>
        private TabPage[] tabPages = new TabPage[ 4 ];
        /// <summary>
        /// The owner's first stored vehicle, set by initTempVehicleList when an existing owner
        /// number is entered. UpdateVehicleInfo starts from it and issues commands for it, so an
        /// update needs it set first.
        /// </summary>
        private Tcc_VehicleInfo oldV;
        /// <summary>
        /// /权限List集
        /// </summary>
        List<Tcc_VehiclePurviewInfo> vehiclePurviewInfoList;
        /// <summary>
        /// oldPurviewInfoList
        /// </summary>
        List<Tcc_VehiclePurviewInfo> oldPurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
        /// <summary>
        /// 作废权限List集
        /// </summary>
        List<Tcc_VehiclePurviewInfo> deleteVehiclePurviewInfoList;
        /// <summary>
        /// 全部权限集
        /// </summary>
        IQueryable<Tcc_VehiclePurviewInfo> allVehiclePurviewInfoList;
        /// <summary>
        /// 车道
        /// </summary>
        IQueryable<Tcc_ChannelInfo> channelList;
        /// <summary>
        /// 部门Queryable集合
        /// </summary>
        IQueryable<Pub_DeptInfo> iDeptQueryableInfo;
        /// <summary>
        /// 临时车牌List
        /// </summary>
        List<string> tempVehicleList = new List<string>();
        /// <summary>
        /// 待删除车牌List
        /// </summary>
        List<string> tempDeleteList = new List<string>();
        #region 数据服务
        /// <summary>
        /// Backing field of a lazily created service: on first use the getter asks Data_Provide for
        /// the service of the entity type and caches it. The other service properties below follow
        /// the same pattern.
        /// </summary>
        private Tcc_ChannelInfoService channelDataService;
        /// <summary>
        /// 车道服务
        /// </summary>
        private Tcc_ChannelInfoService ChannelDataService
        {
            get
            {
                if ( channelDataService == null )
                {
                    channelDataService =
                        (Tcc_ChannelInfoService)Data_Provide<Tcc_ChannelInfo>.GetService();
                }
                return channelDataService;
            }
            set
            {
                channelDataService = value;
            }
        }
        private Report_AccChangeService accChangeService;
        /// <summary>
        /// 账户变更Service
        /// </summary>
        private Report_AccChangeService AccChangeService
        {
            get
            {
                if ( accChangeService == null )
                {
                    accChangeService = (Report_AccChangeService)Data_Provide<Report_AccChangeInfo>
                        .GetService();
                }
                return accChangeService;
            }
            set
            {
                accChangeService = value;
            }
        }
        private Pub_DeptInfoService deptDataService;
        /// <summary>
        /// 部门信息服务
        /// </summary>
        protected Pub_DeptInfoService DeptDataService
        {
            get
            {
                if ( deptDataService == null )
                {
                    deptDataService = (Pub_DeptInfoService)Data_Provide<Pub_DeptInfo>
                        .GetService();
                }
                return deptDataService;
            }
            set
            {
                deptDataService = value;
            }
        }
        private Tcc_VehiclePurviewService vehiclePurviewService;
        /// <summary>
        /// 车辆通道权限服务
        /// </summary>
        private Tcc_VehiclePurviewService VehiclePurviewService
        {
            get
            {
                if ( vehiclePurviewService == null )
                    vehiclePurviewService =
                        (Tcc_VehiclePurviewService)Data_Provide<Tcc_VehiclePurviewInfo>
                        .GetService();
                return vehiclePurviewService;
            }
            set
            {
                // Assigning null disposes the held service before clearing the field, and the
                // getter then creates a new one on the next access; assigning a non-null value
                // only replaces the field.
                if ( vehiclePurviewService != null && value == null )
                    vehiclePurviewService.Dispose();
                vehiclePurviewService = value;
            }
        }
        private Pub_UseBaseInfoService userDataService;
        /// <summary>
        /// 人员基础数据服务
        /// </summary>
        private Pub_UseBaseInfoService UserDataService
        {
            get
            {
                if ( userDataService == null )
                {
                    userDataService =
                       (Pub_UseBaseInfoService)Data_Provide<Pub_UseBaseInfo>
                       .GetService();
                }
                return userDataService;
            }
            set
            {
                userDataService = value;
            }
        }
        /// <summary>
        /// 数据服务
        /// </summary>
        private Tcc_VehicleInfoService dataProvide;
        /// <summary>
        /// 数据服务
        /// </summary>
        Tcc_VehicleInfoService DataProvide
        {
            get
            {
                if ( dataProvide == null )
                {
                    dataProvide =
                        (Tcc_VehicleInfoService)Data_Provide<Tcc_VehicleInfo>.GetService();
                }
                return dataProvide;
            }
            set { dataProvide = value; }
        }

        private Report_VehicleInService inInfoService;
        /// <summary>
        /// 停车信息服务
        /// </summary>
        private Report_VehicleInService InInfoService
        {
            get
            {
                if ( inInfoService == null )
                {
                    inInfoService =
                        (Report_VehicleInService)Data_Provide<Report_VehicleInInfo>.GetService();
                }
                return inInfoService;
            }
            set
            {
                // Same release rule as VehiclePurviewService: setting null disposes the current
                // instance before the field is cleared.
                if ( inInfoService != null && value == null )
                {
                    inInfoService.Dispose();
                }
                inInfoService = value;
            }
        }
        #endregion

        public Form_VehicleAllInOne()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
            // An empty-string Tag makes radioButton6_CheckedChanged skip its date math until a
            // grid row supplies a start date. It also keeps its Tag.ToString() call from meeting
            // null.
            dtpBegDenyTime.Tag = "";
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click( object sender , EventArgs e )
        {
            string RegisterMessage = "";
            // The DOG business check runs first. If it fails, the message is shown, the close
            // confirmation is turned off so nothing interrupts the exit, and the whole application
            // ends.
            if ( !Tcc_UserLibriary.CommFun.DOG .getInstance() .CheckDogBusiness( ref RegisterMessage ) )
            {
                SysMessageBox.ShowMessageBoxError( this , RegisterMessage );
                ConstItemDataMng.ShowCloseConfirmDialog = false;
                Application.Exit();
                return;
            }
            // The steps run in dependency order: the owner row needs the department code, and the
            // vehicle needs the owner row (its UserID, UserNo and DeptCode). A step that fails
            // stops the chain.
            string DeptCode = string.Empty;
            //保存人员信息
            if ( SaveDeptInfo( ref DeptCode ) )
            {
                Pub_UseBaseInfo user = SaveUserInfo( DeptCode );
                //保存车辆权限信息
                if ( user != null )
                {
                    SaveVehicleInfo( user );
                }
            }

        }

        /// <summary>
        /// 保存车辆信息
        /// </summary>
        /// <returns></returns>
        private bool SaveVehicleInfo( Pub_UseBaseInfo user )
        {
            Tcc_VehicleInfo v = new Tcc_VehicleInfo();

            // Flag 1 marks a new issue, so doValidate also rejects a main plate that is already
            // stored. It also prunes both pending plate lists against the database.
            if ( doValidate( 1 ) )
            {
                // The main plate is issued on its own below, so it is taken out of the extra-plate
                // list; otherwise the loop further down would insert it a second time.
                if ( tempVehicleList.Contains( CarNumHelper.CheckCarNum( cbxVehicleNo .Text ) ) )
                {
                    tempVehicleList .Remove( CarNumHelper.CheckCarNum( cbxVehicleNo .Text ) );
                }
                // A fresh permission list, so the first whitelist command below carries only this
                // vehicle's lanes.
                vehiclePurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
                getNewVehicle( user , CarNumHelper.CheckCarNum( cbxVehicleNo .Text ) , ref v );
                // The vehicle row is inserted before its permissions, which are then built from
                // v.VehicleID.
                DataProvide .OptOneDataInfo( DataOptType.Insert , v );
                Report_SysLogService.SaveSysOptLog( "发行车辆" + cbxVehicleNo.Text );
                // A deposit above zero is recorded as an account change with code "00"; a zero
                // deposit leaves no record.
                if ( v.Foregifts > 0 )
                {
                    saveAccChangeReport( v , v.Foregifts , "00" );
                }
                Tcc_ChannelInfo info;
                // Each checked lane in lvChannel becomes one permission row. Each item's Tag holds
                // the channel object set up by initListView.
                foreach ( ListViewItem item in lvChannel .Items )
                {
                    info = item .Tag as Tcc_ChannelInfo;
                    if ( item .Checked )
                    {
                        vehiclePurviewInfoList .Add( new Tcc_VehiclePurviewInfo( v .VehicleID , info .ChannelID , "" ) );
                    }
                }
                VehiclePurviewService .OptBatchDataInfo( DataOptType.Update , vehiclePurviewInfoList .AsQueryable() );
                ReportDataMng .saveLossOptReport( v , "01" );

                // Queues an add-whitelist command for the main plate at common level. channelList,
                // loaded during Load, supplies the lanes known to Tcc_CommandDataMng.
                Tcc_CommandDataMng.CreateSaveWListCommandInfo( v , vehiclePurviewInfoList, channelList.ToList(),
                     DeviceCmdLevel.Level_Max, "增加白名单", 0 );

                // Each extra plate becomes its own vehicle row for the same owner. It takes dates,
                // type, deposit and balance from the same form fields, gets its own permission
                // list from the same checked lanes, and gets its own whitelist command.
                if ( tempVehicleList .Count > 0 )
                {
                    #region 发行多余的车辆
                    foreach ( string item in tempVehicleList )
                    {
                        v = new Tcc_VehicleInfo();
                        getNewVehicle( user , item , ref v );
                        DataProvide .OptOneDataInfo( DataOptType.Insert , v );
                        ReportDataMng .saveLossOptReport( v , "01" );
                        List<Tcc_VehiclePurviewInfo> purviewList = new List<Tcc_VehiclePurviewInfo>();
                        foreach ( ListViewItem item2 in lvChannel .Items )
                        {
                            info = item2 .Tag as Tcc_ChannelInfo;
                            if ( item2 .Checked )
                            {
                                purviewList .Add( new Tcc_VehiclePurviewInfo( v .VehicleID , info .ChannelID , "" ) );
                            }
                        }
                        VehiclePurviewService .OptBatchDataInfo( DataOptType.Update , purviewList .AsQueryable() );
                        
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(  v , purviewList, channelList.ToList(), 
                           DeviceCmdLevel.Level_Max, "增加白名单", 0 );
                    }
                    #endregion
                }
                // After an issue, type and validity are locked; initView below unlocks them again
                // for the next entry.
                cbxUserType .Enabled = false;
                dtpBegDate .Enabled = false;
                dtpEndDate .Enabled = false;

                // v is the last vehicle written here, which is the last extra plate when there
                // were any.
                DallaViaervices.ChangeVehicleCodeType( v );
                SysMessageBox.ShowMessageBoxInfo( this , "车辆信息保存成功" );
                initView();
            }
            // The result is true even when validation failed; btnSave_Click does not read it.
            return true;
        }
        /// <summary>
        /// 更新车辆信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private bool UpdateVehicleInfo( Pub_UseBaseInfo user )
        {
            Tcc_VehicleInfo v = new Tcc_VehicleInfo();

            // Flag 0 skips the already-issued check, because the main plate belongs to the vehicle
            // being edited.
            if ( doValidate( 0 ) )
            {
                if ( tempVehicleList .Contains( CarNumHelper.CheckCarNum( cbxVehicleNo .Text ) ) )
                {
                    tempVehicleList .Remove( CarNumHelper.CheckCarNum( cbxVehicleNo .Text ) );
                }
                // The edit starts from the stored vehicle, so every field except plate and remark
                // keeps its stored value; type, dates and money are locked in update mode.
                v = oldV;
                oldV = copyVehicleValues( v );
                v .VehicleNo = CarNumHelper.CheckCarNum( cbxVehicleNo .Text );
                v .Remark = txtRemark .Text;
                DataProvide .OptOneDataInfo( DataOptType.Update , v );
                // updateCarNum runs after the row update and carries in-park records and the PM
                // record over when the plate text changed.
                updateCarNum( v );
                DallaViaervices.ChangeVehicleCodeType( v );
                vehiclePurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
                deleteVehiclePurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
                // Splits every lane by its checkbox into a permission to write (checked) or one to
                // remove (unchecked), both keyed on oldV.VehicleID.
                Tcc_ChannelInfo info;
                foreach ( ListViewItem item in lvChannel .Items )
                {
                    info = item .Tag as Tcc_ChannelInfo;
                    if ( item .Checked )
                    {
                        vehiclePurviewInfoList .Add( new Tcc_VehiclePurviewInfo( oldV.VehicleID , info .ChannelID , "" ) );
                    }
                    else
                    {
                        deleteVehiclePurviewInfoList .Add( new Tcc_VehiclePurviewInfo( oldV.VehicleID , info .ChannelID , "" ) );
                    }
                }
                // Queues an add-whitelist command for the edited vehicle at common level. It then
                // queues a delete-whitelist command at medium level, built from the lane
                // permissions stored before this save changes them.
                Tcc_CommandDataMng.CreateSaveWListCommandInfo(  v , vehiclePurviewInfoList, channelList.ToList(), DeviceCmdLevel.Level_Max, 
                    "增加白名单", 0 );

                List<Tcc_VehiclePurviewInfo> vehiclePurview = VehiclePurviewService.ReadInfoListByVehicleID(oldV.VehicleID);
                Tcc_CommandDataMng.CreateSaveWListCommandInfo( oldV , vehiclePurview, channelList.ToList(), DeviceCmdLevel.Level_Max,
                      "删除白名单", 0 );
                Report_SysLogService .SaveSysOptLog( "修改车辆" + oldV.VehicleNo );
                ReportDataMng .saveLossOptReport( v , "06" );
                // Read after the commands above.
                oldPurviewInfoList = VehiclePurviewService.ReadInfoListByVehicleID(oldV.VehicleID);
 
                 
                 #region 更新车牌号已经过的车辆
                // Plates removed with btnDelete are deleted now. Each vehicle is read before its
                // row is deleted, because its VehicleID is still needed to look up permissions and
                // build the delete-whitelist command.
                if ( tempDeleteList .Count > 0 )
                {
                    Tcc_VehicleInfo vehicleInfoTemp  =null;
                    List<Tcc_VehiclePurviewInfo> list  =null ;
                    foreach ( string deleteItem in tempDeleteList )
                    {
                        vehicleInfoTemp = DataProvide .ReadOneInfoByCarNum( deleteItem );
                        SqlHelper .ExecuteNonQuery( Db_Manager .SqlConnectString , "delete from Tcc_VehicleInfo where VehicleNo = @VehicleNo " ,
                            new SqlParameter[] { new SqlParameter( "@VehicleNo" , deleteItem ) } );
                        list = VehiclePurviewService .ReadInfoListByVehicleID( vehicleInfoTemp.VehicleID );
                        ReportDataMng .saveLossOptReport( vehicleInfoTemp , "10" );
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(  vehicleInfoTemp , list, channelList.ToList(), 
                            DeviceCmdLevel.Level_Max, "删除白名单", 0 );
                    }
                    // Cleared so that a second save does not try to delete the same plates again.
                    tempDeleteList .Clear();
                }
                #endregion

                #region 发行多余的车辆
                // Extra plates are issued the same way as in SaveVehicleInfo: each pending plate
                // gets a vehicle row, permissions from the checked lanes and an add-whitelist
                // command.
                if ( tempVehicleList .Count > 0 )
                {
                    foreach ( string item in tempVehicleList )
                    {
                        v = new Tcc_VehicleInfo();
                        getNewVehicle( user , item , ref v );
                        DataProvide .OptOneDataInfo( DataOptType.Insert , v );
                        ReportDataMng .saveLossOptReport( v , "01" );
                        List<Tcc_VehiclePurviewInfo> purviewList = new List<Tcc_VehiclePurviewInfo>();
                        foreach ( ListViewItem item2 in lvChannel .Items )
                        {
                            info = item2 .Tag as Tcc_ChannelInfo;
                            if ( item2 .Checked )
                            {
                                purviewList .Add( new Tcc_VehiclePurviewInfo( v .VehicleID , info .ChannelID , "" ) );
                            }
                        }
                        VehiclePurviewService .OptBatchDataInfo( DataOptType.Update , purviewList .AsQueryable() );
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(  v , purviewList, channelList.ToList(), 
                            DeviceCmdLevel.Level_Max, "增加白名单", 0 );
                    }
                }
                #endregion
                cbxUserType .Enabled = false;
                dtpBegDate .Enabled = false;
                dtpEndDate .Enabled = false;

                // Removes stored permissions for unchecked lanes, then writes those for checked
                // lanes. The two lists never share a lane, because each list item went into
                // exactly one of them.
                VehiclePurviewService .OptBatchDataInfo( DataOptType.Delete , deleteVehiclePurviewInfoList.AsQueryable() , true );

                 VehiclePurviewService .OptBatchDataInfo( DataOptType.Update , vehiclePurviewInfoList .AsQueryable() );

                SysMessageBox .ShowMessageBoxInfo( this , "车辆信息保存成功" );
                initView();

                return true;
            }
            // Returned only when doValidate rejects the input; by then nothing has been written to
            // the database.
            return false;
        }

        private static Tcc_VehicleInfo copyVehicleValues( Tcc_VehicleInfo source )
        {
            Tcc_VehicleInfo copy = new Tcc_VehicleInfo();
            foreach ( PropertyInfo p in typeof( Tcc_VehicleInfo ).GetProperties() )
            {
                if ( p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                    && ( p.PropertyType.IsValueType || p.PropertyType == typeof( string ) ) )
                {
                    p.SetValue( copy , p.GetValue( source , null ) , null );
                }
            }
            return copy;
        }

        private void updateCarNum( Tcc_VehicleInfo currentVehicle )
        {
            // Acts only when the plate text differs from oldV's and the old plate is not queued
            // for deletion.
            if ( !oldV.VehicleNo .Equals( currentVehicle.VehicleNo ) && !tempDeleteList
                .Contains( oldV.VehicleNo ) )
            {
                // Gathers what the plate change needs: in-park records under the old and the new
                // plate, the PM record kept under the old plate, the owner row, and the owner's
                // current in-park vehicle count. That count limits how many records may keep the
                // vehicle's own type.
                List<Report_VehicleInInfo> reportInVehiclerInfoList =
                    InInfoService .ReadInfoListByVehicleNo( oldV.VehicleNo );
                List<Tcc_VehicleInfo> list = DataProvide.ReadInfoListByUserID(currentVehicle.UserID).ToList();
                Tcc_OnePMVehicleInfo PMVehicleInfo = Tcc_OnePMVehicleInfoService
                    .ReadOnePMVehicleInfo(oldV.VehicleNo);
                List<Report_VehicleInInfo> reportInVehiclerCarNumList =
                    InInfoService .ReadInfoListByVehicleNo( currentVehicle.VehicleNo );
                Pub_UseBaseInfo pubUseBaseInfo = Pub_UseBaseInfoService .ReadUserInfo(
                    currentVehicle.UserID );
                int count = InInfoService.ReadVehiclerCount(currentVehicle.UserNo);
                string tempCardName = string.Empty;
                // Records still under the old plate are switched to the code returned by
                // Form_Tcc_VehicleInfoForm.GetMonthToTempCardTypeCode and to its name. The hex
                // code string is parsed in base 16, so "37" is stored as byte 55.
                if ( reportInVehiclerInfoList.Count() > 0 )
                {

                    foreach ( Report_VehicleInInfo item in reportInVehiclerInfoList )
                    {
                        item .CardTypeCode = Convert .ToByte( Form_Tcc_VehicleInfoForm
                            .GetMonthToTempCardTypeCode( currentVehicle.CardTypeCode , out tempCardName ) , 16 );
                        item .UserTypeName = tempCardName;
                    }
                    InInfoService .OptBatchDataInfo( DataOptType.Update , new List<Report_VehicleInInfo>(
                        reportInVehiclerInfoList ) .AsQueryable() );
                }
                bool isFirst;
                // Among records under the new plate, the first one that entered before the PM
                // record's PayEndTime takes over that PM record by giving it the new plate.
                // isFirst stays true if none qualifies or there is no PM record.
                if ( reportInVehiclerCarNumList.Count() > 0 )
                {
                    
                    isFirst = true;
                    IEnumerator currentReport = reportInVehiclerCarNumList.GetEnumerator();
                    while ( currentReport .MoveNext() )
                    {
                        if (PMVehicleInfo != null)
                        {
                            if (isFirst && PMVehicleInfo.PayEndTime > ((Report_VehicleInInfo)currentReport.Current).InTime)
                            {
                                PMVehicleInfo.VehicleNo = currentVehicle.VehicleNo;
                                Tcc_OnePMVehicleInfoService.SaveOnePMVehicleInfo(PMVehicleInfo);
                                isFirst = false;
                            }
                        }
                        // A record keeps the vehicle's own type only if it entered within
                        // BeginDate..EndDate and the owner's count is below VehicleCount. For
                        // example, with VehicleCount 2 a count of 1 qualifies, while a count of 2
                        // falls back to the temporary type.
                        if (( (Report_VehicleInInfo)currentReport.Current ).InTime >=
                            currentVehicle .BeginDate && 
                            ( (Report_VehicleInInfo)currentReport.Current ).InTime <=
                            currentVehicle .EndDate
                            && count < pubUseBaseInfo.VehicleCount )
                        {
                            ( (Report_VehicleInInfo)currentReport.Current ).CardTypeCode = Convert
                                .ToByte( currentVehicle.CardTypeCode , 16 );
                            ( (Report_VehicleInInfo)currentReport.Current ).UserTypeName =
                                Pub_ConstItemService.GetUserTypeName(currentVehicle.CardTypeCode);

                        }
                        else
                        {
                            ( (Report_VehicleInInfo)currentReport.Current ).CardTypeCode = Convert
                                .ToByte( Form_Tcc_VehicleInfoForm.GetMonthToTempCardTypeCode( 
                                    currentVehicle.CardTypeCode , out tempCardName ) , 16 );
                            ( (Report_VehicleInInfo)currentReport.Current ).UserTypeName =
                                                                        tempCardName;
                        }
                    }
                    // No record took over the PM record, so the one stored under the old plate is
                    // removed.
                    if( isFirst )
                    {
                        Tcc_OnePMVehicleInfoService.DeleteOnePMVehicleInfo(oldV.VehicleNo);
                    }
                    // All records under the new plate are written back in one batch, and the plate
                    // change is logged.
                    InInfoService .OptBatchDataInfo( DataOptType.Update , new List<Report_VehicleInInfo>(
                        reportInVehiclerCarNumList ) .AsQueryable() );
                    Report_SysLogService .SaveSysOptLog( string .Format( "车牌{0}更改为{1}" , oldV.VehicleNo , currentVehicle.VehicleNo ) );
                }
            }
        }
        /// <summary>
        /// 创建车辆对象
        /// </summary>
        /// <param name="user">人员数据</param>
        /// <param name="vehicleNo">车牌数据</param>
        /// <param name="v">车辆对象</param>
        private void getNewVehicle( Pub_UseBaseInfo user , string vehicleNo , ref Tcc_VehicleInfo v )
        {
            // Fills a new vehicle from the owner and the current form fields. OpenRule,
            // VehicleModel and UseState get fixed codes; UseState "01" is shown as 正常 by
            // dgvVehicle_CellFormatting.
            v .UserID = user .UserID;
            v .OpenRule = "01";
            // An empty deposit box leaves Foregifts at its default. Any other text must parse as a
            // decimal, or decimal.Parse throws.
            if ( txtForegifts .Text != string .Empty )
            {
                v .Foregifts = decimal .Parse( txtForegifts .Text );
            }
            // Validity runs from the beginning of the begin day to the end of the end day, as
            // DateFormat computes them.
            v .BeginDate = DateFormat.GetDayBeginDate( dtpBegDate .Value );
            v .EndDate = DateFormat.GetDayEndDate( dtpEndDate .Value );
            v .Remark = txtRemark .Text;
            v .StationNo = "";
            v .VehicleColor = "";
            v .VehicleNo = vehicleNo;
            v .VehicleModel = "01";
            v .UseState = "01";
            // An empty or blank balance box counts as 0.
            v .AccountMoney = decimal .Parse( txtAccountMoney .Text.Trim() .Equals( "" ) ? "0" :
                txtAccountMoney .Text );
            v .CardTypeCode = cbxUserType .SelectedValue as string;
            v .ChangeTime = System .DateTime .Now;
            // Both the last operator and the issuing operator are set to the operator currently
            // logged in.
            v .OptCode = Pub_OptInfoService .CurOptInfo .OptCode;
            v .PublishOptCode = Pub_OptInfoService .CurOptInfo .OptCode;
            v .UserName = user .UserName;
            v .UserNo = user .UserNo;
            v .DeptCode = user .DeptCode;
            v .PublishTime = System .DateTime .Now;
        }

        /// <summary>
        /// 保存人员数据
        /// </summary>
        /// <param name="deptCode">部门编码</param>
        /// <returns></returns>
        private Pub_UseBaseInfo SaveUserInfo( string deptCode )
        {
            string UserNo = cbxUserNo.Text;
            // Owner numbers must be exactly 8 characters. getAutoMaxUserNo pads to 8 digits to
            // match, and cbxUserNo_KeyPress admits only digits.
            if ( UserNo.Length != 8 )
            {
                SysMessageBox.ShowMessageBoxInfo( this , "人员编号必须为8位长度" );
                return null;
            }
            // Counting rows by UserNo decides between updating the existing owner and inserting a
            // new one.
            int isFound = (int)SqlHelper.ExecuteScalar( Db_Manager.SqlConnectString ,
                "select count(1) from Pub_UseBaseInfo where UserNo=@UserNo" ,
                new SqlParameter[] { new SqlParameter( "@UserNo" , UserNo ) } );
            if ( isFound > 0 )
            {
                if ( SqlHelper.ExecuteNonQuery( Db_Manager.SqlConnectString ,
                    "update Pub_UseBaseInfo set UserName = @UserName,DeptCode=@DeptCode,Tels=@Tels,ID_Card=@ID_Card,Sexs=@Sexs,Addres=@Addres,VehicleCount=@VehicleCount where UserNo=@UserNo" ,
                    new SqlParameter[] {
                        new SqlParameter( "@UserName" , txtUserName .Text ) ,
                        new SqlParameter( "@DeptCode" , deptCode ) ,
                        new SqlParameter( "@Tels" , txtTel .Text ) ,
                        new SqlParameter( "@ID_Card" , txtIdCard .Text ) ,
                        new SqlParameter( "@Sexs" , rdoMan .Checked ? "01" : "02" ) ,
                        new SqlParameter( "@Addres" , txtAddress .Text ) ,
                        new SqlParameter( "@VehicleCount" , txtVehicleCount.Text ) ,
                        new SqlParameter( "@UserNo" , cbxUserNo .Text ) } ) > 0 )
                {
                    // When a row changed, the owner is read back by number, so the caller gets the
                    // stored object with its UserID.
                    return UserDataService .ReadOneInfo( cbxUserNo .Text );
                }
            }
            else if ( SqlHelper.ExecuteNonQuery( Db_Manager.SqlConnectString ,
                "insert into Pub_UseBaseInfo(UserID,UserNo,UserName,DeptCode,Tels,ID_Card,BirthDate,Sexs,Addres,VehicleCount) values(@UserID,@UserNo,@UserName,@DeptCode,@Tels,@ID_Card,getdate(),@Sexs,@Addres,@VehicleCount)" ,
                new SqlParameter[] {
                    new SqlParameter( "@UserID" , Guid .NewGuid() ) ,
                    new SqlParameter( "@UserNo" , cbxUserNo .Text ) ,
                    new SqlParameter( "@UserName" , txtUserName .Text ) ,
                    new SqlParameter( "@DeptCode" , deptCode ) ,
                    new SqlParameter( "@Tels" , txtTel .Text ) ,
                    new SqlParameter( "@ID_Card" , txtIdCard .Text ) ,
                    new SqlParameter( "@Sexs" , rdoMan .Checked ? "01" : "02" ) ,
                    new SqlParameter( "@Addres" , txtAddress .Text ) ,
                    new SqlParameter( "@VehicleCount" , txtVehicleCount .Text ) } ) > 0 )
            {
                // A new owner gets a fresh Guid as UserID and the server time as BirthDate, and is
                // then read back by number.
                return UserDataService .ReadOneInfo( cbxUserNo .Text );
            }
            // Null when the update or insert changed no row; both callers then skip the vehicle
            // step.
            return null;
        }

        /// <summary>
        /// 保存部门数据
        /// </summary>
        /// <param name="DeptCode"></param>
        /// <returns></returns>
        private bool SaveDeptInfo( ref string DeptCode )
        {
            // The department is optional: blank text yields an empty code and success.
            string Ufileds = cbxDept .Text.Trim();
            if ( !Ufileds .Equals( "" ) )
            {
                // Looks up the code by exact department name; an unknown name produces a new
                // department.
                DeptCode = (string)SqlHelper.ExecuteScalar( Db_Manager.SqlConnectString ,
                    "select DeptCode from Pub_DeptInfo where DeptName=@DeptName" ,
                    new SqlParameter[] { new SqlParameter( "@DeptName" , cbxDept.Text ) } );
                if ( DeptCode == null || DeptCode .Equals( "" ) )
                {
                    // The new code is "D0000" followed by the count of codes containing D. For
                    // example, with 3 such codes the new one is D00003. The method's result is
                    // then whether the insert changed a row.
                    DeptCode = "D0000" + SqlHelper.ExecuteScalar( Db_Manager.SqlConnectString , "select count(1) from Pub_DeptInfo where DeptCode like '%D%'" , new SqlParameter[ 0 ] );
                    return SqlHelper .ExecuteNonQuery( Db_Manager .SqlConnectString , "insert into Pub_DeptInfo (DeptCode,DeptName) values(@DeptCode,@DeptName)" ,
                        new SqlParameter[] { new SqlParameter( "@DeptCode" , DeptCode ) , new SqlParameter( "@DeptName" , Ufileds ) } ) > 0;
                }
            }
            else
            {
                DeptCode = "";
            }
            return true;
        }
        /// <summary>
        /// 临时添加多车牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOtherCarNum_Click( object sender , EventArgs e )
        {
            // Plates are normalised by CarNumHelper.CheckCarNum and must be at least 7 characters
            // long afterwards.
            string tempCarNum = CarNumHelper.CheckCarNum( cbxOtherVehicle.Text );
            //检查车牌长度
            if ( tempCarNum.Length < 7 )
            {
                SysMessageBox.ShowMessageBoxInfo( this , "车牌号码必须大于等于7位" );
                cbxOtherVehicle.Focus();
                return;
            }
            // A plate that is already stored is refused, matching doValidate's check on the main
            // plate.
            int isFound = (int)SqlHelper.ExecuteScalar( Db_Manager.SqlConnectString , "select count(1) from Tcc_VehicleInfo where VehicleNo=@VehicleNo" ,
                new SqlParameter[] { new SqlParameter( "@VehicleNo" , CarNumHelper.CheckCarNum( cbxOtherVehicle.Text ) ) } );
            //保存车牌信息
            if ( isFound > 0 )
            {
                SysMessageBox .ShowMessageBoxWarning( this , "该车辆已经在车场发行，不能重复发行" );
                return;
            }
            if ( tempVehicleList.Contains( tempCarNum ) )
            {
                SysMessageBox .ShowMessageBoxWarning( this , "该车辆已经添加，不能重复添加" );
                return;
            }

            // Adding a plate also cancels a pending deletion of the same plate made earlier with
            // btnDelete.
            tempVehicleList.Add( tempCarNum );
            tempDeleteList.Remove( tempCarNum );

            // DataSource is set to null before binding the same list again, because assigning an
            // identical list reference does not refresh the combo box items.
            cbxHasVehicle .DataSource = null;
            cbxHasVehicle .DataSource = tempVehicleList;
            if ( cbxHasVehicle.Items.Count > 0 )
            {
                cbxHasVehicle .SelectedIndex = 0;
            }

            SysMessageBox .ShowMessageBoxInfo( this , "添加成功，点击保存后生效" );
            cbxOtherVehicle.Text = Tcc_GeneralParams.FirstVehicleNo;
        }
        /// <summary>
        /// 临时删车牌号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click( object sender , EventArgs e )
        {
            if ( tempVehicleList.Count <= 0 )
            {
                SysMessageBox .ShowMessageBoxInfo( this , "没有可删除的车牌号码" );
                return;
            }
            // At least one plate must remain in the owner's list.
            if ( tempVehicleList.Count == 1 )
            {
                SysMessageBox .ShowMessageBoxInfo( this , "最后一个车牌号码不能删除" );
                return;
            }
            // The selected plate moves from the pending list to the delete list. The row itself is
            // deleted only when UpdateVehicleInfo runs.
            tempVehicleList.Remove( cbxHasVehicle.Text );
            tempDeleteList.Add( cbxHasVehicle.Text );

            cbxHasVehicle .DataSource = null;
            cbxHasVehicle .DataSource = tempVehicleList;
            if ( cbxHasVehicle.Items.Count > 0 )
            {
                cbxHasVehicle .SelectedIndex = 0;
            }

            SysMessageBox .ShowMessageBoxInfo( this , "删除成功，点击保存后生效" );
        }
        /// <summary>
        /// 窗体Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_VehicleAllInOne_Load( object sender , EventArgs e )
        {
            //初始化月租，免费，储值，临时车类型
            List<Pub_ConstItemInfo> pubConstItemList =
                Pub_ConstItemService.ReadInfoListByItemName( new string[]{"月租车", "免费车", "储值车",
                        "临时车"} );
            // cbxUserType is filled with the four vehicle types looked up by item name. ItemCode
            // is the value that getNewVehicle stores in CardTypeCode.
            ConstItemDataMng.InitComboBox( cbxUserType , pubConstItemList , "ItemCode" , "ItemName" );
            ConstItemDataMng.InitComboBox( cbxVehicleNo , ConstItemDataMng.VehicleNoFirstChs );
            // cbxOtherVehicle gets a copy of the prefix array rather than the same array instance
            // used by cbxVehicleNo.
            string[] tempArray = new string[ ConstItemDataMng.VehicleNoFirstChs.Length ];
            Array.Copy( ConstItemDataMng.VehicleNoFirstChs , tempArray , ConstItemDataMng.VehicleNoFirstChs.Length );
            ConstItemDataMng.InitComboBox( cbxOtherVehicle , tempArray );
            // Tab pages are captured before any are removed; the tabPages array has room for four.
            for ( int i = 0; i < tabControlEx1.TabPages.Count; i++ )
            {
                tabPages[ i ] = tabControlEx1.TabPages[ i ];
            }
            if ( cbxUserType.Items.Count > 0 )
            {
                cbxUserType .SelectedIndex = 0;
            }
            // initView resets the entry area. initListView then loads the lanes that later saves
            // and whitelist commands rely on.
            initView();
            initListView();
        }
        /// <summary>
        /// 车辆发行界面
        /// </summary>
        private void initView()
        {
            // Puts the form back in issue mode: fields unlocked, Save enabled, Update disabled.
            cbxUserNo.Enabled = true;
            dtpBegDate.Enabled = true;
            dtpEndDate.Enabled = true;
            cbxUserType.Enabled = true;
            txtForegifts.Enabled = true;
            txtAccountMoney.Enabled = true;
            cbxOtherVehicle.Text = Tcc_GeneralParams.FirstVehicleNo;
            cbxVehicleNo.Text = Tcc_GeneralParams.FirstVehicleNo;
            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable();
            cbxDept .InitTree( iDeptQueryableInfo );
            // Setting the text raises cbxUserNo_TextChanged, which loads an owner only if that
            // 8-digit number already exists.
            tempVehicleList = new List<string>();
            tempDeleteList.Clear();
            cbxUserNo .Text = getAutoMaxUserNo();
            dtpEndDate .Value = DateTime .Now .AddMonths( 1 );
            txtAccountMoney .Text = "0";
            txtAddress .Clear();
            txtForegifts .Text = "0";
            txtIdCard .Clear();
            txtRemark .Clear();
            txtTel .Clear();
            txtUserName .Clear();
            txtVehicleCount .Text = "1";
            dtpBegDate .Value = DateTime .Now;
            cbxHasVehicle.DataSource = null;
            btnSave .Enabled = true;
            btnUpdate .Enabled = false;
        }

        /// <summary>
        /// 初始化ListView集
        /// </summary>
        private void initListView()
        {
            lvChannel.Items.Clear();
            // Loads every permission once; initLVChannel filters it per vehicle.
            allVehiclePurviewInfoList = VehiclePurviewService.ReadAllInfoQueryable();
            channelList = ChannelDataService.ReadAllInfoQueryable();
            // With no channel query, the list stays empty.
            if ( channelList == null )
            {
                return;
            }
            ListViewItem item;
            foreach ( Tcc_ChannelInfo info in channelList )
            {
                item = new ListViewItem( new string[] { info .ChannelName , Pub_ConstItemService .GetItemName( "InOutSign" , info .InOutSign ) } );
                item .Tag = info;
                // New issues default to all lanes allowed.
                item.Checked = true;
                lvChannel.Items.Add( item );
            }
        }

        /// <summary>
        /// 初始化车道允许集
        /// </summary>
        /// <param name="vehicleId">车辆编号</param>
        private void initLVChannel( Guid vehicleId )
        {
            IQueryable<Tcc_VehiclePurviewInfo> currentVehiclePurviewInfoList;
            try
            {
                // The filter is evaluated when Count() enumerates it, which happens once per lane
                // item below.
                currentVehiclePurviewInfoList = allVehiclePurviewInfoList.Where( p => ( p.VehicleID == vehicleId ) );
                Tcc_ChannelInfo channelInfo;
                foreach ( ListViewItem item in lvChannel.Items )
                {
                    channelInfo = item.Tag as Tcc_ChannelInfo;
                    if ( currentVehiclePurviewInfoList != null )
                    {
                        // A lane is checked when at least one stored permission links this vehicle
                        // to it; any exception leaves the boxes as they are.
                        if ( currentVehiclePurviewInfoList .Where( p => p.ChannelID == channelInfo.ChannelID ).Count() > 0 )
                        {

                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo( ex );
                sysExceptInfo .WriteExceptLogToTxt();
                btnUpdate .Enabled = false;
                SysMessageBox.ShowMessageBoxError( this , "车道权限读取失败" );
            }
        }

		private void cbxUserNo_TextChanged(object sender, EventArgs e)
		{
			string UserNo = cbxUserNo.Text.Trim();
			// The lookup fires only at exactly 8 characters, the owner number length that
			// SaveUserInfo enforces.
			if (UserNo.Length == 8)
			{
				Pub_UseBaseInfo user = UserDataService.ReadOneInfo(UserNo);
				if (user != null)
				{
					txtUserName.Text = user.UserName;
					txtVehicleCount.Text = user.VehicleCount.ToString();
					// Null fields leave the current box text untouched.
					if (user.Addres != null)
					{
						txtAddress.Text = user.Addres;
					}
					if (user.ID_Card != null)
					{
						txtIdCard.Text = user.ID_Card;
					}
					if (user.Tels != null)
					{
						txtTel.Text = user.Tels;
					}
					if (user.Sexs != null)
					{
						// Sex codes "01" and "02" match the Tag values of rdoMan and rdoWoman and
						// the values SaveUserInfo writes.
						rdoMan.Checked = user.Sexs.Equals("01");
						rdoWoman.Checked = user.Sexs.Equals("02");
					}
                    // The number box is locked once an existing owner is loaded; initView unlocks
                    // it.
                    cbxUserNo .Enabled = false;
					if (user.DeptCode != null && !user.DeptCode.Equals(""))
					{
						cbxDept.Text = (string)SqlHelper.ExecuteScalar(Db_Manager.SqlConnectString, "select DeptName from Pub_DeptInfo where DeptCode=@DeptCode",
							new SqlParameter[] { new SqlParameter("@DeptCode", user.DeptCode) });
					}
					// Loads the owner's plates, which also switches the form to update mode if the
					// owner has any.
					initTempVehicleList(UserNo);
				}
			}
		}

        /// <summary>
        /// 初始化临时车牌
        /// </summary>
        /// <param name="userNo">人员编号</param>
        private void initTempVehicleList( string userNo )
        {
            List<Tcc_VehicleInfo> list = DataProvide.ReadInfoListByUserNo(userNo).ToList();
            // A new list instance replaces the old one, so plates left pending for a previous
            // owner are dropped.
            tempVehicleList = new List<string>();
            foreach ( Tcc_VehicleInfo item in list )
            {
                tempVehicleList.Add( item.VehicleNo );
            }
            if ( list.Count > 0 )
            {
                // The first vehicle stands for the owner in the edit fields and becomes oldV.
                oldV = list[ 0 ];
                cbxVehicleNo.Text = oldV.VehicleNo;
                cbxUserType .SelectedValue = oldV.CardTypeCode;
                dtpBegDate .Value = oldV.BeginDate;
                dtpEndDate .Value = oldV.EndDate;
                txtRemark .Text = oldV.Remark;
                txtForegifts .Text = oldV .Foregifts .ToString();
                txtAccountMoney .Text = oldV .AccountMoney.ToString();
                // Type, dates and money are locked in update mode; UpdateVehicleInfo only changes
                // the plate, remark and lanes of oldV.
                cbxUserType .Enabled = false;
                dtpBegDate .Enabled = false;
                dtpEndDate .Enabled = false;
                txtAccountMoney .Enabled = false;
                txtForegifts .Enabled = false;
                btnSave .Enabled = false;
                btnUpdate .Enabled = true;
                initLVChannel( oldV.VehicleID );
            }
            cbxHasVehicle.DataSource = tempVehicleList;
            if ( cbxHasVehicle.Items.Count > 0 )
            {
                cbxHasVehicle .SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 校验数据
        /// </summary>
        /// <param name="Flag"></param>
        /// <returns></returns>
        private bool doValidate(int Flag)
        {
            if (txtUserName.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "发行人员姓名不能为空");
                txtUserName.Focus();
                return false;
            }
            if (cbxVehicleNo.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车牌号码不能为空");
                cbxVehicleNo.Focus();
                return false;
            }
            //检查车牌长度
            if (CarNumHelper.CheckCarNum(cbxVehicleNo.Text).Length < 7)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车牌号码必须大于等于7位");
                cbxVehicleNo.Focus();
                return false;
            }
            if (dtpBegDate.Value > dtpEndDate.Value)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "有效期起日不能大于有效期止日");
                return false;
            }
            // The end date may lie at most 10 years after now; an end date 10 years and one day
            // away is rejected.
            int VehicleLimitedYear = 10;
            DateTime endTime = DateTime.Now.AddYears(VehicleLimitedYear);
            if (endTime < dtpEndDate.Value)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车辆使用有效止日不能超过"+ VehicleLimitedYear.ToString()+"年");
                return false;
            }
            //保存车牌信息
            if (Flag == 1 && DataProvide.ReadOneInfoByCarNum(CarNumHelper.CheckCarNum(cbxVehicleNo.Text)) != null)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "该车辆已经在车场发行，不能重复发行");
                return false;
            }
            //将已经发行的车牌删除
            int index = 0;
            // Plates in the pending list that already exist are dropped, so the issuing loops
            // insert only new rows. The index advances only when nothing is removed, because
            // RemoveAt shifts the next item into the same slot.
            while (index < tempVehicleList.Count)
            {
                if (DataProvide.ReadOneInfoByCarNum(tempVehicleList[index]) != null)
                {
                    tempVehicleList.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }
            index = 0;
            // Plates queued for deletion that no longer exist are dropped, leaving only rows that
            // UpdateVehicleInfo can read and delete.
            while (index < tempDeleteList.Count)
            {
                if (DataProvide.ReadOneInfoByCarNum(tempDeleteList[index]) == null)
                {
                    tempDeleteList.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取自动最大人员编码
        /// </summary>
        /// <returns></returns>
        private string getAutoMaxUserNo()
        {
            string strSql = "Select Max(UserNo) As MaxUserNo From  Pub_UseBaseInfo";
            string maxNo = DataProvide.ReadFirstInfoBySQL<string>("0", strSql ,null);
            int iMaxUserNo =0;
            // A maximum that does not parse, such as a missing value, leaves 0, so numbering
            // starts at 00000001. Otherwise "00000041" becomes 42 and is returned as "00000042".
            int.TryParse(maxNo, out iMaxUserNo);
            iMaxUserNo++;
            return iMaxUserNo.ToString("00000000");
        }
        /// <summary>
        /// 查询车辆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click( object sender , EventArgs e )
        {
            QueryVehicle();
        }

        /// <summary>
        /// 按条件查询车辆
        /// </summary>
        private void QueryVehicle()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
            // Joins each vehicle to its type name in Pub_ConstItemInfo and returns at most 5 rows.
            sbSQL.Append("select top 5 VehicleID,VehicleNo,CardTypeCode,f.ItemName UserTypeName,BeginDate,EndDate,UseState,AccountMoney,UserName,UserNo from " 
                        + "Tcc_VehicleInfo,Pub_ConstItemInfo f where (CardTypeCode = f.ItemCode and f.ItemKind like \'%UserType\') and VehicleNo like @VehicleNo"
             ).Append(" and UserName like @UserName"
             ).Append(" and UserNo like @UserNo");
             // Each filter is wrapped in % wildcards, so blank boxes match everything and "123"
             // matches any plate containing 123. The plate filter is normalised the same way as
             // stored plates.
             SqlParameter[] parameters = new SqlParameter[] {
                 new SqlParameter( "@VehicleNo" , "%" + CarNumHelper.CheckCarNum( txtSearchVehicleNo.Text ) + "%" ) ,
                 new SqlParameter( "@UserName" , "%" + txtSearchUsername.Text + "%" ) ,
                 new SqlParameter( "@UserNo" , "%" + txtSearchUserNo.Text + "%" ) };
             System.Data.DataTable dt= SqlHelper.ExecuteDataTable( Db_Manager.SqlConnectString , sbSQL.ToString() , parameters );
             dgvVehicle.DataSource = dt;              
        }



        /// <summary>
        /// 选择列表进行延期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVehicle_SelectionChanged( object sender , EventArgs e )
        {
            if ( dgvVehicle.CurrentRow != null )
            {
                // The check column works as a single marker: the current row is toggled and every
                // other row is cleared.
                foreach ( DataGridViewRow row in dgvVehicle.Rows )
                {
                    if ( row.Cells[ "VehicleID" ].Value == dgvVehicle.CurrentRow.Cells[ "VehicleID" ].Value )
                    {
                        if ( row.Cells[ 0 ].Value != null && (bool)row.Cells[ 0 ].Value )
                        {

                            row.Cells[ 0 ].Value = false;
                        }
                        else
                        {
                            row.Cells[ 0 ].Value = true;
                            // rdoTwoMonth is set here and rdoOneMonth again below, so
                            // radioButton6_CheckedChanged fires with the new Tag and recomputes
                            // the end picker for one month.
                            rdoTwoMonth.Checked = true;
                            DateTime begDate = DateTime .Parse( row.Cells[ 7 ].Value.ToString() );
                            DateTime endDate = DateTime .Parse( row.Cells[ 6 ].Value.ToString() );
                            // A start already in the past is moved to now, and the other date
                            // follows it.
                            if ( begDate < DateTime .Now )
                            {
                                begDate = DateTime .Now;
                                endDate = begDate;
                            }
                            dtpEndDenyTime .Value = begDate;
                            // The start date string is kept in the Tag as the base that
                            // radioButton6_CheckedChanged adds months to.
                            dtpBegDenyTime.Tag = begDate.ToString();
                            dtpBegDenyTime.Value = endDate;
                            rdoOneMonth.Checked = true;
                        }
                    }
                    else
                    {
                        row.Cells[ 0 ].Value = false;
                    }
                }
                DataGridViewRow currentRow = dgvVehicle.CurrentRow;
                tabControlEx1.Enabled = true;
                // Month and free cards get the extension page and lose the recharge page; other
                // types get the reverse. The page shown is inserted at the front and selected.
                if ( ConstItemDataMng.IsMonthCard( currentRow.Cells[ "CardTypeCode" ].Value.ToString() ) ||
                    ConstItemDataMng.IsFreeCard( currentRow.Cells[ "CardTypeCode" ].Value.ToString() ) )
                {
                    if ( tabControlEx1.TabPages.Contains( tabPages[ 1 ] ) )
                    {
                        tabControlEx1.TabPages.Remove( tabPages[ 1 ] );
                    }
                    if ( !tabControlEx1.TabPages.Contains( tabPages[ 0 ] ) )
                    {
                        tabControlEx1.TabPages.Insert( 0 , tabPages[ 0 ] );
                    }
                    tabControlEx1.SelectedIndex = 0;
                }
                else
                {
                    if ( tabControlEx1.TabPages.Contains( tabPages[ 0 ] ) )
                    {
                        tabControlEx1.TabPages.Remove( tabPages[ 0 ] );
                    }
                    if ( !tabControlEx1.TabPages.Contains( tabPages[ 1 ] ) )
                    {
                        tabControlEx1.TabPages.Insert( 0 , tabPages[ 1 ] );
                    }
                    tabControlEx1.SelectedIndex = 0;
                }
            }
            else
            {
                // With no row selected, every operation tab is disabled.
                tabControlEx1.Enabled = false;
            }
        }

        private void btnUpdate_Click( object sender , EventArgs e )
        {
            // Same department-then-owner chain as btnSave_Click, ending in UpdateVehicleInfo, but
            // without the DOG check.
            string DeptCode = string.Empty;
            //保存人员信息
            if ( SaveDeptInfo( ref DeptCode ) )
            {
                Pub_UseBaseInfo user = SaveUserInfo( DeptCode );
                if ( user != null )
                {
                    //保存车辆信息
                    UpdateVehicleInfo( user );
                }
            }
        }

        private void btnCancel_Click( object sender , EventArgs e )
        {
            initView();
        }
        /// <summary>
        /// 延期功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeny_Click( object sender , EventArgs e )
        {
            // The extension runs from the beginning of the begin day to the end of the end day,
            // and the end may lie at most 10 years ahead.
            DateTime BegDate = DateFormat.GetDayBeginDate( dtpBegDenyTime.Value );
            DateTime EndDate = DateFormat.GetDayEndDate( dtpEndDenyTime.Value );
            int VehicleLimitedYear = 10;
            DateTime endTime = DateTime.Now.AddYears(VehicleLimitedYear);
            if(EndDate> endTime)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车辆使用有效止日不能超过" + VehicleLimitedYear.ToString() + "年");
                return;
            }
            // The vehicle is read again by the plate of the selected row.
            Tcc_VehicleInfo vehicle = DataProvide .ReadOneInfo( dgvVehicle.CurrentRow.Cells[ "VehicleNo" ].Value.ToString() );
            // A blank amount counts as 0; a positive amount is recorded with account-change
            // code "02".
            decimal money = 0;
            if ( !txtDenyMoney.Text.Trim().Equals( "" ) && !decimal.TryParse( txtDenyMoney.Text.Trim() , out money ) )
            {
                SysMessageBox.ShowMessageBoxStop( this , "请输入正确的金额" );
                return;
            }
            // denyMonthCard writes the new dates to every vehicle of the same owner; the steps
            // below run only when at least one row changed.
            if ( denyMonthCard( BegDate , EndDate, vehicle .UserID ) )
            {
                // Only EndDate is updated in memory, for the report and whitelist command built
                // from this object.
                vehicle.EndDate = EndDate;
                if ( money > 0 )
                {
                    saveAccChangeReport( vehicle , money , "02" );
                }
                ReportDataMng .saveLossOptReport( vehicle , "04" ,
                    money );
               
                Tcc_CommandDataMng.CreateSaveWListCommandInfo( vehicle, 
                    DeviceCmdLevel.Level_Max, "延期白名单", 0 );
                SysMessageBox .ShowMessageBoxInfo( this , "延期成功" );
                QueryVehicle();
            }
            else
            {
                SysMessageBox .ShowMessageBoxInfo( this , "延期失败" );
            }
        }
        /// <summary>
        /// 保存账户变更记录
        /// </summary>
        /// <param name="vehicle">车辆信息</param>
        /// <param name="chargeMoney">金额</param>
        /// <param name="moneyChangeType">变更类型</param>
        private void saveAccChangeReport( Tcc_VehicleInfo vehicle , decimal chargeMoney ,
            string moneyChangeType )
        {
            // Builds the record through ReportDataMng and inserts it through the lazily created
            // account-change service.
            Report_AccChangeInfo report = ReportDataMng .GetAccChangeReport( vehicle ,
                chargeMoney , moneyChangeType );
            AccChangeService .OptOneDataInfo( DataOptType.Insert , report );
        }

        private bool denyMonthCard( DateTime beginDate, DateTime endDate , Guid UserId )
        {
            // Updates BeginDate and EndDate of all vehicles with this UserID. The format slots
            // take endDate in {0}, the user id in {1} and beginDate in {2}. Returns true when at
            // least one row changed.
            return SqlHelper .ExecuteNonQuery( Db_Manager.SqlConnectString , string.Format( "update Tcc_VehicleInfo set BeginDate = '{2}', EndDate = '{0}' where UserID='{1}'" , endDate , UserId, beginDate ) , new SqlParameter[ 0 ] ) > 0;
        }
        /// <summary>
        /// 设置延期时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton6_CheckedChanged( object sender , EventArgs e )
        {
            // Handles all five duration buttons. The Tag holds the base date set on row selection;
            // a Tag of 4 or fewer characters, such as the empty start value, means no row has been
            // chosen yet.
            string curTime = dtpBegDenyTime.Tag.ToString();
            if ( curTime .Length > 4 )
            {
                DateTime dt = DateTime .Parse( curTime );
                // The end date is the base plus the chosen months: 1, 2, 3, 6, or 12 for
                // rdoOneYear.
                if ( rdoOneMonth.Checked )
                {
                    dtpEndDenyTime.Value = dt.AddMonths( 1 );
                }
                else if ( rdoTwoMonth.Checked )
                {
                    dtpEndDenyTime.Value = dt.AddMonths( 2 );
                }
                else if ( rdoThreeMonth.Checked )
                {
                    dtpEndDenyTime.Value = dt.AddMonths( 3 );
                }
                else if ( rdoSixMonth.Checked )
                {
                    dtpEndDenyTime.Value = dt.AddMonths( 6 );
                }
                else if ( rdoOneYear.Checked )
                {
                    dtpEndDenyTime.Value = dt.AddMonths( 12 );
                }
            }
        }
        /// <summary>
        /// 充值代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecharge_Click( object sender , EventArgs e )
        {
            // Accepts digits with an optional decimal part, such as 50 or 12.5; signs, spaces and
            // blanks are refused.
            Regex regex = new Regex( "^\\d+(\\.\\d+)?$" );
            if ( regex.IsMatch( txtMoney.Text ) )
            {
                if ( rechargeDelegate() )
                {
                    SysMessageBox .ShowMessageBoxInfo( this , "充值成功" );
                }
            }
            else
            {
                SysMessageBox.ShowMessageBoxStop(this, "请输入正确的金额");
            }
        }

        private bool rechargeDelegate()
        {
            decimal money = 0;
            // The vehicle is read again by the selected plate, so the balance used is the stored
            // one.
            Tcc_VehicleInfo vehicle = DataProvide. ReadOneInfo( dgvVehicle.CurrentRow.Cells[ "VehicleNo" ].Value.ToString() );
                money = txtMoney.Text.Trim().Equals( "" ) ? 0 : decimal.Parse( txtMoney.Text.Trim() );
            // RechargeCard may change money: it becomes negative for a refund and is trimmed for a
            // capped top-up. So the check below passes for any top-up or refund that changed the
            // balance.
            if ( RechargeCard( ref money , vehicle ) )
            {
                if ( money != 0 )
                {
                    saveRechargeReport( vehicle , money );
                }
            }
            // The log entry uses the typed amount, not the negated or trimmed one.
            Report_SysLogService .SaveSysOptLog( string .Format( "车辆{2}{0}金额：{1}" , rdoRecharge.Checked ? "充值" : "退款" , txtMoney .Text , vehicle.VehicleNo ) );
            // Returns true on every path.
            return true;
        }
        /// <summary>
        /// 给储值车充值
        /// </summary>
        /// <param name="money">金额</param>
        /// <param name="vehicleInfo">车辆信息</param>
        /// <returns></returns>
        private bool RechargeCard( ref decimal money , Tcc_VehicleInfo vehicleInfo )
        {
            decimal tempValue = vehicleInfo.AccountMoney;
            // A refund is negated and limited to the balance: refunding 200 from a balance of 150
            // gives money -150 and a balance of 0.
            if ( rdoBackMoney.Checked )
            {
                if ( money > vehicleInfo.AccountMoney )
                {
                    money = -vehicleInfo.AccountMoney;
                }
                else
                {
                    money = -money;
                }
            }
            vehicleInfo.AccountMoney += money;
            // The balance is capped at 9999, and money is trimmed to what was actually added: a
            // balance of 9000 plus 1500 gives a balance of 9999 and money 999.
            if ( vehicleInfo .AccountMoney > 9999 )
            {
                money = 9999 - tempValue;
                vehicleInfo.AccountMoney = 9999;
            }
            return DataProvide .OptOneDataInfo( DataOptType.Update , vehicleInfo );
        }
        /// <summary>
        /// 充值报表记录
        /// </summary>
        /// <param name="vehiInfo">车辆信息</param>
        /// <param name="rechargeMoney">充值金额</param>
        private void saveRechargeReport( Tcc_VehicleInfo vehiInfo , decimal rechargeMoney )
        {
            // Code "03" is used for a top-up and "04" when the refund button is selected.
            // CardMoney is then set to the balance after the change.
            Report_AccChangeInfo reportAccChangeInfo = ReportDataMng .GetAccChangeReport( vehiInfo , rechargeMoney , "03" );
            if ( rdoBackMoney .Checked )
            {
                reportAccChangeInfo = ReportDataMng .GetAccChangeReport( vehiInfo , rechargeMoney , "04" );
            }
            reportAccChangeInfo.CardMoney = vehiInfo.AccountMoney;
            AccChangeService.OptOneDataInfo( DataOptType.Insert , reportAccChangeInfo );
            // The loss-operation report uses "05" for a top-up and "08" otherwise.
            if ( rdoRecharge .Checked )
            {
                ReportDataMng .saveLossOptReport( vehiInfo , "05" );
            }
            else
            {
                ReportDataMng .saveLossOptReport( vehiInfo , "08" );
            }
        }

        /// <summary>
        /// 卡注销弹出框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackCard_Click( object sender , EventArgs e )
        {
            // The amount box must hold a valid number before confirmation is asked.
            Regex regex = new Regex( "^\\d+(\\.\\d+)?$" );
            if ( regex.IsMatch( txtMoney.Text ) )
            {
                if ( SysMessageBox.MessageBoxQuestion( this , "确定要执行注销操作吗?" ) )
                {
                    Tcc_VehicleInfo v = DataProvide .ReadOneInfo( dgvVehicle.CurrentRow.Cells[ "VehicleNo" ].Value.ToString() );
                    BackCard( v );
                }
            }
            else
            {
                SysMessageBox .ShowMessageBoxStop( this , "请输入正确的金额" );
            }
        }

        private int BackCard( Tcc_VehicleInfo v )
        {
            try
            {
                // All other steps run only if the vehicle row was deleted. In-park records are
                // converted, a positive refund is recorded with code "04", a report is written, a
                // cancel-whitelist command is queued, and all lane permissions of the vehicle are
                // deleted.
                if ( DeleteCard( v .VehicleID ) )
                {
                    progressVehicleInInfo( v );
                    decimal money = txtMoney .Text .Trim() .Equals( "" ) ? 0 : decimal .Parse( txtMoney .Text .Trim() );
                    if ( money > 0 )
                    {
                        saveAccChangeReport( v , money , "04" );
                    }
                    ReportDataMng .saveLossOptReport( v , "07" );
                    Tcc_CommandDataMng.CreateSaveWListCommandInfo( v, DeviceCmdLevel.Level_Max,
                           "注销白名单" , 0 );
                    //删除车辆授权
                    VehiclePurviewService .ExecuteSQL( string .Format( "delete from Tcc_VehiclePurviewInfo where VehicleID='{0}'" , v .VehicleID ) );
                    SysMessageBox .ShowMessageBoxInfo( this , "注销成功" );
                    QueryVehicle();
                }
            }
            catch ( Exception ex )
            {
                // Errors go to the text exception log and a message is shown; steps completed
                // before the failure stay done.
                SysExceptInfo sysExceptInfo = new SysExceptInfo( ex );
                sysExceptInfo .WriteExceptLogToTxt();
                SysMessageBox .ShowMessageBoxError( this , "注销失败" );
            }
            // Returns -1 on every path; btnBackCard_Click ignores it.
            return -1;
        }

        /// <summary>
        /// 修改进场车辆信息
        /// </summary>
        /// <param name="vehicleInfo"></param>
        private void progressVehicleInInfo( Tcc_VehicleInfo vehicleInfo )
        {
            List<Report_VehicleInInfo>
                inVehicleInfoList = InInfoService.ReadInfoListByVehicleNo( vehicleInfo .VehicleNo );

            try
            {
                if ( inVehicleInfoList .Count > 0 )
                {
                    // Records of these types keep their InTime when converted.
                    string[] stateArray = new string[]{ "33", "34", "35", "3A" };
                    string tempCardName = string.Empty;
                    // Fixed once here and passed to changeVehicleCodeType as the pay end of any PM
                    // record it creates.
                    DateTime payEndTime = DateTime.Now;
                    foreach ( Report_VehicleInInfo item in inVehicleInfoList )
                    {
                        // In-park records store the type as a byte. Printing it in base 16 and
                        // upper-casing turns 0x3B back into "3B", so it can be compared with the
                        // vehicle's code.
                        if ( vehicleInfo.CardTypeCode.Equals( Convert.ToString( item .CardTypeCode , 16 ).ToUpper() ) )
                        {
                            item.CardTypeCode = Convert.ToByte( GetMonthToTempCardTypeCode( vehicleInfo.CardTypeCode , out tempCardName ) , 16 );
                            item .UserTypeName = tempCardName;
                            item.UserName = "";
                            item.UserNo = "";
                            // For other types, InTime moves forward: to now if coverage has not
                            // ended yet, or else to the coverage end if that is later than entry.
                            // For example, a car that entered three days ago under coverage that
                            // ended one day ago gets the coverage end as its InTime.
                            if ( !stateArray.Contains( vehicleInfo.CardTypeCode ) )
                            {
                                if ( vehicleInfo.EndDate > DateTime.Now )
                                {
                                    item.InTime = DateTime.Now;
                                }
                                else if ( vehicleInfo.EndDate > item.InTime )
                                {
                                    item.InTime = vehicleInfo.EndDate;
                                }
                            }
                        }
                        // Every in-park record of the plate is written back, whether converted or
                        // not.
                        InInfoService.OptOneDataInfo(DataOptType.Update, item);
                    }
                    //按车主修改车辆信息
                    changeVehicleCodeType( vehicleInfo.UserID , payEndTime );
                }
            }
            catch ( Exception ex )
            {
                SysExceptInfo expInfo = new SysExceptInfo( ex );
                expInfo.WriteExceptLogToTxt();
            }
            finally
            {
                inVehicleInfoList = null;
            }
        }

        /// <summary>
        /// 注销月租车为临时车
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="payEndTime"></param>
        private void changeVehicleCodeType( Guid UserID , DateTime payEndTime )
        {
            // Walks the owner's remaining vehicles; BackCard has already deleted the cancelled
            // one, so it is not among them.
            List<Tcc_VehicleInfo> vehicleInfoList = DataProvide.ReadInfoListByUserID( UserID ).ToList();
            List<Guid> areaIdList = Tcc_AreaInfoService.GetBigArealID();
            List<Report_VehicleInInfo> reportVehicleList = null;
            bool processPMByArea = Tcc_GeneralParams.ProessPMByArea;
            Pub_UseBaseInfo userInfo = Pub_UseBaseInfoService.ReadUserInfo( UserID );
            {
                try
                {
                    
                    foreach ( Tcc_VehicleInfo item in vehicleInfoList )
                    {
                        reportVehicleList =
                            InInfoService.ReadInfoListByVehicleNo( item.VehicleNo );
                        if ( reportVehicleList.Count() > 0 )
                        {
                            foreach ( Report_VehicleInInfo reportItem in reportVehicleList )
                            {
                                // Considers only in-park records whose type differs from the
                                // vehicle's and whose area is in the list from GetBigArealID.
                                if ( reportItem.CardTypeCode != Convert.ToByte( item.CardTypeCode , 16 )
                                    && areaIdList.Contains( reportItem.AreaID ) )
                                {
                                    // A record takes the vehicle's type only when the owner's
                                    // counted vehicles in that area are below VehicleCount and the
                                    // vehicle is valid now. Its previous type and payEndTime are
                                    // first saved as a PM record under the plate.
                                    if ( InInfoService.ReadVehiclerCount( reportItem.AreaID , userInfo.UserNo
                                        , processPMByArea )
                                    < userInfo.VehicleCount && item.BeginDate <= DateTime.Now
                                    && item.EndDate >= DateTime.Now )
                                    {
                                        Tcc_OnePMVehicleInfo oneVehicleInfo = new Tcc_OnePMVehicleInfo(reportItem.VehicleNo
                                            , Convert.ToString( reportItem.CardTypeCode , 16 ) , payEndTime );
                                        Tcc_OnePMVehicleInfoService.SaveOnePMVehicleInfo( oneVehicleInfo );
                                        reportItem.CardTypeCode = Convert.ToByte( item.CardTypeCode , 16 );
                                        reportItem.UserTypeName = Pub_ConstItemService.GetUserTypeName(item.CardTypeCode);
                                    }
                                    // Owner number, name and department are stamped on every
                                    // considered record, whether or not its type changed.
                                    reportItem.UserNo = userInfo.UserNo;
                                    reportItem.UserName = userInfo.UserName;
                                    if ( userInfo.DeptCode != null )
                                    {
                                        reportItem.DeptName = Pub_DeptInfoService.ReadDeptName(
                                            userInfo.DeptCode );
                                    }

                                }
                            }
                            // All records of this plate are written back in one batch.
                            InInfoService.OptBatchDataInfo( DataOptType.Update ,
                                reportVehicleList.AsQueryable() );
                        }

                    }

                }
                catch ( Exception ex )
                {
                    SysExceptInfo expInfo = new SysExceptInfo( ex );
                    expInfo.WriteExceptLogToTxt();
                }
                finally
                {
                    vehicleInfoList = null;
                    areaIdList = null;
                    reportVehicleList =null;
                    areaIdList =null ;
                    // DataProvide is disposed at the end of every call, whether it succeeded or
                    // not, and cleared so the next access creates a new one.
                    DataProvide .Dispose();
                    DataProvide = null;
                }
            }
        }
       
        /// <summary>
        /// 月租车类代码转换为对应的临时车类代码
        /// </summary>
        /// <param name="monthCardTypeCode"></param>
        /// <returns></returns>
        public  string GetMonthToTempCardTypeCode( string monthCardTypeCode , out string cardTypeName )
        {
            // Unlisted codes fall back to the default "36" with 临时车A. Several codes share a
            // result; for example, "3B" and "34" both give "37" with 临时车B.
            string retValue = "36";
            cardTypeName = "临时车A";
            switch ( monthCardTypeCode )
            {
                case "32":
                    retValue = "36";
                    cardTypeName = "临时车A";
                    break;
                case "3B":
                    retValue = "37";
                    cardTypeName = "临时车B";
                    break;
                case "3C":
                    retValue = "38";
                    cardTypeName = "临时车C";
                    break;
                case "3D":
                    retValue = "39";
                    cardTypeName = "临时车D";
                    break;
                case "33":
                    retValue = "36";
                    cardTypeName = "临时车A"; 
                    break;
                case "34":
                    retValue = "37";
                    cardTypeName = "临时车B";
                    break;
                case "35":
                    retValue = "38";
                    cardTypeName = "临时车C";
                    break;
                case "3A":
                    retValue = "39";
                    cardTypeName = "临时车D";
                    break;
                case "3E":
                    retValue = "36";
                    cardTypeName = "临时车A";
                    break;
                case "41":
                    retValue = "37";
                    cardTypeName = "临时车B";
                    break;
                default:
                    break;
            }
            return retValue;
        }

        private bool DeleteCard( Guid VehicleID )
        {
            // True when a vehicle row with this VehicleID was deleted.
            return SqlHelper .ExecuteNonQuery( Db_Manager.SqlConnectString , string.Format( "delete from Tcc_VehicleInfo  where VehicleID='{0}'" , VehicleID ) , new SqlParameter[ 0 ] ) > 0;
        }
        /// <summary>
        /// 该功能暂时停用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click( object sender , EventArgs e )
        {
        }

        private void rdoRecharge_CheckedChanged( object sender , EventArgs e )
        {
            // Relabels the amount caption and the button for top-up or refund. rdoBackMoney has no
            // handler of its own; because checking one button unchecks the other, this handler
            // runs for both directions.
            if ( rdoRecharge.Checked )
            {
                lblTitle.Text = "充值金额";
                btnRecharge.Text = "充值";
            }
            else
            {
                lblTitle.Text = "退款金额";
                btnRecharge.Text = "退款";
            }
        }
        /// <summary>
        /// 进行报停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHanding_Click( object sender , EventArgs e )
        {
            doMyHanding();
        }
        /// <summary>
        /// 进行恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnHanding_Click( object sender , EventArgs e )
        {
            unHandDelegate();
        }
        /// <summary>
        /// 进行车辆报停
        /// </summary>
        private void doMyHanding()
        {
            if ( SysMessageBox.MessageBoxQuestion( this , "确定要报停该车辆吗?" ) )
            {
                Tcc_VehicleInfo vehicle = DataProvide .ReadOneInfo( dgvVehicle.CurrentRow.Cells[ "VehicleNo" ].Value.ToString() );
                //将车辆的状态设置为报停状态
                if ( doHanding( vehicle.VehicleID ) )
                {
                    // The report is written only if the database row was changed to '02', which
                    // the grid shows as 报停.
                    ReportDataMng .saveLossOptReport( vehicle , "02" );
                }
                // The in-memory state becomes "04", shown in the grid as 黑名单, before the
                // add-blacklist command is built from this object. The command is queued whatever
                // the update returned.
                vehicle.UseState = "04";
                 
                Tcc_CommandDataMng.CreateSaveWListCommandInfo( vehicle , 
                    DeviceCmdLevel.Level_Max, "添加黑名单" , 0);
                Report_SysLogService .SaveSysOptLog( string .Format( "报停车辆：{0}" , vehicle.VehicleNo ) );
                SysMessageBox .ShowMessageBoxInfo( this , "车辆报停成功" );
                QueryVehicle();
            }
        }
        /// <summary>
        /// 进行车辆恢复
        /// </summary>
        private void unHandDelegate()
        {
            if ( SysMessageBox.MessageBoxQuestion( this , "确定要恢复该车辆的月租车使用权限吗?" ) )
            {
                Tcc_VehicleInfo vehicle = DataProvide .ReadOneInfo( dgvVehicle.CurrentRow.Cells[ "VehicleNo" ].Value.ToString() );
                if ( doUnHanding( vehicle.VehicleID ) )
                {
                    // The report is written only if the row was changed back to '01'.
                    ReportDataMng .saveLossOptReport( vehicle , "03" );
                }
                // The state returns to "01" in memory for the restore-whitelist command, which is
                // queued at low level whatever the update returned.
                vehicle.UseState = "01";
                Tcc_CommandDataMng.CreateSaveWListCommandInfo( vehicle, 
                    DeviceCmdLevel.Level_Max, "恢复白名单" , 0 );
                Report_SysLogService .SaveSysOptLog( string .Format( "恢复车辆{0}" , vehicle.VehicleNo ) );
                SysMessageBox .ShowMessageBoxInfo( this , "车辆恢复成功" );
                QueryVehicle();
            }
        }
        /// <summary>
        /// 进行车辆报停
        /// </summary>
        /// <param name="VehicleID">车辆编号</param>
        /// <returns></returns>
        private bool doHanding( Guid VehicleID )
        {
            // Sets UseState to '02' for this VehicleID; true when a row changed.
            return SqlHelper .ExecuteNonQuery( Db_Manager.SqlConnectString , string.Format( "update Tcc_VehicleInfo set UseState = '02' where VehicleID='{0}'" , VehicleID ) , new SqlParameter[ 0 ] ) > 0;
        }
        /// <summary>
        /// 进行车辆恢复
        /// </summary>
        /// <param name="VehicleID">车辆编号</param>
        /// <returns></returns>
        private bool doUnHanding( Guid VehicleID )
        {
            // Sets UseState back to '01' for this VehicleID; true when a row changed.
            return SqlHelper.ExecuteNonQuery( Db_Manager.SqlConnectString , string.Format( "update Tcc_VehicleInfo set UseState = '{1}' where VehicleID='{0}'" , VehicleID , "01" ) , new SqlParameter[ 0 ] ) > 0;
        }

        private void dgvVehicle_CellFormatting( object sender , DataGridViewCellFormattingEventArgs e )
        {
            if ( dgvVehicle.Columns[ e.ColumnIndex ].Name == "UseState" )
            {
                string value = (string)e.Value;
                switch ( value )
                {
                    case "01":
                        e.Value = "正常";
                        break;
                    case "02":
                        e.Value = "报停";
                        break;
                    case "03":
                        e.Value = "未使用";
                        break;
                    case "04":
                        e.Value = "黑名单";
                        break;
                    default:
                        e.Value = "未知";
                        break;
                }
                // Marks formatting as done, so the grid shows the label instead of the raw code;
                // any code outside the four shown becomes 未知.
                e.FormattingApplied = true;
            }
        }


        private void cbxUserNo_KeyPress( object sender , KeyPressEventArgs e )
        {
            // Also handles txtVehicleCount. Backspace (char 8) passes, and any other key outside
            // '0'..'9' (48..57) is swallowed.
            if ( e.KeyChar != (char)8 )
            {
                //是否是一个数字
                if ( ( e.KeyChar < 48 || e.KeyChar > 57 ) )
                {
                    e.Handled = true;
                }
            }
        }

        private void cbxVehicleNo_KeyPress( object sender , KeyPressEventArgs e )
        {
            if ( e.KeyChar != (char)8 )
            {
                // Letters are upper-cased before the check, so 'a' becomes 'A'.
                e.KeyChar = Convert.ToChar( e.KeyChar.ToString().ToUpper() );

                // Allows one CJK ideograph in the range 一 to 龥, a digit, an upper-case Latin
                // letter or a space; any other key is swallowed.
                Regex r = new Regex( "^[一-龥 0-9 A-Z]$" );
                if ( !r.IsMatch( e.KeyChar.ToString() ) )
                {
                    e.Handled = true;
                }
            }
        }

    }
}
