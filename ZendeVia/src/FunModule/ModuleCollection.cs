/*
 * Holds static lookup tables that map six-character menu codes to fully qualified screen type
 * names, with three-character codes mapped to null to act as group entries over the codes sharing
 * their prefix. Both dictionaries stay null until their Init method runs, so a caller must invoke
 * InitModuleCollection or InitQuickModuleCollection before reading module or quickmodule. Each
 * Init replaces its dictionary with a new one rather than adding to the old one. ShortViewList is
 * a fixed array of codes, every one of which is a key in the full dictionary.
 */
using System.Collections.Generic;
using Db_Services;
using Db_Models;

namespace ZendeVia.FunModule
{
    public class ModuleCollection
    {
        /// <summary>
        /// Full menu table, filled by InitModuleCollection; a value of null marks a group entry,
        /// and any other value is a type name stored as a string, so the compiler does not check it
        /// against a real type.
        /// </summary>
        public static Dictionary<string,string> module;
        /// <summary>
        /// Quick menu table, filled by InitQuickModuleCollection. A code present in both tables can
        /// map to different type names, for example 002008, so a lookup must go to the
        /// table the code came from.
        /// </summary>
        public static Dictionary<string,string> quickmodule;

        /// <summary>
        /// Twenty-two screen codes with no group codes among them. All are keys in module, but
        /// 002010 is absent from quickmodule, so resolving these codes against the quick table can
        /// miss.
        /// </summary>
        public static string[] ShortViewList = new string[] { "000001", "001005", "001002", "002013", "002005", "002001", "002006", "002007", "002008", "002004", "004001", "002012", "004008", "002015", "002010", "005002", "005007", "005017", "005014", "005006", "005004", "005013" };


        /// <summary>
        /// Builds a new full dictionary on every call, so entries added to the previous one by
        /// other code are lost.
        /// </summary>
        public static void InitModuleCollection()
        {
            // Add throws ArgumentException on a repeated key, so adding a code twice below fails
            // the whole initialisation and leaves module holding only the entries before it.
            module = new Dictionary<string, string>();
            // Group entries carry null as their value, so code reading this table must check for
            // null before treating a value as a type name.
            module.Add("000", null);
            module.Add("000001","ZendeVia.FormTccOnLine");
            module.Add("001", null);
            module.Add("001002", "ZendeVia.DataOpt.Data_ManagerForm");
            module.Add("001003", "ZendeVia.Form_Pub_DeptInfo");
            module.Add("001004", "ZendeVia.Form_Pub_RoleInfo");
            module.Add("001006", "ZendeVia.PubNew.Form_Pub_ShortCut");
            module.Add("001008", "ZendeVia.Sys.Form_Sys_ParamConfig");
            module.Add("001005", "ZendeVia.Form_Pub_OptInfo");
            module.Add("001007", "ZendeVia.Report.Form_Report_SysLogInfo");
            module.Add("002", null);
            module.Add("002001", "ZendeVia.Form_Tcc_WorkstationInfo");
            module.Add("002003", "ZendeVia.Form_Tcc_TempUserTypeInfo");
            module.Add("002004", "ZendeVia.Form_Tcc_GeneralInfo");
            module.Add("002005", "ZendeVia.Form_Tcc_AreaInfo");
            module.Add("002006", "ZendeVia.TccNew.Form_Tcc_DeviceForm");
            module.Add("002007", "ZendeVia.Form_Tcc_ChannelInfo");
            module.Add("002008", "ZendeVia.TccNew.Form_Tcc_ChargeInfoForm");
            module.Add("002009", "ZendeVia.Form_Tcc_UserAreaCharge");
            module.Add("002010", "ZendeVia.Form_Tcc_CenterCharge");
            module.Add("002011", "ZendeVia.Form_Tcc_SpecialVehicleInfo");
            module.Add("002012", "ZendeVia.Tcc.Form_Tcc_ReadVehicleNo");
            module.Add("002013", "ZendeVia.TccNew.Form_Tcc_LedDebug");
            module.Add("002014", "ZendeVia.Tcc.Form_GetOffLineRecord");
            module.Add("002015", "ZendeVia.Tcc.Form_Tcc_Discount");
            module.Add("002016", "ZendeVia.Form_Tcc_CenterChargeSet");
            module.Add("004", null);
            module.Add("004001", "ZendeVia.Form_Tcc_VehicleInfoForm");
            module.Add("004004", "ZendeVia.Form_Pub_UseBaseInfo");
            module.Add("004005", "ZendeVia.Tcc.Form_Tcc_VehicleInfoBatchForm");
            module.Add("004006", "ZendeVia.Tcc.Form_VehicleAllInOne");
            module.Add("004008", "ZendeVia.Tcc.Form_Tcc_BlackVehicleInfo");
            module.Add("005", null);
            module.Add("005001", "ZendeVia.Report.Form_Report_AccChangeInfo");
            module.Add("005002", "ZendeVia.Report.Form_Report_VehicleInOutSql");
            module.Add("005003", "ZendeVia.Report.Form_Report_CenterChargeInfo");
            module.Add("005004", "ZendeVia.Report.Form_Report_ChangeClass");
            module.Add("005005", "ZendeVia.Report.Form_Report_OptDayTotalInfo");
            module.Add("005006", "ZendeVia.Report.Form_Report_VehicleTerm");
            module.Add("005007", "ZendeVia.Report.Form_Report_VehicleInInfo");
            module.Add("005008", "ZendeVia.Report.Form_Report_OverdueVehicleInfo");
            module.Add("005009", "ZendeVia.Report.Form_Report_LossOptLogInfo");
            module.Add("005010", "ZendeVia.Report.Form_Report_VehicleInfo");
            module.Add("005011", "ZendeVia.Report.Form_Report_VehicleDownload");
            module.Add("005012", "ZendeVia.Report.Form_Report_DeviceLogInfo");
            module.Add("005013", "ZendeVia.Report.Form_Report_DiscountInfo");
            module.Add("005014", "ZendeVia.Report.Form_Report_OnePMInfo");
            module.Add("005015", "ZendeVia.Report.Form_Report_NovelRecord");
            module.Add("005016", "ZendeVia.Report.Form_Report_VehicleInOutRecord");
            module.Add("005017", "ZendeVia.Report.Form_Report_Deny");
            module.Add("005018", "ZendeVia.Report.Form_Report_Handing");
            module.Add("005019", "ZendeVia.Report.Form_Report_BackCard");
            // These three codes are added after the 005 block, so the entries are not grouped by
            // prefix in the order they are added.
            module.Add("003002", "ZendeVia.Report.Form_Report_VisitorInfo");
            module.Add("004002", "ZendeVia.Report.Form_Report_RobotPayForm");
            module.Add("004003", "ZendeVia.Report.Form_Report_VehiclePass");
            module.Add("005020", "ZendeVia.Report.Form_Report_EtcPayInfo");
            module.Add("005021", "ZendeVia.Report.Form_Report_OfflineIoInfo");
        }

