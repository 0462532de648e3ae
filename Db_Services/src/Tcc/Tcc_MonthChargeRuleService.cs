/*
 * Looks up and updates month-card charge rules in the Tcc_MonthChargeRule table, keyed by card
 * type code. Each static helper builds its own service, makes one call and disposes the service in
 * a finally block, so callers never hold an instance. The constructor gives Base_Service the
 * table, the record-reading delegate and the table name before any read or write.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using Db_Modelso;
using Db_Modelso.Lantalia;

namespace Db_Services.Tcc
{
    /// <summary>
    /// 读取月租卡计费规则服务
    /// </summary>
    public class Tcc_MonthChargeRuleService : Base_Service
    {

        static public Tcc_MonthChargeRule ReadOrderInfo(string cardTypeCode)
        {
            Tcc_MonthChargeRuleService service = new Tcc_MonthChargeRuleService();
            try
            {
                return service.ReadOneInfo(cardTypeCode);
            }
            finally
            {
                service.Dispose();
            }
        }

        static public void SaveMonthChargeRule(Tcc_MonthChargeRule monthChargeRule)
        {
            Tcc_MonthChargeRuleService service = new Tcc_MonthChargeRuleService();
            try
            {
                // The rule goes to the base class as an Update operation, and the service is
                // disposed even if that call throws.
                service.OptOneDataInfo(DataOptType.Update, monthChargeRule);
            }
            finally
            {
                service.Dispose();
            }
        }

    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 单个记录
    /// </summary>
    private System.Data.Linq.Table<Tcc_MonthChargeRule> dataTableInfos;

    /// <summary>
    /// 构造函数
    /// </summary>
    public Tcc_MonthChargeRuleService()
    {
        // 数据表
        dataTableInfos = Db_Service.Tcc_MonthChargeRuleTable;
        this.TableInfos = dataTableInfos;   //合约用户基类只能处理TableInfos结构的数据类型

        this.ReadOneInfoDel = this.readOneInfoDelegateProc;   // 记录读取委托函数

        this.TableName = "Tcc_MonthChargeRule";
    }

    /// <summary>
    /// 初始化相关参数
    /// </summary>
    public void InitConst()
    {
    }

    /// <summary>
    /// The argument must be a Tcc_MonthChargeRule, because the as cast gives null for any other
    /// type and reading CardTypeCode then throws.
    /// </summary>
    private Tcc_MonthChargeRule readOneInfoDelegateProc(object dataInfo)
    {
        return this.ReadOneInfo((dataInfo as Tcc_MonthChargeRule).CardTypeCode);
    }

    /// <summary>
    /// 读取一个记录
    /// </summary>
    /// <returns></returns>
    public Tcc_MonthChargeRule ReadOneInfo(string cardTypeCode)
    {
        Tcc_MonthChargeRule dataInfo = null;
        // Count() and First() each run this query against the table, so a match costs two reads.
        // With no orderby, First() takes whichever matching row the store returns first.
        var readQuery = from strInfo in dataTableInfos
                        where strInfo.CardTypeCode.Equals(cardTypeCode)
                        select strInfo;

        // 如果查到数据
        if (readQuery.Count() > 0)
        {
            dataInfo = readQuery.First();
        }

        return dataInfo;
    }
    }
}
