/*
 * The SQL that OptDayTotal_Thread runs once before its daily totals. The totals are made per area
 * (AreaID = {n} in every query), so an entry/exit or central-charge row still to be totalled that
 * carries no area (an offline record whose exit lane is unknown keeps Guid.Empty) would never be
 * counted: such rows are put in the big area (Tcc_AreaInfoService.ReadAreaInfo, the caller's
 * location). The SQL names the big area by the same rule as ReadOneAreaInfo, so it carries no value.
 */
using Db_Models;

namespace DallaVia
{
    public static class LoginHelper
    {
        //未分区域的待汇总记录归入大区域
        public static string InitOptSql(Tcc_AreaInfo location)
        {
            string bigArea = "(Select Top 1 AreaID From Tcc_AreaInfo Where BigAreaL = 1 Order By AreaName)";
            string noArea = "(AreaID Is Null Or AreaID = '00000000-0000-0000-0000-000000000000') and TotalFlat <> 1";
            return "Update Report_VehicleInOutInfo Set AreaID = " + bigArea + " Where " + noArea + "; " +
                   "Update Report_CenterChargeInfo Set AreaID = " + bigArea + " Where " + noArea;
        }
    }
}
