/*
 * Collects debug messages from any thread into a static list while showLog is on. A background
 * worker writes them to the text log in arrival order, at most one entry every 10 ms. Producers
 * add under log_lock; the worker reads the head entry and removes it after writing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Db_Models;
using Db_Services;

namespace DallaVia.Threads
{
    public class DebugLog_Thread
    {
        /// <summary>
        /// When false, addLog drops messages, so nothing is queued.
        /// </summary>
        public static bool showLog = false;

        /// <summary>  
        /// 请求队列  
        /// </summary>  
        private static List<DebugLog> LogQuque = new List<DebugLog>();

        /// <summary>  
        /// 请求锁定  
        /// </summary>  
        private static object log_lock = new object();

        /// <summary>  
        /// 请求队列中添加请求  
        /// </summary>  
        /// <param name="deviceIp"></param>  
        /// <param name="msg"></param>  
        public static void addLog(string deviceIp, string msg)
        {
            lock (log_lock)
            {
                if(showLog)
                    LogQuque.Add(new DebugLog(deviceIp, msg));
            }
        }

        private Thread tccDebugLogThread;
        private bool stopFlag;

        public bool StopFlag
        {
            get { return stopFlag; }
            set { stopFlag = value; }
        }

        public void StartThread()
        {
            tccDebugLogThread = new Thread(new ThreadStart(doDebugLogMainTask));
            tccDebugLogThread.IsBackground = true;
            tccDebugLogThread.Start();
        }

        private void doDebugLogMainTask()
        {
            while (!stopFlag)
            {
                // The head entry is removed only after a successful write; if the write throws,
                // the entry stays at the head and is retried on the next 10 ms step.
                DebugLog head = null;
                lock (log_lock)
                {
                    if (LogQuque.Count() > 0)
                        head = LogQuque[0];
                }
                if (head != null)
                {
                    try
                    {
                        SysExceptInfo.WriteLogToTxt(head.DeviceIp, head.LogDetail);
                        lock (log_lock)
                        {
                            LogQuque.RemoveAt(0);
                        }
                    }
                    catch
                    {

                    }
                }
                Thread.Sleep(10);
            }
        }
    }
    public class DebugLog
    {
        private string deviceIp;
        private string logDetail;

        public DebugLog(string deviceIp, string logDetail)
        {
            this.deviceIp = deviceIp;
            this.logDetail = logDetail; 
        }
        public string DeviceIp
        {
            get { return deviceIp; }
            set { deviceIp = value; }
        }
        public string LogDetail
        {
            get { return logDetail; }
            set { logDetail = value; }
        }
    }
}
