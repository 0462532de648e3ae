/*
 * Reads and writes Tcc_GeneralInfo rows. Each row is a named parameter identified by its ParamName
 * and ParamType. The static helpers each create a short-lived service, run one read or update, and
 * dispose it in a finally block. The constructor fills in the base-class table, table name and
 * lookup delegate before any other member runs, so the inherited calls used here work against this
 * table. InitConst builds a fixed list of default name/value pairs in memory, calls ClearData, and
 * then writes the list in one batch insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace Db_Services
{
    public class Tcc_GeneralInfoService : Base_Service
    {
        /// <summary>
        /// Typed handle to the same table that is assigned to the base TableInfos. It lets the LINQ
        /// queries here work with Tcc_GeneralInfo rows without casting.
        /// </summary>
        private Table<Tcc_GeneralInfo> dataTableInfos;

        /// <summary>
        /// Returns only the rows whose ParamType is "Tcc_General", sorted by name. ReadGeneralList
        /// materializes the list with ToList before the finally block disposes the service.
        /// </summary>
        public static List<Tcc_GeneralInfo> GetTccGeneralList()
        {
            var s = new Tcc_GeneralInfoService();
            try
            {
                return s.ReadGeneralList();
            }
            finally
            {
                // Dispose runs whether the read returns or throws, so no service instance is left
                // undisposed by this helper.
                s.Dispose();
            }
        }

        /// <summary>
        /// Returns the row that matches both name and type, or null when there is none.
        /// </summary>
        public static Tcc_GeneralInfo ReadGeneralInfo(string paramName,string paramType)
        {
            var s = new Tcc_GeneralInfoService();
            try
            {
                return s.ReadOneInfo(paramName, paramType);
            }
            finally
            {
                s.Dispose();
            }
        }

        /// <summary>
        /// Passes the entity to the inherited OptOneDataInfo as an update rather than an insert.
        /// This happens in a fresh service instance that is disposed afterwards.
        /// </summary>
        public static void SaveGeneralInfo(Tcc_GeneralInfo generalInfo)
        {
            var s = new Tcc_GeneralInfoService();
            try
            {
                s.OptOneDataInfo(DataOptType.Update, generalInfo);
            }
            finally
            {
                s.Dispose();
            }
        }


        public Tcc_GeneralInfoService()
            : base()
        {
            // TableInfos, ReadOneInfoDel and TableName are all set here, in the constructor,
            // before any inherited operation can be called on this instance.
            dataTableInfos = Db_Service.Tcc_GeneralInfoTable;
            TableInfos = dataTableInfos;

            // Registers the lookup that finds the stored row for an entity by its ParamName and
            // ParamType.
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_GeneralInfo";

        }

        public void InitConst()
        {
            // Every value is stored as a string, including counts, fonts and times such as "9:00",
            // so code that reads these parameters has to parse them itself.
            var vs = new List<Tcc_GeneralInfo>();
            vs.Add(new Tcc_GeneralInfo("MoneyDiscount", "0"));
            vs.Add(new Tcc_GeneralInfo("MoneyDecimal", "0"));
            vs.Add(new Tcc_GeneralInfo("MoneyUpdateCard", "1"));
            vs.Add(new Tcc_GeneralInfo("MoneyFree", "0"));
            vs.Add(new Tcc_GeneralInfo("MoneyFreeCause", string.Empty));
            vs.Add(new Tcc_GeneralInfo("MoneyFreeCardSnatch", "1"));
            vs.Add(new Tcc_GeneralInfo("MoneyFixOverTime", "0"));
            vs.Add(new Tcc_GeneralInfo("MoneyGiveUpOpen", "1"));
            vs.Add(new Tcc_GeneralInfo("MoneyNoDialog", "0"));
            vs.Add(new Tcc_GeneralInfo("MoneyDialogTime", "30"));
            vs.Add(new Tcc_GeneralInfo("MoneyDialogType", "0"));
            vs.Add(new Tcc_GeneralInfo("OutQueueModel", "1"));
            vs.Add(new Tcc_GeneralInfo("LineOverTimeDays", "3"));
            vs.Add(new Tcc_GeneralInfo("LinePassClose", "0"));
            vs.Add(new Tcc_GeneralInfo("LinePassType", "0"));
            vs.Add(new Tcc_GeneralInfo("LineDownLoadToCamera", "0"));
            vs.Add(new Tcc_GeneralInfo("LineSoftOpenBT", "1"));
            vs.Add(new Tcc_GeneralInfo("LineSoftNoConfirm", "0"));
            vs.Add(new Tcc_GeneralInfo("LineTempZero", "1"));
            vs.Add(new Tcc_GeneralInfo("LineMotorcade", "0"));
            vs.Add(new Tcc_GeneralInfo("LineFixFullToTemp", "0"));
            vs.Add(new Tcc_GeneralInfo("ProgressPMByArea", "0"));
            vs.Add(new Tcc_GeneralInfo("LineNoMoneyNotIn", "0"));
            vs.Add(new Tcc_GeneralInfo("LineWordStopTime", "0"));
            vs.Add(new Tcc_GeneralInfo("RepeatInDealMethod", "2"));
            vs.Add(new Tcc_GeneralInfo("FirstVehicleNo", "粤"));
            vs.Add(new Tcc_GeneralInfo("OnLineGetCameraRecord", "0"));
            vs.Add(new Tcc_GeneralInfo("LineGetPlateByAction", "1"));
            vs.Add(new Tcc_GeneralInfo("TitleFont", "16"));
            vs.Add(new Tcc_GeneralInfo("PrintFont", "12"));
            vs.Add(new Tcc_GeneralInfo("ImageSaveDays", "0"));
            vs.Add(new Tcc_GeneralInfo("ImageSavePath", @"D:\Pic\"));
            vs.Add(new Tcc_GeneralInfo("OtherPrintBill", "0"));
            vs.Add(new Tcc_GeneralInfo("OtherAutoPrint", "0"));
            vs.Add(new Tcc_GeneralInfo("OtherChangePrint", "1"));
            vs.Add(new Tcc_GeneralInfo("OtherPlayCarnum", "1"));
            vs.Add(new Tcc_GeneralInfo("OtherPlayTime", "1"));
            vs.Add(new Tcc_GeneralInfo("OtherComputePlaySound", "0"));
            vs.Add(new Tcc_GeneralInfo("OtherDisplayNoCN", "0"));
            vs.Add(new Tcc_GeneralInfo("OtherDisplayInCar", "1"));
            vs.Add(new Tcc_GeneralInfo("OtherSoundType", "0"));
            vs.Add(new Tcc_GeneralInfo("DayPlayBeginTime", "9:00"));
            vs.Add(new Tcc_GeneralInfo("DayPlayEndTime", "21:00"));
            vs.Add(new Tcc_GeneralInfo("LineTempAutoToFix", "1"));
            vs.Add(new Tcc_GeneralInfo("PlayTimeLevel", "5"));
            vs.Add(new Tcc_GeneralInfo("OtherTimeLevel", "5"));
            vs.Add(new Tcc_GeneralInfo("AllowResortTime", "15"));
            vs.Add(new Tcc_GeneralInfo("MoneyOverTime", "3"));
            vs.Add(new Tcc_GeneralInfo("QueueModel", "0"));
            vs.Add(new Tcc_GeneralInfo("InFirstNumInUse", "0"));
            vs.Add(new Tcc_GeneralInfo("InMatchModel", "0"));
            vs.Add(new Tcc_GeneralInfo("InMatchPrecision", "6"));
            vs.Add(new Tcc_GeneralInfo("InMatchDialog", "1"));
            vs.Add(new Tcc_GeneralInfo("UnBlueCarInShowDialog", "0"));
            vs.Add(new Tcc_GeneralInfo("ForbidRepeatInTime", "0"));
            vs.Add(new Tcc_GeneralInfo("OutFirstNumInUse", "0"));
            vs.Add(new Tcc_GeneralInfo("OutMatchModel", "0"));
            vs.Add(new Tcc_GeneralInfo("OutMatchPrecision", "5"));
            vs.Add(new Tcc_GeneralInfo("OutMatchDialog", "1"));
            vs.Add(new Tcc_GeneralInfo("UnBlueCarOutShowDialog", "0"));
            vs.Add(new Tcc_GeneralInfo("ForbidRepeatOutTime", "0"));
            vs.Add(new Tcc_GeneralInfo("InvalidateCarnumTime", "0"));
            vs.Add(new Tcc_GeneralInfo("InvalidateSameCarnumTime", "0"));
            vs.Add(new Tcc_GeneralInfo("SenseOfPressureWaitTime", "0"));
            vs.Add(new Tcc_GeneralInfo("WaitForCorrectCarNumTime", "15"));
            vs.Add(new Tcc_GeneralInfo("AfterWaitCorrectTimeAction", "0"));
            vs.Add(new Tcc_GeneralInfo("DoubleCarmraFirstNumInUse", "0"));
            vs.Add(new Tcc_GeneralInfo("DoubleCarmraMatchModel", "1"));
            vs.Add(new Tcc_GeneralInfo("DoubleCarmraMatchPrecision", "5"));
            vs.Add(new Tcc_GeneralInfo("TwoCameraRecogniseInterval", "1"));
            vs.Add(new Tcc_GeneralInfo("AutoDeleteInvalidationCar", "0"));
            vs.Add(new Tcc_GeneralInfo("AutoDeleteDays", "30"));
            vs.Add(new Tcc_GeneralInfo("ShowWord", "余位"));
            vs.Add(new Tcc_GeneralInfo("StopTime", "0"));
            vs.Add(new Tcc_GeneralInfo("StopCount", "50"));
            vs.Add(new Tcc_GeneralInfo("InStunt", "9"));
            vs.Add(new Tcc_GeneralInfo("RollSpeed", "0"));
            vs.Add(new Tcc_GeneralInfo("DynmicShowTime", "30"));
            vs.Add(new Tcc_GeneralInfo("VehicleNoShowTime", "30"));
            vs.Add(new Tcc_GeneralInfo("ColorOne", "0"));
            vs.Add(new Tcc_GeneralInfo("ColorTwo", "1"));
            vs.Add(new Tcc_GeneralInfo("ColorThree", "0"));
            vs.Add(new Tcc_GeneralInfo("ColorFour", "0"));
            vs.Add(new Tcc_GeneralInfo("LoginCameraName", "admin"));
            vs.Add(new Tcc_GeneralInfo("LoginCameraPwd", "CAMERA_PASSWORD_PLACEHOLDER"));
            vs.Add(new Tcc_GeneralInfo("PayServerIp", "192.168.1.100"));
            vs.Add(new Tcc_GeneralInfo("PayServerPort", "6262"));
            // ClearData runs before the batch insert, and the list is passed as an IQueryable with
            // the third argument false. Tcc_TempUserTypeService.InitConst uses the two-argument
            // overload instead.
            ClearData();
            OptBatchDataInfo(DataOptType.Insert, vs.AsQueryable(),false);
        }

        /// <summary>
        /// The entity arrives as object. The as cast yields null for any other type, and reading
        /// ParamName on that null then throws a NullReferenceException.
        /// </summary>
        Tcc_GeneralInfo readOneInfoDelegateProc(object dataInfo)
        {
            var ggii = dataInfo as Tcc_GeneralInfo;
            return ReadOneInfo(ggii.ParamName,ggii.ParamType); ;
        }

        public Tcc_GeneralInfo ReadOneInfo(string paramName,string paramType)
        {
            Tcc_GeneralInfo dataInfoV = null;

            // Matching on the pair means a name stored under two different ParamType values gives
            // two distinct rows, and only the one with the requested type is returned.
            var vehicleInfos = dataTableInfos.Where(dataInfo => dataInfo.ParamName.Equals(paramName) && dataInfo.ParamType.Equals(paramType));
            // Count() and First() each run a separate query. With no match, the null set above is
            // returned. With several matches, First takes one without any ordering, so which row
            // comes back is not fixed.
            if (vehicleInfos.Count() > 0)
                dataInfoV = vehicleInfos.First();

            return dataInfoV;
        }



        public List<Tcc_GeneralInfo> ReadGeneralList()
        {
            // The filter and sort are part of the translated query. ToList runs it immediately, so
            // the rows are in memory before a caller such as GetTccGeneralList disposes the
            // service.
            var vs = dataTableInfos.Where(dataInfo => dataInfo.ParamType.Equals("Tcc_General")).OrderBy(dataInfo => dataInfo.ParamName);
            return vs.ToList();
        }

        public List<Tcc_GeneralInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// Returns a deferred query over every row, sorted by ParamName. Nothing is read until it
        /// is enumerated, as ReadAllInfoList does with ToList.
        /// </summary>
        public IQueryable<Tcc_GeneralInfo> ReadAllInfoQueryable()
        {
            return dataTableInfos.OrderBy(dataInfo => dataInfo.ParamName);
        }


    }
}
