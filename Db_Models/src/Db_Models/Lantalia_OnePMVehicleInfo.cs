/*
 * Maps the Tcc_OnePMVehicleInfo table, one row per plate number, holding the card type code, a
 * payment deadline and a paid flag. The three-argument constructor fills the plate number, card
 * type and deadline, and starts the record as unpaid. The parameterless constructor leaves the
 * deadline at its default.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace Db_Models
{
    /// <summary>
    /// 0-1点所属车辆
    /// </summary>
    [Table (Name="Tcc_OnePMVehicleInfo")]
    public class Tcc_OnePMVehicleInfo
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Tcc_OnePMVehicleInfo()
        {
            
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="vehicleNo" vehicleType="string">车牌号</param>
        /// <param name="cardTypeCode" vehicleType="string">卡类型编码</param>
        /// <param name="payEndTime" vehicleType="string">付款截止时间</param>
        public Tcc_OnePMVehicleInfo(string vehicleNo, string cardTypeCode, DateTime payEndTime)
        {
            this.vehicleNo = vehicleNo;
            this.cardTypeCode = cardTypeCode;
            this.payEndTime = payEndTime;
            // bool already defaults to false; setting it here states plainly that a newly built
            // record counts as not yet paid.
            paySign = false;
        }

        /// <summary>
        /// VehicleNo is the primary key, so the table holds at most one row per plate. The
        /// constructor stores whatever it is given, including null.
        /// </summary>
        string vehicleNo = string.Empty;
        /// <summary>
        /// 车牌号
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)", IsPrimaryKey = true)]
        public string VehicleNo
        {
            set { vehicleNo = value; }
            get { return vehicleNo; }
        }

        string cardTypeCode = "";
        /// <summary>
        /// 卡类型编码
        /// </summary>
        [Column(Storage = "cardTypeCode", DbType = "varchar(32) Not Null")]
        public string CardTypeCode
        {
            set { cardTypeCode = value; }
            get { return cardTypeCode; }
        }

        /// <summary>
        /// After the parameterless constructor this is DateTime.MinValue (year 1). That is below
        /// the lowest value a SQL Server DateTime column accepts (year 1753), so it must be
        /// assigned before the row is saved.
        /// </summary>
        DateTime payEndTime;
        /// <summary>
        /// 月卡付款截止时间
        /// </summary>
        [Column(Storage = "payEndTime", DbType = "DateTime Not Null")]
        public DateTime PayEndTime
        {
            set { payEndTime = value; }
            get { return payEndTime; }
        }

        bool paySign;
        /// <summary>
        /// 月卡是否已交费
        /// </summary>
        [Column(Storage = "paySign", DbType = "bit")]
        public bool PaySign
        {
            set { paySign = value; }
            get { return paySign; }
        }

        string remark = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
