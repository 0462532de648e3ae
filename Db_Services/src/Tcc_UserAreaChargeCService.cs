/*
 * Reads area charge configuration rows (Tcc_UserAreaCharge_C) by record ID or by card type and
 * area, or as lists filtered by card type, area or charge ID. The static helper creates a service,
 * returns an area's rows sorted by CardTypeCode and disposes the service in finally. Single reads
 * return the first match or null. List reads are ordered and run at once through ToList.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 区域费率配置表
    /// </summary>
    public class Tcc_UserAreaChargeCService : Base_Service
    {
        /// <summary>
        /// 区域费率配置
        /// </summary>
        private System.Data.Linq.Table<Tcc_UserAreaCharge_C> dataTableInfos;

        /// <summary>
        /// An area with no rows gives an empty list, not null.
        /// </summary>
        static public List<Tcc_UserAreaCharge_C> ReadUserAreaChargeList(Guid areaID)
        {
            Tcc_UserAreaChargeCService service = new Tcc_UserAreaChargeCService();
            try
            {
                return service.ReadInfoListByAreaID(areaID);
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_UserAreaChargeCService()
        {
            // 数据表
            dataTableInfos = Db_Service.Tcc_UserAreaChargeCTable;
            this.TableInfos = dataTableInfos;   //合约用户基类只能处理TableInfos结构的数据类型

            this.ReadOneInfoDel = this.readOneInfoDelegateProc;   // 记录读取委托函数

            this.TableName = "Tcc_UserAreaCharge_C";
        }

        /// <summary>
        /// 初始化相关参数
        /// </summary>
        public void InitConst()
        {
        }

        /// <summary>
        /// Unlike the plain as-and-dereference pattern, this returns null for a null or wrongly
        /// typed argument instead of throwing. Otherwise it reads the row again by RecordID.
        /// </summary>
        private Tcc_UserAreaCharge_C readOneInfoDelegateProc(object dataInfo)
        {
            Tcc_UserAreaCharge_C tmpInfo = dataInfo as Tcc_UserAreaCharge_C;
            if (tmpInfo != null)
            {
                return this.ReadOneInfo(tmpInfo.RecordID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 读取一个区域费率配置
        /// </summary>
        /// <returns></returns>
        public Tcc_UserAreaCharge_C ReadOneInfo(Guid recordID)
        {
            Tcc_UserAreaCharge_C dataInfo = null;
            // Count() and First() each send the query, so a hit costs two reads.
            var readQuery = from strInfo in dataTableInfos
                            where strInfo.RecordID.Equals(recordID)
                            select strInfo;

            // 如果查到数据
            if (readQuery.Count() > 0)
            {
                dataInfo = readQuery.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 读取一个区域费率配置
        /// </summary>
        /// <returns></returns>
        public Tcc_UserAreaCharge_C ReadOneInfo(string cardType,Guid areaID)
        {
            Tcc_UserAreaCharge_C dataInfo = null;
            // Matches on the pair of CardTypeCode and AreaID. If several rows share the pair,
            // First() takes one with no defined order.
            var readQuery = from strInfo in dataTableInfos
                            where strInfo.CardTypeCode.Equals(cardType) && strInfo.AreaID.Equals(areaID)
                            select strInfo;

            // 如果查到数据
            if (readQuery.Count() > 0)
            {
                dataInfo = readQuery.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 读取一个区域费率配置
        /// </summary>
        /// <returns></returns>
        public Tcc_UserAreaCharge_C ReadOneInfo(Guid chargeID, string cardType, Guid areaID)
        {
            Tcc_UserAreaCharge_C dataInfo = null;
            // Finds a row with the same card type and area whose ChargeID differs from chargeID,
            // so a row carrying chargeID itself is never returned. Example: rows (A, area1, c1)
            // and (A, area1, c2) with chargeID c1 give the c2 row, while the c1 row alone gives
            // null.
            var readQuery = from strInfo in dataTableInfos
                            where strInfo.CardTypeCode.Equals(cardType) && strInfo.AreaID.Equals(areaID) && !strInfo.ChargeID.Equals(chargeID)
                            select strInfo;

            // 如果查到数据
            if (readQuery.Count() > 0)
            {
                dataInfo = readQuery.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 读取区域费率配置表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Tcc_UserAreaCharge_C> ReadAllInfoList()
        {
            // Runs the CardTypeCode-ordered query from ReadAllInfoQueryable and loads every row.
            return this.ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取区域费率配置列表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Tcc_UserAreaCharge_C> ReadAllInfoQueryable()
        {
            var readQuery = from dataInfo in dataTableInfos
                            orderby dataInfo.CardTypeCode
                            select dataInfo;

            return readQuery;
        }

        /// <summary>
        /// 读取区域费率配置列表
        /// </summary>
        /// <returns></returns>
        public List<Tcc_UserAreaCharge_C> ReadInfoListByCardType(string cardType)
        {
            // Lists all rows for one card type across areas, ordered by AreaID.
            var readQuery = from dataInfo in dataTableInfos
                            where dataInfo.CardTypeCode.Equals(cardType)
                            orderby dataInfo.AreaID
                            select dataInfo;

            return readQuery.ToList<Tcc_UserAreaCharge_C>();
        }

        /// <summary>
        /// 读取区域费率配置列表
        /// </summary>
        /// <returns></returns>
        public List<Tcc_UserAreaCharge_C> ReadInfoListByAreaID(Guid areaID)
        {
            // The static ReadUserAreaChargeList helper uses this same query.
            var readQuery = from dataInfo in dataTableInfos
                            where dataInfo.AreaID.Equals(areaID)
                            orderby dataInfo.CardTypeCode
                            select dataInfo;

            return readQuery.ToList<Tcc_UserAreaCharge_C>();
        }

        /// <summary>
        /// 读取区域费率配置列表
        /// </summary>
        /// <returns></returns>
        public List<Tcc_UserAreaCharge_C> ReadInfoListByChargeID(Guid chargeID)
        {
            // Lists every row linked to one charge ID, ordered by CardTypeCode. No match gives an
            // empty list.
            var readQuery = from dataInfo in dataTableInfos
                            where dataInfo.ChargeID.Equals(chargeID)
                            orderby dataInfo.CardTypeCode
                            select dataInfo;

            return readQuery.ToList<Tcc_UserAreaCharge_C>();
        }
    }
}
