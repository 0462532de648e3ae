/*
 * Reads charge parameter rows from the Tcc_ChargeInfo table through LINQ to SQL. The constructor
 * binds the typed table, hands it to the base class as TableInfos and registers a delegate that
 * re-reads a row by its ChargeID. Rows can be fetched by that key or listed for one charge type,
 * and lists are sorted by ChargeName. The static helper wraps a single keyed read in a short-lived
 * service.
 */
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 收费参数信息Infobase表增删改查
    /// </summary>
    public class Tcc_ChargeInfoService : Base_Service
    {
        #region  关联数据库定义
        private System.Data.Linq.Table<Tcc_ChargeInfo> dataTableInfos;
        #endregion

        #region  静态方法
        /// <summary>
        /// 获得收费参数详细信息
        /// </summary>
        /// <param name="chargeID"></param>
        /// <returns></returns>
        public static Tcc_ChargeInfo ReadChargeInfo(System.Guid chargeID)
        {
            // The service lives only for this call, and the finally block disposes it even when
            // the query throws.
            Tcc_ChargeInfoService tempService = new Tcc_ChargeInfoService();
            try
            {
                return tempService.ReadOneInfo(chargeID);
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
        public Tcc_ChargeInfoService()
        {
            dataTableInfos = this.Db_Service.Tcc_ChargeInfoTable;
            TableInfos = dataTableInfos;
            // 读取单行数据的委托
            ReadOneInfoDel = readOneInfoDelegateProc;
            this.TableName = "Tcc_ChargeInfo";
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void InitConst()
        {
        }

        /// <summary>
        /// 单行数据读取的委托
        /// </summary>
        private Tcc_ChargeInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Tcc_ChargeInfo; any other object makes the as-cast yield
            // null, and reading ChargeID then throws NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_ChargeInfo).ChargeID);
        }

        /// <summary>
        /// 主键查询数据信息
        /// </summary>
        /// <param name="chargeID"></param>
        /// <returns></returns>
        public Tcc_ChargeInfo ReadOneInfo(System.Guid chargeID)
        {
            Tcc_ChargeInfo tempInfo = null;
            // Count and First each send their own query, so a hit costs two round trips. No match
            // returns null, and if several rows matched, First takes whichever the database
            // returns first because no sort is applied.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.ChargeID == chargeID);
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 读取收费参数信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_ChargeInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有数据的信息
        /// </summary>
        public System.Linq.IQueryable<Tcc_ChargeInfo> ReadAllInfoQueryable()
        {
            // The query is deferred and runs only when enumerated, as ReadAllInfoList does with
            // ToList.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.ChargeName);
        }

        /// <summary>
        /// 按收费类型读取收费参数信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_ChargeInfo> ReadInfoListByChargeType(int chargeType)
        {
            // For example, chargeType 2 returns only rows whose ChargeType is 2, sorted by name.
            // An unknown type gives an empty list, not null.
            var tempDatas = dataTableInfos.Where(dataInfo => dataInfo.ChargeType == chargeType).OrderBy(dataInfo => dataInfo.ChargeName);
            return tempDatas.ToList();
        }
    }
}
