/*
 * Exit-side counterpart of the entry flow: it queues plate results per exit channel, keyed in a
 * static table in OutOrderMode, and has one background worker per instance drain them in order.
 * Each result may need operator confirmation, is converted to transit info, filtered by the
 * two-camera check and passed to TempUserOutFlow or FixUserOutFlow; dropped results lose their
 * temporary image and flow-back data. The worker loop stops once the list is found empty under its
 * lock, and the next ExecFlow call starts a fresh thread.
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
    /// 出场流程
    /// </summary>
    public class UserOutFlow
    {
        /// <summary>
        /// Taken for each pass of the worker loop; nothing else in the class locks it.
        /// </summary>
        private Object userOutLock = new Object();
        /// <summary>
        /// Guarded by locking the list itself in AddPlateResult, ExecFlow and the dequeue and drain
        /// checks.
        /// </summary>
        private List<Tcc_PlateResult> plateResultList = new List<Tcc_PlateResult>();
        private Thread lantaliaFlowThread;
        /// <summary>
        /// Starts true so the first ExecFlow on a new instance launches a worker.
        /// </summary>
        private bool taskIsFinish = true;
        private bool showConfirmDialog;

        /// <summary>
        /// Static, so a channel's exit flow outlives the call that made it and is reused by later
        /// results in OutOrderMode.
        /// </summary>
        private static Hashtable htUserOutFlow = new Hashtable();

        public static void ExecFlow(Tcc_PlateResult plateResult)
        {
            // A result without a channel returns at once, touching no queue, image or flow-back
            // data.
            if (plateResult.ChannelInfo == null)
            {
                return;
            }
            Guid channelId = plateResult.ChannelInfo.ChannelID;
            UserOutFlow flow = null;
            if (DallaViaervices.OutOrderMode)
            {
                List<Guid> ids = new List<Guid>();
                // A new flow is registered under this result's own channel id only.
                if (DallaViaervices.CheckTowCamera(plateResult, out ids))
                {
                    foreach (var id in ids)
                    {
                        flow = htUserOutFlow[id] as UserOutFlow;
                        if (flow != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    flow = htUserOutFlow[channelId] as UserOutFlow;
                }
                if (flow == null)
                {
                    flow = new UserOutFlow();
                    htUserOutFlow[channelId] = flow;
                }
            }
            else {
                // Without OutOrderMode each result gets its own worker thread, so results from one
                // channel can be processed concurrently.
                flow = new UserOutFlow();
            }
            flow.AddPlateResult(plateResult);
            flow.ExecFlow();
        }
        public UserOutFlow()
        {
        }
        public void AddPlateResult(Tcc_PlateResult plateResult)
        {
            lock (plateResultList)
            {
                plateResultList.Add(plateResult);
            }
        }
        public void ExecFlow()
        {
            lock (plateResultList)
            {
                // A worker is already draining this list and will pick up the result just added.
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
            // Resets state for this run; the dialog stays off until one result has been handled.
            taskIsFinish = false;
            this.showConfirmDialog = false;
            while (!taskIsFinish)
            {
                lock (userOutLock)
                {
                    if (plateResultList.Count() > 0)
                    {
                        Tcc_PlateResult plateResult = plateResultList[0];
                        try
                        {
                            // Default outcome; only a non-OK dialog result changes it.
                            TransitState state = TransitState.Out_OK;
                            if (showConfirmDialog && DallaViaervices.OutOrderMode)
                            {
                                SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("队列模式弹确认框{0}", plateResult.VehicleNo));
                                VehicleNoConfirmForm form = new VehicleNoConfirmForm();
                                try
                                {
                                    form.BringToFront();
                                    form.Init(plateResult, FormType.Out_QueueForm);
                                    DallaViaervices.OpenFormCount++;
                                    // ShowDialog blocks this worker, and with it every later
                                    // result in the queue, until the operator answers.
                                    if (form.ShowDialog() != DialogResult.OK)
                                    {
                                        state = TransitState.管理员取消;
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
                            if (state == TransitState.Out_OK)
                            {
                                #region OUT
                                List<Guid> ids = new List<Guid>();
                                Tcc_TransitInfo transitInfo = Tcc_FlowConvers.GetTransitInfo(plateResult);
                                // Unlike the entry flow, a null transit info is not written to the
                                // database log here; only the temporary image and flow-back data
                                // are removed.
                                if (transitInfo == null)
                                {
                                    Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                    DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                                }
                                else
                                {
                                    if (DallaViaervices.CheckTowCamera(transitInfo, out ids))
                                    {
                                        // Two-camera messages go to the fixed log name
                                        // "TwoCameraLog" rather than to the device IP.
                                        SysExceptInfo.WriteLogToTxt("TwoCameraLog", string.Format("进入双相机处理流程{0}", plateResult.VehicleNo));
                                        if (transitInfo != null)
                                        {
                                            // True means this camera's read must be handled: it is
                                            // added to OutProcessQueue, then dispatched by user
                                            // type.
                                            if (DallaViaervices.CheckTwoCameraProcess(transitInfo, ids))
                                            {
                                                SysExceptInfo.WriteLogToTxt("TwoCameraLog", string.Format("该车牌需要处理{0}", plateResult.VehicleNo));
                                                DallaViaervices.OutProcessQueue.Add(transitInfo);
                                                if (transitInfo.IsTempUser)
                                                {
                                                    TempUserOutFlow.doExecFlowOneTask(transitInfo);
                                                }
                                                else
                                                {
                                                    // 固定车放置先放置到固定车队列里
                                                    FixUserOutFlow.doExecFlowOneTask(transitInfo);
                                                }
                                            }
                                            else
                                            {
                                                // Reads that the two-camera check rejects are logged
                                                // and discarded like a cancelled result.
                                                SysExceptInfo.WriteLogToTxt("TwoCameraLog", string.Format("该车牌不需要处理{0}", plateResult.VehicleNo));
                                                Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                                DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //非双相机处理方式
                                        if (transitInfo != null)
                                        {
                                            SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("进入具体的车类处理流程{0}", plateResult.VehicleNo));
                                            // IsTempUser selects TempUserOutFlow, otherwise
                                            // FixUserOutFlow; either runs on this worker before
                                            // the next result is taken.
                                            if (transitInfo.IsTempUser)
                                            {
                                                TempUserOutFlow.doExecFlowOneTask(transitInfo);
                                            }
                                            else
                                            {
                                                FixUserOutFlow.doExecFlowOneTask(transitInfo);
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // Reached when the operator did not confirm.
                                Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                DallaViaervices.DeleteFlowBackDataInfo(plateResult);

                            }
                        }
                        catch (Exception ex)
                        {
                            // Covers conversion and handler failures; the loop still goes on to
                            // dequeue this result.
                            DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                            SysExceptInfo excep = new SysExceptInfo(ex);
                            excep.WriteExceptLogToTxt();
                        }
                        lock (plateResultList)
                        {
                            // The head is removed only now, so AddPlateResult can append while the
                            // result is handled without shifting it.
                            plateResultList.RemoveAt(0);
                        }
                        // From here on, while results remain, each one waits for operator
                        // confirmation in OutOrderMode.
                        showConfirmDialog = true;
                    }
                    else
                    {
                        lock (plateResultList)
                        {
                            // The worker ends only if the list is still empty under the lock; a
                            // result appended just before keeps it looping.
                            taskIsFinish = plateResultList.Count() == 0;
                        }
                        showConfirmDialog = false;
                    }
                    // 5 ms pause on each pass, taken inside userOutLock.
                    Thread.Sleep(5);
                }
            }
        }
    }
}
