/*
 * Serializes plate-recognition results from entry cameras and processes them one at a time on a
 * background thread. The static ExecFlow picks a flow instance: in InOrderMode one instance per
 * channel is kept in a static table, and paired two-camera channels share whichever instance is
 * found first; otherwise each result gets a new instance. The worker takes results from the head
 * of the list, may ask the operator to confirm, converts each to transit info and hands it to the
 * temporary- or fixed-user entry handler. A dropped result has its temporary image and flow-back
 * data removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Helpers;
using DallaVia.FormUI;
namespace DallaVia.Flows
{
    /// <summary>
    /// 进入流程
    /// </summary>
    public class UserEnterFlow
    {
      
        /// <summary>
        /// Pending results, appended at the tail by AddPlateResult under a lock on the list itself;
        /// the worker removes the head only after it has been fully handled.
        /// </summary>
        private List<Tcc_PlateResult> plateResultList = new List<Tcc_PlateResult>();
        /// <summary>
        /// Held by the worker for each loop pass, including the 5 ms sleep.
        /// </summary>
        private Object userInLock = new Object();
        private Thread lantaliaFlowThread;
        /// <summary>
        /// True while no worker is active; ExecFlow starts a thread only after flipping it from
        /// true to false.
        /// </summary>
        private bool taskIsFinish = true;

        /// <summary>
        /// Maps a channel Guid to its flow and is written only in InOrderMode; a missing key gives
        /// null from the indexer, which the as cast keeps as null.
        /// </summary>
        private static Hashtable htUserEnterFlow = new Hashtable();

        public static void ExecFlow(Tcc_PlateResult dataPlateResult)
        {
            if (dataPlateResult.ChannelInfo == null)
            {
                return;
            }
            Guid channelId = dataPlateResult.ChannelInfo.ChannelID;
            UserEnterFlow flow = null;

            if (DallaViaervices.InOrderMode)
            {
                List<Guid> ids = new List<Guid>();
                // For paired cameras, the first id that already has a flow wins, so both cameras
                // feed one queue; if none has one, the new flow is stored under this channel's id
                // only.
                if (DallaViaervices.CheckTowCamera(dataPlateResult, out ids))
                {
                    foreach (var id in ids)
                    {
                        flow = htUserEnterFlow[id] as UserEnterFlow;
                        if (flow != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    flow = htUserEnterFlow[channelId] as UserEnterFlow;
                }
                if (flow == null)
                {
                    flow = new UserEnterFlow();
                    htUserEnterFlow[channelId] = flow;
                }
            }
            else {
                // A fresh flow per result shares no queue, and the confirmation dialog, which
                // needs InOrderMode, never appears.
                flow = new UserEnterFlow();
            }
            // Adding before ExecFlow matters: a worker started on an empty list would find no
            // work, mark itself finished and exit, leaving this result waiting for the next call.
            flow.AddPlateResult(dataPlateResult);
            flow.ExecFlow();
        }
        public UserEnterFlow()
        {
        }
        /// <summary>
        /// False for the first result of a burst and true once one has been handled, so in
        /// InOrderMode each later queued result needs operator confirmation.
        /// </summary>
        private bool showConfirmDialog;
        public void AddPlateResult(Tcc_PlateResult dataPlateResult)
        {
            lock (plateResultList)
            {
                plateResultList.Add(dataPlateResult);
            }
        }
        public void ExecFlow()
        {
            // Check and set under the same lock AddPlateResult uses, so two concurrent calls
            // cannot both see true and start two workers.
            lock (plateResultList)
            {
                if (!taskIsFinish)
                {
                    return;
                }
                taskIsFinish = false;
            }
            lantaliaFlowThread = new Thread(doExecFlowTask);
            lantaliaFlowThread.IsBackground = true;
            lantaliaFlowThread.Start();
        }
        private void doExecFlowTask()
        {
            taskIsFinish = false;
            this.showConfirmDialog = false;
            while (!taskIsFinish)
            {
                lock (userInLock)
                {
                    if (plateResultList.Count() > 0)
                    {
                        Tcc_PlateResult plateResult = plateResultList[0];
                        TransitState doResult = TransitState.In_OK;
                        if (showConfirmDialog && DallaViaervices.InOrderMode)
                        {
                            SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("队列弹框确认{0}", plateResult.VehicleNo));
                            VehicleNoConfirmForm form = new VehicleNoConfirmForm();
                            try
                            {
                                form.Init(plateResult, FormType.In_QueueForm);
                                DallaViaervices.OpenFormCount++;
                                // Any result other than OK becomes 管理员取消 and sends the result to
                                // the discard branch; an exception from the dialog is swallowed
                                // and leaves doResult at In_OK.
                                if (form.ShowDialog() != DialogResult.OK)
                                {
                                    doResult = TransitState.管理员取消;
                                }
                                form.Dispose();
                                DallaViaervices.OpenFormCount--;
                            }
                            catch { }
                            finally
                            {
                                if (form != null)
                                {
                                    form.Dispose();
                                }
                            }
                        }

                        try
                        {
                            if (doResult == TransitState.In_OK)
                            {
                                // A null transit info is written to the text log and to the
                                // database log under the current operator's name, and its
                                // temporary image and flow-back data are removed.
                                Tcc_TransitInfo transitInfo = Tcc_FlowConvers.GetTransitInfo(plateResult);
                                if (transitInfo == null)
                                {
                                    SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("获取车辆信息失败 {0}", plateResult.VehicleNo));
                                    Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                    DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "获取车辆信息失败:" + plateResult.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName);

                                }
                                else
                                {
                                    //双相机处理
                                    List<Guid> ChannelIds = new List<Guid>();
                                    // With paired cameras, CheckTwoCameraProcess decides whether
                                    // this read needs handling; only then is it added to
                                    // InProcessQueue before dispatch, otherwise it is discarded
                                    // like a cancelled one.
                                    if (DallaViaervices.CheckTowCamera(transitInfo, out ChannelIds))
                                    {//进入双相机处理
                                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("进入双相机处理"));
                                        if (transitInfo != null)
                                        {
                                            if (DallaViaervices.CheckTwoCameraProcess(transitInfo, ChannelIds))
                                            {
                                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("双相机车牌{0}需要处理", plateResult.VehicleNo));
                                                DallaViaervices.InProcessQueue.Add(transitInfo);
                                                if (transitInfo.IsTempUser)
                                                {
                                                    TempUserEnterFlow.doExecFlowOneTask(transitInfo);
                                                }
                                                else
                                                {
                                                    // 固定车放置先放置到固定车队列里
                                                    FixUserEnterFlow.doExecFlowOneTask(transitInfo);
                                                }
                                            }
                                            else
                                            {
                                                Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                                DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (transitInfo != null)
                                        {
                                            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("进入处理流程{0}", plateResult.VehicleNo));
                                            // The handlers run synchronously on this worker, so
                                            // the next queued result waits until the current one
                                            // returns.
                                            if (transitInfo.IsTempUser)
                                            {
                                                TempUserEnterFlow.doExecFlowOneTask(transitInfo);
                                            }
                                            else
                                            {
                                                FixUserEnterFlow.doExecFlowOneTask(transitInfo);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception still clears the flow-back data and is logged, and the
                            // result is dequeued below, so one failing result does not block the
                            // queue.
                            DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                            SysExceptInfo excep = new SysExceptInfo(ex);
                            excep.WriteExceptLogToTxt();
                        }
                        lock (plateResultList)
                        {
                            plateResultList.RemoveAt(0);
                        }
                        showConfirmDialog = true;
                    }
                    else
                    {
                        lock (plateResultList)
                        {
                            // Re-read under the list lock so that a result added since the earlier
                            // count check keeps the loop running.
                            taskIsFinish = plateResultList.Count() == 0;
                        }
                        showConfirmDialog = false;
                    }
                    // Sleeps 5 ms on every pass, busy or idle, while still holding userInLock.
                    Thread.Sleep(5);
                }
            }
        }
    }
}
