/*
 * Reads payment orders from the Tcc_OrderInfo table by order number. The constructor binds the
 * table for the base class and registers a delegate that re-reads a row by OrderNo. Two static
 * helpers each open a service for one call and dispose it in a finally block. One reads an order,
 * and the other passes an order to OptOneDataInfo with DataOptType.Update.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Db_Modelso.Lantalia;

namespace Db_Services.Tcc
{
    /// <summary>
    /// 订单信息Infobase,对象表增删改查
    /// </summary>
    public class Tcc_OrderInfoService : Base_Service
    {
        #region  关联数据库定义
        private Table<Tcc_OrderInfo> dataTableInfos;
        #endregion

        #region  静态方法
        /// <summary>
        /// 获得订单详细信息
        /// </summary>
        /// <param name="orderno"></param>
        /// <returns></returns>
        public static Tcc_OrderInfo ReadOrderInfo(string orderno)
        {
            // The service is disposed in finally, and an unknown order number returns null.
            Tcc_OrderInfoService tempService = new Tcc_OrderInfoService();
            try
            {
                return tempService.ReadOneInfo(orderno);
            }
            finally
            {
                tempService.Dispose();
            }
        }
        
        /// <summary>
        /// 更新订单信息
        /// </summary>
        /// <param name="orderInfo"></param>
        public static void SaveOrderInfo(Tcc_OrderInfo orderInfo)
        {
            Tcc_OrderInfoService tempService = new Tcc_OrderInfoService();
            try
            {
                // Any exception from this call propagates to the caller after the finally block
                // disposes the service.
                tempService.OptOneDataInfo(DataOptType.Update, orderInfo);
            }
            finally
            {
                tempService.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_OrderInfoService()
        {
            dataTableInfos = Db_Service.Tcc_OrderInfoTable;
            TableInfos = dataTableInfos;
            // 读取单行数据的委托
            ReadOneInfoDel = readOneInfoDelegateProc;
            this.TableName = "Tcc_OrderInfo";
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void InitConst()
        {
        }
        #region  数据库操作函数
        /// <summary>
        /// 单行数据读取的委托
        /// </summary>
        private Tcc_OrderInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Tcc_OrderInfo; otherwise the cast yields null, and reading
            // OrderNo then throws NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_OrderInfo).OrderNo);
        }

        /// <summary>
        /// 主键查询数据信息
        /// </summary>
        /// <param name="orderno"></param>
        /// <returns></returns>
        public Tcc_OrderInfo ReadOneInfo(string orderno)
        {
            Tcc_OrderInfo tempInfo = null;
            // String Equals becomes SQL equality and follows the database collation. Count and
            // First each query the table, and no match returns null.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.OrderNo.Equals(orderno));
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }
        #endregion
    }
}
