/*
 * Declares the delegate signatures the lane flows use to call back into UI, device and payment
 * handlers. Several, such as the ETC and no-plate ones, are looked up per channel in
 * DallaViaervices tables and invoked by Tcc_ETCPayMng.
 */
using System;
using Db_Models;

namespace DallaVia
{
    /// <summary>
    /// 更新现金和卡片收费器中的金额
    /// </summary>
    public delegate void LCDPayMoneyDelegate(Tcc_TransitInfo transitInfo,TransitState transitState,Report_VehicleInOutInfo outInfo, int type);
    /// <summary>
    /// PAD收费委托
    /// </summary>
    public delegate void MobilePayMoneyDelegate(string AuthCode, int sfmoney);
    /// <summary>
    /// 清空当前场内车辆信息委托(添加或删除停车记录)
    /// </summary>
    /// <param name="strEntranceTime">入口时间</param>
    public delegate void DeleteParkingRecordDelegate(string strEntranceTime);
    /// <summary>
    /// 语音播放委托
    /// </summary>
    public delegate void PlaySoundDelegate(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo);
    /// <summary>
    /// 显示设备日志信息委托
    /// </summary>
    public delegate void ShowDeviceLogInfoDelegate(Report_DeviceLogInfo deviceLogInfo);
    /// <summary>
    /// 显示当前视频中的过车信息委托
    /// </summary>
    public delegate void ShowTransitInfoDelegate(Tcc_TransitShowInfo transitShowInfo);
    /// <summary>
    /// 更新当前收费中车辆容量
    /// </summary>
    public delegate void UpdateVehicleCountDelegate();
    /// <summary>
    /// 更新换班委托
    /// </summary>
    public delegate void UpdateChangeClassDelegate();
    /// <summary>
    /// 抓拍车牌委托
    /// </summary>
    public delegate void SnapIDCardDelegate(String vehicleNo);
    /// <summary>
    /// 开闸委托
    /// </summary>
    public delegate void OpenChannelDelegate(short chnId, short output);

    /// <summary>
    /// 无牌车入场委托
    /// </summary>
    public delegate void NoCarNumInDelegate(string carnum);


    /// <summary>
    /// Receives the data area of a vehicle OBE info frame and the peer's frame number; the handle
    /// is whatever Tcc_ETCPayMng.Handle was set to.
    /// </summary>
    public delegate void ETCInfoDelegate(IntPtr handle, Byte[] byteData, Byte byteRSCTL);

    /// <summary>
    /// Called with a trade-control reply's data area after pending trade-control resends have been
    /// dropped.
    /// </summary>
    public delegate void LanePayControlDelegate(IntPtr handle, Byte[] byteData, Byte byteRSCTL);

    /// <summary>
    /// Called with a charge-result frame's data area and frame number; the lane-pass and
    /// result-reply senders both take such a number as byteRSCTL.
    /// </summary>
    public delegate void OutChargeResultDelegate(IntPtr handle, Byte[] byteData, Byte byteRSCTL);

    public delegate void CloudBarPay(BoLinkServer.entity.VehicleOut vout);

    public delegate int video_PelbeLix_FGetImageCB2Delegate(Int32 tHandle, UInt32 uiImageId, ref DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_ImageUserInfo2 tImageInfo, ref DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_PicInfo tPicInfo);//前野摄像机回调委托

    /// <summary>
    /// Has the same parameters as Tcc_ETCPayMng's private UploadPrice method.
    /// </summary>
    public delegate void UploadPrice(string carnum, int parktimes, string money, string channelid, string orderid);   

}
