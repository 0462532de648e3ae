/*
 * Defines the contract for a camera and plate-recognition manager, plus the small types it
 * exchanges. The interface covers setup, device search, login, live view, capture, time, virtual
 * loop, white-list and relay calls. Each method returns an int status, and results come back
 * through ref parameters.
 */
using System;
using System.Windows.Forms;
using Db_Models;

namespace Net_Videos
{
    //接口定义

    public struct TH_RECT {
  	/// <summary>
  	/// The rectangle is stored as its four edges rather than as a position plus width and height.
  	/// </summary>
  	public int left;
	public int top;
	public int right;
	public int bottom;
    }


    
    /// <summary>
    /// The values run from 0 to 4, so a raw int from native code can be cast to this enum directly.
    /// </summary>
    public enum VZ_LPRC_RESULT_TYPE{
	VZ_LPRC_RESULT_REALTIME = 0,        // 识别结果实时结果
	VZ_LPRC_RESULT_STABLE = 1,          // 识别结果稳定的结果
	VZ_LPRC_RESULT_FORCE_TRIGGER = 2,   // 强制抓拍后的识别结果，用于SDK主动触发识别后, 把识别结果返回
	VZ_LPRC_RESULT_IO_TRIGGER = 3,    // IO触发识别后, 把识别结果返回
	VZ_LPRC_RESULT_VLOOP_TRIGGER = 4    // 虚拟线圈触发识别后 , 把识别结果返回
    };

    public interface IVideoNetMng
    {    

        int LogHandle { get; }

        Tcc_ChannelInfo ChannelInfo { get; }
        Tcc_DeviceInfo DeviceInfo { get; }
        string ImageSavePath { get; }

        #region 方法

        int Net_Init();
        /// <summary>
        /// This overload receives a WinForms Control, which ties implementations to a Windows Forms
        /// host.
        /// </summary>
        int Net_Init(Control parent);


        //搜索设备 
        int Net_FindDevices(ref int deviceNum, ref string deviceIPList, int timeOut);

        //登录
        int Net_Login();
        //登出

        int Net_Logout();
        //开始实时浏览
        int Net_StartRealPlay();
        //停止实时浏览
        int Net_StopRealPlay();

        //车辆抓拍信息回调
        int Net_SnapDataCallback();

        //设置设备时间
        int Net_SetDateTime(DateTime newDateTime);
        
        //网络请求截图及保存图片
        int Net_CaptureImage(String pathFileName, int nQuality);
        //配置虚拟线圈
        int Net_SetVirtualLoop(System.Byte[] parameters);

        /// <summary>
        /// The struct passed by ref is filled in place with the plate data and its JPEG bytes.
        /// </summary>
        int Net_GetPlateResult(ref TH_PlateResultImage PlateResult);

        //获取SDK版本    
        int Net_GetVideoVersion(ref System.Byte[] version);


        //强制抓拍识别触发
        int Net_ForceTrigger();

        //增加一条名单
        int Net_AddOneWhiteList(BlackWhiteInfoList infoList);
        //删除一条指定的名单
        int Net_DeleteOneWhiteList(BlackWhiteInfoList infoList);

        //继电器开关
        int Net_SetIoOutput(Int16 chnID, Int16 output, int dalay);

        //sdk清除
        int Net_Cleanup();

        #endregion
    }

    /// <summary>
    /// PlateResult is private, so code outside this struct can read only jpegData.
    /// </summary>
    public struct TH_PlateResultImage
    {
        private TH_PlateResult PlateResult;
        public Byte[] jpegData;
    }
}
