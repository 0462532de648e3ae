/*
 * Builds the report rows a vehicle operation leaves behind: an account change (payment, refund,
 * top-up: Report_AccChangeInfo) and a business log entry (issue, suspend, extend, ...:
 * Report_LossOptLogInfo, its kind code in UseState as the MoneyChangeType/VehicleOptState
 * constants number them). Both carry the vehicle, its owner and department, the card class,
 * the current operator and the time; saveLossOptReport also stores the log entry.
 */
using System;
using Db_Models;
using Db_Services;

namespace Tcc_UserLibriary.CommFun
{
    public static class ReportDataMng
    {
        /// <summary>An account change of money (negative for money paid back) of kind changeType.</summary>
        public static Report_AccChangeInfo GetAccChangeReport(Tcc_VehicleInfo vehicle, decimal money, string changeType)
        {
            Report_AccChangeInfo info = new Report_AccChangeInfo();
            info.RecordID = Guid.NewGuid();
            info.VehicleNo = vehicle.VehicleNo;
            info.CardNo = vehicle.VehicleNo;
            info.UserTypeName = Pub_ConstItemService.GetUserTypeName(vehicle.CardTypeCode);
            info.UserName = vehicle.UserName;
            info.DeptName = Pub_DeptInfoService.ReadDeptName(vehicle.DeptCode);
            info.ChangeTime = DateTime.Now;
            info.ChangeMoney = money;
            info.ChangeType = changeType;
            info.BeginDate = vehicle.BeginDate;
            info.EndDate = vehicle.EndDate;
            info.OptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            info.OptName = Pub_OptInfoService.CurOptInfo.OptName;
            info.VehicleModel = vehicle.VehicleModel;
            info.CardMoney = vehicle.AccountMoney;
            info.Remark = vehicle.Remark;
            return info;
        }

        /// <summary>A business log entry of kind optKind for the vehicle.</summary>
        public static Report_LossOptLogInfo GetLossOptLogReport(Tcc_VehicleInfo vehicle, string optKind)
        {
            Report_LossOptLogInfo info = new Report_LossOptLogInfo();
            info.RecordID = Guid.NewGuid();
            info.VehicleNo = vehicle.VehicleNo;
            info.CardNo = vehicle.VehicleNo;
            info.UserTypeName = Pub_ConstItemService.GetUserTypeName(vehicle.CardTypeCode);
            info.UserName = vehicle.UserName;
            info.DeptName = Pub_DeptInfoService.ReadDeptName(vehicle.DeptCode);
            info.ChangeTime = DateTime.Now;
            info.UseState = optKind;
            info.BeginDate = vehicle.BeginDate;
            info.EndDate = vehicle.EndDate;
            info.OptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            info.OptName = Pub_OptInfoService.CurOptInfo.OptName;
            info.VehicleModel = vehicle.VehicleModel;
            info.StationNo = vehicle.StationNo;
            info.CardMoney = vehicle.AccountMoney;
            info.Remark = vehicle.Remark;
            return info;
        }

        /// <summary>Stores a business log entry of kind optKind for the vehicle.</summary>
        public static void saveLossOptReport(Tcc_VehicleInfo vehicle, string optKind)
        {
            save(GetLossOptLogReport(vehicle, optKind));
        }

        /// <summary>As above, with the money the operation took (an extension's fee) as its amount.</summary>
        public static void saveLossOptReport(Tcc_VehicleInfo vehicle, string optKind, decimal money)
        {
            Report_LossOptLogInfo info = GetLossOptLogReport(vehicle, optKind);
            info.CardMoney = money;
            save(info);
        }

        private static void save(Report_LossOptLogInfo info)
        {
            using (Db_Service db = new Db_Service())
            {
                db.Report_LossOptLogInfoTable.InsertOnSubmit(info);
                db.SubmitChanges();
            }
        }
    }
}
