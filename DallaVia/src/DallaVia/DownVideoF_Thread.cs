/*
 * Runs one background worker per camera channel whose device model qualifies, and each worker
 * repeatedly asks DownVideoF to send its queued commands level by level. StartThread initialises
 * the camera and white-list SDKs, clears the shared DownVideoF.StopFlag and creates the workers.
 * AddChannelThread and DeleteChannelThread later adjust the static downVideoFList, and StopThread
 * raises every worker's stop flag and empties the list. Each worker polls every 5 ms and runs a
 * full command pass 5 seconds after a clean pass, or 1 second after a failed one.
 */
using System;
using System.Collections.Generic;
using Db_Models;
using System.Threading;
using System.Windows.Forms;
using Db_Services;
namespace DallaVia
{
    public class DownVideoF_Thread
    {
        private Tcc_ChannelInfo channelInfo;
        private Tcc_DeviceInfo deviceInfo;
        private static IntPtr formHandle;
        private Thread videoFNetThread;
        private bool stopFlag;
        private bool stopStatus;
        private int _logHandle;

        /// <summary>
        /// List of running workers. AddChannelThread checks it by ChannelID, so that path never
        /// gives one channel two workers.
        /// </summary>
        private static List<DownVideoF_Thread> downVideoFList = new List<DownVideoF_Thread>();
        public static void StartThread(IntPtr mainFormHandle)
        {
            formHandle = mainFormHandle;
            // The SDKs are initialised before any worker starts, because videoClientOpen reads the
            // result stored in retInit.
            init_Sdk_F();
            // Stopping any worker earlier leaves the shared DownVideoF.StopFlag true, so it is
            // reset before the new workers start.
            DownVideoF.StopFlag = false;
            List<Tcc_ChannelInfo> searchChannelInfoList = Tcc_DevicesThread.SearchChannelInfo();
            Tcc_DeviceInfo deviceInfo = null;
            foreach (Tcc_ChannelInfo channelInfo in searchChannelInfoList)
            {
                deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);
                if (deviceInfo != null)
                {
                    // Workers are created only for device models "01", "04" and "11"; channels
                    // whose device record cannot be read are skipped.
                    if (deviceInfo.DeviceModel == "01" || deviceInfo.DeviceModel == "04" || deviceInfo.DeviceModel == "11")
                    {
                        DownVideoF_Thread videoFThread = new DownVideoF_Thread(channelInfo, deviceInfo);
                        videoFThread.StartDownThread();
                        downVideoFList.Add(videoFThread);
                    }
                }//if (deviceInfo != null)

            }//foreach语句段结束
        }
        public static void AddChannelThread(Tcc_ChannelInfo channel)
        {
            bool isFind = false;
            foreach (DownVideoF_Thread downThread in downVideoFList)
            {
                if (downThread.channelInfo.ChannelID == channel.ChannelID)
                {
                    isFind = true;
                    break;
                }
            }
            if (!isFind)
            {
                Tcc_DeviceInfo deviceInfoIn = Tcc_DeviceInfoService.ReadDeviceInfo(channel.DeviceMain);
                if (deviceInfoIn != null)
                {
                    // Only device models "01", "04" and "11" qualify on this path.
                    if (deviceInfoIn.DeviceModel == "01" || deviceInfoIn.DeviceModel == "04" || deviceInfoIn.DeviceModel == "11")
                    {
                        DownVideoF_Thread videoFThread = new DownVideoF_Thread(channel, deviceInfoIn);
                        videoFThread.StartDownThread();
                        downVideoFList.Add(videoFThread);
                    }
                }
            }

        }

        public static void DeleteChannelThread(Tcc_ChannelInfo channel)
        {
            // Nothing is stopped unless the channel's device record can still be read.
            Tcc_DeviceInfo deviceInfoIn = Tcc_DeviceInfoService.ReadDeviceInfo(channel.DeviceMain);
            if (deviceInfoIn != null)
            {
                foreach (DownVideoF_Thread downThread in downVideoFList)
                {
                    if (downThread.channelInfo.ChannelID == channel.ChannelID)
                    {
                        // Setting StopFlag ends that worker's loop at its next check and also sets
                        // the shared DownVideoF.StopFlag.
                        downThread.StopFlag = true;
                        // The loop breaks right after Remove, because continuing to enumerate a
                        // list changed inside foreach would throw InvalidOperationException.
                        downVideoFList.Remove(downThread);
                        break;

                    }
                }// foreach 语句段结束
            }

        }

