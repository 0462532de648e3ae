/*
 * Maps the Tcc_TwofourCharge table, which holds one settlement per plate number: the settlement
 * time, a whole-number amount and a remark. The three-argument constructor fills everything but
 * the remark, which starts as an empty string.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace Db_Models
{
    [Table (Name="Tcc_TwofourCharge")]
    public class Tcc_TwofourCharge
    {
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public Tcc_TwofourCharge() { }

        /// <summary>
        /// 初始化结构体
        /// </summary>
        /// <param name="vehicleNo" vehicleType="String">车牌号</param>
        /// <param name="chargeTime" vehicleType="DateTime">结算时间</param>
        /// <param name="money" vehicleType="int">结算金额</param>
        public Tcc_TwofourCharge(string vehicleNo, DateTime chargeTime, int money)
        {
            this.vehicleNo = vehicleNo;
            this.chargeTime = chargeTime;
            // The amount is an int stored in an "int Not Null" column, so fractional amounts
            // cannot be kept.
            this.chargeMoney = money;
        }

        /// <summary>
        /// The plate number is the primary key. Inserting a second row for the same plate would
        /// break the key, so a later settlement must update the existing row.
        /// </summary>
        private string vehicleNo;
        /// <summary>
        /// 车牌号
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)", IsPrimaryKey = true)]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        private DateTime chargeTime;
        /// <summary>
        /// 结算时间
        /// </summary>
        [Column(Storage = "chargeTime", DbType = "DateTime Not Null")]
        public DateTime ChargeTime
        {
            get { return chargeTime; }
            set { chargeTime = value; }
        }

        private int chargeMoney;
        /// <summary>
        /// 结算金额
        /// </summary>
        [Column(Storage = "chargeMoney", DbType = "int Not Null")]
        public int ChargeMoney
        {
            get { return chargeMoney; }
            set { chargeMoney = value; }
        }

        /// <summary>
        /// The empty-string initializer keeps Remark non-null for objects built by either
        /// constructor.
        /// </summary>
        private string remark ="";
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
