namespace Db_Services
{
    /// <summary>
    /// 车辆使用状态代码(Tcc_VehicleInfo.UseState，常量项VehicleState)
    /// </summary>
    public static class DemoBaseInfo
    {
        /// <summary>
        /// 01 正常(已授权)
        /// </summary>
        public const string VehicleState01_Authorized = "01";
        /// <summary>
        /// 03 未使用
        /// </summary>
        public const string VehicleState03_Exhaustion = "03";
        /// <summary>
        /// 04 黑名单(未授权)
        /// </summary>
        public const string VehicleState04_Unauthorized = "04";
    }
}
