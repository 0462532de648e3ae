/*
 * Declares the contract for a lane's video device manager. It exposes its video control and a stop
 * flag and is initialised with the channel's info. It then starts its separate network threads,
 * and can update LED vehicle counts, disconnect all devices and stop live playback.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Linq;
using Db_Services;
using Db_Models;
using LitJson;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using BoLinkServer.entity;
using Tcc_UserLibriary;
namespace DallaVia
{
    /// <summary>
    /// 管理所有的视频接口
    /// </summary>
    public interface IVideoMngInterface
    {
        /// <summary>
        /// 当前显示的视频用户控件
        /// </summary>
        UserControl VideoView { get; }
        /// <summary>
        /// 是否停止通讯
        /// </summary>
        bool StopFlag { get; set; }
        /// <summary>
        /// 初始化
        /// </summary>
        void Init(Tcc_ChannelInfo channelInfo);
        /// <summary>
        /// 启动视频的网络保活线程
        /// </summary>
        void StartVideoNetThread();
        /// <summary>
        /// 启动小屏幕网络保活线程
        /// </summary>
        void StartLedSmallNetThread();

        /// <summary>
        /// Takes the full list of area records rather than a single count.
        /// </summary>
        void UpdateLedVehicleCount(List<Tcc_AreaInfo> areaInfoList);

        /// <summary>
        /// 启动流水与实况不符的网络连接
        /// </summary>
        void StartFlowBackDataThread();
        /// <summary>
        /// 启动出口连接
        /// </summary>
        void StartExitConnect();
        /// <summary>
        /// 关闭所有视频设备通讯
        /// </summary>
        void DisconnectDevice();
        void RealPlay_Stop();
    }
}