        /// <summary>
        /// Builds the shorter quick menu as a separate dictionary. It has the same null-for-group
        /// convention as the full menu and the same rule that a duplicate key throws.
        /// </summary>
        public static void InitQuickModuleCollection()
        {
            quickmodule = new Dictionary<string, string>();
            // Group entries here are 001, 002, 004 and 005, although 000001 is also added under
            // this table.
            quickmodule.Add("001", null);
            quickmodule.Add("000001", "ZendeVia.FormTccOnLine");
            quickmodule.Add("001002", "ZendeVia.DataOpt.Data_ManagerForm");
            quickmodule.Add("001005", "ZendeVia.Form_Pub_OptInfo");
            quickmodule.Add("002", null);
            quickmodule.Add("002001", "ZendeVia.Form_Tcc_WorkstationInfo");
            quickmodule.Add("002004", "ZendeVia.Form_Tcc_GeneralInfo");
            quickmodule.Add("002005", "ZendeVia.Form_Tcc_AreaInfo");
            quickmodule.Add("002006", "ZendeVia.TccNew.Form_Tcc_DeviceForm");
            quickmodule.Add("002007", "ZendeVia.Form_Tcc_ChannelInfo");
            quickmodule.Add("002008", "ZendeVia.Form_Tcc_ChargeInfo");
            quickmodule.Add("002015", "ZendeVia.Tcc.Form_Tcc_Discount");
            // 002019 exists only in the quick table, where it takes the type name that the full
            // table gives to 002008.
            quickmodule.Add("002019", "ZendeVia.TccNew.Form_Tcc_ChargeInfoForm");
            quickmodule.Add("002012", "ZendeVia.Tcc.Form_Tcc_ReadVehicleNo");
            quickmodule.Add("002013", "ZendeVia.TccNew.Form_Tcc_LedDebug");

            quickmodule.Add("004", null);
            quickmodule.Add("004001", "ZendeVia.Form_Tcc_VehicleInfoForm");
            quickmodule.Add("004008", "ZendeVia.Tcc.Form_Tcc_BlackVehicleInfo");

            quickmodule.Add("005", null);
            quickmodule.Add("005001", "ZendeVia.Report.Form_Report_AccChangeInfo");
            quickmodule.Add("005002", "ZendeVia.Report.Form_Report_VehicleInOutSql");
            quickmodule.Add("005003", "ZendeVia.Report.Form_Report_CenterChargeInfo");
            quickmodule.Add("005004", "ZendeVia.Report.Form_Report_ChangeClass");
            quickmodule.Add("005006", "ZendeVia.Report.Form_Report_VehicleTerm");
            quickmodule.Add("005007", "ZendeVia.Report.Form_Report_VehicleInInfo");
            quickmodule.Add("005014", "ZendeVia.Report.Form_Report_OnePMInfo");
            quickmodule.Add("005013", "ZendeVia.Report.Form_Report_DiscountInfo");
            quickmodule.Add("005017", "ZendeVia.Report.Form_Report_Deny");
            // 005020 is the last code in both tables and maps to the same type name in each.
            quickmodule.Add("005020", "ZendeVia.Report.Form_Report_EtcPayInfo");
        }
    }
}
