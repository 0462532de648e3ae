/*
 * Maps an entity type T to a newly built data service for it, chosen by T's simple type name.
 * GetService reads the first three characters of that name and hands off to GetPubService,
 * GetTccService or GetReportService. Each of these matches the full name against its own list and
 * calls the matching service's parameterless constructor. No state is kept: every call builds a
 * new service object and returns it as object, so callers cast it to the service class they
 * expect. A name with no entry yields null.
 */
using Db_Models;
using Db_Modelso.Lantalia;
using Db_Services.Tcc;
using Db_Services.Report;

namespace Db_Services
{
    /// <summary>
    /// 数据服务的提供类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Data_Provide<T>
    {
        /// <summary>
        /// 获取程序对象的Service
        /// </summary>
        /// <returns></returns>
        public static object GetService()
        {
            object result = null;
            // typeof(T).Name is the simple name, without namespace or enclosing type, so two
            // entity classes with the same name in different namespaces map to the same service.
            string objName = typeof(T).Name;
            // The prefix is case-sensitive: for Tcc_VehicleInfo it is "Tcc", for Report_SysLogInfo
            // it is "Rep". A type name shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException instead of returning null.
            string nameType = objName.Substring(0, 3);
            // Any other prefix leaves result null. So does a known prefix whose full name has no
            // entry in the matching method.
            switch (nameType)
            {
                case "Pub":
                    result = GetPubService();
                    break;
                case "Tcc":
                    result = GetTccService();
                    break;
                case "Rep":
                    result = GetReportService();
                    break;
            }

            return result;
        }

        /// <summary>
        /// 加载Pub数据存储服务
        /// </summary>
        /// <returns></returns>
        public static object GetPubService()
        {
            // Matching is on the whole name, so an entity that has a table in Db_Service but no
            // case here, such as Pub_OptLoginStatus, falls through and yields null.
            object result = null;
            string objName = typeof(T).Name;
            switch (objName)
            {
                // Some service class names drop the entity's Info suffix (Pub_ConstItemService)
                // and others keep it (Pub_RoleInfoService). Each pair therefore has to be spelled
                // out and cannot be derived from the entity name.
                case "Pub_ConstItemInfo":
                    result = new Pub_ConstItemService();
                    break;
                case "Pub_FunModuleInfo":
                    result = new Pub_FunModuleService();
                    break;
                case "Pub_RoleInfo":
                    result = new Pub_RoleInfoService();
                    break;
                case "Pub_RolePurviewInfo":
                    result = new Pub_RolePurviewService();
                    break;
                case "Pub_OptInfo":
                    result = new Pub_OptInfoService();
                    break;
                case "Pub_OrganInfo":
                    result = new Pub_OrganInfoService();
                    break;
                case "Pub_DeptInfo":
                    result = new Pub_DeptInfoService();
                    break;
                case "Pub_UseBaseInfo":
                    result = new Pub_UseBaseInfoService();
                    break;
                case "Pub_ProjectSetInfo":
                    result = new Pub_ProjectSetService();
                    break;
                case "Pub_DataColumnInfo":
                    result = new Pub_DataColumnService();
                    break;
                case "Pub_SysShortcutInfo":
                    result = new Pub_SysShortcutService();
                    break;
                case "Pub_SysDbMngInfo":
                    result = new Pub_SysDbMngService();
                    break;
            }

            // Each call returns a new service instance, so nothing is shared between callers
            // through this class.
            return result;
        }

        /// <summary>
        /// 加载Tcc数据存储服务
        /// </summary>
        /// <returns></returns>
        public static object GetTccService()
        {
            object result = null;
            string objName = typeof(T).Name;
            switch (objName)
            {
                case "Tcc_VehicleInfo":
                    result = new Tcc_VehicleInfoService();
                    break;
                case "Tcc_VehiclePurviewInfo":
                    result = new Tcc_VehiclePurviewService();
                    break;
                case "Tcc_FixUserTypeInfo":
                    result = new Tcc_FixUserTypeService();
                    break;
                case "Tcc_TempUserTypeInfo":
                    result = new Tcc_TempUserTypeService();
                    break;
                case "Tcc_TempUserPurviewInfo":
                    result = new Tcc_TempUserPurviewService();
                    break;
                case "Tcc_ChargeInfo":
                    result = new Tcc_ChargeInfoService();
                    break;
                // Tcc_UserAreaCharge and Tcc_UserAreaCharge_C are separate entries. The switch
                // compares exact strings, so the shorter name never matches the longer one.
                case "Tcc_UserAreaCharge":
                    result = new Tcc_UserAreaChargeService();
                    break;
                case "Tcc_UserAreaCharge_C":
                    result = new Tcc_UserAreaChargeCService();
                    break;
                case "Tcc_GeneralInfo":
                    result = new Tcc_GeneralInfoService();
                    break;
                case "Tcc_AreaInfo":
                    result = new Tcc_AreaInfoService();
                    break;
                case "Tcc_WorkstationInfo":
                    result = new Tcc_WorkstationInfoService();
                    break;
                case "Tcc_DeviceInfo":
                    result = new Tcc_DeviceInfoService();
                    break;
                case "Tcc_DeviceParamInfo":
                    result = new Tcc_DeviceParamService();
                    break;
                case "Tcc_CommandDataInfo":
                    result = new Tcc_CommandDataInfoService();
                    break;
                case "Tcc_ChannelInfo":
                    result = new Tcc_ChannelInfoService();
                    break;
                case "Tcc_ChannelDeviceInfo":
                    result = new Tcc_ChannelDeviceService();
                    break;
                case "Tcc_SpecialVehicleInfo":
                    result = new Tcc_SpecialVehicleService();
                    break;
                case "Tcc_TwofourCharge":
                    result = new Tcc_TwofourChargeService();
                    break;
                case "Tcc_FlowBackDataInfo":
                    result = new Tcc_FlowBackDataInfoService();
                    break;
                case "Tcc_OnePMVehicleInfo":
                    result = new Tcc_OnePMVehicleInfoService();
                    break;
                case "Tcc_GuideInfo":
                    result = new Tcc_GuideInfoService();
                    break;
                case "Tcc_OrderInfo":
                    result = new Tcc_OrderInfoService();
                    break;
                case "Tcc_MonthChargeRule":
                    result = new Tcc_MonthChargeRuleService();
                    break;
                case "Tcc_VisitorInfo":
                    result = new Tcc_VisitorInfoService();
                    break;
            }

            return result;
        }

        /// <summary>
        /// 加载报表数据存储服务
        /// </summary>
        /// <returns></returns>
        public static object GetReportService()
        {
            // GetService sends every name starting with "Rep" here, so a name that begins with Rep
            // but is not listed below returns null.
            object result = null;
            string objName = typeof(T).Name;
            switch (objName)
            {
                case "Report_AccChangeInfo":
                    result = new Report_AccChangeService();
                    break;
                case "Report_LossOptLogInfo":
                    result = new Report_LossOptLogInfoService();
                    break;
                case "Report_VehicleInInfo":
                    result = new Report_VehicleInService();
                    break;
                case "Report_VehicleInOutInfo":
                    result = new Report_VehicleInOutService();
                    break;
                // This entry maps to a class whose name ends in ServiceHis, while the other
                // entries end in Service.
                case "Report_VehicleInOutInfoHis":
                    result = new Report_VehicleInOutServiceHis();
                    break;
                case "Report_CenterChargeInfo":
                    result = new Report_CenterChargeService();
                    break;
                case "Report_OptDayTotalInfo":
                    result = new Report_OptDayTotalService();
                    break;
                case "Report_ChangeClassInfo":
                    result = new Report_ChangeClassService();
                    break;
                case "Report_OfflineIoInfo":
                    result = new Report_OfflineIoService();
                    break;
                case "Report_DeviceLogInfo":
                    result = new Report_DeviceLogInfoService();
                    break;
                case "Report_SysLogInfo":
                    result = new Report_SysLogService();
                    break;
                case "Report_Discount":
                    result = new Report_DiscountService();
                    break;
                case "Report_NovelRecord":
                    result = new Report_NovelRecordService();
                    break;
                case "Report_EtcPayInfo":
                    result = new Report_EtcPayInfoService();
                    break;
            }

            // Null means no mapping, and GetService passes it on unchanged.
            return result;
        }
    }
}
