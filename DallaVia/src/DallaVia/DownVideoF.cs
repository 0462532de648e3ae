/*
 * Pulls queued plate-list commands for one camera from the command store, applies each to the
 * camera, and saves the outcome. VideoClientExeCmd is the entry point: it reads the queue and
 * sends kind "01" commands to either the TF6800 SDK path (videoClientExeCmdWBList_F) or the PelbeLix
 * SDK path (videoClientExeCmdWBList_QY), chosen by device model. Each path decodes the command's
 * JSON payload into Lantalia_F_CmdDataWListInfo, fills fixed-size SDK structs through the
 * byte-copy helpers, and reports success only when the SDK returns 0. The static StopFlag is
 * shared by all callers and is checked before and during a run. Both paths lock the same interned
 * string, so only one camera download runs at a time across threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using DallaVia.SDK_PelbeLix;
using DallaVia.Sdk_F;


namespace DallaVia
{
    public class DownVideoF
    {
        /// <summary>
        /// Shared by every caller of VideoClientExeCmd; once set, new runs return 0 at once and
        /// running loops stop before their next command.
        /// </summary>
        static bool stopFlag = false;
        /// <summary>
        /// Fixed scratch file under the startup folder that every PelbeLix add reuses; the shared
        /// lock keeps two adds from using it at the same time.
        /// </summary>
        static string QianyiDownFiles = Application.StartupPath + @"\QYlpr.ini";

        public static bool StopFlag
        {
            get { return DownVideoF.stopFlag; }
            set { DownVideoF.stopFlag = value; }
        }

        /// <summary>
        /// Returns how many commands were marked executed. It returns 0 for a null device, when
        /// stopped, or for a model other than "01", "04" or "11". If the save throws, the exception
        /// is logged and the count is still returned, although nothing was saved.
        /// </summary>
        public static int VideoClientExeCmd(Tcc_DeviceInfo deviceInfo,  DeviceCmdLevel cmdLevel)
        {
            if(deviceInfo == null || stopFlag)
            {
                return 0;
            }

            List<Tcc_CommandDataInfo> list_Update = new List<Tcc_CommandDataInfo>();
            // Only these three model codes are handled; "01" and "04" go to the TF6800 path and
            // "11" goes to the PelbeLix path.
            if(deviceInfo.DeviceModel == "01" || deviceInfo.DeviceModel == "04"
                || deviceInfo.DeviceModel == "11")
            {
                try
                {
                    List<Tcc_CommandDataInfo> listCmdInfo = Tcc_CommandDataInfoService.ReadInfoList(deviceInfo.DeviceID, deviceInfo.DeviceModel, cmdLevel
                    );
                    // Unless the static LineDownLoadToCamera switch is on, commands whose state is
                    // "99" are dropped before processing.
                    if(!Tcc_CommandDataInfo.LineDownLoadToCamera)
                    {
                        listCmdInfo = listCmdInfo.Where(p => p.CommandState != "99").ToList();
                    }
                    foreach(Tcc_CommandDataInfo cmdDataInfo in listCmdInfo)
                    {
                        // Checked per command, so setting StopFlag ends the run after the current
                        // command; the commands already finished are still saved below.
                        if(stopFlag)
                        {
                            break;
                        }

                        // Commands with no payload are skipped without a state change and without
                        // the pause below.
                        if(cmdDataInfo.CommandDataFull != null)
                        {
                            switch(cmdDataInfo.CommandKind)
                            {
                                case "01":

                                    bool status = false;
                                    switch(deviceInfo.DeviceModel)
                                    {
                                        //1是新相机 ，4是老相机
                                        case "01":
                                        case "04":
                                            status = videoClientExeCmdWBList_F(deviceInfo, cmdDataInfo);
                                            break;
                                        case "11":
                                            // Initialises the PelbeLix SDK once on first use and
                                            // keeps the result in the shared DallaViaervices
                                            // field; a value of -1 or lower means not yet
                                            // initialised, so a failed init is retried on the next
                                            // "11" command.
                                            if(DallaViaervices.Sdk_PelbeLix_init <= -1)
                                            {
                                                DallaViaervices.Sdk_PelbeLix_init = SDK_PelbeLix.PelbeLix_SDK.Net_Init();
                                            }
                                            status = videoClientExeCmdWBList_QY(deviceInfo, cmdDataInfo);
                                            break;
                                    }

                                    // State "01" marks success and "02" marks failure. In both
                                    // cases the execute time and count are updated, so a failed
                                    // command keeps its retry count.
                                    if(status)
                                    {
                                        cmdDataInfo.CommandState = "01";
                                    }
                                    else
                                    {
                                        cmdDataInfo.CommandState = "02";
                                    }
                                    cmdDataInfo.ExecuteTime = DateTime.Now;
                                    cmdDataInfo.ExecuteCount += 1;

                                    list_Update.Add(cmdDataInfo);
                                    break;
                                // Kind "02", like any kind not listed here, is left untouched and
                                // not saved, so its stored state stays as it was.
                                case "02":
                                    break;
                            }

                            // Pauses 5 before the next command. This applies to every command that
                            // has a payload, whatever its kind.
                            Thread.Sleep(5);
                        }
                    }

                    if(list_Update.Count > 0)
                    {
                        // All results are written in one batch after the loop rather than one at a
                        // time.
                        Tcc_CommandDataInfoService.SaveTccCommandDataInfo(list_Update);
                    }
                }
                catch(Exception exp)
                {
                    SysExceptInfo _exceptInfo = new SysExceptInfo(exp);
                    _exceptInfo.WriteExceptLogToTxt();
                }
            }

            return list_Update.Count;
        }

        //TF6800 相机下载黑白名单 
        private static bool videoClientExeCmdWBList_F(Tcc_DeviceInfo deviceInfo,
           Tcc_CommandDataInfo cmdDataInfo)
        {
            // String literals are interned, so this locks the same object as the PelbeLix path and
            // serialises all list downloads in the process.
            lock("downloadWhite")
            {
                Lantalia_F_CmdDataWListInfo cmdInfo =
                    DallaViaervices.BytesToJsonData<Lantalia_F_CmdDataWListInfo>(cmdDataInfo.CommandDataFull);
                // A payload that does not decode to the command type fails the command (state
                // "02") without touching the camera.
                if(cmdInfo == null)
                {
                    return false;
                }

                // Stays -1 if the operation code matches no case or an exception is thrown, so
                // both of those cases report failure.
                int sdkRet = -1;
                try
                {
                    switch(cmdInfo.OptTypeID)
                    {
                        case 1://新增黑名单
                        case 4://新增白名单
                               //get sdk White Record
                            White_List_SDK.payload_man_set_database_one_record sdkListRecord = new White_List_SDK.payload_man_set_database_one_record();
                            // Builds the record from a zeroed buffer of its marshalled size via
                            // ByteToStruct; getWhiteListRecord_FromSetWnd rebuilds it the same way
                            // before filling it.
                            byte[] sdkListRecordBytes = new byte[Marshal.SizeOf(sdkListRecord)];
                            sdkListRecord = (White_List_SDK.payload_man_set_database_one_record)
                                ByteToStruct.ByteToWhiteRecord(sdkListRecordBytes);
                            //call sdk interface
                            getWhiteListRecord_FromSetWnd(cmdInfo, ref sdkListRecord);

                            //SDK API 新增
                            sdkRet = White_List_SDK.WHITE_LIST_API_AddOneWhiteList(
                                deviceInfo.DeviceIP, ref sdkListRecord);
                            break;
                        case 2://删除黑名单
                        case 3://删除白名单
                        case 5://删除指定车牌黑
                        case 6://删除指定车牌白
                            White_List_SDK.payload_man_delete_record sdkDelRecord = new White_List_SDK.payload_man_delete_record();
                            byte[] sdkDelRecordBytes = new byte[Marshal.SizeOf(sdkDelRecord)];
                            sdkDelRecord = (White_List_SDK.payload_man_delete_record)
                                ByteToStruct.ByteToDeleteWhiteRecord(sdkDelRecordBytes);
                            // OperateTypeDel selects the delete mode: 1 removes every entry, and
                            // any other value deletes by the plate fields filled in below.
                            sdkDelRecord.conditionType = cmdInfo.OperateTypeDel;

                            if(sdkDelRecord.conditionType == 1)
                            {
                                //删除全部
                                sdkRet = White_List_SDK.WHITE_LIST_API_DeleteWhiteList(
                                    deviceInfo.DeviceIP, sdkDelRecord.conditionType, ref sdkDelRecord);
                            }
                            else
                            {
                                //删除指定车牌 先判断是否存在 不存在 3080021
                                getWhiteListRecordInfo_FromDelWnd(cmdInfo, ref sdkDelRecord);
                                // The record is passed by ref together with its condition type,
                                // which was set before the fill and is kept by it, since the fill
                                // only writes to the info fields.
                                sdkRet = White_List_SDK.WHITE_LIST_API_DeleteWhiteList(
                                    deviceInfo.DeviceIP, sdkDelRecord.conditionType, ref sdkDelRecord);
                                // When the delete call fails, the result becomes the number of
                                // matching records still on the camera. For example, a failed
                                // delete with a count of 0 gives sdkRet 0, so a plate that is not
                                // on the camera counts as successfully deleted; any remaining
                                // match makes the result non-zero.
                                if(sdkRet != 0)
                                {
                                    sdkRet = existVehicleNoCount(deviceInfo.DeviceIP, cmdInfo);
                                }
                            }
                            break;
                    }
                }
                catch(Exception exp)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }

                // Only an SDK return of 0 counts as success; any other code is reported as failure
                // and not kept.
                return (sdkRet == 0);
            }
        }
        private static void getWhiteListRecord_FromSetWnd(Lantalia_F_CmdDataWListInfo cmdInfo,
            ref White_List_SDK.payload_man_set_database_one_record whiteListRecord)
        {
            // The add path sends the colour as a name from GetStrPlateColor, while the delete path
            // sends the raw number as text.
            getWhiteListRecord_ForSetRecord(ref whiteListRecord,
                cmdInfo.VehicleNo, cmdInfo.CardNo, GetStrPlateColor(cmdInfo.PlateColor), cmdInfo.StartTime,
                cmdInfo.StrOverdule, cmdInfo.ListAttribute, cmdInfo.PlateType, cmdInfo.RemainMoney, cmdInfo.CustomerID);
        }
        /// <summary>
        /// Maps colour indexes 0 to 5 to their names; any other index, including negative ones,
        /// falls back to the unknown name.
        /// </summary>
        private static string GetStrPlateColor(int index)
        {
            switch(index)
            {
                case 0://未知
                    return "未知";
                case 1://蓝色
                    return "蓝色";
                case 2://黄色
                    return "黄色";
                case 3://白色
                    return "白色";
                case 4://黑色
                    return "黑色";
                case 5://绿色
                    return "绿色";
                default:
                    return "未知";
            }
        }
        private static void getWhiteListRecord_ForSetRecord(ref
           White_List_SDK.payload_man_set_database_one_record record, string strPlateNo, string strCardNo,
           string strPlateColor, string strStartTime, string strEndTime, int listAttribute, int plateType,
           int remainMoney, int id)
        {
            // Re-creates the record from zeros, so any value the caller set before this call is
            // discarded and only the fields below are filled.
            byte[] bytes = new byte[Marshal.SizeOf(record)];
            record = (White_List_SDK.payload_man_set_database_one_record)ByteToStruct.ByteToWhiteRecord(bytes);
            record.info.id = id;
            record.info.plateType = plateType;
            record.info.listAttribute = listAttribute;
            record.info.remainMoney = remainMoney;
            // Each text field is copied into the struct's existing fixed byte array, so the
            // encoded text must fit that array.
            StringToByteArray(record.info.plateNo, strPlateNo);
            StringToByteArray(record.info.plateColor, strPlateColor);
            StringToByteArray(record.info.cardNo, strCardNo);
            StringToByteArray(record.info.startTime, strStartTime);
            StringToByteArray(record.info.endTime, strEndTime);
        }

        private static void getWhiteListRecordInfo_FromDelWnd(Lantalia_F_CmdDataWListInfo cmdInfo,
            ref White_List_SDK.payload_man_delete_record whiteListRecord)
        {
            // PlateColor is passed as its number, for example 2 becomes "2", unlike the add path,
            // which would send "黄色".
            getWhiteListInfo_ForDelRecord(ref whiteListRecord,
                cmdInfo.VehicleNo, cmdInfo.CardNo, cmdInfo.PlateColor.ToString(), cmdInfo.StartTime,
                cmdInfo.StrOverdule, cmdInfo.ListAttribute, cmdInfo.PlateType, cmdInfo.RemainMoney, cmdInfo.CustomerID);
        }

        private static void getWhiteListInfo_ForDelRecord(ref
           White_List_SDK.payload_man_delete_record record, string strPlateNo, string strCardNo,
           string strPlateColor, string strStartTime, string strEndTime, int listAttribute, int plateType,
           int remainMoney, int id)
        {
            // Same zero-and-fill order as the add record, so only the info part is filled and
            // conditionType is kept by the caller.
            byte[] bytes = new byte[Marshal.SizeOf(record)];
            record = (White_List_SDK.payload_man_delete_record)ByteToStruct.ByteToDeleteWhiteRecord(bytes);
            record.info.id = id;
            record.info.plateType = plateType;
            record.info.listAttribute = listAttribute;
            record.info.remainMoney = remainMoney;
            StringToByteArray(record.info.plateNo, strPlateNo);
            StringToByteArray(record.info.plateColor, strPlateColor);
            StringToByteArray(record.info.cardNo, strCardNo);
            StringToByteArray(record.info.startTime, strStartTime);
            StringToByteArray(record.info.endTime, strEndTime);
        }
        /// <summary>
        /// Asks the camera how many list records match the plate, card and list attribute. It
        /// writes to static fields on White_List_SDK, so callers must not overlap; the shared lock
        /// around both download paths ensures that. It returns -1 when the query does not return
        /// S_OK.
        /// </summary>
        private static int existVehicleNoCount(string curDeviceIp, Lantalia_F_CmdDataWListInfo cmdInfo)
        {
            int count = -1;
            White_List_SDK.m_isGetWhiteList = true;
            White_List_SDK.m_whiteListRecordCount_New = new White_List_SDK.payload_man_get_white_list_record_count();
            // Zeroes the total before the call so that a stale count from an earlier query is not
            // reused.
            White_List_SDK.m_whiteListRecordCount_New.totalCount = 0;
            White_List_SDK.m_whiteListRecordCount_New.operationType = 0;
            GetWhiteListInfo_ForGetRecord(ref White_List_SDK.m_whiteListRecordCount_New.info,
                cmdInfo.VehicleNo, cmdInfo.CardNo, cmdInfo.ListAttribute);
            if(White_List_SDK.WHITE_LIST_API_GetWhiteListCount_Ex(curDeviceIp,
                ref White_List_SDK.m_whiteListRecordCount_New) == IPNC_SDK.S_OK)
            {
                count = White_List_SDK.m_whiteListRecordCount_New.totalCount;
            }

            return count;
        }
        private static void GetWhiteListInfo_ForGetRecord(ref White_List_SDK.blackWhiteListInfo record,
            string strPlateNo, string strCardNo, int listAttribute)
        {
            byte[] bytes = new byte[Marshal.SizeOf(record)];
            record = (White_List_SDK.blackWhiteListInfo)ByteToStruct.ByteToBlackWhiteRecord(bytes);
            record.listAttribute = listAttribute;
            StringToByteArray(record.plateNo, strPlateNo);
            StringToByteArray(record.cardNo, strCardNo);
        }

        public static void StringToByteArray(byte[] outputByteArray, string inputString)
        {
            // Encodes with the system default code page, trims trailing zero bytes, and copies the
            // rest to the start of the target. Bytes after that in the target keep their values,
            // and a target shorter than the encoded text makes the copy throw. A null string
            // throws in GetBytes.
            byte[] outputBytes = System.Text.Encoding.Default.GetBytes(inputString);
            int i = 0;
            int PlateNogoodLen = GetByteArrayStrLen(outputBytes, outputBytes.GetLength(0));
            for(i = 0; i < PlateNogoodLen; i++)
            {
                outputByteArray[i] = outputBytes[i];
            }
        }

        /// <summary>
        /// Returns the length without trailing zero bytes. For example, {0x41, 0x42, 0, 0} with
        /// length 4 gives 2, and an all-zero array gives 0. Zero bytes in the middle are kept.
        /// </summary>
        public static int GetByteArrayStrLen(byte[] byteArray, int arrayLen)
        {
            int strLen = arrayLen;
            for(int i = arrayLen - 1; i >= 0; i--)
            {
                if(byteArray[i] != 0)
                {
                    break;
                }
                strLen = strLen - 1;
            }
            return strLen;
        }

        /// <summary>
        /// Sets the first arrayLen bytes to zero; arrayLen must not exceed the array length.
        /// </summary>
        public static void MemsetByteArray(byte[] byteArray, int arrayLen)
        {
            for(int i = 0; i < arrayLen; i++)
            {
                byteArray[i] = 0;
            }
        }

        /// <summary>
        /// Maps a card type index to a two-character code. For example, 4 gives "36", and any index
        /// outside 0 to 17 also gives "36".
        /// </summary>
        public static string GetStrCardType(int cardType)
        {
            switch(cardType)
            {
                case 0: return "32";//储值卡
                case 1: return "3B";//月租卡
                case 2: return "3C";//保金卡
                case 3: return "3D";//免费卡
                case 4: return "36";//长期1月计费月租卡
                case 5: return "37";//长期1月计费储值卡
                case 6: return "38";//长期1月不计费月固定卡
                case 7: return "39";//长期1月计费次数卡
                case 8: return "43";//年计次卡
                case 9: return "44";//年固定卡时长1
                case 10: return "45";//年储值卡
                case 11: return "46";//年计费固定卡
                case 12: return "33";//临时卡
                case 13: return "34";//贵宾卡
                case 14: return "35";//访客卡
                case 15: return "3A";//保留卡
                case 16: return "41";//内部卡
                case 17: return "3E";//定时卡
                default: return "36";
            }
        }

        /// <summary>
        /// Only codes "36" to "39" and "43" to "46" map to a non-zero charge type, for example "36"
        /// gives 4, the inverse of GetStrCardType for indexes 4 to 11. Every other code, such as
        /// "32", gives 0.
        /// </summary>
        public static byte ConvertChargeType(string cardTypeCode)
        {
            byte ctype = 0;
            switch(cardTypeCode)
            {
                case "36":
                    ctype = 4;
                    break;
                case "37":
                    ctype = 5;
                    break;
                case "38":
                    ctype = 6;
                    break;
                case "39":
                    ctype = 7;
                    break;
                case "43":
                    ctype = 8;
                    break;
                case "44":
                    ctype = 9;
                    break;
                case "45":
                    ctype = 10;
                    break;
                case "46":
                    ctype = 11;
                    break;
            }
            return ctype;
        }
        /*************************千易设备****************************/
        //关千易设备
        private static void Disconnect_QianYi(int CamHandle)
        {
            // Disconnects first and then deletes, in the same order that Connect_QianYi uses for
            // its own cleanup.
            SDK_PelbeLix.PelbeLix_SDK.Net_DisConnCamera(CamHandle);
            SDK_PelbeLix.PelbeLix_SDK.Net_DelCamera(CamHandle);
        }
        //开千易设备
        private static int Connect_QianYi(string DevIP)
        {
            // A handle of -1 or lower means the camera could not be added, and nothing needs
            // cleanup.
            int nCamId = SDK_PelbeLix.PelbeLix_SDK.Net_AddCamera(DevIP);//006增加相机返回相机句柄
            if(nCamId > -1)
            {
                // Connects with a timeout argument of 30 * 1000. On failure the handle is
                // disconnected and deleted before returning -1, so callers only ever get a handle
                // they must release.
                if(SDK_PelbeLix.PelbeLix_SDK.Net_ConnCamera(nCamId, 30 * 1000, 1) == (int)SDK_PelbeLix.PelbeLix_SDK.T_ErrorCode.Error_Ok)
                {
                    return nCamId;
                }
                else
                {
                    SDK_PelbeLix.PelbeLix_SDK.Net_DisConnCamera(nCamId);
                    SDK_PelbeLix.PelbeLix_SDK.Net_DelCamera(nCamId);
                }
            }
            return -1;
        }
        //添加单条黑白名单到相机   strAucLplPath相机文件路径
        private static bool AddBlackWhiteListToFiles(string PlateNo, string BeginTime, string EndTime, string strAucLplPath)
        {
            //车牌结构体
            SDK_PelbeLix.PelbeLix_SDK.T_LprResult tLprResultBlackWhite = new SDK_PelbeLix.PelbeLix_SDK.T_LprResult();
            // Plate, start time and end time each go into a 16-byte buffer. Encoded text longer
            // than 16 bytes makes CopyTo throw, and shorter text leaves the rest zero.
            byte[] PlateNoBuf = System.Text.Encoding.Default.GetBytes(PlateNo);
            tLprResultBlackWhite.LprResult = new byte[16];
            PlateNoBuf.CopyTo(tLprResultBlackWhite.LprResult, 0);
            //开始时间
            byte[] StartTimeBuf = System.Text.Encoding.Default.GetBytes(BeginTime);
            tLprResultBlackWhite.StartTime = new byte[16];
            StartTimeBuf.CopyTo(tLprResultBlackWhite.StartTime, 0);
            //结束时间
            byte[] EndTimeBuf = System.Text.Encoding.Default.GetBytes(EndTime);
            tLprResultBlackWhite.EndTime = new byte[16];
            EndTimeBuf.CopyTo(tLprResultBlackWhite.EndTime, 0);

            //按文件方式发送
            SDK_PelbeLix.PelbeLix_SDK.T_BlackWhiteListCount tBlackWhiteListCount = new SDK_PelbeLix.PelbeLix_SDK.T_BlackWhiteListCount();
            // Describes a single-entry list, given by the file path that is copied into a 256-byte
            // buffer.
            tBlackWhiteListCount.uiCount = 1;
            byte[] PlateListPath = System.Text.Encoding.Default.GetBytes(strAucLplPath);
            tBlackWhiteListCount.aucLplPath = new byte[256];
            PlateListPath.CopyTo(tBlackWhiteListCount.aucLplPath, 0);
            // Returns true only when the SDK reports Error_Ok; the camera handle is not needed
            // here.
            int ret = SDK_PelbeLix.PelbeLix_SDK.Net_BlackWhiteListSetup(ref tLprResultBlackWhite, ref tBlackWhiteListCount);
            if(ret == (int)SDK_PelbeLix.PelbeLix_SDK.T_ErrorCode.Error_Ok)
            {
                return true;
            }

            return false;
        }

        //相机文件数据到相机
        private static int AddBlackWhiteListToCamere(string strAucLplPath, int nCamId, int BWmode)
        {
            byte[] PlateListPath = System.Text.Encoding.Default.GetBytes(strAucLplPath);
            // A BLACK mode keeps the NEW flag, and any other mode, including NORMAL, gives the
            // WHITE flag.
            byte newflag = (byte)SDK_PelbeLix.PelbeLix_SDK.T_PlateRiver.NEW;
            if(BWmode != ((int)SDK_PelbeLix.PelbeLix_SDK.T_PlateRiver.BLACK))
            {
                newflag = (byte)SDK_PelbeLix.PelbeLix_SDK.T_PlateRiver.WHITE;
            }
            SDK_PelbeLix.PelbeLix_SDK.T_BlackWhiteList tBlackWhiteList = new SDK_PelbeLix.PelbeLix_SDK.T_BlackWhiteList();
            tBlackWhiteList.LprMode = (byte)SDK_PelbeLix.PelbeLix_SDK.T_Lprmode.ON_REQ;//1
            tBlackWhiteList.Lprnew = newflag;
            tBlackWhiteList.aucLplPath = new byte[256];
            PlateListPath.CopyTo(tBlackWhiteList.aucLplPath, 0);

            // Returns the raw SDK code, which the caller compares with 0.
            int nRt = SDK_PelbeLix.PelbeLix_SDK.Net_BlackWhiteListSend(nCamId, ref tBlackWhiteList);

            return nRt;
        }

        //黑白名单到千易相机
        private static bool videoClientExeCmdWBList_QY(Tcc_DeviceInfo deviceInfo, Tcc_CommandDataInfo cmdDataInfo)
        {
            // Same interned lock as the TF6800 path, which also serialises reuse of the shared
            // scratch file.
            lock("downloadWhite")
            {
                Lantalia_F_CmdDataWListInfo cmdInfo =
                    DallaViaervices.BytesToJsonData<Lantalia_F_CmdDataWListInfo>(cmdDataInfo.CommandDataFull);
                if(cmdInfo == null)
                {
                    return false;
                }

                int sdkRet = -1;
                int Handle = -1;

                try
                {
                    // The operation codes here differ from the TF6800 path: 1 and 2 add, 0 and 3
                    // delete everything, and 4 to 6 do nothing, so they leave sdkRet at -1 and the
                    // command is marked failed.
                    switch(cmdInfo.OptTypeID)
                    {
                        case 1://新增黑名单
                        case 2://新增白名单
                            // Each command opens its own connection and closes it before
                            // returning, so no handle is kept between commands.
                            Handle = Connect_QianYi(deviceInfo.DeviceIP);
                            if(Handle >= 0)
                            {
                                // Removes the previous scratch file before the new single entry is
                                // written to that path.
                                if(File.Exists(QianyiDownFiles))
                                    File.Delete(QianyiDownFiles);
                                // If writing the entry fails, sdkRet stays -1, but the connection
                                // is still closed below.
                                if(AddBlackWhiteListToFiles(cmdInfo.VehicleNo, cmdInfo.StartTime, cmdInfo.StrOverdule, QianyiDownFiles))
                                {
                                    if(cmdInfo.OptTypeID == 1)//新增黑名单
                                    {
                                        sdkRet = AddBlackWhiteListToCamere(QianyiDownFiles, Handle, (int)SDK_PelbeLix.PelbeLix_SDK.T_PlateRiver.BLACK);
                                    }
                                    else//新增白名单
                                    {
                                        // Passing NORMAL leads AddBlackWhiteListToCamere to send
                                        // the WHITE flag.
                                        sdkRet = AddBlackWhiteListToCamere(QianyiDownFiles, Handle, (int)SDK_PelbeLix.PelbeLix_SDK.T_PlateRiver.NORMAL);
                                    }
                                }
                                Disconnect_QianYi(Handle);
                            }
                            break;
                        case 0://删除所有黑白名单
                        case 3://删除所有白名单
                            Handle = Connect_QianYi(deviceInfo.DeviceIP);
                            if(Handle >= 0)
                            {
                                // Clears the whole list for both delete codes, so code 3 also
                                // removes every entry, not only white entries.
                                sdkRet = SDK_PelbeLix.PelbeLix_SDK.Net_DeleteAllBlackWhiteList(Handle);
                                Disconnect_QianYi(Handle);
                            }
                            break;
                        case 4:
                        case 5:
                            break;
                        case 6:
                            break;
                    }
                }
                catch(Exception exp)
                {
                    if(Handle >= 0)
                        Disconnect_QianYi(Handle);
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }

                return (sdkRet == 0);
            }
        }
    }
}
