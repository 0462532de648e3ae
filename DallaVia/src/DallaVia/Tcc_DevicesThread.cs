/*
 * Holds static device-side state: a table of pending single commands keyed by device id, and
 * helpers that find this machine's IPv4 address and query the channels and devices bound to its
 * workstation. A workstation counts as local when its HostName equals either that IP or the
 * machine name. ExecCommand and its two wrappers only store a command in HtCommandDataInfo.
 * StartThread, StopThread and searchDeviceList have empty bodies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using NetWork;
using DallaVia.CmdData;

namespace DallaVia
{
    public class Tcc_DevicesThread
    {
        #region 定义全局变量
        /// <summary>
        /// 命令列表
        /// </summary>
        public static Hashtable HtCommandDataInfo = new Hashtable();

        /// <summary>
        /// 本机所有设备信息
        /// </summary>
        private static List<Tcc_DeviceInfo> tcc_DeviceInfoList
            = new List<Tcc_DeviceInfo>();
        #endregion

        public Tcc_DevicesThread()
        { }
        #region 通用方法/属性
        //0、获取本机IP
        public static string GetLocalIP(out string hostName)
        {
            //获取本机的主机名 
            hostName = Dns.GetHostName();

            //设置IpHostEntry实例 
            System.Net.IPHostEntry ipHost = new System.Net.IPHostEntry();

            //以类似域名解析的方式解析出IpHostEntry 
            ipHost = System.Net.Dns.GetHostEntry(hostName);

            //对于有网卡的来说，解析后，length大于1
            if (ipHost.AddressList.Length >= 1)
            {
                string hostIP = "127.0.0.1";
                //获得IP 
                foreach (System.Net.IPAddress ipAddress in ipHost.AddressList)
                {
                    byte[] addressBt = ipAddress.GetAddressBytes();
                    // Only 4-byte (IPv4) addresses are accepted, and the first one found wins;
                    // with none, the result stays 127.0.0.1.
                    if (addressBt.Length == 4)
                    {
                        hostIP = ipAddress.ToString();
                        break;
                    }
                }

                return hostIP;
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// 设备初始化时，查询所有设备信息
        /// 修正为查询存在于当前图层之内的
        /// </summary>
        public static List<Tcc_ChannelInfo> SearchChannelInfo()
        {
            List<Tcc_ChannelInfo> dataInfoList = new List<Tcc_ChannelInfo>();
            Tcc_ChannelInfoService service = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
            try
            {
                if (service != null)
                {
                    string hostName = string.Empty;
                    string hostIP = GetLocalIP(out hostName);
                    //查询设备表中DeviceMain/DeviceSub=localGuid的设备
                    string sql = "Select a.* From Tcc_ChannelInfo a, Tcc_WorkstationInfo b  ";
                    sql += "Where a.WorkStationID = b.WorkStationID ";
                    sql += "and a.UseState = {0} and (b.HostName = {1} OR b.HostName = {2}) ";
                    // Channels are sorted by Remark taken as a number, so "9" comes before "10"; a
                    // Remark that is not numeric makes the conversion fail in the database.
                    sql += "Order By convert(int,a.Remark), InOutSign, ChannelName ";
                    dataInfoList = service.ReadInfoListBySQL<Tcc_ChannelInfo>(sql, "01", hostIP,hostName);
                }
            }
            finally
            {
                // The service is disposed even when the query throws, and the exception still goes
                // on to the caller.
                if (service != null)
                    service.Dispose();
            }
            return dataInfoList;
        }

        /// <summary>
        /// 设备初始化时，查询所有设备信息
        /// 修正为查询存在于当前图层之内的
        /// </summary>
        private static List<Tcc_DeviceInfo> searchDevices()
        {
            List<Tcc_DeviceInfo> dataInfoList = new List<Tcc_DeviceInfo>();
            Tcc_DeviceInfoService service = Data_Provide<Tcc_DeviceInfo>.GetService() as Tcc_DeviceInfoService;
            try
            {
                if (service != null)
                {
                    string hostName = string.Empty;
                    string hostIP = GetLocalIP(out hostName);
                    //查询设备表中DeviceMain/DeviceSub=localGuid的设备
                    string sql = "Select a.* From Tcc_DeviceInfo a, Tcc_ChannelInfo c, Tcc_WorkstationInfo d  ";
                    // A device matches as either a main or a sub device, so a device used by two
                    // local channels is returned once for each.
                    sql += "Where (a.DeviceID = c.DeviceMain OR a.DeviceID = c.DeviceSub) and c.WorkStationID = d.WorkStationID ";
                    sql += "and c.UseState = {0} and (d.HostName = {1} OR d.HostName = {2}) ";
                    dataInfoList = service.ReadInfoListBySQL<Tcc_DeviceInfo>(sql,"01",hostIP,hostName);
                }
            }
            finally
            {
                if (service != null)
                    service.Dispose();
            }
            return dataInfoList;
        }

        private static List<Tcc_DeviceInfo> searchDevices(string deviceModel, string connectMode)
        {
            // Both fields must match exactly and case-sensitively; a null DeviceModel or
            // ConnectMode on any entry throws.
            return tcc_DeviceInfoList.Where(dataInfo => dataInfo.DeviceModel.Equals(deviceModel)
                && dataInfo.ConnectMode.Equals(connectMode)).ToList();
        }

        public static void searchDeviceList()
        {
        }
        #endregion

        #region 设备通讯线程
        public static void StartThread()
        {
        }
        public static void StopThread()
        {
        }

       
        #region 单条命令下发机制
        /// <summary>
        /// 带mu,SignRed,SignGreen;的命令执行
        /// </summary>
        /// <param name="cmdInfos"></param>
        public static void ExecCommand(Guid deviceID, byte[] cmdInfos)
        {
            // A fresh command record is built on every call and holds the given bytes as its full
            // command data.
            Tcc_CommandDataInfo cmdData = new Tcc_CommandDataInfo(deviceID, "100");
            cmdData.CommandDataFull = cmdInfos;

            HtCommandDataInfo[deviceID] = cmdData;
        }

        /// <summary>
        /// 开道命令
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="cmdInfos"></param>
        public static void OpenCloseChannel(Guid deviceID, byte[] cmdInfos)
        {
            // Gate open and close bytes use the same per-device queue, so they can replace a
            // display command that is still waiting.
            ExecCommand(deviceID, cmdInfos);
        }

        /// <summary>
        /// LED/声音显示/颜色
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="cmdInfos"></param>
        public static void DisplayVsSound(Guid deviceID, byte[] cmdInfos)
        {
            // Display and sound bytes use the same per-device queue as the gate commands.
            ExecCommand(deviceID, cmdInfos);
        }
        #endregion
        #endregion
    }
}
