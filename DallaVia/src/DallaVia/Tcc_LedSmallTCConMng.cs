/*
 * Turns parking-lane events into voice and text commands for one combined LED and voice unit,
 * sending everything through a LedTCSmallProtocolMng built on a background thread.
 * StartLedSmallNetThread must run first: it loads the display and sound settings from
 * Tcc_GeneralParams, creates the protocol manager from deviceInfo's IP and pushes those settings
 * to the unit. Until then the sound and barrier calls return early. PlaySoundProc picks a voice
 * command from the transit state and user type, waits 300 ms, then sends a text layout chosen by
 * the LED device model. UpdateLedVehicleCount, the barrier methods and PlayInQrcodeProc drive the
 * remaining-space text, the gate and the QR prompts, and all of them share the busying flag and
 * ledLastDateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;

using System.Threading;

using Net_Devices;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;


namespace DallaVia
{
    /// <summary>
    /// Keeps the settings and connection state for a single unit; every command it sends carries
    /// the fixed address from deviceAddr.
    /// </summary>
    public class Tcc_LedSmallTCConMng
    {
        /// <summary>
        /// True only when the PlayXueShiGua general parameter parses to 1; it is passed to the
        /// protocol manager's constructor, so changing it later has no effect on an already created
        /// manager.
        /// </summary>
        private bool PlayXueShiGua = false;
        private Tcc_ChannelInfo channelInfo = null;
        private Tcc_DeviceInfo ledDeviceInfo = null;
        private Tcc_DeviceInfo deviceInfo = null;

        /// <summary>
        /// Null until ledSmallNetTask runs; the sound and barrier methods test it and return
        /// quietly while it is missing.
        /// </summary>
        private LedTCSmallProtocolMng ledTcpSmallProMng = null;
        /// <summary>
        /// -1 means no camera id has been set; the setter forwards any value to the protocol
        /// manager once that manager exists.
        /// </summary>
        private int pelbeLixCamId = -1;

        private bool stopFlag = false;

        /// <summary>
        /// Hour window and level bytes sent to the unit by SetTCSound; initTccGeneralParam
        /// overwrites these defaults before they are first sent.
        /// </summary>
        private byte dayPlayBeginTime = 7;
        /// <summary>
        /// The field starts at 20, but the parse fallbacks in initTccGeneralParam use 33 instead.
        /// </summary>
        private byte dayPlayEndTime = 20;
        private byte playTimeLevel = 5;

        /// <summary>
        /// Device settings read from the general parameters and sent once by
        /// sendTccGeneralParamCmd; each parsed value is limited to a small range, or its default is
        /// restored.
        /// </summary>
        private byte otherTimeLevel = 5;
        private byte moneyDecimal = 0;
        private byte otherSoundType = 0;
        /// <summary>
        /// Sent to the unit as a setting only; the per-event branches below read
        /// Tcc_GeneralParams.OtherPlayCarnum and OtherPlayTime instead of these two fields.
        /// </summary>
        private byte otherPlayCarnum = 0;
        private byte otherPlayTime = 0;

        Thread ledSmallNetThread = null;
        /// <summary>
        /// Set true while a command sequence is going out and false once it returns.
        /// </summary>
        bool busying = false;
        /// <summary>
        /// Polled by waitHeartCmdFinish, which holds a command back for at most about 100 ms while
        /// this is true.
        /// </summary>
        bool isSendHeartCmd = false;
        /// <summary>
        /// Starts at 1 and is set to 0 by ledSmallNetTask once the manager exists; the barrier
        /// commands are sent only while it is 0.
        /// </summary>
        long cmdResultState = 1;

        /// <summary>
        /// Time of the last command sent to the unit; it starts five seconds in the past and every
        /// send path refreshes it.
        /// </summary>
        DateTime ledLastDateTime = DateTime.Now.AddSeconds(-5);
        /// <summary>
        /// Compared with the area's current SpareCount in UpdateLedVehicleCount; when the two are
        /// equal the display is not rewritten.
        /// </summary>
        int spareCount = -1;

        int ledFailedCount = 0;
        /// <summary>
        /// Latch for sendTccGeneralParamCmd: once all four setting commands return 0, later calls
        /// send nothing.
        /// </summary>
        bool isSendGeneralCmd = false;

        /// <summary>
        /// Only stores the three descriptors and reads PlayXueShiGua; no connection is made until
        /// StartLedSmallNetThread runs.
        /// </summary>
        public Tcc_LedSmallTCConMng(Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo ledDeviceInfo, Tcc_DeviceInfo deviceInfo)
        {
            this.channelInfo = channelInfo;
            this.ledDeviceInfo = ledDeviceInfo;
            this.deviceInfo = deviceInfo;

            GetXueShiGuaInfo();
        }

        /// <summary>
        /// Clears the flag first, so an empty parameter leaves it false; a non-empty value that is
        /// not numeric makes int.Parse throw out of the constructor.
        /// </summary>
        private void GetXueShiGuaInfo()
        {
            PlayXueShiGua = false;
            String ss = Tcc_GeneralParams.GetTccGeneralParam("PlayXueShiGua");
            if (ss.Length > 0 && int.Parse(ss) == 1)
            {
                PlayXueShiGua = true;
            }
        }
        /// <summary>
        /// Setting a value of 0 or more also calls sendTccGeneralParamCmd, which resends the
        /// settings only if the earlier attempt did not succeed, because of the isSendGeneralCmd
        /// latch.
        /// </summary>
        public int PelbeLixCamId
        {
            set
            { 
                pelbeLixCamId = value;
                // Before the network task has run the manager is null, so only the field is
                // stored; ledSmallNetTask does not copy this value into the manager later.
                if(ledTcpSmallProMng != null)
                {
                    ledTcpSmallProMng.PelbeLixCamId = pelbeLixCamId;
                }
                if (pelbeLixCamId >= 0)
                {
                    sendTccGeneralParamCmd();
                }
            }

            get{ return pelbeLixCamId; }
        }

        /// <summary>
        /// Setting it to true tells the unit it is offline by sending SetMachineOnline with 0;
        /// setting it to false sends nothing.
        /// </summary>
        public bool StopFlag
        {
            set 
            { 
                stopFlag = value;
                if (stopFlag)
                {
                    netLedSmallSendHeart(false);
                }
            }

            get { return stopFlag; }
        }

        /// <summary>
        /// Reads each setting as a string, skips it when empty, and otherwise parses it and keeps
        /// it only inside its range. A value byte.Parse rejects, such as "abc", "-1" or "300",
        /// throws and is caught, logged and replaced with the default. It must run before
        /// sendTccGeneralParamCmd so the unit gets configured values rather than the field
        /// defaults.
        /// </summary>
        private void initTccGeneralParam()
        {
            String cmdResult = Tcc_GeneralParams.GetTccGeneralParam("MoneyDecimal");
            if (cmdResult != string.Empty)
            {
                try
                {
                    // Only 0 or 1 is kept; for example "2" becomes 0. A 1 makes GetAccountMoney
                    // and getChargeMoney send amounts in tenths.
                    moneyDecimal = byte.Parse(cmdResult);
                    if (moneyDecimal > 1 || moneyDecimal < 0)
                    {
                        moneyDecimal = 0;
                    }
                }
                catch (Exception ex)
                {
                    otherSoundType = 0;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }

            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("OtherSoundType");
            if (cmdResult != string.Empty)
            {
                try
                {
                    // Accepted range is 0 to 3, which are the cases getWelcomeInfo handles; "5"
                    // falls back to 0.
                    otherSoundType = byte.Parse(cmdResult);
                    if (otherSoundType > 3 || otherSoundType < 0)
                    {
                        otherSoundType = 0;
                    }
                }
                catch (Exception ex)
                {
                    otherSoundType = 0;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("DayPlayBeginTime");
            if (cmdResult != string.Empty)
            {
                try
                {
                    // Takes only the hour before the colon, so "07:30" becomes "07", which
                    // StringHelper.HourToByte converts.
                    String[] s = cmdResult.Split(':');
                    if (s != null || s.Length > 0)
                    {
                        dayPlayBeginTime = StringHelper.HourToByte(s[0]);
                        // Hours above 35 fall back to 7 for the begin time.
                        if (dayPlayBeginTime > 35 || dayPlayBeginTime < 0)
                        {
                            dayPlayBeginTime = 7;
                        }
                    }
                }
                catch (Exception ex)
                {
                    dayPlayBeginTime = 7;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }

            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("DayPlayEndTime");
            if (cmdResult != string.Empty)
            {
                try
                {
                    String[] s = cmdResult.Split(':');
                    if (s != null || s.Length > 0)
                    {
                        // Same hour parsing as the begin time, but out-of-range or failed values
                        // fall back to 33.
                        dayPlayEndTime = StringHelper.HourToByte(s[0]);
                        if (dayPlayEndTime > 35 || dayPlayEndTime < 0)
                        {
                            dayPlayEndTime = 33;
                        }
                    }
                }
                catch (Exception ex)
                {
                    dayPlayEndTime = 33;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("PlayTimeLevel");
            if (cmdResult != string.Empty)
            {
                try
                {
                    // Both level settings accept 0 to 7; anything larger reverts to 5.
                    playTimeLevel = byte.Parse(cmdResult);
                    if (playTimeLevel > 7 || playTimeLevel < 0)
                    {
                        playTimeLevel = 5;
                    }
                }
                catch (Exception ex)
                {
                    playTimeLevel = 5;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }

            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("OtherTimeLevel");
            if (cmdResult != string.Empty)
            {
                try
                {
                    otherTimeLevel = byte.Parse(cmdResult);
                    if (otherTimeLevel > 7 || otherTimeLevel < 0)
                    {
                        otherTimeLevel = 5;
                    }
                }
                catch (Exception ex)
                {
                    otherTimeLevel = 5;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }

            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("OtherPlayCarnum");
            if (cmdResult != string.Empty)
            {
                try
                {
                    // Only 0 or 1 is kept; a larger value is forced to 1, not to the field's
                    // default of 0.
                    otherPlayCarnum = byte.Parse(cmdResult);
                    if (otherPlayCarnum > 1 || otherPlayCarnum < 0)
                    {
                        otherPlayCarnum = 1;
                    }
                }
                catch (Exception ex)
                {
                    otherPlayCarnum = 1;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }

            cmdResult = Tcc_GeneralParams.GetTccGeneralParam("OtherPlayTime");
            if (cmdResult != string.Empty)
            {
                try
                {
                    // Same 0 or 1 rule as OtherPlayCarnum; a larger value becomes 1.
                    otherPlayTime = byte.Parse(cmdResult);
                    if (otherPlayTime > 1 || otherPlayTime < 0)
                    {
                        otherPlayTime = 1;
                    }
                }
                catch (Exception ex)
                {
                    otherPlayTime = 1;
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }

        }
        /// <summary>
        /// Every command in this class is addressed to 0xff.
        /// </summary>
        private byte deviceAddr
        {
            get{ return 0xff;}
        }
        /// <summary>
        /// Clears the shared TcpSocketNetMng.StopFlag before starting, so socket traffic can run
        /// again after an earlier stop. The thread is a background thread and will not keep the
        /// process alive.
        /// </summary>
        public void StartLedSmallNetThread()
        { 
            TcpSocketNetMng.StopFlag = false;
            ledSmallNetThread = new Thread(ledSmallNetTask);
            ledSmallNetThread.IsBackground = true;
            ledSmallNetThread.Start();
        }
        /// <summary>
        /// Runs once rather than looping: it loads the settings, creates the manager, opens the
        /// barrier path by setting cmdResultState, and sends the settings a single time.
        /// </summary>
        private void ledSmallNetTask()
        {
            if (ledDeviceInfo == null)
            {
                return;
            }

            // Parameters are loaded before the manager exists, so the first settings push uses
            // configured values.
            initTccGeneralParam();

            if (ledTcpSmallProMng == null)
            {
                // Built from deviceInfo's IP, the third constructor argument, not from
                // ledDeviceInfo; it is created only once per instance.
                ledTcpSmallProMng = new LedTCSmallProtocolMng(deviceInfo.DeviceIP, PlayXueShiGua);
            }
            
            cmdResultState = 0;

            sendTccGeneralParamCmd();
        }

        /// <summary>
        /// Returns 1 when there is no manager or when the call throws, otherwise whatever
        /// SetMachineOnline returns; true sends 255 and false sends 0.
        /// </summary>
        private long netLedSmallSendHeart(bool netOnLine)
        {
            long lResult = 1;
            if (ledTcpSmallProMng == null)
            {
                return lResult;
            }

            try
            {
                if (netOnLine)
                {
                    lResult = ledTcpSmallProMng.SetMachineOnline(deviceAddr, 255);
                }
                else
                {
                    lResult = ledTcpSmallProMng.SetMachineOnline(deviceAddr, 0);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }

            return lResult;
        }

        /// <summary>
        /// Sends four setting commands in a fixed order, 300 ms apart, and sets the latch only when
        /// all four return 0. Any failure or exception leaves the latch false, so the next caller,
        /// such as the PelbeLixCamId setter, tries the whole sequence again.
        /// </summary>
        private void sendTccGeneralParamCmd()
        {
            if (isSendGeneralCmd)
            { 
                return; 
            }

            if (ledTcpSmallProMng == null)
            {
                return;
            }
            busying = true;

            try
            {
                long lResult = ledTcpSmallProMng.SetWelcomeInfo(deviceAddr, otherSoundType);
                // The 300 ms gaps give the unit time between consecutive commands; removing them
                // sends the settings back to back.
                System.Threading.Thread.Sleep(300);

                long lResult2 = ledTcpSmallProMng.SetTCSound(deviceAddr, dayPlayBeginTime, dayPlayEndTime, playTimeLevel, otherTimeLevel);
                System.Threading.Thread.Sleep(300);

                long lResult3 = ledTcpSmallProMng.SetXsd(deviceAddr, moneyDecimal);
                System.Threading.Thread.Sleep(300);

                long lResult4 = ledTcpSmallProMng.PlayAndShowCarNo(otherPlayTime, otherPlayCarnum, deviceAddr);

                // For example, results 0, 0, 1, 0 leave isSendGeneralCmd false and the full
                // sequence is retried on the next call.
                isSendGeneralCmd = (lResult == 0 && lResult2 == 0 && lResult3 == 0 && lResult4 == 0);
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            // Runs even after an exception, so the timestamp and busying are reset on every path.
            ledLastDateTime = DateTime.Now;
            busying = false;
        }
        /// <summary>
        /// Polls isSendHeartCmd up to 20 times at 5 ms, about 100 ms in all, and then returns
        /// whether or not the flag has cleared.
        /// </summary>
        private void waitHeartCmdFinish()
        {
            if (isSendHeartCmd == false)
            {
                return;
            }

            if(isSendHeartCmd)
            {
                for (int i = 0; i < 20; i++)
                {
                    System.Threading.Thread.Sleep(5);
                    if (isSendHeartCmd == false)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the barrier only when the device allows it (CanOpen), a manager exists and
        /// ledSmallNetTask has finished setup; chnId and output do not affect the command, which
        /// always sends OpenEtc with 1.
        /// </summary>
        public void OpenEtcDelegateProc(Int16 chnId, Int16 output)
        {
            if (ledDeviceInfo == null)
            {
                return;
            }

            if (ledDeviceInfo.CanOpen == false)
            {
                return;
            }
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            busying = true;
            waitHeartCmdFinish();
            // Before ledSmallNetTask has run, cmdResultState is still 1, so the open request is
            // dropped without an error.
            if (cmdResultState == 0)
            {
                SysExceptInfo.WriteLogToTxt(ledDeviceInfo.DeviceIP, string.Format("{0}一体机开闸", ledDeviceInfo.DeviceIP));
                ledTcpSmallProMng.OpenEtc(deviceAddr, 1);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }
        /// <summary>
        /// Same gating as OpenEtcDelegateProc; output is cast to a byte, so only its low 8 bits
        /// reach the unit.
        /// </summary>
        public void OpenOrCloseTheDoor(Int16 output)
        {
            if (ledDeviceInfo == null)
            {
                return;
            }

            if (ledDeviceInfo.CanOpen == false)
            {
                return;
            }
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            busying = true;
            waitHeartCmdFinish();
            if (cmdResultState == 0)
            {
                ledTcpSmallProMng.OpenOrCloseTheDoor(deviceAddr, (byte)output);
                ledLastDateTime = DateTime.Now;
            }
            busying = false;
        }



        /// <summary>
        /// Picks a greeting from the sound type and direction: for EntryOK and OutOK each sound
        /// type selects one of two entry and two exit phrases; for example type 2 gives "欢迎光临" on
        /// entry and "一路平安" on exit. Any other state keeps the fallback "你好！  ". Type 3 and the
        /// default case produce the same pair.
        /// </summary>
        private String getWelcomeInfo(TransitState transitState, int otherSoundType)
        {
            String result = "你好！  ";
            switch (otherSoundType)
            {
                case 0:
                    if (transitState == TransitState.In_OK)
                    {
                        result = "欢迎光临";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        result = "一路顺风";
                    }
                    break;
                case 1:
                    if (transitState == TransitState.In_OK)
                    {
                        result = "您好！  ";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        result = "一路平安";
                    }
                    break;
                case 2:
                    if (transitState == TransitState.In_OK)
                    {
                        result = "欢迎光临";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        result = "一路平安";
                    }
                    break;
                case 3:
                    if (transitState == TransitState.In_OK)
                    {
                        result = "您好！  ";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        result = "一路顺风";
                    }
                    break;
                default:
                    if (transitState == TransitState.In_OK)
                    {
                        result = "您好！  ";
                    }
                    if (transitState == TransitState.Out_OK)
                    {
                        result = "一路顺风";
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Entry point for transit events: it wraps playSound with busying and the timestamp, and
        /// logs any exception instead of letting it reach the caller.
        /// </summary>
        public void PlaySoundProc(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            if (ledDeviceInfo == null)
            {
                return;
            }
            try
            {
                busying = true;
                playSound(transitInfo, transitState, outInfo);
                ledLastDateTime = DateTime.Now;
                busying = false;
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }
        /// <summary>
        /// Dispatches on transitState: successful entry and exit go to the per-user-type handlers,
        /// and refusal states play a matching voice prompt and then show the plate with the state's
        /// name on the two-row layout. States not listed produce nothing.
        /// </summary>
        private void playSound(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            if (ledTcpSmallProMng == null)
            {
                return;
            }
            String vehicleNo = string.Empty;

            if (transitInfo != null)
            {
                // vehicleNo stays empty when transitInfo is null, but most branches below still
                // read transitInfo.
                vehicleNo = transitInfo.PlateResult.VehicleNo;
            }

            switch (transitState)
            {
                // These two branches address the unit with the transit's MachineNo cast to a byte,
                // while every other branch uses deviceAddr.
                case TransitState.LSKIn:
                    //临时车超时自动入场
                    ledTcpSmallProMng.PlaySoundLskIn((byte)transitInfo.DeviceInfo.MachineNo);
                    break;
                case TransitState.LSKOut:
                    //临时车超时自动出场
                    ledTcpSmallProMng.PlaySoundLskOut((byte)transitInfo.DeviceInfo.MachineNo, 0);
                    break;
                case TransitState.In_OK:
                    //'入场成功
                    playSoundIn_OK(transitInfo);
                    break;
                case TransitState.Out_OK:
                    //'出场成功
                    playSoundOut_OK(transitInfo, outInfo);
                    break;

                // All these refusal states share the invalid-card prompt; only the displayed text,
                // the state name, differs.
                case TransitState.No_Purview:
                case TransitState.LSKCardBusy:
                case TransitState.CzkInTimeOut:
                case TransitState.CzkNCarBusy:
                case TransitState.In:
                case TransitState.Blacklist:
                case TransitState.No_In:
                case TransitState.OutNoIn:
                case TransitState.NotMatchingTranType:
                    ledTcpSmallProMng.PlaySoundInvalidCard(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.In_Not:
                    ledTcpSmallProMng.PlaySoundNoIn(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.Full:
                    ledTcpSmallProMng.PlaySoundFullSet(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.No_Pay:
                    ledTcpSmallProMng.PlaySoundNoOut(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.OutNotFinishHandIn:
                    ledTcpSmallProMng.PlaySoundNoHandInFee(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.Out_OverTime:
                    ledTcpSmallProMng.PlaySoundTimeOut(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.No_Term:
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, Tcc_TransitInfo.GetTransitStateName(transitState), ledDeviceInfo.DeviceModel);
                    break;

                case TransitState.No_Money:
                    ledTcpSmallProMng.PlaySoundCzkNoMoney(deviceAddr);
                    // For a temporary vehicle (code 0) the low-balance notice is followed, 500 ms
                    // later, by the normal exit announcement, so the fee is still played and
                    // shown; other user types only get the notice.
                    if (transitInfo.UserTypeCode == 0)//临时卡
                    {
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "余额不足", ledDeviceInfo.DeviceModel);
                        Thread.Sleep(500);
                        playSoundOut_OK(transitInfo, outInfo);
                    }
                    else
                    {
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "余额不足", ledDeviceInfo.DeviceModel);
                    }
                    break;

                case TransitState.Owner_Full:
                    ledTcpSmallProMng.PlaySoundFullSet(deviceAddr);
                    // When the vehicle list is not empty it is appended to the state name, so the
                    // display also shows which vehicles are already inside.
                    String sReverseVehicleList = DallaViaervices.ReadVehiclerList(transitInfo);
                    String sTransitState = Tcc_TransitInfo.GetTransitStateName(transitState);
                    if (sReverseVehicleList.Length > 0)
                    {
                        sTransitState = sTransitState + ",已入车辆：" + sReverseVehicleList;
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, sTransitState, ledDeviceInfo.DeviceModel);
                    break;
            }
        }
        /// <summary>
        /// Computes the entry greeting once and dispatches on UserTypeCode: 0 temporary, 1 stored
        /// value, 2 long term, 3 free; any other code plays and shows nothing. showSpareCount is
        /// only used as the extra row on model "32".
        /// </summary>
        private void playSoundIn_OK(Tcc_TransitInfo transitInfo)
        {
            try
            {
                String welcomeInfo = getWelcomeInfo(TransitState.In_OK, otherSoundType);
                String vehicleNo = transitInfo.PlateResult.VehicleNo;
                String showSpareCount = "安全驾驶";

                switch (transitInfo.UserTypeCode)
                {
                    case 0://0:临时，1:储值，2:长期
                        playSoundIn_OK_TempUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    case 1:
                        playSoundIn_OK_SaveUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    case 2:
                        playSoundIn_OK_MonthUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    case 3:
                        playSoundIn_OK_FreeUser(transitInfo, welcomeInfo, vehicleNo, showSpareCount);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }
        /// <summary>
        /// A plate counts as usable only when it has at least 7 characters; an empty or 6-character
        /// string returns false.
        /// </summary>
        private bool isCanUseVehicleNo(String vehicleNo)
        {
            if (vehicleNo == string.Empty)
            {
                return false;
            }
            else if (vehicleNo.Length >= 7)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Plays either the plate announcement or the plain entry prompt, waits 300 ms, then sends
        /// the text in the layout for the device model.
        /// </summary>
        private void playSoundIn_OK_TempUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}临时车正常入场播放语音与显示信息发送{1}", transitInfo.DeviceInfo.DeviceIP, vehicleNo));
            // VehicleType must be numeric; otherwise int.Parse throws and playSoundIn_OK logs it
            // before any sound is sent.
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                ledTcpSmallProMng.PlaySoundLSKCarNoAndDays(deviceAddr, vehicleNo, plateType);
            }
            else
            {
                ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
            }
            System.Threading.Thread.Sleep(300);

            // Models "31", "33", "35" and "36" use the two-row layout, "32" the four-row layout,
            // "30" the raw frame path; any other model gets no text.
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, welcomeInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "临时车", "一车一杆", showSpareCount);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "临时车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The voice and text both depend on the balance: the announced amount comes from
        /// GetAccountMoney, and the displayed one is rounded to one decimal.
        /// </summary>
        private void playSoundIn_OK_SaveUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            String moneyInfo = string.Empty;
            int carLeftMoney = GetAccountMoney(transitInfo.VehicleInfo.AccountMoney);
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                // With plate announcement on, a zero balance already counts as insufficient
                // (greater than 0 is required).
                if (carLeftMoney > 0)
                {
                    ledTcpSmallProMng.PlaySoundCzkInHaveCarNo(deviceAddr, vehicleNo, carLeftMoney, plateType);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundCzkNoMoney(deviceAddr);
                }
            }
            else
            {
                // Without plate announcement a zero balance is still announced as a balance; only
                // a negative one falls back to the plain entry prompt.
                if (carLeftMoney >= 0)
                {
                    ledTcpSmallProMng.PlaySoundCzkIn(deviceAddr, carLeftMoney);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
                }
            }
            System.Threading.Thread.Sleep(300);

            // Rounded to one decimal but printed with two, so a balance of 12.34 shows as "12.30".
            decimal rvehicleLeftMoney = Math.Round(transitInfo.VehicleInfo.AccountMoney, 1);
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    if (carLeftMoney > 0)
                    {
                        moneyInfo = welcomeInfo + " " + string.Format("此车余额{0:0.00}元", rvehicleLeftMoney);
                    }
                    else
                    {
                        moneyInfo = "此车余额不足";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, moneyInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    if (carLeftMoney > 0)
                    {
                        moneyInfo = string.Format("此车余额{0:0.00}元", rvehicleLeftMoney);
                    }
                    else
                    {
                        moneyInfo = "此车余额不足";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "储值车", moneyInfo, showSpareCount);
                    break;

                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "储值车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Remaining days decide the output: days are announced and shown only when there are fewer
        /// than LineOverTimeDays of them and that setting is positive. Otherwise a plain greeting
        /// is used, and an expired card plays the no-days prompt.
        /// </summary>
        private void playSoundIn_OK_MonthUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {
            String sDayInfo = string.Empty;
            int monthDays = getMonthTermDays(transitInfo.VehicleInfo.EndDate);
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (monthDays > 0)
                {
                    // With LineOverTimeDays 10, 5 days left announces 5; 30 days left passes -1
                    // instead of the count, and a setting of 0 never passes the count.
                    if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, monthDays, 0, plateType);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 0, plateType);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            else
            {
                if (monthDays > 0)
                {
                    if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYkIn(deviceAddr, monthDays);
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

            System.Threading.Thread.Sleep(300);
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    if (monthDays > 0)
                    {
                        if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            sDayInfo = welcomeInfo + " " + string.Format("此车可用日期{0}日", monthDays);
                        }
                        else
                        {
                            sDayInfo = welcomeInfo;
                        }
                    }
                    else
                    {
                        sDayInfo = welcomeInfo + " 此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, sDayInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    if (monthDays > 0)
                    {
                        if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            sDayInfo = string.Format("此车可用日期{0}日", monthDays);
                        }
                        else
                        {
                            sDayInfo = "一车一杆";
                        }
                    }
                    else
                    {
                        sDayInfo = "此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "月租车", sDayInfo, showSpareCount);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "月租车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handled like a temporary vehicle at entry, except that the four-row layout labels it as
        /// a free vehicle.
        /// </summary>
        private void playSoundIn_OK_FreeUser(Tcc_TransitInfo transitInfo, String welcomeInfo, String vehicleNo, String showSpareCount)
        {

            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                ledTcpSmallProMng.PlaySoundLSKCarNoAndDays(deviceAddr, vehicleNo, plateType);
            }
            else
            {
                ledTcpSmallProMng.PlaySoundLskIn(deviceAddr);
            }
            System.Threading.Thread.Sleep(300);
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "35":
                case "36":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, welcomeInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "免费车", "一车一杆", showSpareCount);
                    break;

                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "免费车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Converts a balance to the integer the protocol takes: tenths when moneyDecimal is 1,
        /// otherwise whole units with the fraction dropped. For example 12.34 becomes 123 or 12.
        /// Math.Round on decimal rounds halves to even, so 12.25 gives 122.
        /// </summary>
        private int GetAccountMoney(Decimal cardMoney)
        {
            int rvehicleLeftMoney = 0;
            if (moneyDecimal == 1)
            {
                Decimal d = Math.Round(cardMoney, 1) * 10;
                rvehicleLeftMoney = (int)d;
            }
            else
            {
                rvehicleLeftMoney = (int)cardMoney;
            }
            return rvehicleLeftMoney;
        }
        /// <summary>
        /// Same conversion as GetAccountMoney applied to the charged amount; a null outInfo yields
        /// 0.
        /// </summary>
        private int getChargeMoney(Report_VehicleInOutInfo outInfo)
        {
            int iChargeMoney = 0;
            if (outInfo != null)
            {
                if (moneyDecimal == 1)
                {
                    Decimal d = Math.Round(outInfo.ChargeMoney, 1) * 10;
                    iChargeMoney = (int)d;
                }
                else
                {
                    iChargeMoney = (int)outInfo.ChargeMoney;
                }
            }
            return iChargeMoney;
        }
        /// <summary>
        /// Accepts 0 to 65535, the values an unsigned 16-bit number can hold; a negative amount or
        /// one that is too large is not sent in a money announcement.
        /// </summary>
        private bool isCanSendMoney(int chargeMoney)
        {
            if (chargeMoney >= 0 && chargeMoney <= 65535)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the plate only when plate announcement is enabled, otherwise an empty string.
        /// </summary>
        private String getSendVehicleNo(String vehicleNo)
        {
            String sPlayVehicleNo = string.Empty;
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                sPlayVehicleNo = vehicleNo;
            }
            return sPlayVehicleNo;
        }

        /// <summary>
        /// Counts whole days left, plus one: an end date 2.5 days ahead gives 2 + 1 = 3. A date 3.2
        /// days past gives -3 + 1 = -2, which is clamped to 0, and the callers treat 0 as expired.
        /// </summary>
        private int getMonthTermDays(DateTime endDate)
        {
            TimeSpan span = endDate - DateTime.Now;
            int monthDays = (int)(span.TotalDays) + 1;
            if (monthDays < 0)
            {
                monthDays = 0;
            }
            return monthDays;
        }

        /// <summary>
        /// Needs both the transit and the exit record; if either is null nothing is played.
        /// Otherwise it dispatches on UserTypeCode like the entry path, with the exit greeting.
        /// </summary>
        private void playSoundOut_OK(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo)
        {
            if (transitInfo == null || outInfo == null)
            {
                return;
            }

            String welcomeInfo = getWelcomeInfo(TransitState.Out_OK, otherSoundType);
            String vehicleNo = transitInfo.PlateResult.VehicleNo;
            switch (transitInfo.UserTypeCode)
            {
                case 0:
                    playSoundOut_OK_TempUser(transitInfo, outInfo, welcomeInfo, vehicleNo);
                    break;
                case 1:
                    playSoundOut_OK_SaveUser(transitInfo, outInfo, welcomeInfo, vehicleNo);
                    break;
                case 2:
                    playSoundOut_OK_MonthUser(transitInfo, outInfo, welcomeInfo, vehicleNo);
                    break;
                case 3:
                    playSoundOut_OK_FreeUser(transitInfo, outInfo, welcomeInfo, vehicleNo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Announces the fee (with plate and duration when configured), waits 300 ms, then shows
        /// the payment channel, fee and duration in the model's layout.
        /// </summary>
        private void playSoundOut_OK_TempUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String welcomeInfo, String vehicleNo)
        {
            int useSecond = outInfo.TimeLength;//useSecond  
            int chargeMoney = getChargeMoney(outInfo);
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);

            // The plate is used for announcing and showing the fee only when it passes
            // isCanUseVehicleNo and the exit record also carries a plate.
            bool canUseVehicleNo = isCanUseVehicleNo(vehicleNo) && outInfo.VehicleNo != String.Empty;
            //保证播报收费的信息
            if (transitInfo.ZeroAutoOpen == 1)
            {
                // When ZeroAutoOpen is 1 this announcement replaces the fee announcement, whatever
                // the amount.
                ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 1, plateType);
            }
            else if (canUseVehicleNo == true)
            {
                // A usable plate with a fee outside 0 to 65535 plays no sound at all.
                if (isCanSendMoney(chargeMoney))
                {
                    if (Tcc_GeneralParams.OtherPlayCarnum)
                    {
                        ledTcpSmallProMng.PlaySoundLSKCarTimeMoney(deviceAddr, vehicleNo, useSecond, chargeMoney, plateType);
                    }
                    else if (Tcc_GeneralParams.OtherPlayTime)
                    {
                        ledTcpSmallProMng.PlaySoundLSKCarTimeMoney(deviceAddr, "", useSecond, chargeMoney, plateType);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundLskOut(deviceAddr, chargeMoney);
                    }
                }
            }
            else
            {
                // Without a usable plate only the amount is announced, and the range check is
                // skipped.
                ledTcpSmallProMng.PlaySoundLskOut(deviceAddr, chargeMoney);
            }
            System.Threading.Thread.Sleep(300);

            string payType = "";
            string chargeMoneyInfo = "";
            // When money was due the record's ChargeKind names the channel; otherwise it is looked
            // up by plate and entry time through GetAliPayInfoByCarNo.
            if (outInfo.MustMoney > 0)
            {
                payType = outInfo.ChargeKind;
            }
            else
            { 
                payType = DallaViaervices.GetAliPayInfoByCarNo(vehicleNo, outInfo.InTime);
            }


            // Known channel codes add a payment prefix to the displayed text; an unknown or empty
            // code adds nothing.
            switch(payType)
            { 
                case "04":
                        chargeMoneyInfo = "微信支付,";
                        break;
                case "05":
                        chargeMoneyInfo = "支付宝支付,";
                        break;
                case "03":
                        chargeMoneyInfo = "银联支付,";
                        break;
                case "07":
                        chargeMoneyInfo = "建行无感支付,";
                        break;
                case "08":
                        chargeMoneyInfo = "机器人现金,";
                        break;
                default:
                        chargeMoneyInfo = "";
                break;
            }


            String showSpareCount = string.Empty;
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    // Text starts with the payment prefix; with a usable plate it asks for the fee
                    // and, when OtherPlayTime is set, the parking time, otherwise it shows only
                    // the greeting.
                    if (canUseVehicleNo == true)
                    {
                        if (Tcc_GeneralParams.OtherPlayTime)
                        {
                            showSpareCount = string.Format("请交费{0:0.00}元,停车{1}", outInfo.ChargeMoney, outInfo.TimeLengthShow);
                        }
                        else
                        {
                            showSpareCount = string.Format("请交费{0:0.00}元", outInfo.ChargeMoney);
                        }
                    }
                    else
                    {
                        showSpareCount = welcomeInfo;
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, chargeMoneyInfo + showSpareCount, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    // Row four defaults to a slow-down notice and is replaced with the fee request
                    // only when the plate is usable; the vehicle-type row falls back to "临时车" when
                    // there is no payment prefix.
                    string welcomeInfo2 = "减速慢行";
                    if(chargeMoneyInfo.Length == 0)
                    {
                        chargeMoneyInfo = "临时车";
                    }
                    if (canUseVehicleNo == true)
                    {
                        if (Tcc_GeneralParams.OtherPlayTime)
                        {
                            showSpareCount = string.Format("停车{0}", outInfo.TimeLengthShow);
                        }
                        else
                        {
                            showSpareCount = welcomeInfo;
                        }
                        welcomeInfo2 = string.Format("请交费{0:0.00}元", outInfo.ChargeMoney);
                    }
                    else
                    {
                        showSpareCount = welcomeInfo;
                    }


                    // With LedQrcode set to "1" and a QR image stored for this channel in
                    // HtQrcode, the QR layout replaces the four text rows and the remaining text
                    // is joined into its single row.
                    if (Tcc_GeneralParams.GetTccGeneralParam("LedQrcode").Equals("1"))
                    {
                        if (DallaViaervices.HtQrcode.ContainsKey(transitInfo.ChannelInfo.ChannelID.ToString()))
                        {
                            //获取通道的id然后显示二维码图片
                            Thread.Sleep(200);
                            loadAutoInfo((byte[])DallaViaervices.HtQrcode[transitInfo.ChannelInfo.ChannelID.ToString()], vehicleNo + " " + showSpareCount + welcomeInfo2);
                        }
                        else
                        {
                            loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, chargeMoneyInfo, showSpareCount, welcomeInfo2);
                        }
                    }
                    else
                    {
                        loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, chargeMoneyInfo, showSpareCount, welcomeInfo2);
                    }
                    break;

                case "30":
                    if(chargeMoneyInfo.Length == 0)
                    {
                        chargeMoneyInfo = "临时车";
                    }
                    SendVehicleNoInfoByIP(deviceAddr, chargeMoneyInfo, vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Both the charge and the converted balance must fit 0 to 65535 to be announced; otherwise
        /// a generic exit prompt plays, with the plate when plate announcement is on.
        /// </summary>
        private void playSoundOut_OK_SaveUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String welcomeInfo, String vehicleNo)
        {
            int useSecond = outInfo.TimeLength;//useSecond  
            int chargeMoney = getChargeMoney(outInfo);
            int carLeftMoney = GetAccountMoney(transitInfo.VehicleInfo.AccountMoney);
            String showSpareCount = string.Empty;
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (isCanSendMoney(chargeMoney) && isCanSendMoney(carLeftMoney))
                {
                    ledTcpSmallProMng.PlaySoundCzkOutHaveCarNo(deviceAddr, vehicleNo, useSecond, carLeftMoney, chargeMoney, plateType);
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 1, plateType);
                }
            }
            else
            {
                if (isCanSendMoney(chargeMoney) && isCanSendMoney(carLeftMoney))//'如果需要收费
                {
                    ledTcpSmallProMng.PlaySoundCzkOut(deviceAddr, carLeftMoney, chargeMoney);

                }
                else //'1:如果不需要收费
                {
                    ledTcpSmallProMng.PlaySoundLskOut(deviceAddr, 0);
                }
            }
            System.Threading.Thread.Sleep(300);

            // Uses the same one-decimal rounding as the entry path.
            decimal rvehicleLeftMoney = Math.Round(transitInfo.VehicleInfo.AccountMoney, 1);
            String strWelcomeInfo;
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    // A negative rounded balance drops the fee and balance, leaving only the
                    // parking time.
                    if (rvehicleLeftMoney >= 0)
                    {
                        strWelcomeInfo = welcomeInfo + string.Format(" 此次收费{0:0.00}元,余额{1:0.00}元,停车{2}", outInfo.ChargeMoney, rvehicleLeftMoney, outInfo.TimeLengthShow);
                    }
                    else
                    {
                        strWelcomeInfo = string.Format("停车{0}", outInfo.TimeLengthShow);
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, strWelcomeInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    showSpareCount = string.Format("停车{0}", outInfo.TimeLengthShow);

                    // When the balance covers the charge it shows the amount taken and the
                    // balance, otherwise it asks for payment; for example a balance of 5.0 against
                    // a charge of 8 asks for 8.00.
                    if (rvehicleLeftMoney >= outInfo.ChargeMoney)
                    {
                        strWelcomeInfo = string.Format("此次收费{0:0.00}元,余额{1:0.00}元", outInfo.ChargeMoney, rvehicleLeftMoney);
                    }
                    else
                    {
                        strWelcomeInfo = string.Format("请交费{0:0.00}元", outInfo.ChargeMoney);
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "储值车", showSpareCount, strWelcomeInfo);
                    break;

                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "储值车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Same day rules as the entry path, but announced as an exit (the fourth argument is 1).
        /// Model "32" shows the greeting in the last row instead of showSpareCount.
        /// </summary>
        private void playSoundOut_OK_MonthUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String welcomeInfo, String vehicleNo)
        {
            int monthDays = getMonthTermDays(transitInfo.VehicleInfo.EndDate);
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                if (monthDays > 0)
                {
                    if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, monthDays, 1, plateType);
                    }
                    else
                    {
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 1, plateType);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            else
            {
                if (monthDays > 0)
                {
                    if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                    {
                        ledTcpSmallProMng.PlaySoundYkOut(deviceAddr, monthDays);
                    }
                    else
                    {
                        // Without plate announcement and with no day count to say, an empty plate
                        // and -1 are passed, giving a plain exit announcement.
                        ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, "", -1, 1, plateType);
                    }
                }
                else
                {
                    ledTcpSmallProMng.PlaySoundYKNoDay(deviceAddr);
                }
            }
            System.Threading.Thread.Sleep(300);
            // Starts as the expired text; every model branch that uses it overwrites it first.
            String sDayInfo = "此车已过期";
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    if (monthDays > 0)
                    {
                        if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            sDayInfo = welcomeInfo + " " + string.Format("此车可用日期{0}日", monthDays);
                        }
                        else
                        {
                            sDayInfo = welcomeInfo;
                        }
                    }
                    else
                    {
                        sDayInfo = welcomeInfo + " 此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, sDayInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    if (monthDays > 0)
                    {
                        if (monthDays < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                        {
                            sDayInfo = string.Format("此车可用日期{0}日", monthDays);
                        }
                        else
                        {
                            sDayInfo = "一车一杆";
                        }
                    }
                    else
                    {
                        sDayInfo = "此车已过期";
                    }
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "月租车", sDayInfo, welcomeInfo);
                    break;
                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "月租车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Free vehicles always get the generic exit announcement, with the plate only when plate
        /// announcement is on.
        /// </summary>
        private void playSoundOut_OK_FreeUser(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo, String welcomeInfo, String vehicleNo)
        {
            int plateType = int.Parse(transitInfo.PlateResult.VehicleType);
            if (Tcc_GeneralParams.OtherPlayCarnum)
            {
                ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, vehicleNo, -1, 1, plateType);
            }
            else
            {
                ledTcpSmallProMng.PlaySoundYKOutInAndCar(deviceAddr, "", -1, 1, plateType);
            }
            System.Threading.Thread.Sleep(300);
            switch (ledDeviceInfo.DeviceModel)
            {
                case "31":
                case "33":
                case "36":
                case "35":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, welcomeInfo, ledDeviceInfo.DeviceModel);
                    break;

                case "32":
                    loadAutoInfo(transitInfo.UserTypeCode, vehicleNo, "免费车", "一车一杆", welcomeInfo);
                    break;

                case "30":
                    SendVehicleNoInfoByIP(deviceAddr, "免费车", vehicleNo, welcomeInfo);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// One-character user type label used to replace the plate's first character; codes outside
        /// 0 to 3 give an empty prefix.
        /// </summary>
        private String getUserTypeCnName(int userTypeCode)
        {
            String userTypeCnName = string.Empty;
            switch (userTypeCode)
            {
                case 0:
                    userTypeCnName = "临";
                    break;
                case 1:
                    userTypeCnName = "储";
                    break;
                case 2:
                    userTypeCnName = "月";
                    break;
                case 3:
                    userTypeCnName = "免";
                    break;
                default:
                    break;
            }
            return userTypeCnName;
        }
        /// <summary>
        /// Builds a two-area layout, the plate or the first text in area 0 and rowInfo2 in area 1,
        /// and sends both in one LoadAutoInfo call. Models "33" and "36" get the tall layout with
        /// 32-pixel fonts, the rest use 16-pixel rows, and models "35" and "36" use a different
        /// pair of effect codes.
        /// </summary>
        private void loadAutoInfo(int userTypeCode, String rowInfo1, String rowInfo2, String DeviceType)
        {
            string sWelcomeInfo1 = rowInfo1;
            short wFontw = 0x3F;
            int iLen = 0;
            // With OtherDisplayNoCN set, a text of 7 or more characters drops its first character
            // and is prefixed with the user type label; for example "京A12345" for user type 2
            // becomes "月A12345".
            if (rowInfo1.Length >= 7)
            {
                if (Tcc_GeneralParams.OtherDisplayNoCN)
                {
                    sWelcomeInfo1 = rowInfo1.Substring(1);
                    sWelcomeInfo1 = getUserTypeCnName(userTypeCode) + sWelcomeInfo1;
                }
                else
                {
                    sWelcomeInfo1 = rowInfo1;
                }
            }

            if (DeviceType == "33" || DeviceType == "36")
            {
                wFontw = 0x7F;
            }

            // StuntZi is used for text short enough to fit and StuntIn for longer text; models
            // "35" and "36" switch to 2 and 3.
            byte StuntIn = 1;
            byte StuntZi = 0;
            if (DeviceType == "35" || DeviceType == "36")
            {
                StuntIn = 3;
                StuntZi = 2;
            }
            #region 入场欢迎信息
            LED_AreaInfo led_AreaInfo36 = new LED_AreaInfo
            {
                AreaW = wFontw,//字符宽度
                AreaY = 0,      //区域的Y坐标
                AreaContent = sWelcomeInfo1, //内容
                AreaNo = 0,                //区域号
                UnitTimes = Tcc_GeneralParams.DynmicShowTime, //停留时间
                Mode = 0,     //'12 		模式
                FontColor = Tcc_GeneralParams.ColorOne,//'14 		颜色
                Speed = Tcc_GeneralParams.RollSpeed,    //'15			速度
            };
            // Length is measured in bytes of the system default code page, not in characters, so
            // on a code page where a Chinese character takes two bytes "京A12345" counts as 8.
            byte[] Bytes36 = System.Text.Encoding.Default.GetBytes(sWelcomeInfo1);

            iLen = Bytes36.Length;

            // Tall layout: up to 8 bytes uses a 32 font with the fitting effect, 9 to 16 bytes a
            // 16 font with the same effect, and longer text goes back to a 32 font with the
            // long-text effect.
            if (wFontw == 0x7F)
            {
                led_AreaInfo36.AreaH = 31;
                if (iLen <= 8)
                {
                    led_AreaInfo36.Fontsize = 32;
                    led_AreaInfo36.StuntIn = StuntZi;
                }
                else if (iLen <= 16)
                {
                    led_AreaInfo36.Fontsize = 16;
                    led_AreaInfo36.StuntIn = StuntZi;
                }
                else
                {
                    led_AreaInfo36.Fontsize = 32;
                    led_AreaInfo36.StuntIn = StuntIn;
                }
            }
            else
            {
                // Short layout: always a 16 font and height 0xf; more than 8 bytes switches to the
                // long-text effect.
                led_AreaInfo36.Fontsize = 16;
                led_AreaInfo36.AreaH = 0xf;

                if (iLen <= 8)
                {
                    led_AreaInfo36.StuntIn = StuntZi;
                }
                else
                {
                    led_AreaInfo36.StuntIn = StuntIn;
                }
            }
            #endregion

            #region 车牌号
            String sCarNumInfo = rowInfo2;
            LED_AreaInfo led_AreaInfo37 = new LED_AreaInfo
            {
                AreaW = wFontw,                   //字符宽度
                AreaContent = rowInfo2,          //内容
                AreaNo = 1,                     //区域号
                UnitTimes = Tcc_GeneralParams.DynmicShowTime,                 //停留时间
                Mode = 0,
                FontColor = Tcc_GeneralParams.ColorTwo,
                Speed = Tcc_GeneralParams.RollSpeed,
            };
            byte[] Bytes37 = System.Text.Encoding.Default.GetBytes(sCarNumInfo);
            iLen = Bytes37.Length;

            if (wFontw == 0x7F)
            {
                led_AreaInfo37.AreaH = 31;
                // The second area starts at Y 32 in the tall layout and at 16 in the short one,
                // directly below the first area.
                led_AreaInfo37.AreaY = 32;
                if (iLen <= 8)
                {
                    led_AreaInfo37.Fontsize = 32;
                    led_AreaInfo37.StuntIn = StuntZi;
                }
                else if (iLen <= 16)
                {
                    led_AreaInfo37.Fontsize = 16;
                    led_AreaInfo37.StuntIn = StuntZi;
                }
                else
                {
                    led_AreaInfo37.Fontsize = 32;
                    led_AreaInfo37.StuntIn = StuntIn;
                }
            }
            else
            {
                led_AreaInfo37.Fontsize = 16;
                led_AreaInfo37.AreaH = 0xf;
                led_AreaInfo37.AreaY = 16;
                if (iLen <= 8)
                {
                    led_AreaInfo37.StuntIn = StuntZi;
                }
                else
                {
                    led_AreaInfo37.StuntIn = StuntIn;
                }
            }
            #endregion

            // Unlike the four-row version, this call does not wait on waitHeartCmdFinish before
            // sending.
            busying = true;
            ledTcpSmallProMng.LoadAutoInfo(deviceAddr, led_AreaInfo36, led_AreaInfo37);
            ledLastDateTime = DateTime.Now;
            busying = false;
        }
       
        /// <summary>
        /// Four rows of 16-pixel text stacked at Y 0x00, 0x10, 0x20 and 0x30, each 0x0F high with
        /// its own colour from ColorOne to ColorFour. Each row switches from effect 0 to effect 1
        /// when its content is longer than 8 bytes in the default code page.
        /// </summary>
        private void loadAutoInfo(int userTypeCode, String rowInfo1, String rowInfo2, String rowInfo3, String rowInfo4)
        {
            string sWelcomeInfo1 = rowInfo1;
            // Same plate shortening as the two-row version, applied to the first row only.
            if (rowInfo1.Length >= 7)
            {
                if (Tcc_GeneralParams.OtherDisplayNoCN)
                {
                    sWelcomeInfo1 = rowInfo1.Substring(1);
                    sWelcomeInfo1 = getUserTypeCnName(userTypeCode) + sWelcomeInfo1;
                }
                else
                {
                    sWelcomeInfo1 = rowInfo1;
                }
            }

            #region 入场欢迎信息
            LED_AreaInfo led_AreaInfo36 = new LED_AreaInfo
            {
                AreaW = 0x3F,//字符宽度
                AreaY = 0,      //区域的Y坐标
                AreaContent = sWelcomeInfo1, //内容
            };
            int iStrLen = 0;
            byte[] Bytes36 = System.Text.Encoding.Default.GetBytes(led_AreaInfo36.AreaContent);
            iStrLen = Bytes36.Length;
            if (iStrLen <= 8)
            {
                led_AreaInfo36.StuntIn = 0;
            }
            else
            {
                led_AreaInfo36.StuntIn = 1;
            }
            led_AreaInfo36.AreaNo = 0;                //区域号
            led_AreaInfo36.AreaH = 0x0F;
            led_AreaInfo36.UnitTimes = Tcc_GeneralParams.DynmicShowTime; //停留时间
            led_AreaInfo36.Mode = 0;//'12 		模式
            led_AreaInfo36.FontColor = Tcc_GeneralParams.ColorOne;//'14 		颜色
            led_AreaInfo36.Fontsize = 16;
            led_AreaInfo36.Speed = Tcc_GeneralParams.RollSpeed;    //'15			速度
            #endregion


            #region 车牌号
            String sCarNumInfo = rowInfo2;
            LED_AreaInfo led_AreaInfo37 = new LED_AreaInfo
            {
                AreaW = 0x3F,                   //字符宽度
                AreaY = 0x10,                     //区域的Y坐标
                AreaContent = rowInfo2,          //内容
            };
            byte[] Bytes37 = System.Text.Encoding.Default.GetBytes(led_AreaInfo37.AreaContent);
            iStrLen = Bytes37.Length;
            if (iStrLen <= 8)
            {
                led_AreaInfo37.StuntIn = 0;
            }
            else
            {
                led_AreaInfo37.StuntIn = 1;
            }
            led_AreaInfo37.AreaNo = 0x01;                     //区域号
            led_AreaInfo37.AreaH = 0x0F;
            led_AreaInfo37.UnitTimes = Tcc_GeneralParams.DynmicShowTime;                 //停留时间
            led_AreaInfo37.Mode = 0;
            led_AreaInfo37.FontColor = Tcc_GeneralParams.ColorTwo;
            led_AreaInfo37.Fontsize = 16;
            led_AreaInfo37.Speed = Tcc_GeneralParams.RollSpeed;

            #endregion

            #region 车牌类型
            String sVehicleTypeInfo = rowInfo3;
            LED_AreaInfo led_AreaInfo38 = new LED_AreaInfo
            {
                AreaW = 0x3F,                   //字符宽度
                AreaY = 0x20,                     //区域的Y坐标
                AreaContent = rowInfo3,          //内容
            };
            byte[] Bytes38 = System.Text.Encoding.Default.GetBytes(led_AreaInfo38.AreaContent);
            iStrLen = Bytes38.Length;
            if (iStrLen <= 8)
            {
                led_AreaInfo38.StuntIn = 0;
            }
            else
            {
                led_AreaInfo38.StuntIn = 1;
            }
            led_AreaInfo38.AreaNo = 0x01;                     //区域号
            led_AreaInfo38.AreaH = 0x0F;
            led_AreaInfo38.UnitTimes = Tcc_GeneralParams.DynmicShowTime;                 //停留时间
            led_AreaInfo38.Mode = 0;
            led_AreaInfo38.FontColor = Tcc_GeneralParams.ColorThree;
            led_AreaInfo38.Fontsize = 16;
            led_AreaInfo38.Speed = Tcc_GeneralParams.RollSpeed;

            #endregion

            #region 提示语
            String sRemainInfo = rowInfo4;
            LED_AreaInfo led_AreaInfo39 = new LED_AreaInfo
            {
                AreaW = 0x3F,                   //字符宽度
                AreaY = 0x30,                     //区域的Y坐标
                AreaContent = rowInfo4,          //内容
            };
            byte[] Bytes39 = System.Text.Encoding.Default.GetBytes(led_AreaInfo39.AreaContent);
            iStrLen = Bytes39.Length;
            if (iStrLen <= 8)
            {
                led_AreaInfo39.StuntIn = 0;
            }
            else
            {
                led_AreaInfo39.StuntIn = 1;
            }
            led_AreaInfo39.AreaNo = 0x01;                     //区域号
            led_AreaInfo39.AreaH = 0x0F;
            led_AreaInfo39.UnitTimes = Tcc_GeneralParams.DynmicShowTime;                 //停留时间
            led_AreaInfo39.Mode = 0;
            led_AreaInfo39.FontColor = Tcc_GeneralParams.ColorFour;
            led_AreaInfo39.Fontsize = 16;
            led_AreaInfo39.Speed = Tcc_GeneralParams.RollSpeed;

            #endregion
            // Waits briefly for a pending heartbeat before sending all four areas in one call.
            busying = true;
            waitHeartCmdFinish();
            ledTcpSmallProMng.LoadAutoInfo(deviceAddr, led_AreaInfo36, led_AreaInfo37, led_AreaInfo38, led_AreaInfo39);
            ledLastDateTime = DateTime.Now;
            busying = false;
        }

        /// <summary>
        /// Shows the remaining spaces of the channel's area together with an optional greeting and
        /// wording. Flag 0 selects the entry greeting and any other value the exit greeting. The
        /// display device is read using channelInfo.DeviceStandard as the id, and nothing is sent
        /// when that device or the area is not found, or before ledSmallNetTask has made the manager.
        /// </summary>
        public void UpdateLedVehicleCount(int Flag)
        {
            //车流语音设置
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

            Guid iChannelType = channelInfo.DeviceStandard;

            TransitState ledDirect = TransitState.Out_OK;
            if (Flag == 0)
            {
                ledDirect = TransitState.In_OK;
            }

            Tcc_DeviceInfo putDeviceInfo = null;

            putDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceStandard);
            IEnumerable<Tcc_AreaInfo> query = DallaViaervices.AreaList.Where(p => p.AreaID == channelInfo.AreaID);
            if (query.Count() > 0 && putDeviceInfo != null)
            {
                Tcc_AreaInfo areaInfo = query.First();
                // Skips the update when the count equals the cached spareCount, avoiding a rewrite
                // of the same number.
                if (spareCount == areaInfo.SpareCount)
                {
                    return;
                }
                string sWellcome = "";
                if (Tcc_GeneralParams.ShowWellcome == 1)
                {
                    sWellcome = getWelcomeInfo(ledDirect, otherSoundType);
                }

                string showWorldStr = Tcc_GeneralParams.ShowWordStr;
                if (showWorldStr.Length == 0)
                {
                    showWorldStr = "";
                }

                string ssShowremainPlace = "";
                int i, Len;
                // A positive count is left-padded with zeros to ShowLen digits, for example 7 with
                // ShowLen 3 becomes "007"; a longer number is not cut.
                if (areaInfo.SpareCount > 0)
                {
                    Len = Tcc_GeneralParams.ShowLen;
                    ssShowremainPlace = (areaInfo.SpareCount).ToString();
                    if (Len > ssShowremainPlace.Length)
                    {
                        for (i = ssShowremainPlace.Length; i < Len; i++)
                        {
                            ssShowremainPlace = "0" + ssShowremainPlace;
                        }
                    }
                }
                else
                {
                    // Zero or negative spaces show the full-park text and drop the ShowWordStr
                    // wording, but keep any greeting.
                    ssShowremainPlace = "车场满位";
                    showWorldStr = "";
                }
                string showText = String.Format("{0}{1}{2}", sWellcome, showWorldStr, ssShowremainPlace);
                #region 剩余车位
                LED_AreaInfo led_AreaInfo28 = new LED_AreaInfo
                {
                    AreaY = 0,        //区域的Y坐标
                    AreaNo = 0,   //区域号
                    UnitTimes = Tcc_GeneralParams.VehicleNoShowTime, //停留时间
                    Mode = 0,     //'12 		模式
                    FontColor = Tcc_GeneralParams.ColorOne,//'14 		颜色
                    Speed = 0,    //'15			速度
                    AreaH = 31,
                };
                // Same effect pairs as loadAutoInfo: 1 and 0, or 3 and 2 for models "35" and "36".
                byte StuntIn = 1;
                byte StuntZi = 0;
                if (putDeviceInfo.DeviceModel == "35" || putDeviceInfo.DeviceModel == "36")
                {
                    StuntIn = 3;
                    StuntZi = 2;
                }

                led_AreaInfo28.AreaContent = showText; //内容
                byte[] Bytes28 = System.Text.Encoding.Default.GetBytes(led_AreaInfo28.AreaContent);
                i = Bytes28.Length;
                led_AreaInfo28.AreaW = 0x3f;
                led_AreaInfo28.Fontsize = 16;

                // Up to 4 bytes, such as "007", uses a 32 font; 5 to 16 bytes a 16 font with
                // effect 2, or 3 on models "35" and "36"; longer text uses StuntIn.
                if (i <= 4)
                {
                    led_AreaInfo28.Fontsize = 32;
                    led_AreaInfo28.StuntIn = StuntZi;
                }
                else if (i <= 16)
                {
                    led_AreaInfo28.StuntIn = StuntIn == 3 ? StuntIn : (byte)2;
                }
                else
                {
                    led_AreaInfo28.StuntIn = StuntIn;
                }

                // Model "34" takes the plain text, "31", "35" and "36" the single area, "32" adds
                // a fixed second area, and "30" uses the raw frame; "33" and other models get no
                // update.
                switch (putDeviceInfo.DeviceModel)
                {
                    case "34":
                        busying = true;
                        waitHeartCmdFinish();
                        ledTcpSmallProMng.LoadRemain_LEDInfo(showText, deviceAddr);
                        busying = false;
                        break;
                    case "31":
                    case "36":
                    case "35":
                        busying = true;
                        ledTcpSmallProMng.LoadPlateRemain(deviceAddr, led_AreaInfo28);
                        ledLastDateTime = DateTime.Now;
                        busying = false;
                        break;
                    case "32":
                        LED_AreaInfo led_Area = new LED_AreaInfo
                        {
                            AreaY = 32,        //区域的Y坐标
                            AreaNo = 1,   //区域号
                            AreaW = 0x3f,
                            Fontsize = 16,
                            UnitTimes = Tcc_GeneralParams.VehicleNoShowTime, //停留时间
                            Mode = 0,     //'12 		模式
                            FontColor = Tcc_GeneralParams.ColorTwo,//'14 		颜色
                            Speed = 0,    //'15			速度
                            AreaH = 31,
                            AreaContent = "一车一杆减速慢行",
                            StuntIn = 2,
                        };
                        busying = true;
                        ledTcpSmallProMng.LoadPlateRemain(deviceAddr, led_AreaInfo28, led_Area);
                        ledLastDateTime = DateTime.Now;
                        busying = false;
                        break;
                    // The raw frame path ignores the font and effect choices made above.
                    case "30": //老式
                        SendRemainPlaceToDevByIP(deviceAddr, showText);
                        break;
                    default:
                        break;
                }
                #endregion
            }
        }
        /// <summary>
        /// Builds one raw frame for the older model: fixed leading bytes, the effect and timing
        /// bytes from the general parameters, a length byte, the text in the default code page, the
        /// 0x03 byte and an XOR checksum. It tries up to three times and, after the first send that
        /// returns 0, also sends DispInfoIP.
        /// </summary>
        private void SendVehicleNoInfoByIP(Byte Address, string CarType, string vehicleNo, string welcomeInfo)
        {
            // The address is clamped to 1 to 64 and then incremented; deviceAddr is 0xff, so it
            // becomes 64, then 65, and byte 1 becomes 0x20 + 65 = 0x61.
            if (Address < 1) Address = 1;
            if (Address > 64) Address = 64;
            Address = (byte)(Address + 0x01);

            string TempStr = "";
            TempStr = vehicleNo + " " + CarType + welcomeInfo;

            // The 64 limit counts characters, so the encoded text can still be longer than 64
            // bytes.
            if (TempStr.Length > 64) TempStr = TempStr.Substring(0, 64);

            byte[] Temp = System.Text.Encoding.Default.GetBytes(TempStr);
            long length = Temp.Length;
            // Ten header bytes, the text, and two trailing bytes; a 20-byte text gives a 32-byte
            // frame.
            byte[] data = new byte[length + 12];

            data[0] = 0x02;
            data[1] = (byte)(0x20 + Address);
            data[2] = 0x25;
            data[3] = 0xFC;
            data[4] = 0x0C;
            data[5] = Tcc_GeneralParams.InStunt;
            data[6] = Tcc_GeneralParams.StopTime;
            data[7] = Tcc_GeneralParams.ShowTime;
            data[8] = 0x20;                   //'显示模式
            // Length is carried as 0x20 plus the byte count, so a 20-byte text is sent as 0x34.
            data[9] = (byte)(0x20 + length);  //'长度
            Temp.CopyTo(data, 10);
            data[length + 10] = 0x03;
            // The checksum covers bytes 2 up to the one before it, so the fixed first two bytes
            // are not included.
            data[length + 11] = xor_data(data, data.Length - 1);
            for (int i = 1; i < 4; i++)
            {
                // length is reused for the send result; the loop stops at the first result of 0,
                // so a failing unit gets three attempts with no pause between them.
                length = ledTcpSmallProMng.execCommand(data);
                if (length == 0)
                {
                    DispInfoIP(Address);
                    break;
                }
            }
        }
        /// <summary>
        /// Same frame layout as SendVehicleNoInfoByIP, but byte 1 is fixed at 0xE8 and the address
        /// is only clamped, not incremented; with deviceAddr 0xff the follow-up DispInfoIP gets 64
        /// and sends 0x20 + 64.
        /// </summary>
        private void SendRemainPlaceToDevByIP(Byte Address, string TempStr)
        {
            if (Address < 1) Address = 1;
            if (Address > 64) Address = 64;

            if (TempStr.Length > 64) TempStr = TempStr.Substring(0, 64);

            byte[] Temp = System.Text.Encoding.Default.GetBytes(TempStr);
            long length = Temp.Length;
            byte[] data = new byte[length + 12];
            data[0] = 0x02;
            data[1] = 0xE8;
            data[2] = 0x25;
            data[3] = 0xFC;
            data[4] = 0x0C;
            data[5] = Tcc_GeneralParams.InStunt;
            data[6] = Tcc_GeneralParams.StopTime;
            data[7] = Tcc_GeneralParams.ShowTime;
            data[8] = 0x20;                     //'显示模式
            data[9] = (byte)(0x20 + length);  //'长度
            Temp.CopyTo(data, 10);
            data[length + 10] = 0x03;
            data[length + 11] = xor_data(data, data.Length - 1);

            for (int i = 1; i < 4; i++)
            {
                length = ledTcpSmallProMng.execCommand(data);
                if (length == 0)
                {
                    DispInfoIP(Address);
                    break;
                }
            }
        }
        /// <summary>
        /// XORs the bytes from index 2 up to, but not including, len; callers pass the frame length
        /// minus one so the last slot, where the result is stored, is left out. For a 6-byte frame
        /// this is data[2] ^ data[3] ^ data[4].
        /// </summary>
        private byte xor_data(Byte[] Xor_Byte, int len)
        {
            int i;
            byte Xor_Data;
            Xor_Data = 00;
            for (i = 0x02; i < len; i++)
            {
                Xor_Data = (Byte)(Xor_Data ^ Xor_Byte[i]);
            }
            return Xor_Data;
        }
        /// <summary>
        /// Sends a fixed six-byte frame for the given address, up to three times until a send
        /// returns 0, and returns the last result, or 1 if every attempt failed.
        /// </summary>
        private long DispInfoIP(Byte Address)
        {
            long Result = 1;
            byte[] data = new byte[6];
            data[0] = 0x02;
            data[1] = (Byte)(0x20 + Address);
            data[2] = 0x24;
            data[3] = 0xFC;
            data[4] = 0x03;
            data[5] = xor_data(data, data.Length - 1);
            for (int i = 1; i < 4; i++)
            {
                Result = ledTcpSmallProMng.execCommand(data);
                if (Result == 0)
                {
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Sends a QR layout: an image area at the top, marked by the "qrcode" content and effect
        /// 255, with the image bytes passed separately, plus one text row at Y 0x30. It does not
        /// set busying or the timestamp.
        /// </summary>
        private void loadAutoInfo(byte[] bt, String rowInfo4)
        {

            #region 入场欢迎信息
            LED_AreaInfo led_AreaInfo36 = new LED_AreaInfo
            {
                AreaW = 0x2F,//字符宽度
                AreaY = 0,      //区域的Y坐标
                AreaContent = "qrcode", //内容
                StuntIn = 255,
                AreaNo = 0,                //区域号
                AreaH = 0x2F,
                UnitTimes = Tcc_GeneralParams.DynmicShowTime, //停留时间
                Mode = 0,     //'12 		模式
                FontColor = Tcc_GeneralParams.ColorOne,//'14 		颜色
                Fontsize = 16,
                Speed = 0,
            };

           
            #endregion


            #region 提示语
            String sRemainInfo = rowInfo4;
            LED_AreaInfo led_AreaInfo39 = new LED_AreaInfo
            {
                AreaW = 0x40,                   //字符宽度
                AreaY = 0x30,                     //区域的Y坐标
                AreaContent = rowInfo4,          //内容
                StuntIn = 1,                //只用字符
                AreaNo = 0x00,                     //区域号
                AreaH = 0x10,
                UnitTimes = Tcc_GeneralParams.DynmicShowTime,                 //停留时间
                Mode = 0,
                FontColor = Tcc_GeneralParams.ColorFour,
                Fontsize = 16,
                Speed = Tcc_GeneralParams.RollSpeed,
            };
            #endregion


            ledTcpSmallProMng.LoadAutoInfo(deviceAddr, led_AreaInfo36, led_AreaInfo39, bt);
        }

        /// <summary>
        /// Shows the channel's stored QR image with an entry prompt when InOutSign is "01" and an
        /// exit prompt otherwise; failures are logged and not passed to the caller.
        /// </summary>
        public void PlayInQrcodeProc(Tcc_ChannelInfo channel)
        {
            if (this.ledDeviceInfo == null)
            {
                return;
            }
            try
            {
                if(channel.InOutSign == "01")
                {
                    //入场
                    loadAutoInfo((byte[])DallaViaervices.HtQrcode[channel.ChannelID.ToString()], "无牌车请扫二维码入场");
                }
                else
                {
                    loadAutoInfo((byte[])DallaViaervices.HtQrcode[channel.ChannelID.ToString()], "无牌车请扫二维码出场");
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }
    }
}
