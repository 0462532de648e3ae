/*
 * Looks up named string parameters in a shared static list that is filled outside this class. It
 * falls back to the caller's default when no entry has the name or when the first match has null
 * data.
 */
using Db_Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Net_Devices
{
    public class LedGeneralParam
    {
        static public List<Tcc_GeneralInfo> TccGeneralList = new List<Tcc_GeneralInfo>();

        /// <summary>
        /// 获取TCC通用参数
        /// </summary>
        /// <param name="paramDataName">参数名</param>
        /// <param name="defaultData">默认参数</param>
        /// <returns></returns>
        static public string GetTccGeneralParam(string paramDataName, string defaultData)
        {
            string ret = defaultData;
            Tcc_GeneralInfo data = null;
            // The name match is exact and case-sensitive, and the first matching entry wins over
            // any duplicates. The query runs twice, once for Count and once for First.
            IEnumerable<Tcc_GeneralInfo> queryable = TccGeneralList.Where((p) => { return p.ParamName == paramDataName; });
            if (queryable.Count() > 0)
            {
                data = queryable.First();
            }
            if (data != null && data.ParamData!=null)
            {
                ret = data.ParamData;
            }
            return ret;
        }
    }
}
