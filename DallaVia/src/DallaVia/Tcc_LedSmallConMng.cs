/*
 * Drives one lane's small LED display and voice unit, reached by IP address and port. A background
 * thread started by StartLedSmallNetThread loads the display and sound settings and creates the
 * LedTcpSmallProtocolMng link. It then sends an online heartbeat whenever five seconds pass with
 * no other command, and pushes the settings once the unit answers. Lane events call the public
 * methods, which choose a voice prompt and build one, two or four text areas from the user type,
 * transit state and device model string. The heartbeat thread and those callers share
 * cmdResultState, busying, isSendHeartCmd and ledLastDateTime: commands go out only while the
 * state is ExcuteSuccss, busying holds back the heartbeat, and every command sent delays the next
 * heartbeat. Model "30" units get no heartbeat traffic or settings and are written with hand-built
 * byte frames instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tcc_UserLibriary.CommFun;
using Db_Models;
using Net_Devices;
using Db_Services;
using System.Threading;
using Tcc_UserLibriary.Timed;
using ElneRix;
using Tcc_UserLibriary.XML;
using AxLPKernelExActiveLib;

namespace DallaVia
{
    /// <summary>
    /// led小屏幕的总管理类
    /// </summary>
    public class Tcc_LedSmallConMng
    {
        /// <summary>
        /// 是否播放血拾瓜喜庆音乐
        /// </summary>
        private bool PlayXueShiGua = false;

        /// <summary>
        /// led对应的通道信息
        /// </summary>
        private Tcc_ChannelInfo channelInfo;

        /// <summary>
        /// led的信息
        /// </summary>
        private Tcc_DeviceInfo ledDeviceInfo;

        /// <summary>
        /// led小屏幕对象
        /// </summary>
        private LedTcpSmallProtocolMng ledTcpSmallProMng;

        /// <summary>
        /// 是否停止
        /// </summary>
        private bool stopFlag = false;

        /// <summary>
        /// 停车显示小数位数
        /// </summary>
        private byte moneyDecimal = 0;

        /// <summary>
        /// 发送显示类型
        /// </summary>
        private byte otherSoundType = 0;

        /// <summary>
        /// 上午的播放开始时间
        /// </summary>
        private byte dayPlayBeginTime = 7;

        /// <summary>
        /// 下午的播放开始时间
        /// </summary>
        private byte dayPlayEndTime = 20;

        /// <summary>
        /// 播放声音大小
        /// </summary>
        private byte playTimeLevel = 5;

        /// <summary>
        /// 其他声音大小
        /// </summary>
        private byte otherTimeLevel = 5;

        /// <summary>
        /// 播放是否报车牌
        /// </summary>
        private byte otherPlayCarnum = 1;
        
        /// <summary>
        /// 播放是否报时间
        /// </summary>
        private byte otherPlayTime = 1;

        /// <summary>
        /// 处理命令线程
        /// </summary>
        private Thread ledSmallNetThread;

        /// <summary>
        /// 是否已经启动发送线程
        /// </summary>
        private bool hasStartFlag;

        /// <summary>
        /// 命令结果状态
        /// </summary>
        private CmdResultState cmdResultState = CmdResultState.csUnknown;

        /// <summary>
        /// 是否正忙
        /// </summary>
        private bool busying = false;

        /// <summary>
        /// 是否正在发心跳命令
        /// </summary>
        private bool isSendHeartCmd = false;

        /// <summary>
        /// 最后执行时间
        /// </summary>
        private DateTime ledLastDateTime = DateTime.Now.AddSeconds(-5);

        /// <summary>
        /// 失败次数
        /// </summary>
        private int ledFailedCount = 0;

        /// <summary>
        /// 是否发送了准显和时间完成的命令
        /// </summary>
        private bool isSendGeneralCmd = false;

        /// <summary>
        /// 剩余的车位数
        /// </summary>
        private int spareCount = -1;

        #region 构造数

        /// <summary>
        /// 构造数
        /// </summary>
        /// <param name="channelInfo"></param>
        /// <param name="ledDeviceInfo"></param>
        public Tcc_LedSmallConMng(Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo ledDeviceInfo)
        {
            // The constructor only stores the channel and device and reads the PlayXueShiGua
            // setting. No connection is made here; the protocol object is created later on the
            // thread started by StartLedSmallNetThread, so every command method returns early or
            // does nothing until that thread has run.
            this.channelInfo = channelInfo;
            this.ledDeviceInfo = ledDeviceInfo;
            GetXueShiGuaInfo();
        }

        /// <summary>
        /// 获取血拾瓜信息
        /// </summary>
        private void GetXueShiGuaInfo()
        {
            // Reset first so that an empty setting, or any number other than 1, leaves the flag
            // off. The flag is later handed to the LedTcpSmallProtocolMng constructor in
            // ledSmallNetTask.
            PlayXueShiGua = false;
            string lPlayXueShiGua = "";
            lPlayXueShiGua = Tcc_GeneralParams.GetTccGeneralParam("PlayXueShiGua");
            // An empty setting skips parsing and keeps the flag false.
            if(lPlayXueShiGua.Length > 0)
            {
                int lPlayXueShiGuaValue = int.Parse(lPlayXueShiGua);
                if(lPlayXueShiGuaValue == 1)
                {
                    PlayXueShiGua = true;
                }
            }
        }
        /// <summary>
        /// 停止标识
        /// </summary>
        public bool StopFlag
        {
            set
            {
                // The value is also copied to the static TcpSocketNetMng.StopFlag, so setting it
                // affects that shared flag as well as this instance. The heartbeat loop in
                // ledSmallNetTask checks stopFlag on every pass and exits after the next check.
                this.stopFlag = value;
                TcpSocketNetMng.StopFlag = stopFlag;
                if (stopFlag)
                {
                    // On stop, the unit is sent an offline heartbeat (0x00 instead of the 0xFF
                    // used while running). netLedSmallSendHeart returns a failure state without
                    // sending anything if the protocol object was never created.
                    netLedSmallSendHeart(false);
                }
            }
            get
            {
                return this.stopFlag;
            }
        }

        /// <summary>
        /// 初始化总配置参数
        /// </summary>
        private void initTccGeneralParam()
        {
            // Each setting follows the same pattern. An empty string keeps the field's current
            // value, a value outside the accepted range falls back to a fixed default, and a parse
            // exception is written to the text log. These values are sent to the unit once by
            // sendTccGeneralParamCmd, so changes take effect only when this method runs again, at
            // the start of ledSmallNetTask.
            string tempStr = Tcc_GeneralParams.GetTccGeneralParam("MoneyDecimal");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Only 0 and 1 are kept. getAccountMoney and getChargeMoney read this value:
                    // with 1 they send amounts in tenths (12.3 becomes 123), with 0 they send
                    // whole units.
                    this.moneyDecimal = byte.Parse(tempStr);
                    if (moneyDecimal > 1 || moneyDecimal < 0)
                    {
                        moneyDecimal = 0;
                    }
                }
                catch (Exception ex)
                {
                    this.otherSoundType = 0;
                    SysExceptInfo ei = new SysExceptInfo(ex); 
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("OtherSoundType");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Accepted range 0 to 3. The same value picks the greeting pair in
                    // getWelcomeInfo and is sent to the unit by SetWelcomeInfo. byte.Parse throws
                    // on negative or non-numeric text, which lands in the catch and resets the
                    // value to 0.
                    this.otherSoundType = byte.Parse(tempStr);
                    if (otherSoundType > 3 || otherSoundType < 0)
                    {
                        otherSoundType = 0;
                    }
                }
                catch (Exception ex)
                {
                    this.otherSoundType = 0;
                    SysExceptInfo ei = new SysExceptInfo(ex);
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("DayPlayBeginTime");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Only the text before the first ':' is converted, through HourToByte. A
                    // result above 35 is replaced by 7. The value is sent as the start of the
                    // voice play window in SetTCSound.
                    string[] tempStrArr = tempStr.Split(':');
                    if (tempStrArr != null || tempStrArr.Length > 0)
                    {
                        this.dayPlayBeginTime = tempStrArr[0].HourToByte();
                        if (dayPlayBeginTime > 35 || dayPlayBeginTime < 0)
                        {
                            dayPlayBeginTime = 7;
                        }
                    }
                }
                catch (Exception ex)
                {
                    dayPlayBeginTime = 7;
                    SysExceptInfo ei = new SysExceptInfo(ex);
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("DayPlayEndTime");
            if (tempStr != string.Empty)
            {
                try
                {
                    string[] tempStrArr = tempStr.Split(':');
                    if (tempStrArr != null || tempStrArr.Length > 0)
                    {
                        // Same parsing as the start time, but a result above 35, or any exception,
                        // gives 33 instead of this field's initial 20.
                        this.dayPlayEndTime = tempStrArr[0].HourToByte();
                        if (dayPlayEndTime > 35 || dayPlayEndTime < 0)
                        {
                            dayPlayEndTime = 33;
                        }
                    }
                }
                catch (Exception ex)
                {
                    dayPlayEndTime = 33;
                    SysExceptInfo ei = new SysExceptInfo(ex);
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("PlayTimeLevel");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Volume levels are kept within 0 to 7. A value of 8 or more, or unparsable
                    // text, gives 5.
                    this.playTimeLevel = byte.Parse(tempStr);
                    if (playTimeLevel > 7 || playTimeLevel < 0)
                    {
                        playTimeLevel = 5;
                    }
                }
                catch (Exception ex)
                {
                    playTimeLevel = 5;
                    SysExceptInfo ei = new SysExceptInfo(ex); 
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("OtherTimeLevel");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Same 0 to 7 rule and fallback of 5 as playTimeLevel. Both levels go to the
                    // unit together in SetTCSound.
                    this.otherTimeLevel = byte.Parse(tempStr);
                    if (otherTimeLevel > 7 || otherTimeLevel < 0)
                    {
                        otherTimeLevel = 5;
                    }
                }
                catch (Exception ex)
                {
                    otherTimeLevel = 5;
                    SysExceptInfo ei = new SysExceptInfo(ex); 
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("OtherPlayCarnum");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Accepted as 0 or 1, otherwise 1. This byte is only sent to the unit through
                    // PlayAndShowCarNo. The per-vehicle methods below test the separate
                    // Tcc_GeneralParams.OtherPlayCarnum property instead.
                    this.otherPlayCarnum = byte.Parse(tempStr);
                    if (otherPlayCarnum > 1 || otherPlayCarnum < 0)
                    {
                        otherPlayCarnum = 1;
                    }
                }
                catch (Exception ex)
                {
                    otherPlayCarnum = 1;
                    SysExceptInfo ei = new SysExceptInfo(ex); 
                    ei.WriteExceptLogToTxt();
                }
            }
            tempStr = Tcc_GeneralParams.GetTccGeneralParam("OtherPlayTime");
            if (tempStr != string.Empty)
            {
                try
                {
                    // Same 0 or 1 rule as otherPlayCarnum. It is sent with it in PlayAndShowCarNo,
                    // while the exit methods test Tcc_GeneralParams.OtherPlayTime.
                    this.otherPlayTime = byte.Parse(tempStr);
                    if (otherPlayTime > 1 || otherPlayTime < 0)
                    {
                        otherPlayTime = 1;
                    }
                }
                catch (Exception ex)
                {
                    otherPlayTime = 1;
                    SysExceptInfo ei = new SysExceptInfo(ex);
                    ei.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// 设备地址
        /// </summary>
        private byte deviceAddr
        {
            get
            {
                // With no device configured, address 1 is used.
                if (ledDeviceInfo == null)
                {
                    return 1;
                }
                // The cast keeps only the low 8 bits of MachineNo, so 257 becomes address 1.
                return (byte)ledDeviceInfo.MachineNo;
            }
        }

        #endregion

        #region 线程处理数

        /// <summary>
        /// 开始发送线程
        /// </summary>
        public void StartLedSmallNetThread()
        {
            // hasStartFlag is set here and nothing in this class clears it, so later calls never
            // start a second thread, even after StopFlag has ended the first one.
            if (!hasStartFlag)
            {
                hasStartFlag = true;
                // The shared socket stop flag is cleared before the thread starts, which undoes a
                // stop set earlier through StopFlag on any instance.
                TcpSocketNetMng.StopFlag = false;
                ledSmallNetThread = new Thread(ledSmallNetTask);
                // A background thread does not keep the process alive at shutdown.
                ledSmallNetThread.IsBackground = true;
                ledSmallNetThread.Start();
            }
        }

        /// <summary>
        /// led发送线程任务
        /// </summary>
        private void ledSmallNetTask()
        {
            // Without a device there is no address or IP, so the thread ends at once and every
            // later command finds a null protocol object.
            if (ledDeviceInfo == null)
            {
                return;
            }
            // Settings are loaded on this thread, before the link exists. sendTccGeneralParamCmd,
            // further down this loop, relies on them already being in place.
            initTccGeneralParam();
            if (ledTcpSmallProMng == null)
            {
                // The configured port is always replaced by 27001, and the change is written back
                // into the shared device info object.
                if (ledDeviceInfo.DevicePort != 27001)
                {
                    ledDeviceInfo.DevicePort = 27001;
                }
                // The protocol object is created once per instance. A null check elsewhere is how
                // other methods tell that this step has not run yet.
                ledTcpSmallProMng = new LedTcpSmallProtocolMng(ledDeviceInfo.DeviceIP, ledDeviceInfo.DevicePort, PlayXueShiGua);
            }
            // The loop polls every few milliseconds. Real work happens only when ledLastDateTime
            // is at least five seconds old, and because that field starts five seconds in the
            // past, the first heartbeat goes out at once.
            while (!stopFlag)
            {
                Thread.Sleep(5);
                // Any command sent by another method resets ledLastDateTime, so the heartbeat only
                // fills gaps of five seconds with no traffic.
                if ((DateTime.Now - ledLastDateTime).TotalSeconds >= 5)
                {
                    if (stopFlag)
                    {
                        return;
                    }
                    Thread.Sleep(5);
                    // While a caller holds busying, the heartbeat is skipped without touching
                    // ledLastDateTime. The condition above therefore stays true and the heartbeat
                    // is tried again on the next pass.
                    if (!busying)
                    {
                        isSendHeartCmd = true;
                        // On success the failure count restarts. The device log entry is written
                        // only when the state changes to success, including the first success
                        // after the initial NotConnectStation state.
                        if (netLedSmallSendHeart(true) == CmdResultState.csSuccess)
                        {
                            ledFailedCount = 0;
                            if (cmdResultState != CmdResultState.csSuccess)
                            {
                                DallaViaervices.SaveDeviceLogInfo(channelInfo, ledDeviceInfo, CmdResultState.csSuccess);
                            }
                            cmdResultState = CmdResultState.csSuccess;
                        }
                        else
                        {
                            ledFailedCount++;
                            // The unit is marked failed only after three heartbeats fail in a row.
                            // The count then restarts, so while the unit stays down a failure is
                            // counted every third heartbeat, but the log entry is written once.
                            // Until that third failure the earlier state is kept and other
                            // commands keep being sent.
                            if (ledFailedCount >= 3)
                            {
                                if (cmdResultState != CmdResultState.csTimeout)
                                {
                                    DallaViaervices.SaveDeviceLogInfo(channelInfo, ledDeviceInfo, CmdResultState.csTimeout);
                                }
                                cmdResultState = CmdResultState.csTimeout;
                                ledFailedCount = 0;
                            }
                        }
                        // isSendHeartCmd is cleared once the exchange ends, which releases any
                        // caller waiting in waitHeartCmdFinish. The timestamp then delays the next
                        // heartbeat by five seconds.
                        isSendHeartCmd = false;
                        ledLastDateTime = DateTime.Now;
                    }
                    // This runs on every five-second tick, even when the heartbeat was skipped. It
                    // returns at once after the settings have been accepted.
                    sendTccGeneralParamCmd();
                }
            }
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        /// <param name="netOnLine"></param>
        /// <returns></returns>
        private CmdResultState netLedSmallSendHeart(bool netOnLine)
        {
            // The default result is failure, which is what a missing protocol object or a thrown
            // exception produces.
            CmdResultState cmdState = CmdResultState.csTimeout;
            if (ledTcpSmallProMng == null)
            {
                return cmdState;
            }
            try
            {
                // Model "30" units are treated as always online without any traffic, so the loop
                // marks them ExcuteSuccss and the state-checked commands stay open for them.
                if (ledDeviceInfo.DeviceModel == "30")
                {
                    cmdState = CmdResultState.csSuccess;
                }
                else
                {
                    // 0xFF is sent while running and 0x00 when StopFlag is set. A model "30" unit
                    // gets neither.
                    if (netOnLine)
                    {
                        cmdState = ledTcpSmallProMng.SetMachineOnline(deviceAddr, 0xFF);
                    }
                    else
                    {
                        cmdState = ledTcpSmallProMng.SetMachineOnline(deviceAddr, 0x00);
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo sei = new SysExceptInfo(ex);
                sei.WriteExceptLogToTxt();
            }
            return cmdState;
        }

        /// <summary>
        /// 发送其他的命令
        /// </summary>
        private void sendTccGeneralParamCmd()
        {
            // The settings are sent until all four commands succeed once, then never again for
            // this instance. After a failure they are tried again on the next five-second tick.
            if (isSendGeneralCmd)
            {
                return;
            }
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            if (ledDeviceInfo.DeviceModel == "30")
            {
                return;
            }
            // busying is raised for the whole batch so the heartbeat does not run between the four
            // commands.
            busying = true;
            // Nothing is sent until the heartbeat has reported success. An offline unit therefore
            // gets its settings on the first tick after it comes back.
            if (cmdResultState == CmdResultState.csSuccess)
            {
                try
                {
                    // The four settings commands are spaced 200 ms apart. Order: greeting type,
                    // voice window and volumes, decimal places, then the plate and time
                    // announcement switches.
                    CmdResultState cmd1 = ledTcpSmallProMng.SetWelcomeInfo(deviceAddr, otherSoundType);
                    Thread.Sleep(200);
                    CmdResultState cmd2 = ledTcpSmallProMng.SetTCSound(deviceAddr, dayPlayBeginTime, dayPlayEndTime, playTimeLevel, otherTimeLevel);
                    Thread.Sleep(200);
                    CmdResultState cmd3 = ledTcpSmallProMng.SetXsd(deviceAddr, moneyDecimal);
                    Thread.Sleep(200);
                    CmdResultState cmd4 = ledTcpSmallProMng.PlayAndShowCarNo(otherPlayTime, otherPlayCarnum, deviceAddr);
                    // All four must return ExcuteSuccss. A single failure leaves isSendGeneralCmd
                    // false and repeats the whole batch on the next tick.
                    isSendGeneralCmd = cmd1 == CmdResultState.csSuccess
                        && cmd2 == CmdResultState.csSuccess
                        && cmd3 == CmdResultState.csSuccess
                        && cmd4 == CmdResultState.csSuccess;
                }
                catch (Exception ex)
                {
                    SysExceptInfo sei = new SysExceptInfo(ex);
                    sei.WriteExceptLogToTxt();
                }
                // The batch counts as traffic, so the next heartbeat is pushed back five seconds
                // whether or not the settings were accepted.
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }
        #endregion

        #region 操作动作处理数

        /// <summary>
        /// 等待心跳命令发送后,再处理其他命令
        /// </summary>
        private void waitHeartCmdFinish()
        {
            // Callers raise busying before calling this. A heartbeat that starts after that point
            // is skipped, so only one already in flight can be waited for.
            if (!isSendHeartCmd)
            {
                return;
            }
            if (isSendHeartCmd)
            {
                //如果100毫秒后心跳不结束,则结束继续发其他命令
                for (int i = 0; i < 20; i++)
                {
                    // At most 20 waits of 5 ms, about 100 ms. After that the caller goes on and
                    // may send while the heartbeat is still running.
                    Thread.Sleep(5);
                    if (!isSendHeartCmd)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 收快捷通事件
        /// </summary>
        /// <param name="chnId"></param>
        /// <param name="output"></param>
        public void OpenEtcDelegateProc(short chnId, short output)
        {
            // The unit must be configured, marked CanOpen and already connected by the heartbeat
            // thread. Otherwise the request is dropped without any log entry. chnId and output are
            // not read.
            if (ledDeviceInfo == null)
            {
                return;
            }
            if (!ledDeviceInfo.CanOpen)
            {
                return;
            }
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            // Raising busying before waiting stops a new heartbeat from starting while this
            // command is sent.
            busying = true;
            waitHeartCmdFinish();
            if (cmdResultState == CmdResultState.csSuccess)
            {
                SysExceptInfo.WriteLogToTxt(ledDeviceInfo.DeviceIP, String.Format("{0}一体机开闸", ledDeviceInfo.DeviceIP));
                // The open request is sent only while the last known state is success. When the
                // unit is marked failed the request is dropped, and only the log line above it is
                // skipped too.
                ledTcpSmallProMng.OpenEtc(deviceAddr, 1);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }

        /// <summary>
        /// 开关门控制
        /// </summary>
        /// <param name="output"></param>
        public void OpenOrCloseTheDoor(short output)
        {
            if (ledDeviceInfo == null)
            {
                return;
            }
            if (!ledDeviceInfo.CanOpen)
            {
                return;
            }
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            busying = true;
            waitHeartCmdFinish();
            if (cmdResultState == CmdResultState.csSuccess)
            {
                // The short output value is cast to a byte, so only its low 8 bits reach the unit.
                // The same CanOpen and connection checks as OpenEtcDelegateProc apply.
                ledTcpSmallProMng.OpenOrCloseTheDoor(deviceAddr, (byte)output);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }

        /// <summary>
        /// 播放欢迎信息
        /// </summary>
        /// <param name="transitState"></param>
        /// <returns></returns>
        private string getWelcomeInfo(TransitState transitState, int otherSoundType)
        {
            // The starting text is returned only for transit states other than InOk and OutOk.
            String welcomeInfo = "你好！  ";
            // otherSoundType chooses one of four entry/exit text pairs. For example, 2 gives the
            // entry text "欢迎光临" and the exit text "一路平安". Values outside 0 to 3 fall to the
            // default pair, which matches case 3.
            switch (otherSoundType)
            {
                case 0:
                    if (transitState == TransitState.In_OK)
                    {
                        welcomeInfo = "欢迎光临";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        welcomeInfo = "一路顺风";
                    }
                    break;
                case 1:
                    if (transitState == TransitState.In_OK)
                    {
                        welcomeInfo = "您好！  ";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        welcomeInfo = "一路平安";
                    }
                    break;
                case 2:
                    if (transitState == TransitState.In_OK)
                    {
                        welcomeInfo = "欢迎光临";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        welcomeInfo = "一路平安";
                    }
                    break;
                case 3:
                    if (transitState == TransitState.In_OK)
                    {
                        welcomeInfo = "您好！  ";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        welcomeInfo = "一路顺风";
                    }
                    break;
                default:
                    if (transitState == TransitState.In_OK)
                    {
                        welcomeInfo = "您好！  ";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        welcomeInfo = "一路顺风";
                    }
                    break;
            }
            return welcomeInfo;
        }

        /// <summary>
        /// 播放声音事件
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="transitState"></param>
        /// <param name="outInfo"></param>
        public void PlaySoundProc(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            // Only a missing device is checked here. A missing protocol object is handled inside
            // playSound.
            if (ledDeviceInfo == null)
            {
                return;
            }
            try
            {
                // busying covers the whole prompt. The loadAutoInfo overloads called inside
                // playSound raise and clear busying themselves.
                busying = true;
                waitHeartCmdFinish();
                if (cmdResultState == CmdResultState.csSuccess)
                {
                    // Prompts are dropped when the unit is marked failed, so a vehicle passing
                    // during an outage gets no voice or display.
                    playSound(transitInfo, transitState, outInfo);
                    ledLastDateTime = DateTime.Now;
                }
                busying = false;
            }
            catch (Exception ex)
            {
                SysExceptInfo sei = new SysExceptInfo(ex);
                sei.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// 扫码
        /// </summary>
        /// <param name="channel"></param>
        public void PlayInQrcodeProc(Tcc_ChannelInfo channel)
        {
            if (ledDeviceInfo == null)
            {
                return;
            }
            try
            {
                busying = true;
                waitHeartCmdFinish();
                if (cmdResultState == CmdResultState.csSuccess)
                {
                    // InOutSign "01" picks the entry text and any other value the exit text. The
                    // QR bytes come from DallaViaervices.HtQrcode under the channel ID as a
                    // string key.
                    if (channel.InOutSign == "01")
                    {
                        loadAutoInfo((byte[])DallaViaervices.HtQrcode[channel.ChannelID.ToString()], "无牌车请扫二维码入场");
                    }
                    else
                    {
                        loadAutoInfo((byte[])DallaViaervices.HtQrcode[channel.ChannelID.ToString()], "无牌车请扫二维码出场");
                    }
                    ledLastDateTime = DateTime.Now;
                }
                busying = false;
            }
            catch (Exception ex)
            {
                SysExceptInfo sei = new SysExceptInfo(ex);
                sei.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// 播放声音事件
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="transitState"></param>
        /// <param name="outInfo"></param>
        private void playSound(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            // A null transitInfo only leaves the plate empty here. Every branch below except the
            // default case reads from transitInfo.
            String vehicleNoStr = String.Empty;
            if (transitInfo != null)
            {
                vehicleNoStr = transitInfo.PlateResult.VehicleNo;
            }
            // Each failure state pairs a voice prompt with a two-row display of the plate and the
            // state name from GetTransitStateName. States not listed send nothing.
            switch (transitState)
            {
                // These two states address the unit by the MachineNo of the transit's own device
                // rather than this instance's deviceAddr.
                case TransitState.LSKIn:
                    ledTcpSmallProMng.PlaySoundLskIn((byte)transitInfo.DeviceInfo.MachineNo);
                    break;
                case TransitState.LSKOut:
                    ledTcpSmallProMng.PlaySoundLskOut((byte)transitInfo.DeviceInfo.MachineNo, 0);
                    break;
                case TransitState.In_OK:
                    playSoundIn_OK(transitInfo);
                    break;
                case TransitState.Out_OK:
                    playSoundOut_OK(transitInfo, outInfo);
                    break;
                // All of these rejections share one voice prompt and differ only in the state name
                // shown on the second row.
                case TransitState.InvalidCard:
                case TransitState.OutNoMatch:
                case TransitState.OutUserTypeError:
                case TransitState.No_IGTime:
                case TransitState.No_Purview:
                case TransitState.InNotPlatform:
                case TransitState.InNotMatchCarList:
                case TransitState.NeedLeaveAutoExit:
                    ledTcpSmallProMng.PlaySoundInvalidCard(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.In_Not:
                    ledTcpSmallProMng.PlaySoundNoIn(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.Full:
                    ledTcpSmallProMng.PlaySoundFullSet(deviceAddr);
                    string msgStr = Tcc_TransitInfo.GetTransitStateName(transitState);
                    // When the area's ForbidInAction is "02", text asking to wait for the barrier
                    // to be confirmed is added to the full message.
                    if (transitInfo.AreaInfo.ForbidInAction == "02")
                    {
                        msgStr += "等待确认开闸";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, msgStr, ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.No_Pay:
                    ledTcpSmallProMng.PlaySoundNoOut(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.OutNotFinishHandIn:
                    ledTcpSmallProMng.PlaySoundNoHandInFee(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.Out_OverTime:
                    ledTcpSmallProMng.PlaySoundTimeOut(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.No_Term:
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;
                case TransitState.No_Money:
                    ledTcpSmallProMng.PlaySoundCzkNoMoney(deviceAddr);
                    // A temporary vehicle (user type 0) also gets the normal paid-exit prompt, 500
                    // ms after the low-balance display, so the fee is still announced. Other user
                    // types see only the low-balance text.
                    if (transitInfo.UserTypeCode == 0)
                    {
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, "余额不足", ledDeviceInfo.DeviceModel);
                        Thread.Sleep(500);
                        playSoundOut_OK(transitInfo, outInfo);
                    }
                    else
                    {
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, "余额不足", ledDeviceInfo.DeviceModel);
                    }
                    break;
                case TransitState.Owner_Full:
                    ledTcpSmallProMng.PlaySoundFullSet(deviceAddr);
                    // The vehicles already inside are appended only when ReadVehiclerList returns
                    // a non-empty string.
                    string inVehicles = DallaViaervices.ReadVehiclerList(transitInfo);
                    string fullMsg = Tcc_TransitInfo.GetTransitStateName(transitState);
                    if (inVehicles.Length > 0)
                    {
                        fullMsg = fullMsg + ",已入车辆：" + inVehicles;
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNoStr, fullMsg, ledDeviceInfo.DeviceModel);
                    break;
            }
        }

        #region 入口成功

        /// <summary>
        /// 播放入口成功的声音
        /// </summary>
        /// <param name="transitInfo"></param>
        private void playSoundIn_OK(Tcc_TransitInfo transitInfo)
        {
            try
            {
                // The entry greeting depends on otherSoundType. The text passed as showSpareCount
                // is a fixed slogan, not a space count, and is used only as the fourth row on
                // model "32" units.
                String welcomeInfo = getWelcomeInfo(TransitState.In_OK, otherSoundType);
                String vehicleNo = transitInfo.PlateResult.VehicleNo;
                String showSpareCount = "安全驾驶";

                // Codes outside 1 to 3 are treated as temporary vehicles, through the default
                // label on case 0.
                switch (transitInfo.UserTypeCode)
                {
                    case 0://临时车
                    default:
                        playSoundIn_OK_TempUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    case 1://储值车
                        playSoundIn_OK_SaveUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    case 2://月租车
                        playSoundIn_OK_MonthUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    case 3://免费车
                        playSoundIn_OK_FreeUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo sei = new SysExceptInfo(ex);
                sei.WriteExceptLogToTxt();
            }
        }


        /// <summary>
        /// 判断车牌是否为可用的车牌号
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        private bool isCanUseVehicleNo(string vehicleNo)
        {
            // A plate counts as usable only when it has at least 7 characters. An empty or shorter
            // plate means the exit prompts skip the announcement that needs a plate.
            if (vehicleNo == string.Empty)
            {
                return false;
            }
            if (vehicleNo.Length >= 7)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 临时车入场播放成功声音
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="welcomeInfo"></param>
        /// <param name="vehicleNo"></param>
        /// <param name="showSpareCount"></param>
        private void playSoundIn_OK_TempUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            // The log line is written before anything is sent, so it appears even when the unit is
            // offline.
            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, String.Format("{0}临时车正常入场播放语音与显示信息发送{1}", transitInfo.DeviceInfo.DeviceIP, vehicleNo));
            // VehicleType must be numeric text. Otherwise int.Parse throws before any prompt, and
            // playSoundIn_OK logs the exception.
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            // The plate announcement follows the global Tcc_GeneralParams flag, not the
            // otherPlayCarnum byte loaded in initTccGeneralParam.
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                ledTcpSmallProMng.PlaySoundLSKCarNoAndDays(deviceAddr, vehicleNo, vehicleType);
            }
            else
            {
                ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
            }
            // Models 31, 33, 35 and 36 use the two-row layout, "32" the four-row layout, and "30"
            // the byte frame sent by IP. Other model strings get the voice prompt only.
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "35":
                case "36":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, welcomeInfo, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "临时车", "一车一杆", showSpareCount);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "临时车", vehicleNo, welcomeInfo);
                    break;
            }
        }

        /// <summary>
        /// 储值车入场成功的语音处理
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="welcomeInfo"></param>
        /// <param name="vehicleNo"></param>
        /// <param name="showSpareCount"></param>
        private void playSoundIn_OK_SaveUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            String showContent = String.Empty;
            // The balance is converted to the unit's integer format by getAccountMoney. With one
            // decimal place, 12.34 becomes 123.
            int accountMoney = getAccountMoney(transitInfo.VehicleInfo.AccountMoney);
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            // With plate announcements on, a positive balance is announced with the plate and zero
            // or less plays the no-money prompt. With them off, zero still gets the balance prompt
            // and only a negative balance falls back to the generic entry prompt.
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (accountMoney > 0)
                {
                    ledTcpSmallProMng.PlaySoundCzkInHaveCarNo(deviceAddr, vehicleNo, accountMoney, vehicleType);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundCzkNoMoney(deviceAddr);
                }
            }
            else
            {
                if (accountMoney >= 0)
                {
                    ledTcpSmallProMng.PlaySoundCzkIn(deviceAddr, accountMoney);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
                }
            }
            // The display rounds to one place but prints two. A balance of 12.34 rounds to 12.3
            // and shows as 12.30.
            decimal accountMoneyDec = Math.Round(transitInfo.VehicleInfo.AccountMoney, 1);
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    if (accountMoney > 0)
                    {
                        showContent = welcomeInfo + " " + String.Format("此车余额{0:0.00}元", accountMoneyDec);
                    }
                    else
                    {
                        showContent = "此车余额不足";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, showContent, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    if (accountMoney > 0)
                    {
                        showContent = String.Format("此车余额{0:0.00}元", accountMoneyDec);
                    }
                    else
                    {
                        showContent = "此车余额不足";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "储值车", showContent, showSpareCount);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "储值车", vehicleNo, welcomeInfo);
                    break;
            }
        }

        /// <summary>
        /// 月租车入场成功语音提示
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="welcomeInfo"></param>
        /// <param name="vehicleNo"></param>
        /// <param name="showSpareCount"></param>
        private void playSoundIn_OK_MonthUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            // The remaining days come from getMonthTermDays and are never negative. An expiry
            // later today still gives 1.
            string lMsg = "";
            //是否在范围内,如果在可以使用日期内,如果不好范围内,使用一车一杆
            int monthTermDays = getMonthTermDays(transitInfo.VehicleInfo.EndDate);
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (monthTermDays > 0)
                {
                    // Days are announced only when LineOverTimeDays is positive and more days
                    // remain than zero but fewer than it. With LineOverTimeDays 7, 3 days left is
                    // announced as 3. With 10 days left, -1 is passed so only the plate is spoken.
                    if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, monthTermDays, 0x00, vehicleType);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 0x00, vehicleType);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            else
            {
                // Without plate announcements, a card with no close expiry gets the plain
                // temporary entry prompt, while one near expiry gets the days prompt.
                if (monthTermDays > 0)
                {
                    if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYkIn(deviceAddr, monthTermDays);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    // The display follows the same three cases as the voice: days shown when
                    // expiry is near, greeting only when it is not, and the expired text when no
                    // days remain.
                    if (monthTermDays > 0)
                    {// 剩余日期范围
                        if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            lMsg = welcomeInfo + " " + String.Format("此车可用日期{0}日", monthTermDays);
                        }
                        else
                        {
                            lMsg = welcomeInfo;
                        }
                    }
                    else
                    {// 无日期范围
                        lMsg = welcomeInfo + " 此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, lMsg, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    if (monthTermDays > 0)
                    {// 剩余日期范围
                        if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            lMsg = String.Format("此车可用日期{0}日", monthTermDays);
                        }
                        else
                        {
                            lMsg = "一车一杆";
                        }
                    }
                    else
                    {// 无日期范围
                        // On the four-row layout the expired text takes the third row, and "月租车"
                        // stays on the second.
                        lMsg = "此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "月租车", lMsg, showSpareCount);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "月租车", vehicleNo, welcomeInfo);
                    break;
            }
        }

        /// <summary>
        /// 免费车入场成功语音提示
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="welcomeInfo"></param>
        /// <param name="vehicleNo"></param>
        /// <param name="showSpareCount"></param>
        private void playSoundIn_OK_FreeUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                ledTcpSmallProMng.PlaySoundLSKCarNoAndDays(deviceAddr, vehicleNo, vehicleType);
            }
            else
            {
                ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
            }
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, welcomeInfo, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "免费车", "一车一杆", showSpareCount);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "免费车", vehicleNo, welcomeInfo);
                    break;
            }
        }

        /// <summary>
        /// 获取账户的钱
        /// </summary>
        /// <param name="cardMoney"></param>
        /// <returns></returns>
        private int getAccountMoney(decimal cardMoney)
        {
            // Math.Round with no mode rounds halves to even, so 12.25 becomes 12.2 (122) and 12.35
            // becomes 12.4 (124) when moneyDecimal is 1.
            int accountMoney = 0;
            if (moneyDecimal == 1)
            {
                decimal cardMoneyRound = Math.Round(cardMoney, 1);
                cardMoney = cardMoneyRound * 10;
                accountMoney = (int)cardMoney;
            }
            else
            {
                // The decimal-to-int cast drops the fraction, so 12.99 is sent as 12.
                accountMoney = (int)cardMoney;
            }
            return accountMoney;
        }

        /// <summary>
        /// 计算收费的钱
        /// </summary>
        /// <param name="outInfo"></param>
        /// <returns></returns>
        private int getChargeMoney(Report_VehicleInOutInfo outInfo)
        {
            // A null outInfo gives a charge of 0.
            int chargeMoney = 0;
            if (outInfo != null)
            {
                if (moneyDecimal == 1)
                {
                    // Same conversion as getAccountMoney. A charge of 8.5 with one decimal place
                    // is sent as 85.
                    decimal chargeMoneyDecimal = Math.Round(outInfo.ChargeMoney, 1) * 10;
                    chargeMoney = (int)chargeMoneyDecimal;
                }
                else
                {
                    chargeMoney = (int)outInfo.ChargeMoney;
                }
            }
            return chargeMoney;
        }

        /// <summary>
        /// 是否可以发送金额
        /// </summary>
        /// <param name="chargeMoney"></param>
        /// <returns></returns>
        private bool isCanSendMoney(int chargeMoney)
        {
            // Only amounts from 0 to 65535 are accepted. With one decimal place, 6553.5 (65535)
            // passes and 6553.6 (65536) does not.
            if (chargeMoney < 0 || chargeMoney > 65535)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取发送的车牌
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        private string getSendVehicleNo(string vehicleNo)
        {
            // The plate is returned only when plate announcements are on. Otherwise the result is
            // an empty string.
            string sendVehicleNo = string.Empty;
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                sendVehicleNo = vehicleNo;
            }
            return sendVehicleNo;
        }

        #endregion

        /// <summary>
        /// 获取月租车的月份
        /// </summary>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private int getMonthTermDays(DateTime endDate)
        {
            // Subtracting the two tick spans gives fractional days.
            TimeSpan nowTs = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan endTs = new TimeSpan(endDate.Ticks);
            // 还剩余的天数
            double termDays = endTs.TotalDays - nowTs.TotalDays;
            // A past end date is clamped to 0, which the callers treat as expired.
            if (termDays < 0)
            {
                termDays = 0;
            }
            // Part days round up, so an end date 36 hours away gives 1.5 and then 2.
            return (int)Math.Ceiling(termDays);
        }

        #region 出口成功

        /// <summary>
        /// 播放出口成功的声音
        /// </summary>
        /// <param name="transitInfo"></param>
        private void playSoundOut_OK(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo)
        {
            // With either argument null nothing is played or shown. This also covers the
            // OutCZKNotEnough path, which calls here with the same outInfo.
            if (transitInfo == null || outInfo == null)
            {
                return;
            }
            String thanksInfo = getWelcomeInfo(TransitState.Out_OK, otherSoundType);
            String vehicleNo = transitInfo.PlateResult.VehicleNo;
            // Unlike the entry path, user type codes outside 0 to 3 have no default case and get
            // no exit prompt.
            switch (transitInfo.UserTypeCode)
            {
                case 0://临时车
                    playSoundOut_OK_TempUser(transitInfo, outInfo, thanksInfo, vehicleNo);
                    break;
                case 1://储值车
                    playSoundOut_OK_SaveUser(transitInfo, outInfo, thanksInfo, vehicleNo);
                    break;
                case 2://月租车
                    playSoundOut_OK_MonthUser(transitInfo, outInfo, thanksInfo, vehicleNo);
                    break;
                case 3://免费车
                    playSoundOut_OK_FreeUser(transitInfo, outInfo, thanksInfo, vehicleNo);
                    break;
            }
        }

        /// <summary>
        /// 临时车出口成功，播放语音
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="outInfo"></param>
        /// <param name="thanksInfo"></param>
        /// <param name="vehicleNo"></param>
        private void playSoundOut_OK_TempUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String thanksInfo, String vehicleNo)
        {
            // TimeLength is passed to the unit as it stands, and only the fee goes through
            // getChargeMoney.
            int timeNum = outInfo.TimeLength;
            int chargeMoney = getChargeMoney(outInfo);
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            string lMsg = "";
            // The full fee announcement needs a usable plate from recognition and a non-empty
            // plate on the out record.
            bool isUseNo = isCanUseVehicleNo(vehicleNo) && outInfo.VehicleNo != String.Empty;
            // ZeroAutoOpen 1 replaces the fee announcement with the prompt that passes -1 days and
            // the 0x01 flag, the same call the month and free exit paths use.
            if (transitInfo.ZeroAutoOpen == 1)
            {
                //通知播放零元放行的声音
                ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 0x01, vehicleType);
            }
            else if (isUseNo)//发送的时间金额
            {
                // If the converted fee is outside 0 to 65535, no voice prompt is played at all.
                // The display below still shows the fee.
                if (isCanSendMoney(chargeMoney))
                {
                    if (Tcc_GeneralParams.OtherPlayCarnum)
                    {
                        ledTcpSmallProMng.PlaySoundLSKCarTimeMoney(deviceAddr, vehicleNo, timeNum, chargeMoney, vehicleType);
                    }
                    else if (Tcc_GeneralParams.OtherPlayTime)
                    {
                        ledTcpSmallProMng.PlaySoundLSKCarTimeMoney(deviceAddr, "", timeNum, chargeMoney, vehicleType);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundLskOut(deviceAddr, chargeMoney);
                    }
                }
            }
            else
            {
                // Without a usable plate, only the fee is announced, whatever its size.
                ledTcpSmallProMng.PlaySoundLskOut(deviceAddr, chargeMoney);
            }
            string aliPayType = "";
            string payTypeString = "";
            // When money was due, the payment kind on the out record labels the display. Otherwise
            // an online payment is looked up by plate and entry time.
            if (outInfo.MustMoney > 0)
            {
                aliPayType = outInfo.ChargeKind;
            }
            else
            {
                aliPayType = DallaViaervices.GetAliPayInfoByCarNo(vehicleNo, outInfo.InTime);
            }
            // Known payment codes become a label ending in a comma, which is placed before the
            // display text. Unknown or empty codes give no label.
            switch (aliPayType)
            {
                case "04":
                    payTypeString = "微信支付,";
                    break;
                case "05":
                    payTypeString = "支付宝支付,";
                    break;
                case "03":
                    payTypeString = "银联支付,";
                    break;
                case "07":
                    payTypeString = "建行无感支付,";
                    break;
                case "08":
                    payTypeString = "机器人现金,";
                    break;
                default:
                    payTypeString = "";
                    break;
            }
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    // The fee line is shown only with a usable plate. Otherwise the farewell text
                    // is shown, still after any payment label.
                    if (isUseNo)
                    {
                        if (Tcc_GeneralParams.OtherPlayTime)
                        {
                            lMsg = String.Format("请交费{0:0.00}元,停车{1}", outInfo.ChargeMoney, outInfo.TimeLengthShow);
                        }
                        else
                        {
                            lMsg = String.Format("请交费{0:0.00}元", outInfo.ChargeMoney);
                        }
                    }
                    else
                    {
                        lMsg = thanksInfo;
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, payTypeString + lMsg, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    string rowInfo4 = "减速慢行";
                    // On models 32 and 30 an empty payment label is replaced by the temporary
                    // vehicle text, so that row is never blank.
                    if (payTypeString.Length == 0)
                    {
                        payTypeString = "临时车";
                    }
                    if (isUseNo)
                    {
                        if (Tcc_GeneralParams.OtherPlayTime)
                        {
                            lMsg = String.Format("停车{0}", outInfo.TimeLengthShow);
                        }
                        else
                        {
                            lMsg = thanksInfo;
                        }
                        rowInfo4 = String.Format("请交费{0:0.00}元", outInfo.ChargeMoney);
                        // When the LedQrcode setting is "1" and this channel has QR bytes, the QR
                        // layout replaces the four-row layout. The plate, stay and fee are joined
                        // into its one text row.
                        if (Tcc_GeneralParams.GetTccGeneralParam("LedQrcode").Equals("1"))
                        {
                            if (DallaViaervices.HtQrcode.ContainsKey(transitInfo.ChannelInfo.ChannelID.ToString()))
                            {
                                loadAutoInfo((byte[])DallaViaervices.HtQrcode[transitInfo.ChannelInfo.ChannelID.ToString()], vehicleNo + " " + lMsg + rowInfo4);
                                // This break leaves the model switch, so the four-row display
                                // after it is not sent.
                                break;
                            }
                        }
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, payTypeString, lMsg, rowInfo4);
                    }
                    else
                    {
                        lMsg = thanksInfo;
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, payTypeString, lMsg, rowInfo4);
                    }
                    break;
                case "30":
                    // The model "30" frame carries the payment label, the plate and the farewell
                    // text, but not the fee.
                    if (payTypeString.Length == 0)
                    {
                        payTypeString = "临时车";
                    }
                    SendVehicleNoInfoByIP(deviceAddr, payTypeString, vehicleNo, thanksInfo);
                    break;
            }
        }

        /// <summary>
        /// 储值车出口成功，播放语音
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="outInfo"></param>
        /// <param name="thanksInfo"></param>
        /// <param name="vehicleNo"></param>
        private void playSoundOut_OK_SaveUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String thanksInfo, String vehicleNo)
        {
            int timeNum = outInfo.TimeLength;
            int chargeMoney = getChargeMoney(outInfo);//转化为保存格式的金额
            // Both amounts must be within 0 to 65535 after conversion before the amount prompts
            // are used.
            int accountMoney = getAccountMoney(transitInfo.VehicleInfo.AccountMoney);
            String showContent = String.Empty;
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            // With plate announcements on, an amount out of range falls back to the zero-fee style
            // plate prompt. With them off, it falls back to the temporary exit prompt with a fee
            // of 0.
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (isCanSendMoney(chargeMoney) && isCanSendMoney(accountMoney))
                {
                    ledTcpSmallProMng.PlaySoundCzkOutHaveCarNo(deviceAddr, vehicleNo, timeNum, accountMoney, chargeMoney, vehicleType);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 0x01, vehicleType);
                }
            }
            else
            {
                if (isCanSendMoney(chargeMoney) && isCanSendMoney(accountMoney))//发送的超时与账户金额
                {
                    ledTcpSmallProMng.PlaySoundCzkOut(deviceAddr, accountMoney, chargeMoney);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundLskOut(deviceAddr, 0);
                }
            }
            // Rounded to one place and printed with two, as on entry.
            decimal accountMoneyDec = Math.Round(transitInfo.VehicleInfo.AccountMoney, 1);
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    // A negative rounded balance hides both the fee and the balance and shows only
                    // the length of stay.
                    if (accountMoneyDec >= 0)
                    {
                        showContent = thanksInfo + String.Format(" 此次收费{0:0.00}元,余额{1:0.00}元,停车{2}", outInfo.ChargeMoney, accountMoneyDec, outInfo.TimeLengthShow);
                    }
                    else
                    {
                        showContent = String.Format("停车{0}", outInfo.TimeLengthShow);
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, showContent, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    string timeMsg = String.Format("停车{0}", outInfo.TimeLengthShow);
                    String chargeMoneyShow;
                    // The four-row layout shows the balance only when it covers the fee. With a
                    // balance of 5.00 and a fee of 8.00 it shows the amount due instead.
                    if (accountMoneyDec >= outInfo.ChargeMoney)//如果大于计算的金额显示余额
                    {
                        chargeMoneyShow = String.Format("此次收费{0:0.00}元,余额{1:0.00}元", outInfo.ChargeMoney, accountMoneyDec);

                    }
                    else
                    {
                        chargeMoneyShow = String.Format("请交费{0:0.00}元", outInfo.ChargeMoney);

                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "储值车", timeMsg, chargeMoneyShow);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "储值车", vehicleNo, thanksInfo);
                    break;
            }
        }

        /// <summary>
        /// 月租车出口成功，播放语音
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="outInfo"></param>
        /// <param name="thanksInfo"></param>
        /// <param name="vehicleNo"></param>
        private void playSoundOut_OK_MonthUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String thanksInfo, String vehicleNo)
        {
            // Same remaining-day rule as entry: days are spoken only when 0 < days <
            // LineOverTimeDays and LineOverTimeDays > 0, and zero days means expired.
            int monthTermDays = getMonthTermDays(transitInfo.VehicleInfo.EndDate);
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (monthTermDays > 0)
                {
                    if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, monthTermDays, 0x01, vehicleType);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 0x01, vehicleType);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            else
            {
                if (monthTermDays > 0)
                {
                    if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYkOut(deviceAddr, monthTermDays);
                    }
                    else
                    {
                        // Without plate announcements, and with no close expiry, the plain exit
                        // prompt is played with an empty plate string.
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, "", -1, 0x01, vehicleType);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            String showContent = "此车已过期";
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    if (monthTermDays > 0)
                    {// 剩余日期范围
                        if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            showContent = thanksInfo + " " + String.Format("此车可用日期{0}日", monthTermDays);
                        }
                        else
                        {
                            showContent = thanksInfo;
                        }
                    }
                    else
                    {// 无日期范围
                        showContent = thanksInfo + " 此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, showContent, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    if (monthTermDays > 0)
                    {// 剩余日期范围
                        if (monthTermDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            // The days text on the four-row layout starts with a space. The
                            // farewell text takes the fourth row.
                            showContent = " " + String.Format("此车可用日期{0}日", monthTermDays);
                        }
                        else
                        {
                            showContent = "一车一杆";
                        }
                    }
                    else
                    {
                        showContent = "此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "月租车", showContent, thanksInfo);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "月租车", vehicleNo, thanksInfo);
                    break;
            }
        }

        /// <summary>
        /// 免费车出口成功，播放语音
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="outInfo"></param>
        /// <param name="thanksInfo"></param>
        /// <param name="vehicleNo"></param>
        private void playSoundOut_OK_FreeUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String thanksInfo, String vehicleNo)
        {
            int vehicleType = int.Parse(transitInfo.PlateResult.VehicleType);
            // Free vehicles always get the prompt that passes -1 days and the 0x01 flag. Only the
            // plate text depends on the setting.
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 0x01, vehicleType);
            }
            else
            {
                ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, "", -1, 0x01, vehicleType);
            }
            String showContent = "一车一杆";
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, thanksInfo, ledDeviceInfo.DeviceModel);
                    break;
                case "32":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "免费车", showContent, thanksInfo);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "免费车", vehicleNo, thanksInfo);
                    break;
            }
        }

        #endregion

        #region 控制送led信息

        /// <summary>
        /// 获取用户类型的车型
        /// </summary>
        /// <param name="userTypeCode"></param>
        /// <returns></returns>
        private string getUserTypeCnName(int userTypeCode)
        {
            // Codes outside 0 to 3 give an empty prefix, so the plate row then starts with the
            // characters kept after the first.
            string userTypeString = string.Empty;
            switch (userTypeCode)
            {
                case 0:
                    userTypeString = "临";
                    break;
                case 1:
                    userTypeString = "储";
                    break;
                case 2:
                    userTypeString = "月";
                    break;
                case 3:
                    userTypeString = "免";
                    break;
            }
            return userTypeString;
        }

        /// <summary>
        /// 装载两行广告信息,33/36型号使用128宽的大屏
        /// </summary>
        /// <param name="userTypeCode"></param>
        /// <param name="rowInfo1"></param>
        /// <param name="rowInfo2"></param>
        /// <param name="DeviceType"></param>
        private void loadAutoInfo(int userTypeCode, String rowInfo1, String rowInfo2, String DeviceType)
        {
            // The two-row layout for models 31, 33, 35 and 36: the plate on row one and a message
            // on row two. Both areas are sent together only if the unit is online.
            string lCarNoInfo = rowInfo1;
            short ledWith = 63;
            int sendWith = 0;
            // For plates of at least 7 characters, the OtherDisplayNoCN setting drops the first
            // character and keeps the rest, led by the user type character. Shorter plates are
            // shown unchanged.
            if (rowInfo1.Length >= 7)
            {
                if (Tcc_GeneralParams.OtherDisplayNoCN)
                {
                    lCarNoInfo = rowInfo1.Substring(1);
                    lCarNoInfo = getUserTypeCnName(userTypeCode) + lCarNoInfo;
                }
                else
                {
                    lCarNoInfo = rowInfo1;
                }
            }
            // Models 33 and 36 use area width 127, all others 63.
            if (DeviceType == "33" || DeviceType == "36")
            {
                ledWith = 127;
            }
            // Models 35 and 36 use effect codes 3 and 2 for rolling and static text in place of 1
            // and 0.
            byte stuntRoll = 1;
            byte stuntStatic = 0;
            if (DeviceType == "35" || DeviceType == "36")
            {
                stuntRoll = 3;
                stuntStatic = 2;
            }
            LED_AreaInfo info = new LED_AreaInfo()
            {
                AreaW = ledWith,
                AreaY = 0,
                AreaContent = lCarNoInfo,
                AreaNo = 0,
                UnitTimes = Tcc_GeneralParams.DynmicShowTime,
                Mode = 0,
                FontColor = Tcc_GeneralParams.ColorOne,
                Speed = Tcc_GeneralParams.RollSpeed
            };
            // Sizes depend on the encoded byte count under the system default code page, not the
            // character count, and non-ASCII text can take more than one byte per character.
            byte[] cBytes = Encoding.Default.GetBytes(lCarNoInfo);
            sendWith = cBytes.Length;
            // On the wide screen, up to 8 bytes gets the large font static, 9 to 16 the small font
            // static, and more the large font rolling. On the narrow screen the small font is
            // always used and text over 8 bytes rolls.
            if (ledWith == 127)
            {
                info.AreaH = 31;
                if (sendWith <= 8)
                {
                    info.Fontsize = 32;
                    info.StuntIn = stuntStatic;
                }
                else if (sendWith <= 16)
                {
                    info.Fontsize = 16;
                    info.StuntIn = stuntStatic;
                }
                else
                {
                    info.Fontsize = 32;
                    info.StuntIn = stuntRoll;
                }
            }
            else
            {
                info.Fontsize = 16;
                info.AreaH = 15;
                if (sendWith <= 8)
                {
                    info.StuntIn = stuntStatic;
                }
                else
                {
                    info.StuntIn = stuntRoll;
                }
            }
            // The second row follows the same size rules but sits lower: Y 32 on the wide screen,
            // Y 16 on the narrow one. It uses area number 1 and the second colour.
            String wellcomeInfo = rowInfo2;
            LED_AreaInfo wellcomeInfo2 = new LED_AreaInfo()
            {
                AreaW = ledWith,
                AreaContent = wellcomeInfo,
                AreaNo = 1,
                UnitTimes = Tcc_GeneralParams.DynmicShowTime,
                Mode = 0,
                FontColor = Tcc_GeneralParams.ColorTwo,
                Speed = Tcc_GeneralParams.RollSpeed
            };
            byte[] itemBytes = Encoding.Default.GetBytes(wellcomeInfo);
            sendWith = itemBytes.Length;
            if (ledWith == 127)
            {
                wellcomeInfo2.AreaH = 31;
                wellcomeInfo2.AreaY = 32;
                if (sendWith <= 8)
                {
                    wellcomeInfo2.Fontsize = 32;
                    wellcomeInfo2.StuntIn = stuntStatic;
                }
                else if (sendWith <= 16)
                {
                    wellcomeInfo2.Fontsize = 16;
                    wellcomeInfo2.StuntIn = stuntStatic;
                }
                else
                {
                    wellcomeInfo2.Fontsize = 32;
                    wellcomeInfo2.StuntIn = stuntRoll;
                }
            }
            else
            {
                wellcomeInfo2.Fontsize = 16;
                wellcomeInfo2.AreaH = 15;
                wellcomeInfo2.AreaY = 16;
                if (sendWith <= 8)
                {
                    wellcomeInfo2.StuntIn = stuntStatic;
                }
                else
                {
                    wellcomeInfo2.StuntIn = stuntRoll;
                }
            }
            // Layout is built before busying is raised, so the heartbeat is held back only for the
            // send itself.
            busying = true;
            waitHeartCmdFinish();
            // When the unit is not marked online the layout is dropped, not queued.
            if (cmdResultState == CmdResultState.csSuccess)
            {
                ledTcpSmallProMng.LoadAutoInfo(deviceAddr, info, wellcomeInfo2);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }

        /// <summary>
        /// 加载指定内容信息
        /// </summary>
        /// <param name="bt"></param>
        /// <param name="rowInfo4"></param>
        private void loadAutoInfo(Byte[] bt, string rowInfo4)
        {
            // The QR layout: area 0 is a 47 by 47 square with the fixed content "qrcode" and
            // effect 0xFF. The bt bytes are passed with it to LoadAutoInfo.
            LED_AreaInfo info = new LED_AreaInfo()
            {
                AreaW = 47,
                AreaY = 0,
                AreaContent = "qrcode",
                StuntIn = 0xFF,
                AreaNo = 0,
                AreaH = 47,
                UnitTimes = Tcc_GeneralParams.DynmicShowTime,
                Mode = 0,
                FontColor = Tcc_GeneralParams.ColorOne,
                Fontsize = 16,
                Speed = 0
            };
            // Below the square, one 16-pixel text row at Y 48 rolls with effect 1 in the fourth
            // colour. It also uses area number 0.
            LED_AreaInfo colorTwoInfo = new LED_AreaInfo()
            {
                AreaW = 64,
                AreaY = 48,
                AreaContent = rowInfo4,
                StuntIn = 0x01,
                AreaNo = 0,
                AreaH = 16,
                UnitTimes = Tcc_GeneralParams.DynmicShowTime,
                Mode = 0,
                FontColor = Tcc_GeneralParams.ColorFour,
                Fontsize = 16,
                Speed = Tcc_GeneralParams.RollSpeed
            };
            // Same send rule as the other overloads: held back while a heartbeat runs and sent
            // only while online.
            busying = true;
            waitHeartCmdFinish();
            if (cmdResultState == CmdResultState.csSuccess)
            {
                ledTcpSmallProMng.LoadAutoInfo(deviceAddr, info, colorTwoInfo, bt);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }

        /// <summary>
        /// 装载广告内容，64x64宽度大字体内容，改为分4行显示
        /// </summary>
        /// <param name="userTypeCode"></param>
        /// <param name="rowInfo1"></param>
        /// <param name="rowInfo2"></param>
        /// <param name="rowInfo3"></param>
        /// <param name="rowInfo4"></param>
        private void loadAutoInfo(int userTypeCode, string rowInfo1, String rowInfo2, String rowInfo3, String rowInfo4)
        {
            // The four-row layout for model 32: rows at Y 0, 16, 32 and 48, each 15 high and 63
            // wide, coloured with ColorOne to ColorFour. The plate is shortened with the same
            // OtherDisplayNoCN rule as the two-row layout.
            string lCarNoInfo = rowInfo1;
            if (rowInfo1.Length >= 7)
            {
                if (Tcc_GeneralParams.OtherDisplayNoCN)
                {
                    lCarNoInfo = rowInfo1.Substring(1);
                    lCarNoInfo = getUserTypeCnName(userTypeCode) + lCarNoInfo;
                }
                else
                {
                    lCarNoInfo = rowInfo1;
                }
            }
            int sendWith = 0;
            LED_AreaInfo info = new LED_AreaInfo()
            {
                AreaW = 63,
                AreaY = 0,
                AreaContent = lCarNoInfo
            };
            byte[] cBytes = Encoding.Default.GetBytes(info.AreaContent);
            sendWith = cBytes.Length;
            // Each row is static when its encoded text fits in 8 bytes and rolls with effect 1
            // otherwise. The model 35 and 36 effect codes are not used here.
            if (sendWith <= 8)
            {
                info.StuntIn = 0;
            }
            else
            {
                info.StuntIn = 1;
            }
            // Only the first row uses area number 0. The other three rows all use area number 1.
            info.AreaNo = 0;
            info.AreaH = 15;
            info.UnitTimes = Tcc_GeneralParams.DynmicShowTime;
            info.Mode = 0;
            info.FontColor = Tcc_GeneralParams.ColorOne;
            info.Fontsize = 16;
            info.Speed = Tcc_GeneralParams.RollSpeed;
            LED_AreaInfo colorTwoInfo = new LED_AreaInfo()
            {
                AreaW = 63,
                AreaY = 16,
                AreaContent = rowInfo2
            };
            byte[] colorTwoBytes = Encoding.Default.GetBytes(colorTwoInfo.AreaContent);
            sendWith = colorTwoBytes.Length;
            if (sendWith <= 8)
            {
                colorTwoInfo.StuntIn = 0;
            }
            else
            {
                colorTwoInfo.StuntIn = 1;
            }
            colorTwoInfo.AreaNo = 1;
            colorTwoInfo.AreaH = 15;
            colorTwoInfo.UnitTimes = Tcc_GeneralParams.DynmicShowTime;
            colorTwoInfo.Mode = 0;
            colorTwoInfo.FontColor = Tcc_GeneralParams.ColorTwo;
            colorTwoInfo.Fontsize = 16;
            colorTwoInfo.Speed = Tcc_GeneralParams.RollSpeed;
            LED_AreaInfo colorThreeInfo = new LED_AreaInfo()
            {
                AreaW = 63,
                AreaY = 32,
                AreaContent = rowInfo3
            };
            byte[] colorThreeBytes = Encoding.Default.GetBytes(colorThreeInfo.AreaContent);
            sendWith = colorThreeBytes.Length;
            if (sendWith <= 8)
            {
                colorThreeInfo.StuntIn = 0;
            }
            else
            {
                colorThreeInfo.StuntIn = 1;
            }
            colorThreeInfo.AreaNo = 1;
            colorThreeInfo.AreaH = 15;
            colorThreeInfo.UnitTimes = Tcc_GeneralParams.DynmicShowTime;
            colorThreeInfo.Mode = 0;
            colorThreeInfo.FontColor = Tcc_GeneralParams.ColorThree;
            colorThreeInfo.Fontsize = 16;
            colorThreeInfo.Speed = Tcc_GeneralParams.RollSpeed;
            LED_AreaInfo colorFourInfo = new LED_AreaInfo()
            {
                AreaW = 63,
                AreaY = 48,
                AreaContent = rowInfo4,
            };
            byte[] colorFourBytes = Encoding.Default.GetBytes(colorFourInfo.AreaContent);
            sendWith = colorFourBytes.Length;
            if (sendWith <= 8)
            {
                colorFourInfo.StuntIn = 0;
            }
            else
            {
                colorFourInfo.StuntIn = 1;
            }
            colorFourInfo.AreaNo = 1;
            colorFourInfo.AreaH = 15;
            colorFourInfo.UnitTimes = Tcc_GeneralParams.DynmicShowTime;
            colorFourInfo.Mode = 0;
            colorFourInfo.FontColor = Tcc_GeneralParams.ColorFour;
            colorFourInfo.Fontsize = 16;
            colorFourInfo.Speed = Tcc_GeneralParams.RollSpeed;
            // All four rows go in one LoadAutoInfo call, and only when the unit is online.
            busying = true;
            waitHeartCmdFinish();
            if (cmdResultState == CmdResultState.csSuccess)
            {
                ledTcpSmallProMng.LoadAutoInfo(deviceAddr, info, colorTwoInfo, colorThreeInfo, colorFourInfo);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }

        #endregion

        /// <summary>
        /// 发送更新led车辆信息
        /// Flag == 0 为入口
        /// Flag == 1 为出口
        /// </summary>
        /// <param name="Flag"></param>
        public void UpdateLedVehicleCount(int Flag)
        {
            // Flag 0 selects the entry greeting and any other value the exit greeting. The
            // greeting is shown only when ShowWellcome is 1.
            if (channelInfo == null)
            {
                return;
            }
            if (ledDeviceInfo == null)
            {
                return;
            }
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            int strLen;
            TransitState transitState = TransitState.Out_OK;
            if (Flag == 0)
            {
                transitState = TransitState.In_OK;
            }
            Tcc_DeviceInfo deviceInfo = null;
            // The model is read from the device registered under the channel's DeviceStandard, not
            // from ledDeviceInfo, although commands are still sent to this instance's deviceAddr.
            deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceStandard);
            // The space count comes from the first entry in the area list with the channel's
            // AreaID. With no such area, or no device, nothing is sent.
            var list = from p in DallaViaervices.AreaList where p.AreaID == channelInfo.AreaID select p;
            if (list.Count() > 0 && deviceInfo != null)
            {
                var tempClass = list.First();
                //剩余车位数
                string welcomeStr = ""; 
                if (Tcc_GeneralParams.ShowWellcome == 1)
                {
                    welcomeStr = getWelcomeInfo(transitState, otherSoundType);
                }
                string showWordStr = Tcc_GeneralParams.ShowWordStr;
                if (showWordStr.Length == 0)
                {
                    showWordStr = "";
                }
                string showStr = "";
                int showLen;
                // A positive count is padded with leading zeros to ShowLen characters: ShowLen 3
                // and 7 spaces give "007". A longer count is left whole.
                if (tempClass.SpareCount > 0)
                {
                    showLen = Tcc_GeneralParams.ShowLen;
                    showStr = tempClass.SpareCount.ToString();
                    if (showLen > showStr.Length)
                    {
                        strLen = showStr.Length;
                        for (; strLen < showLen; strLen++)
                        {
                            showStr = "0" + showStr;
                        }
                    }
                }
                else
                {
                    // Zero or fewer spaces replace the count with the full-park text and drop the
                    // ShowWordStr label, so only the greeting and that text are shown.
                    showStr = "车场满位";
                    showWordStr = "";
                }
                // Shown in this order: greeting, label, count. For example an empty greeting,
                // label "余位" and count "007" give "余位007".
                string showTotalStr = String.Format("{0}{1}{2}", welcomeStr, showWordStr, showStr);
                LED_AreaInfo vehicleCntInfo = new LED_AreaInfo()
                {
                    AreaY = 0,
                    AreaNo = 0,
                    UnitTimes = Tcc_GeneralParams.VehicleNoShowTime,
                    Mode = 0,
                    FontColor = Tcc_GeneralParams.ColorOne,
                    Speed = 0,
                    AreaH = 31,
                };
                byte stuntRoll = 1;
                byte stuntStatic = 0;
                if (deviceInfo.DeviceModel == "35" || deviceInfo.DeviceModel == "36")
                {
                    stuntRoll = 3;
                    stuntStatic = 2;
                }
                vehicleCntInfo.AreaContent = showTotalStr;
                byte[] cAndwBytes = Encoding.Default.GetBytes(vehicleCntInfo.AreaContent);
                // Up to 4 bytes uses font 32 and the static effect. Larger text uses font 16, and
                // models 35 and 36 change the effect codes as in the two-row layout.
                strLen = cAndwBytes.Length;
                vehicleCntInfo.AreaW = 63;
                vehicleCntInfo.Fontsize = 16;
                if (strLen <= 4)//1~4个字节用大字体
                {
                    vehicleCntInfo.Fontsize = 32;
                    vehicleCntInfo.StuntIn = stuntStatic;
                }
                else if (strLen <= 16)
                {
                    // For 5 to 16 bytes the effect is 3 on models 35 and 36 and 2 on every other
                    // model.
                    vehicleCntInfo.StuntIn = stuntRoll == 3 ? stuntRoll : (byte)2;
                }
                else
                {
                    vehicleCntInfo.StuntIn = stuntRoll;
                }
                switch (deviceInfo.DeviceModel)//判断显示小广告设备的型号
                {
                    // Model "34" gets the plain text through LoadRemain_LEDInfo and is sent
                    // without checking whether the unit is online.
                    case "34":
                        busying = true;
                        waitHeartCmdFinish();
                        ledTcpSmallProMng.LoadRemain_LEDInfo(showTotalStr, deviceAddr);//发送命令
                        busying = false;
                        break;
                    case "31":
                    case "36":
                    case "35":
                    case "33":
                        busying = true; 
                        waitHeartCmdFinish();
                        // spareCount here only marks the first call. The first update is sent even
                        // before the heartbeat has reported success, and later ones only while
                        // online. Only -1 and 0 are ever stored in it.
                        if (spareCount == -1)//初始化第一次执行
                        {
                            ledTcpSmallProMng.LoadPlateRemain(deviceAddr, vehicleCntInfo);
                            ledLastDateTime = DateTime.Now;
                            spareCount = 0;
                        }
                        else if (cmdResultState == CmdResultState.csSuccess)
                        {
                            ledTcpSmallProMng.LoadPlateRemain(deviceAddr, vehicleCntInfo);
                            ledLastDateTime = DateTime.Now;
                        }
                        busying = false;
                        break;
                    case "32":
                        // Model "32" adds a second area under the count with fixed text and effect
                        // 2. The same first-call rule applies.
                        LED_AreaInfo wellcomeInfo = new LED_AreaInfo()
                        {
                            AreaY = 32,
                            AreaNo = 1,
                            AreaW = 63,
                            Fontsize = 16,
                            UnitTimes = Tcc_GeneralParams.VehicleNoShowTime,
                            Mode = 0,
                            FontColor = Tcc_GeneralParams.ColorTwo,
                            Speed = 0,
                            AreaH = 31,
                            AreaContent = "一车一杆减速慢行",
                            StuntIn = 2,
                        };
                        busying = true;
                        waitHeartCmdFinish();
                        if (spareCount == -1)//初始化第一次执行
                        {
                            ledTcpSmallProMng.LoadPlateRemain(deviceAddr, vehicleCntInfo, wellcomeInfo);
                            ledLastDateTime = DateTime.Now;
                            spareCount = 0;
                        }
                        else if (cmdResultState == CmdResultState.csSuccess)
                        {
                            ledTcpSmallProMng.LoadPlateRemain(deviceAddr, vehicleCntInfo, wellcomeInfo);
                            ledLastDateTime = DateTime.Now;
                        }
                        busying = false;
                        break;
                    // Model "30" gets the whole text through the raw IP frame. busying is not
                    // raised for it.
                    case "30":
                        SendRemainPlaceToDevByIP(deviceAddr, showTotalStr);
                        break;
                }
            }
        }

        #region 需走IP发送

        /// <summary>
        /// 通过IP发送车牌信息
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="CarType"></param>
        /// <param name="vehicleNo"></param>
        /// <param name="welcomeInfo"></param>
        private void SendVehicleNoInfoByIP(byte Address, string CarType, string vehicleNo, string welcomeInfo)
        {
            string TempStr = "";
            int sendLen, k;
            // The address is clamped to 1 to 64 and then increased by one, so the frame's address
            // byte, 32 plus Address, ranges from 34 to 97.
            if (Address < 1)
            {
                Address = 1;
            }
            if (Address > 64)
            {
                Address = 64;
            }
            Address++;
            TempStr = vehicleNo + " " + CarType + welcomeInfo;
            // The plate, vehicle label and message are joined and cut to 64 characters before
            // encoding, so the frame body can still be longer than 64 bytes.
            if (TempStr.Length > 64)
            {
                TempStr = TempStr.Substring(0, 64);
            }
            byte[] ByteArray = Encoding.Default.GetBytes(TempStr);
            sendLen = ByteArray.Length;
            // The frame is 12 bytes longer than the text: ten header bytes, the text from offset
            // 10, then a trailing 0x03 and a check byte.
            byte[] sendByte = new byte[sendLen + 12];
            sendByte[0] = 0x02;
            sendByte[1] = (byte)(32 + Address);
            sendByte[2] = 0x25;
            sendByte[3] = 0xFC;
            sendByte[4] = 12;
            sendByte[5] = Tcc_GeneralParams.InStunt;
            sendByte[6] = Tcc_GeneralParams.StopTime;
            sendByte[7] = Tcc_GeneralParams.ShowTime;
            sendByte[8] = 32;
            // The length byte is 32 plus the text's byte count. Four text bytes give 36.
            sendByte[9] = (byte)(32 + sendLen);
            ByteArray.CopyTo(sendByte, 10);
            sendByte[sendLen + 10] = 0x03;
            // The check byte is the XOR of every byte from index 2 up to the trailing 0x03, and it
            // fills the last slot.
            sendByte[sendLen + 11] = xor_data(sendByte, sendByte.Length - 1);

            // Up to three sends until LoadBiaoZhunDisplay returns 1. Only then is the display
            // frame from DispInfoIP sent. If all three fail, the unit gets no display frame.
            for (k = 1; k < 4; k++)
            {
                sendLen = ledTcpSmallProMng.LoadBiaoZhunDisplay(sendByte);
                if (sendLen == 1)
                {
                    DispInfoIP(Address);
                    break;
                }
            }

        }

        /// <summary>
        /// 发送剩余车位
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="TempStr"></param>
        private void SendRemainPlaceToDevByIP(byte Address, string TempStr)
        {
            if (Address < 1)
            {
                Address = 1;
            }
            if (Address > 64)
            {
                Address = 64;
            }
            if (TempStr.Length > 64)
            {
                TempStr = TempStr.Substring(0, 64);
            }
            byte[] ByteArray = Encoding.Default.GetBytes(TempStr);
            int sendLen, k;
            sendLen = ByteArray.Length;
            byte[] sendByte = new byte[sendLen + 12];
            sendByte[0] = 0x02;
            // Unlike SendVehicleNoInfoByIP, this frame always uses the fixed address byte 232, so
            // the clamped Address only goes as far as DispInfoIP.
            sendByte[1] = 232;
            sendByte[2] = 0x25;
            sendByte[3] = 0xFC;
            sendByte[4] = 12;
            sendByte[5] = Tcc_GeneralParams.InStunt;
            sendByte[6] = Tcc_GeneralParams.StopTime;
            sendByte[7] = Tcc_GeneralParams.ShowTime;
            sendByte[8] = 32;
            sendByte[9] = (byte)(32 + sendLen);
            ByteArray.CopyTo(sendByte, 10);
            sendByte[sendLen + 10] = 0x03;
            sendByte[sendLen + 11] = xor_data(sendByte, sendByte.Length - 1);
            // Same retry rule: at most three sends, and the display frame follows only after a
            // send that returns 1.
            for (k = 1; k < 4; k++)
            {
                sendLen = ledTcpSmallProMng.LoadBiaoZhunDisplay(sendByte);
                if (sendLen == 1)
                {
                    DispInfoIP(Address);
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// 走IP时的校验规则
        /// </summary>
        /// <param name="Xor_Byte"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private byte xor_data(byte[] Xor_Byte, int len)
        {
            // The first two bytes are left out of the check. For a 16-byte frame called with len
            // 15, the XOR runs over indices 2 to 14 and is stored at 15.
            int i;
            byte Check_Byte = 0x00;
            // The loop stops before len, so the byte at len itself is never included.
            for (i = 2; i < len; i++)
            {
                Check_Byte = (byte)(Check_Byte ^ Xor_Byte[i]);
            }
            return Check_Byte;
        }

        #region 走IP发送数

        /// <summary>
        /// 通过IP发送装载信息
        /// </summary>
        /// <param name="Address"></param>
        /// <returns></returns>
        private int DispInfoIP(byte Address)
        {
            // A fixed six-byte frame. Its check byte covers indices 2 to 4. The Address argument
            // is not placed in it.
            int i, j = 0;
            Byte[] SendByte = new byte[6];
            SendByte[0] = 0x02;
            SendByte[1] = 232;
            SendByte[2] = 0x24;
            SendByte[3] = 0xFC;
            SendByte[4] = 0x03;
            // Called with len 5, the XOR covers the three bytes from index 2 to index 4.
            SendByte[5] = xor_data(SendByte, SendByte.Length - 1);
            // Tried at most three times, stopping at the first result of 1. The last result from
            // LoadBiaoZhunDisplay is returned either way.
            for (i = 1; i < 4; i++)
            {
                j = ledTcpSmallProMng.LoadBiaoZhunDisplay(SendByte);
                if (j == 1)
                {
                    break;
                }
            }
            return j;
        }

        #endregion

        #endregion
    }
}
