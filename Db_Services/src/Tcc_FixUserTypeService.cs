/*
 * Manages fixed-customer identity types keyed by CardTypeCode in the Tcc_FixUserTypeInfo table.
 * InitConst seeds the table from the constant items of kind "FixUserType" read through
 * Pub_ConstItemService, turns each item into a row and inserts them in one batch. Static helpers
 * open a throwaway service, read one name or the full list, and dispose the service in a finally
 * block. Single-row reads return null when the code is absent, and every list is sorted by
 * CardTypeCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 固定客户身份的定义
    /// </summary>
    public class Tcc_FixUserTypeService:Base_Service
    {
        #region 关联数据库定义
        
        /// <summary>
        /// This typed table is shared with the base class through TableInfos in the constructor,
        /// and every query here starts from it.
        /// </summary>
        private Table<Tcc_FixUserTypeInfo> dataTableInfos;
        
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_FixUserTypeService()
        {
            dataTableInfos = Db_Service.Tcc_FixUserTypeInfoTable;
            TableInfos = dataTableInfos;
            // 读取单行数据的委托
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_FixUserTypeInfo";
        }
        /// <summary>
        /// 初始化表数据
        /// </summary>
        public void InitConst()
        {
            Pub_ConstItemService pubConstItemService = new Pub_ConstItemService();
            // Each constant item becomes one row, with ItemCode as the card type code and ItemName
            // as its name. An empty item list yields an empty batch.
            List<Pub_ConstItemInfo> tempLstInfos = pubConstItemService.ReadInfoListByItemKind("FixUserType");
            pubConstItemService.Dispose();
            
            List<Tcc_FixUserTypeInfo> datas = new List<Tcc_FixUserTypeInfo>();
            foreach (Pub_ConstItemInfo p in tempLstInfos)
            { 
                datas.Add(new Tcc_FixUserTypeInfo(p.ItemCode, p.ItemName));
            }
            // No ClearData runs before this insert, unlike Tcc_GuideInfoService.InitConst, so the
            // rows are inserted alongside whatever the table already holds.
            OptBatchDataInfo(DataOptType.Insert, datas.AsQueryable());
        }

        /// <summary>
        /// 根据身份编码读取身份名称
        /// </summary>
        /// <param name="cardTypeCode">身份编码</param>
        public static string readUserTypeName(string cardTypeCode)
        {
            Tcc_FixUserTypeService tempService = new Tcc_FixUserTypeService();
            try
            {
                Tcc_FixUserTypeInfo fixUserTypeInfo = tempService.ReadOneInfo(cardTypeCode);
                // An unknown code gives null rather than an empty string, so callers must check
                // the result before using the name.
                if (fixUserTypeInfo == null)
                {
                    return null;
                }
                return fixUserTypeInfo.CardTypeName;
            }
            finally
            {
                tempService.Dispose();
            }
        }

        /// <summary>
        /// 读取固定客户身份列表
        /// </summary>
        public static List<Tcc_FixUserTypeInfo> readFixUserTypeList()
        {
            Tcc_FixUserTypeService tempService = new Tcc_FixUserTypeService();
            try
            {
                // ToList inside ReadAllInfoList materializes the rows before the finally block
                // disposes the service.
                List<Tcc_FixUserTypeInfo> lstTemp = tempService.ReadAllInfoList();
                return lstTemp;
            }
            finally
            {
                tempService.Dispose();
            }
        }
        #region 数据库操作函数

        /// <summary>
        /// 单行数据读取的委托
        /// </summary>
        private Tcc_FixUserTypeInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Tcc_FixUserTypeInfo; any other object makes the cast null,
            // and reading CardTypeCode then throws NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_FixUserTypeInfo).CardTypeCode);
        }

        /// <summary>
        /// 主键查询数据信息
        /// </summary>
        public Tcc_FixUserTypeInfo ReadOneInfo(string cardTypeCode)
        {
            Tcc_FixUserTypeInfo tempInfo = null;
            // String Equals translates to SQL equality, so matching follows the database
            // collation. Count and First each run a query, and no match returns null.
            var dataInfos = dataTableInfos.Where(dataInfo => dataInfo.CardTypeCode.Equals(cardTypeCode));
            if (dataInfos.Count() > 0)
            {
                tempInfo = dataInfos.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 读取信息列表
        /// </summary>
        public List<Tcc_FixUserTypeInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有数据的信息
        /// </summary>
        public IQueryable<Tcc_FixUserTypeInfo> ReadAllInfoQueryable()
        {
            return dataTableInfos.OrderBy(dataInfo => dataInfo.CardTypeCode);
        }

        /// <summary>
        /// 按使用状态读取信息列表
        /// </summary>
        public List<Tcc_FixUserTypeInfo> ReadInfoListByUseState(bool useState)
        {
            // Passing true returns only rows whose UseState is true, and false returns only those
            // whose UseState is false, each sorted by code.
            var tempDatas = dataTableInfos.Where(dataInfo => dataInfo.UseState == useState).OrderBy(dataInfo => dataInfo.CardTypeCode);
            return tempDatas.ToList();
        }
        #endregion
    }
}
