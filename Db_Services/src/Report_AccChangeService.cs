/*
 * Reads balance-change rows from Report_AccChangeInfo. Besides the key lookup and whole-table
 * reads sorted by VehicleNo, ReadInfoListByCondition builds SQL from optional filters. It collects
 * the filter values in a list whose positions match the {n} placeholders, then runs the query
 * through ReadInfoListBySQL with the newest ChangeTime first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Db_Models;
using System.Text.RegularExpressions;

namespace Db_Services
{
    public class Report_AccChangeService : Base_Service
    {
        private System.Data.Linq.Table<Report_AccChangeInfo> dataTableInfos;
        public Report_AccChangeService()
        {
            dataTableInfos = Db_Service.Report_AccChangeInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Report_AccChangeInfo";
        }

        #region 初始化常量【创建配置表时使用】
        /// <summary>
        /// 初始化常量【创建配置表时使用】
        /// </summary>
        public void InitConst()
        {
        }
        #endregion

        #region 基础操作
        /// <summary>
        /// 根据对象主键获取对象
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        new Report_AccChangeInfo readOneInfoDelegateProc(object dataInfo)
        {
            return ReadOneInfo((dataInfo as Report_AccChangeInfo).RecordID);
        }

        /// <summary>
        /// 获取余额变动表的一条数据
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Report_AccChangeInfo ReadOneInfo(Guid recordID)
        {
            Report_AccChangeInfo info = null;
            var infos = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 读取所有余额变动表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Report_AccChangeInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        /// <summary>
        /// 读取所有余额变动表信息表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Report_AccChangeInfo> ReadAllInfoQueryable()
        {
            IOrderedQueryable<Report_AccChangeInfo> infos = dataTableInfos.OrderBy(dataInfo => dataInfo.VehicleNo);
            return infos;
        }
        /// <summary>
        /// 根据变动类型读取余额变动表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Report_AccChangeInfo> ReadInfoListByChangeType(string changeType)
        {
            // Exact match on ChangeType, with rows ordered by VehicleNo ascending.
            IOrderedQueryable<Report_AccChangeInfo> infos = dataTableInfos.Where(dataInfo => dataInfo.ChangeType == changeType).OrderBy(dataInfo => dataInfo.VehicleNo);
            return infos.ToList();
        }
        /// <summary>
        /// 获取查询条件的查询结果
        /// </summary>
        /// <returns></returns>
        public List<Report_AccChangeInfo> ReadInfoListByCondition(string carnum, string optCode, DateTime begChangeTime, DateTime endChangeTime, string DataPropertyName, string DataPropertyValue)
        {
            StringBuilder sb = new StringBuilder();
            List<object> parameters = new List<object>();
            // The vehicle filter is always applied as a substring match; an empty carnum becomes
            // %% and matches every non-null VehicleNo.
            sb.Append("select * from Report_AccChangeInfo where VehicleNo like {0}");
            parameters.Add("%" + carnum + "%");
            // -1 means no operator filter; a null optCode throws here.
            if (!optCode.Equals("-1"))
            {
                // The placeholder index is parameters.Count before the Add, so it always points at
                // the value added next; with the vehicle value at {0}, OptCode takes {1}.
                sb.Append(" and OptCode = {").Append(parameters.Count).Append("}");
                parameters.Add(optCode);
            }
            // DateTime.MinValue and MaxValue mean an open bound; a set bound is written into the
            // SQL as yyyy-MM-dd HH:mm:ss text, not as a parameter.
            if (begChangeTime != DateTime.MinValue)
            {
                sb.Append(" and ChangeTime >= '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            }
            if (endChangeTime != DateTime.MaxValue)
            {
                sb.Append(" and ChangeTime <= '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            }

            if (DataPropertyName.Equals("CardMoney") || DataPropertyName.Equals("ChangeMoney"))
            {
                decimal money;
                // Parsing uses InvariantCulture with NumberStyles.Number, so 1,234.50 parses but
                // 1.234,50 does not. Example: carnum A1, optCode -1 and ChangeMoney 12.5 produce
                // VehicleNo like {0} and ChangeMoney = {1}, with the values %A1% and 12.5.
                if (decimal.TryParse(DataPropertyValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out money))
                {
                    sb.Append(" and ").Append(DataPropertyName).Append(" = {").Append(parameters.Count).Append("}");
                    parameters.Add(money);
                }
                else if (DataPropertyValue.Length > 0)
                {
                    // Non-empty text that is not a number adds an always-false condition, so no
                    // rows come back; an empty value adds no money filter.
                    sb.Append(" and 1 = 0");
                }
            }
            else if (Regex.IsMatch(DataPropertyName, "^\\w+$"))
            {
                // Only names matching ^\w+$ reach this line; a name with a space or symbol adds no
                // property filter.
                sb.Append(" and ").Append(DataPropertyName).Append(" like {").Append(parameters.Count).Append("}");
                parameters.Add("%" + DataPropertyValue + "%");
            }
            
            sb.Append(" order by ChangeTime desc");
            return ReadInfoListBySQL<Report_AccChangeInfo>(sb.ToString(), parameters.ToArray()).ToList();
        }

        #endregion
    }
}
