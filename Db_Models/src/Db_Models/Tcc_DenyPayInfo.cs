/*
 * One payment line of a monthly vehicle whose term is extended while it is parked: the vehicle, its
 * in-lot record, the fee for the overdue time and the time span charged. Form_Tcc_VehicleInfo_Deny
 * builds one per vehicle and hands the list to the payment dialog. Not mapped to a table.
 */
using System;

namespace Db_Models
{
    /// <summary>
    /// 延期缴费明细
    /// </summary>
    public class Tcc_DenyPayInfo
    {
        public Tcc_DenyPayInfo()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vehicleInfo">车辆信息</param>
        /// <param name="vehicleInInfo">场内记录</param>
        /// <param name="overMoney">超期费用</param>
        /// <param name="enterTime">计费起始时间</param>
        /// <param name="outTime">计费截止时间</param>
        public Tcc_DenyPayInfo(Tcc_VehicleInfo vehicleInfo, Report_VehicleInInfo vehicleInInfo, decimal overMoney, DateTime enterTime, DateTime outTime)
        {
            this.VehicleInfo = vehicleInfo;
            this.VehicleInInfo = vehicleInInfo;
            this.OverMoney = overMoney;
            this.EnterTime = enterTime;
            this.OutTime = outTime;
        }

        /// <summary>
        /// 车辆信息
        /// </summary>
        public Tcc_VehicleInfo VehicleInfo { get; set; }

        /// <summary>
        /// 场内记录
        /// </summary>
        public Report_VehicleInInfo VehicleInInfo { get; set; }

        /// <summary>
        /// 超期费用
        /// </summary>
        public decimal OverMoney { get; set; }

        /// <summary>
        /// 计费起始时间
        /// </summary>
        public DateTime EnterTime { get; set; }

        /// <summary>
        /// 计费截止时间
        /// </summary>
        public DateTime OutTime { get; set; }
    }
}
