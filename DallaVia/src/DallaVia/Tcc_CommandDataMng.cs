/*
 * Builds whitelist commands for a vehicle and saves them through Tcc_CommandDataInfoService. One
 * overload loads the vehicle's purviews and all channels from the database, one takes those lists,
 * and one takes a single purview and channel. Each one skips vehicles whose card type is not a
 * fixed type and resolves the channel's main device. It then picks the payload builder by device
 * model: "02" uses the C format, and "01", "04" and "11" use the F format. The payload is wrapped
 * in a Tcc_CommandDataInfo with operate id "01_<plate>", the name "<prefix>_<plate>" and Remark
 * set to the vehicle's UseState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DallaVia.CmdData;
using Db_Services;
using Db_Models;

namespace DallaVia
{
    /// <summary>
    /// 命令集合
    /// </summary>
    public class Tcc_CommandDataMng
    {
        //固定的车类型编码：32；3B；3C;3D;3E；41
        private static bool isFixUserType(string cardTypeCode)
        {
            // The code must equal one whole entry of this joined string, so "3B" passes, but a
            // fragment such as "3" does not. A null code is not a fixed type.
            if (cardTypeCode == null)
            {
                return false;
            }
            string typeClassify = "32;3B;3C;3D;3E;41;" +                
                "月租车A;月租车B;月租车C;月租车D;免费车A;免费车B;";
            return typeClassify.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Contains(cardTypeCode);
        }
        #region 生成白名单命令
        public static void CreateSaveWListCommandInfo(Tcc_VehicleInfo vehicleInfo,
            DeviceCmdLevel cmdLevel, string commandNamePre, int flag)
        {
            // Only string.Empty is rejected here; a null VehicleNo passes this check.
            if (vehicleInfo == null || vehicleInfo.VehicleNo == string.Empty)
            {
                return;
            }
            //非白名单用户不发命令
            if (!isFixUserType(vehicleInfo.CardTypeCode))
            {
                return;
            }

            // Both services are disposed in the finally block once building is done or has failed.
            Tcc_VehiclePurviewService purviewService =
                Data_Provide<Tcc_VehiclePurviewInfo>.GetService() as Tcc_VehiclePurviewService;
            Tcc_ChannelInfoService channelService =
                Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
            List<Tcc_VehiclePurviewInfo> purviewInfoList = null;
            List<Tcc_ChannelInfo> channelList = null;
            try
            {
                if (purviewService != null)
                {
                    purviewInfoList = purviewService.ReadInfoListByVehicleID(vehicleInfo.VehicleID);
                }

                if (channelService != null)
                {
                    channelList = channelService.ReadAllInfoList();
                }

                // If a service was missing, its list stays null and the list overload returns
                // without doing anything.
                CreateSaveWListCommandInfo(vehicleInfo, purviewInfoList,
                    channelList, cmdLevel, commandNamePre, flag);
            }
            catch (Exception ex)
            {
                // Failures are written to the text log and not rethrown, so the caller cannot tell
                // that nothing was saved.
                SysExceptInfo sysExpect = new SysExceptInfo(ex);
                sysExpect.WriteExceptLogToTxt();
            }
            finally
            {
                purviewInfoList = null;
                channelList = null;
                if (purviewService != null)
                {
                    purviewService.Dispose();
                }
                if (channelService != null)
                {
                    channelService.Dispose();
                }
            }
        }
        /// <summary>
        /// 生成，并保存白名单命令项
        /// cmdLevel,级别,0,临时下载,不经过设备存储,1,2,3,4,5
        /// commandNamePre,命令名前缀
        /// </summary>
        public static void CreateSaveWListCommandInfo(Tcc_VehicleInfo vehicleInfo,
            List<Tcc_VehiclePurviewInfo> purviewInfoList,
            List<Tcc_ChannelInfo> channelList, DeviceCmdLevel cmdLevel, string commandNamePre, int flag)
        {
            // Null lists end the call quietly; empty lists lead to no commands and no save.
            if (vehicleInfo == null || vehicleInfo.VehicleNo == string.Empty ||
                purviewInfoList == null || channelList == null)
            {
                return;
            }
            //非白名单用户不发命令
            if (!isFixUserType(vehicleInfo.CardTypeCode))
            {
                return;
            }

            List<Tcc_CommandDataInfo> cmdDataInfoList = new List<Tcc_CommandDataInfo>();
            Tcc_ChannelInfo channel = null;

            foreach (Tcc_VehiclePurviewInfo purviewInfo in purviewInfoList)
            {
                // When several channels share the ChannelID, only the first one is used.
                IEnumerable<Tcc_ChannelInfo> result = channelList.Where(p => p.ChannelID == purviewInfo.ChannelID);
                if (result.Count() > 0)
                {
                    channel = result.First();                    
                    Guid deviceGuid = channel.DeviceMain;
                    // For example, plate "A12345" with prefix "W" gives operate id "01_A12345" and
                    // command name "W_A12345".
                    string operateID = string.Format("{0}_{1}", "01", vehicleInfo.VehicleNo);
                    string commandName = string.Format("{0}_{1}", commandNamePre, vehicleInfo.VehicleNo);

                    // Only the channel's main device gets the command; a channel whose device
                    // record is missing is skipped.
                    Tcc_DeviceInfo deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(deviceGuid);
                    if (deviceInfo == null)
                    {
                        continue;
                    }

                    byte[] commandDataFull = null;
                    // Device models other than "02", "01", "04" and "11" leave the payload null,
                    // so no command is made for that device.
                    switch (deviceInfo.DeviceModel)
                    {
                        case "02":
                            commandDataFull = getMListCommandDataFull_C(vehicleInfo, cmdLevel);
                            break;
                        case "01":
                        case "04":
                        case "11":
                            commandDataFull = getMListCommandDataFull_F(vehicleInfo, cmdLevel);
                            break;
                    }
                    if (commandDataFull != null)
                    {
                        string deviceModel = deviceInfo.DeviceModel;
                        Tcc_CommandDataInfo cmdData = new Tcc_CommandDataInfo(deviceGuid,
                            operateID, deviceModel, commandName, "01",
                            (int)cmdLevel, commandDataFull, flag);
                        // Remark carries the vehicle's UseState alongside the command bytes.
                        cmdData.Remark = vehicleInfo.UseState.ToString();
                        cmdDataInfoList.Add(cmdData);
                    }
                }
            }

            // All commands are saved in one batch call; nothing is saved when no channel matched
            // or no device accepted a payload.
            if (cmdDataInfoList.Count() > 0)
            {
                Tcc_CommandDataInfoService.SaveTccCommandDataInfo(cmdDataInfoList);
            }            
        }
        /// <summary>
        /// 收到新权限或手动建议时调用，生成，并保存白名单命令项
        /// cmdLevel,级别,0,临时下载,不经过设备存储,1,2,3,4,5
        /// commandNamePre,命令名前缀
        /// </summary>
        public static void CreateSaveWListCommandInfo(Tcc_VehicleInfo vehicleInfo,
            Tcc_VehiclePurviewInfo purviewInfo, Tcc_ChannelInfo channel,
            DeviceCmdLevel cmdLevel, string commandNamePre, int flag)
        {
            // Unlike the other overloads, this one rejects a null CardTypeCode up front.
            if (vehicleInfo == null || vehicleInfo.VehicleNo == string.Empty ||
                purviewInfo == null || channel == null ||
                vehicleInfo.CardTypeCode == null)
            {
                return;
            }
            //非白名单用户不发命令
            if (!isFixUserType(vehicleInfo.CardTypeCode))
            {
                return;
            }
            

            // A command is built only when the purview belongs to the given channel; otherwise the
            // call does nothing.
            if (purviewInfo.ChannelID == channel.ChannelID)
            {Guid deviceGuid = channel.DeviceMain;
                string operateID = string.Format("{0}_{1}", "01", vehicleInfo.VehicleNo);
                string commandName = string.Format("{0}_{1}", commandNamePre, vehicleInfo.VehicleNo);

                Tcc_DeviceInfo deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(deviceGuid);
                if (deviceInfo == null)
                {
                    return;
                }

                byte[] commandDataFull = null;
                switch (deviceInfo.DeviceModel)
                {
                    case "02":
                        commandDataFull = getMListCommandDataFull_C(vehicleInfo, cmdLevel);
                        break;
                    case "01":
                    case "04":
                    case "11":
                        commandDataFull = getMListCommandDataFull_F(vehicleInfo, cmdLevel);
                        break;
                }
                if (commandDataFull != null)
                {
                    string deviceModel = deviceInfo.DeviceModel;
                    // This single command is saved at once, rather than collected into a batch.
                    Tcc_CommandDataInfoService.SaveTccCommandDataInfo(new Tcc_CommandDataInfo(deviceGuid,
                        operateID, deviceModel, commandName, "01",
                        (int)cmdLevel, commandDataFull, flag) { Remark = vehicleInfo.UseState.ToString() });
                }
            }
        }
        private static byte[] getMListCommandDataFull_C(Tcc_VehicleInfo vehicleInfo, DeviceCmdLevel cmdLevel)
        {
            string LPN = vehicleInfo.VehicleNo;
            string endDateTime = string.Empty;
            Lantalia_C_CmdDataWListInfo cmdDataWListInfo_C = null;

            // The date part of EndDate is kept and the time is fixed at 23:59:59, so access lasts
            // to the end of that day.
            endDateTime = vehicleInfo.EndDate.ToString("yyyy-MM-dd 23:59:59");
            // State "03" gives a list entry with the flag false up to the end date. States "01",
            // "02" and "04" give the short form with 2 under IMMEDIATELY_MEMERY, and otherwise an
            // entry with the flag true. Any other state leaves the info null, and that null is
            // what gets serialized.
            switch (vehicleInfo.UseState)
            {
                case "03":                    //拉入黑名单
                    cmdDataWListInfo_C = new Lantalia_C_CmdDataWListInfo(LPN, false,
                        endDateTime, 1);
                    break;
                case "01":                    //添加、正在使用
                case "02":                    //暂停使用
                case "04":                    //重置时，下发物品控制
                    if (cmdLevel == DeviceCmdLevel.Level_2)
                    {
                        cmdDataWListInfo_C = new Lantalia_C_CmdDataWListInfo(LPN, 2);
                    }
                    else
                    {
                        cmdDataWListInfo_C = new Lantalia_C_CmdDataWListInfo(LPN, true,
                         endDateTime, 1);
                    }
                    
                    break;
                default:
                    break;
            }

            return DallaViaervices.JsonDataToBytes<Lantalia_C_CmdDataWListInfo>(cmdDataWListInfo_C);
        }
        private static byte[] getMListCommandDataFull_F(Tcc_VehicleInfo vehicleInfo, DeviceCmdLevel cmdLevel)
        {
            string LPN = vehicleInfo.VehicleNo;
            string endDateTime = string.Empty;
            //操作类型，1.新增，2.删除(直接清空)
            int listAttribute = 0;
            int vehicleColor = Lantalia_F_CmdDataWListInfo.GetColorCode(vehicleInfo.VehicleColor);
            int cardType = Lantalia_F_CmdDataWListInfo.GetCardTypeNo(vehicleInfo.CardTypeCode);
            string listDes = vehicleInfo.UserNo.Trim();
            // The cast keeps only the whole-number part of the balance; any fraction is dropped.
            int remainderBalance = (int)vehicleInfo.AccountMoney;

            // Both dates use the 14-digit yyyyMMddHHmmss form.
            string beginDate = vehicleInfo.BeginDate.ToString("yyyyMMddHHmmss");
            endDateTime = vehicleInfo.EndDate.ToString("yyyyMMddHHmmss");

            Lantalia_F_CmdDataWListInfo cmdDataWListInfo_F = new Lantalia_F_CmdDataWListInfo(LPN,
                listAttribute, vehicleColor, cardType, listDes, remainderBalance, beginDate,
                endDateTime, 1);

            // Two switches apply in order: UseState sets the list attribute and a first OptTypeID,
            // then cmdLevel may override OptTypeID. For example, state "04" sets attribute 1 and
            // OptTypeID 4, and IMMEDIATELY_MEMERY then turns that into OptTypeID 5.
            switch (vehicleInfo.UseState)
            {
                case "03":                    //拉入黑名单
                case "02":                    //暂停使用，只获取黑名单信息
                    cmdDataWListInfo_F.OperateTypeDel = 0;      //直接清空白名单
                    cmdDataWListInfo_F.OperateConditionDel = 0; //不判断，直接执行
                    cmdDataWListInfo_F.ListAttribute = 0;       //0是白名单，1是黑名单
                    cmdDataWListInfo_F.OptTypeID = 2;           //白名单操作
                    break;
                case "01":                    //添加、正在使用
                    cmdDataWListInfo_F.ListAttribute = 0;       //0是白名单，1是黑名单
                    cmdDataWListInfo_F.OptTypeID = 1;           //临时卡操作
                    break;
                case "04":                    //重置时，只下发物品控制
                    cmdDataWListInfo_F.ListAttribute = 1;       //0是白名单，1是黑名单
                    cmdDataWListInfo_F.OptTypeID = 4;           //物品控制
                    break;
                case "05":                  //物品档案下发
                    cmdDataWListInfo_F.ListAttribute = 1;       //0是白名单，1是黑名单
                    cmdDataWListInfo_F.OptTypeID = 5;           //物品档案操作
                    break;
                default:
                    break;
            }

            // MotorFull and IMMEDIATELY_MEMERY force clear-and-execute and pick OptTypeID by the
            // attribute. WhiteListFull and BlackListFull force OptTypeID 1 whatever the state.
            // IMMEDIATELY and Normal keep what the UseState switch set.
            switch (cmdLevel)
            {
                case DeviceCmdLevel.Level_1:     //电动车物品控制，1立即生效
                case DeviceCmdLevel.Level_2:       //权限启用或停用时，立即发送，并且记录，2
                    cmdDataWListInfo_F.OperateTypeDel = 0;      //直接清空白名单
                    cmdDataWListInfo_F.OperateConditionDel = 0; //不判断，直接执行
                    if (cmdDataWListInfo_F.ListAttribute == 0)
                    {
                        cmdDataWListInfo_F.OptTypeID = 2;       //白名单操作
                    }
                    else
                    {
                        cmdDataWListInfo_F.OptTypeID = 5;       //物品档案操作
                    }
                    break;
                case DeviceCmdLevel.Level_3:       //白名单全下发,3
                    cmdDataWListInfo_F.OptTypeID = 1;
                    break;
                case DeviceCmdLevel.Level_4:       //黑名单全下发，4
                    cmdDataWListInfo_F.OptTypeID = 1;
                    break;
                case DeviceCmdLevel.Level_Min:
                case DeviceCmdLevel.Level_Max:       //普通，有机会存储时存储,5
                    break;
                default :
                    break;
            }

            return DallaViaervices.JsonDataToBytes<Lantalia_F_CmdDataWListInfo>(cmdDataWListInfo_F);            
        }
        /// <summary>
        /// Serializes an F-format info object that was already built, with no state or level
        /// mapping.
        /// </summary>
        private static byte[] getMListCommandDataFull_F(Lantalia_F_CmdDataWListInfo cmdDataWListInfo_F)
        {
            return DallaViaervices.JsonDataToBytes<Lantalia_F_CmdDataWListInfo>(cmdDataWListInfo_F);
        }
        /// <summary>
        /// Serializes a C-format info object that was already built, with no state or level
        /// mapping.
        /// </summary>
        private static byte[] getMListCommandDataFull_C(Lantalia_C_CmdDataWListInfo cmdDataWListInfo_C)
        {
            return DallaViaervices.JsonDataToBytes<Lantalia_C_CmdDataWListInfo>(cmdDataWListInfo_C);
        }
        #endregion
    }
}
