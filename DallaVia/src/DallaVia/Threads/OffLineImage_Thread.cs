/*
 * Deletes exit records, with their pictures, on cameras for entries that other code queues in the
 * static OffLineList. A background worker takes the head entry every 50 ms and calls the
 * white-list SDK with its device address and timestamp. It then removes the entry from the list.
 */
using System;
using System.Collections.Generic;
using Tcc_UserLibriary.CommFun;

using System.Threading;
using System.Windows.Forms;

using ElneRix;

using Db_Models;
using Db_Services;

using System.Linq;

namespace DallaVia.Threads
{
    public class OffLineImage_Thread
    {
        private Thread tccDeleteOUtRecordThread;
        private bool stopFlag;
        /// <summary>
        /// Filled by other code with pairs of device address and record timestamp; entries are
        /// handled strictly from the front. Entries are added, taken and walked under its lock.
        /// </summary>
        public static List<OffLine> OffLineList = new List<OffLine>();

        public void StartThread()
        {
            tccDeleteOUtRecordThread = new Thread(new ThreadStart(videoClientStartDown));
            tccDeleteOUtRecordThread.IsBackground = true;
            tccDeleteOUtRecordThread.Start();
        }
        /// <summary>
        /// Only sets the flag; the worker ends after its current 50 ms step.
        /// </summary>
        public void StopThread()
        {
            StopFlag = true;//通知线程关闭
        }
        public bool StopFlag
        {
            get { return stopFlag; }
            set { stopFlag = value; }
        }

        private void videoClientStartDown()
        {
            while (!stopFlag)
            {
                lock (OffLineList)
                {
                    if (OffLineList.Count() > 0)
                    {
                        deleteChargeRecord(OffLineList[0].DeviceIp, OffLineList[0].TimeStamp);
                        // The entry is removed whatever the SDK returned, so a failed deletion is not
                        // retried.
                        OffLineList.RemoveAt(0);
                    }
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 删除相机中一条出场记录，并删除该出场记录的所有图片；
        /// </summary>
        /// <param name="strDeviceIp"></param>
        /// <param name="strExitTime"></param>
        private void deleteChargeRecord(string strDeviceIp, string strExitTime) 
        {
            int iResult = White_List_SDK.WHITE_LIST_API_DeleteOneChargeRecord(strDeviceIp, strExitTime);
            if (iResult == IPNC_SDK.S_OK)
                SysExceptInfo.WriteLogToTxt(strDeviceIp, string.Format("{0}删除相机出场记录成功{1}", strDeviceIp, strExitTime));

            // The pictures are deleted even if the record deletion did not return S_OK; each step
            // that succeeds is logged under the device address.
            iResult = White_List_SDK.WHITE_LIST_API_DeleteChargeRecordPicture(strDeviceIp, strExitTime);
            if (iResult == IPNC_SDK.S_OK)
                SysExceptInfo.WriteLogToTxt(strDeviceIp, string.Format("{0}删除相机出场记录图片成功{1}", strDeviceIp, strExitTime));
        }


    }

    public class OffLine 
    {
        private string deviceIp;
        private string timeStamp;

        public OffLine(string deviceIp, string timeStamp)
        {
            this.deviceIp = deviceIp;
            this.timeStamp = timeStamp;
        }
        public string DeviceIp
        {
            get { return deviceIp; }
            set { deviceIp = value; }
        }
        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
    }

}
