/*
 * Runs one background worker that drains a static first-in first-out list of plate results,
 * passing each to Tcc_FlowConvers.DataConvertToFlows. Producers call AddPlateResult from any
 * thread, and both sides take the same static lock. StartThread launches the worker and setting
 * StopFlag ends its loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Data.SqlClient;
using System.Windows.Forms;

using Db_Services;
using Db_Models;
using Net_Devices;
using Common;
using Tcc_UserLibriary;
using DallaVia;


namespace DallaVia.Threads
{
    public class DataConvert_Thread
    { 
        private Thread tccDataConvertThread = null;
        private bool stopFlag;
        private static object flow_lock = new object();
        public static int QueueCount = 0; 
        public static List<Tcc_PlateResult> PlateResultList = new List<Tcc_PlateResult>();

        public static void AddPlateResult(Tcc_PlateResult plateResult)
        {
            lock (flow_lock) 
            {
                PlateResultList.Add(plateResult);
            }
        }

        public bool StopFlag { set => stopFlag = value; get => stopFlag; }
        public void StartThread()
        {
            tccDataConvertThread = new Thread(doPlateResultTask);
            tccDataConvertThread.IsBackground = true;
            tccDataConvertThread.Start();
        }
        private void doPlateResultTask()
        {
            while (!stopFlag)
            {
                Tcc_PlateResult plateResult = new Tcc_PlateResult();
                bool hasResult = false;
                // One item is taken per pass under the lock, and conversion runs after the lock is
                // released so producers are not held up by it.
                lock (flow_lock)
                {
                    if (PlateResultList.Count() > 0)
                    {
                        plateResult = PlateResultList[0];
                        PlateResultList.RemoveAt(0);
                        hasResult = true;
                    }
                }
                if (hasResult)
                    Tcc_FlowConvers.DataConvertToFlows(plateResult);
                // The 10 ms sleep follows every pass, so at most about 100 items per second are
                // drained.
                Thread.Sleep(10);
            }
            // On stop, any unprocessed results are discarded.
            lock (flow_lock)
            {
                PlateResultList.Clear();
            }
        }
    }
}
