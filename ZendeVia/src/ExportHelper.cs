/*
 * Writes the owners, the vehicles and the whitelist to files for the batch form, in the column
 * order its importers read back (owners: 9 columns, vehicles: 13). Workbooks are written with
 * MiniExcel (NuGet); the whitelist is a text file, one authorised vehicle a line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using Db_Models;
using Db_Services;
using MiniExcelLibs;

namespace ZendeVia
{
    /// <summary>
    /// Each export returns true on success; any exception from the services or the file writing is
    /// logged through SysExceptInfo and turned into false, so callers never see the exception.
    /// </summary>
    public static class ExportHelper
    {
        /// <summary>
        /// 人事信息: 人员编号, 姓名, 部门, 独立车数, 联系方式, 身份证号, 性别, 地址, 备注.
        /// </summary>
        public static bool ExportUserInfo(string path)
        {
            try
            {
                // The names are the header row; each Rows.Add below passes its values in this same
                // order, and every column is a string, so numbers are converted with ToString
                // first.
                DataTable table = newTable("人员编号", "姓名", "部门", "独立车数", "联系方式", "身份证号", "性别", "地址", "备注");
                using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
                {
                    foreach (Pub_UseBaseInfo user in service.ReadAllInfoList())
                    {
                        // Only the codes "01" and "02" map to 男 and 女; any other code, null
                        // included, is written as 未知.
                        string sex = user.Sexs == "01" ? "男" : (user.Sexs == "02" ? "女" : "未知");
                        table.Rows.Add(user.UserNo, user.UserName, user.DeptCode, user.VehicleCount.ToString(), user.Tels,
                            user.ID_Card, sex, user.Addres, user.Remark);
                    }
                }
                saveWorkbook(path, table);
                return true;
            }
            catch (Exception ex)
            {
                new SysExceptInfo(ex).WriteExceptLogToTxt();
                return false;
            }
        }

        /// <summary>
        /// 车辆信息: 人员编号, 姓名, 独立车数, 车牌号, 车辆类型, 有效起日, 有效止日, 联系方式, 地址,
        /// 车位号, 押金, 余额, 部门.
        /// </summary>
        public static bool ExportVehicleInfo(string path)
        {
            try
            {
                DataTable table = newTable("人员编号", "姓名", "独立车数", "车牌号", "车辆类型", "有效起日", "有效止日",
                    "联系方式", "地址", "车位号", "押金", "余额", "部门");
                List<Pub_ConstItemInfo> types = Pub_ConstItemService.ReadInfoList();
                using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
                using (Pub_UseBaseInfoService userService = new Pub_UseBaseInfoService())
                {
                    // Owners are indexed once by UserID so each vehicle finds its owner without a
                    // search; ToDictionary throws on a repeated UserID, which lands in the catch
                    // and makes the export return false.
                    Dictionary<Guid, Pub_UseBaseInfo> users = userService.ReadAllInfoList().ToDictionary(u => u.UserID);
                    foreach (Tcc_VehicleInfo vehicle in service.ReadAllInfoList())
                    {
                        Pub_UseBaseInfo user;
                        // A vehicle with no matching owner leaves user null, and its row then
                        // shows 1 for the car count and empty phone and address cells.
                        users.TryGetValue(vehicle.UserID, out user);
                        // When no constant item has the vehicle's CardTypeCode, the raw code is
                        // written in place of the type name.
                        Pub_ConstItemInfo type = types.FirstOrDefault(t => t.ItemCode == vehicle.CardTypeCode);
                        // Dates are written as yyyy-MM-dd without a time; a null or empty DeptCode
                        // gives an empty department cell, and any other code is looked up row by
                        // row through Pub_DeptInfoService.
                        table.Rows.Add(vehicle.UserNo, vehicle.UserName, user == null ? "1" : user.VehicleCount.ToString(),
                            vehicle.VehicleNo, type == null ? vehicle.CardTypeCode : type.ItemName,
                            vehicle.BeginDate.ToString("yyyy-MM-dd"), vehicle.EndDate.ToString("yyyy-MM-dd"),
                            user == null ? "" : user.Tels, user == null ? "" : user.Addres, vehicle.StationNo,
                            vehicle.Foregifts.ToString(), vehicle.AccountMoney.ToString(),
                            string.IsNullOrEmpty(vehicle.DeptCode) ? "" : Pub_DeptInfoService.ReadDeptName(vehicle.DeptCode));
                    }
                }
                saveWorkbook(path, table);
                return true;
            }
            catch (Exception ex)
            {
                new SysExceptInfo(ex).WriteExceptLogToTxt();
                return false;
            }
        }

        /// <summary>
        /// 白名单: each authorised vehicle (UseState '01') as plate, begin date and end date,
        /// separated by commas.
        /// </summary>
        public static bool ExportWhiteInfo(string path)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
                {
                    foreach (Tcc_VehicleInfo vehicle in service.ReadAllInfoList().Where(v => v.UseState == "01"))
                    {
                        // Each line is the plate, then begin and end as yyyy-MM-dd HH:mm:ss,
                        // joined by commas with no quoting; unlike the workbook, the time of day
                        // is kept.
                        text.AppendLine(string.Format("{0},{1},{2}", vehicle.VehicleNo,
                            vehicle.BeginDate.ToString("yyyy-MM-dd HH:mm:ss"), vehicle.EndDate.ToString("yyyy-MM-dd HH:mm:ss")));
                    }
                }
                // With no authorised vehicles the file is still written, with no lines, and any
                // file already at path is replaced.
                File.WriteAllText(path, text.ToString(), Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                new SysExceptInfo(ex).WriteExceptLogToTxt();
                return false;
            }
        }

        /// <summary>
        /// The columns are added in the order given, and their names become the header row when the
        /// table is saved.
        /// </summary>
        private static DataTable newTable(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column, typeof(string));
            }
            return table;
        }

        private static void saveWorkbook(string path, DataTable table)
        {
            // The existing file is deleted before saving, so a delete or save that throws is
            // reported by the caller's catch as false.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            MiniExcel.SaveAs(path, table);
        }
    }
}
