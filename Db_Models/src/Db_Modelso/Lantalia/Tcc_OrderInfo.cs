/*
 * Maps a central cashier payment order to the Tcc_OrderInfo table through LINQ to SQL, linking a
 * plate and entry time to the amount owed, the amount paid, payment state, method and time, and a
 * bank trade number. The class declares no constructor, so every field, the key included, starts
 * at its default and must be set by the caller before insert.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Modelso.Lantalia
{
    /// <summary>
    ///中央收费处订单表
    /// </summary>
    [Table(Name = "Tcc_OrderInfo")]
    public class Tcc_OrderInfo
    {
        #region 成员变量

        /// <summary>
        /// 订单号
        /// </summary>
        private string orderNo;

        /// <summary>
        /// 车牌号
        /// </summary>
        private string vehicleNo;

        /// <summary>
        /// 订单金额
        /// </summary>
        private int orderMoney;

        /// <summary>
        /// 实缴金额
        /// </summary>
        private int sfMoney;

        /// <summary>
        /// 车辆入场时间
        /// </summary>
        private DateTime inTime;


        /// <summary>
        /// 生成订单时间
        /// </summary>
        private DateTime chargeTime;

   
        /// <summary>
        /// 支付状态
        /// </summary>
        private int payState;

        /// <summary>
        /// 支付方式
        /// </summary>
        private int zfType;

        /// <summary>
        /// 订单类型
        /// 1,预缴服务 2,小区巡更停费，3月卡续期，4,预收费缴费，5,电子支付，6,行为车收费
        /// </summary>
        private int orderType;
       
        /// <summary>
        /// 支付时间
        /// </summary>
        private DateTime payTime;

        /// <summary>
        /// 银联交易号
        /// </summary>
        private string tradeNo;
        
        #endregion

        #region 构造函数

        #endregion

        #region 封装

        /// <summary>
        /// OrderNo is a caller-supplied string key of up to 32 characters; inserting the same order
        /// number twice fails on the primary key.
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "orderNo", DbType = "varchar(32)")]
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }


        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }


        /// <summary>
        /// OrderMoney and SfMoney are plain ints with no unit fixed here, and nothing in this class
        /// checks that the paid amount matches the order amount.
        /// </summary>
        [Column(Storage = "orderMoney", DbType = "Int")]
        public int OrderMoney
        {
            get { return orderMoney; }
            set { orderMoney = value; }
        }


        [Column(Storage = "sfMoney", DbType = "Int")]
        public int SfMoney
        {
            get { return sfMoney; }
            set { sfMoney = value; }
        }

        /// <summary>
        /// InTime, ChargeTime and PayTime are non-nullable, so even an unpaid order needs a PayTime
        /// inside the SQL datetime range, since the default DateTime.MinValue lies below it.
        /// </summary>
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return inTime; }
            set { inTime = value; }
        }

        [Column(Storage = "chargeTime", DbType = "DateTime")]
        public DateTime ChargeTime
        {
            get { return chargeTime; }
            set { chargeTime = value; }
        }

       
        /// <summary>
        /// PayState and ZfType are stored as raw ints; this class gives no meaning to their values.
        /// </summary>
        [Column(Storage = "payState", DbType = "Int")]
        public int PayState
        {
            get { return payState; }
            set { payState = value; }
        }

        [Column(Storage = "zfType", DbType = "Int")]
        public int ZfType
        {
            get { return zfType; }
            set { zfType = value; }
        }

        /// <summary>
        /// OrderType takes one of the numeric codes listed on its field, but nothing here restricts
        /// it to those codes.
        /// </summary>
        [Column(Storage = "orderType", DbType = "Int")]
        public int OrderType
        {
            get { return orderType; }
            set { orderType = value; }
        }


        [Column(Storage = "payTime", DbType = "DateTime")]
        public DateTime PayTime
        {
            get { return payTime; }
            set { payTime = value; }
        }

        [Column(Storage = "tradeNo", DbType = "varchar(32)")]
        public string TradeNo
        {
            get { return tradeNo; }
            set { tradeNo = value; }
        }
        #endregion
    }
}