        public static bool threadStopStatus = false;
        public static void StopThread()
        {

            // threadStopStatus is false while stop flags are being raised, and becomes true once
            // every worker in the list has been signalled. The stopped workers leave the list, so
            // a StartThread after this one lists only the workers it starts.
            threadStopStatus = false;
            foreach (DownVideoF_Thread downThread in downVideoFList)
            {
                downThread.StopFlag = true;
                while (!downThread.StopStatus)
                {
                    Thread.Sleep(50);
                    break;
                }
            }
            downVideoFList.Clear();
            threadStopStatus = true;
        }

        public DownVideoF_Thread(Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo deviceInfo)
        {
            this.channelInfo = channelInfo;
            this.deviceInfo = deviceInfo;
        }
        static int retInit = 1;
        private static void init_Sdk_F()
        {
            Thread.Sleep(100);
            // retInit keeps the first failing status: if IPNC_API_Init fails its code stays,
            // otherwise the white-list init result is stored.
            retInit = IPNC_SDK.IPNC_API_Init();
            if (retInit == IPNC_SDK.S_OK)
            {
                retInit = White_List_SDK.WHITE_LIST_API_Init();
               


            }
            Thread.Sleep(100);
            
        }
        private void videoClientOpen()
        {
            if (retInit == IPNC_SDK.S_OK)
            {
                if (channelInfo.InOutSign == "02")
                {
                }
            }
        }
        private void videoClientClose()
        { 

        }
        public bool StopFlag
        {
            get { return stopFlag; }
            set
            {
                stopFlag = value;
                // The value is copied into the static DownVideoF.StopFlag, which every worker
                // shares, so stopping one channel sets that flag for all of them.
                DownVideoF.StopFlag = stopFlag;
                if (stopFlag)
                {
                    videoClientClose();
                }
            }
        }
        public bool StopStatus
        {
            get { return stopStatus; }
            set { stopStatus = value; }
        }

        private int logHandle
        {
            get { return _logHandle; }
            set { _logHandle = value; }
        }

        public void StartDownThread()
        {
            stopFlag = false;
            videoFNetThread = new Thread(videoClientStartDown);
            // A background thread, so it does not keep the process alive after the main form
            // closes.
            videoFNetThread.IsBackground = true;
            videoFNetThread.Start();
        }

        private int cmdTimeLen = 1;
        /// <summary>
        /// Starts three seconds in the past, so the first pass runs on the first loop turn, since
        /// the initial interval is 1 second.
        /// </summary>
        private DateTime cmdLastDateTime = DateTime.Now.AddSeconds(-3);
        private void videoClientStartDown()
        {
            videoClientOpen();
            stopStatus = false;
            while (!stopFlag)
            {
                Thread.Sleep(5);
                // Math.Abs means a backward clock change also counts as elapsed once its size
                // reaches the interval.
                if (Math.Abs((DateTime.Now - cmdLastDateTime).TotalSeconds) >= cmdTimeLen)
                {
                    int netErr = 0;
                    // Levels run from None up to FirstLevelHeighValue in enum order. A non-zero
                    // return ends the pass, so higher levels wait until the next pass.
                    for (DeviceCmdLevel level = DeviceCmdLevel.Level_Min; level <= DeviceCmdLevel.Level_Max; level++)
                    {
                        // Checked between levels so that a stop request does not wait for the rest
                        // of the pass.
                        if (stopFlag) break;
                        Thread.Sleep(5);
                        int ret = DownVideoF.VideoClientExeCmd(deviceInfo, level);
                        netErr += ret;
                        if (ret != 0)
                        {
                            break;
                        }
                    }
                    // Example: if every level returns 0, the next pass comes 5 seconds later; any
                    // error schedules a retry after 1 second.
                    if (netErr == 0)
                    {
                        cmdTimeLen = 5;
                    }
                    else
                    {
                        cmdTimeLen = 1;
                    }
                    cmdLastDateTime =DateTime.Now;
                }
                
            }
            // Marks this worker as finished for anything reading StopStatus.
            stopStatus = true;
        }
    }
}
