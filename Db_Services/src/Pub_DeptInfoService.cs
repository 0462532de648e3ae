/*
 * Reads department rows from Pub_DeptInfo by code, by name, as a full list, or as a department
 * plus its direct children. Each static helper opens a short-lived service in a using block, calls
 * one instance method and disposes the service before returning, so callers need no instance.
 * ReadDeptCodeList keeps the code lists it builds in the static HashSubDeptInfo table, keyed by
 * code and flag, so only the first call for a key queries the database. The constructor binds the
 * table and the single-row reader held in Base_Service fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;


namespace Db_Services
{
    public class Pub_DeptInfoService : Base_Service
    {
        #region 初始化和释放数据

        /// <summary>
        /// 系统数据库
        /// </summary>
        private Table<Pub_DeptInfo> dataTableInfos;
        
        /// <summary>
        /// 根据部门代码读取部门信息
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <returns>部门信息</returns>
        public static Pub_DeptInfo ReadDeptInfo(String deptCode)
        {
            using (Pub_DeptInfoService service = new Pub_DeptInfoService())
            {
                //通过部门代码读取部门信息
                return service.ReadOneInfo(deptCode);
            }
        }

        /// <summary>
        /// 根据部门名称读取部门信息
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <returns>部门信息</returns>
        public static Pub_DeptInfo ReadDeptInfoByName(String deptName)
        {
            using (Pub_DeptInfoService service = new Pub_DeptInfoService())
            {
                //通过部门名称读取部门信息
                return service.ReadOneInfoByName(deptName);
            }
        }

        /// <summary>
        /// 读取部门列表信息
        /// </summary>
        /// <returns>部门列表信息</returns>
        public static List<Pub_DeptInfo> ReadDeptInfoList()
        {
            using (Pub_DeptInfoService service = new Pub_DeptInfoService())
            {
                //读取全部部门信息
                return service.ReadAllInfoList();
            }
        }

        /// <summary>
        /// 根据部门代码读取部门名称
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <returns>部门名称</returns>
        public static String ReadDeptName(String deptCode)
        {
            using (Pub_DeptInfoService service = new Pub_DeptInfoService())
            {
                Pub_DeptInfo dataInfo = service.ReadOneInfo(deptCode);

                // An unknown code yields String.Empty rather than null.
                if (dataInfo == null)
                {
                    return String.Empty;
                }
                //通过部门代码读取部门名称
                return dataInfo.DeptName;
            }
        }

        /// <summary>
        /// Static, so one cache is shared across every service instance and caller; keys are the
        /// code plus the flag text, and values are List&lt;String&gt; of department codes.
        /// </summary>
        public static Hashtable HashSubDeptInfo = new Hashtable();

        public static List<String> ReadDeptCodeList(String deptCode, Boolean needSubData)
        {
            // The flag's text is appended to the code, so code "01" gives the keys "01True" and
            // "01False", which keeps the two kinds of list apart.
            String hashKey = deptCode + needSubData.ToString();

            // A service is opened and the query run only on a cache miss; a hit returns the stored
            // list exactly as it was built on the first call for that key.
            if (HashSubDeptInfo[hashKey] == null)
            {
                using (Pub_DeptInfoService service = new Pub_DeptInfoService())
                {
                    List<String> deptCodeList = new List<String>();

                    //通过部门代码读取部门代码列表
                    var query = service.ReadInfoListByDeptCode(deptCode, needSubData);
                    foreach (var data in query)
                    {
                        deptCodeList.Add(data.DeptCode);
                    }

                    HashSubDeptInfo[hashKey] = deptCodeList;

                }
            }

            // Every caller with the same key gets the same List instance, so changing the returned
            // list changes what later calls receive.
            return HashSubDeptInfo[hashKey] as List<String>;
        }

        public Pub_DeptInfoService()
            : base()
        {
            dataTableInfos = this.Db_Service.Pub_DeptInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            this.TableName = "Pub_DeptInfo";
        }

        public void InitConst()
        {
        }

        #endregion

        private Pub_DeptInfo readOneInfoDelegateProc(Object dataInfo)
        {
            // Re-reads the stored row by the DeptCode of the object passed in.
            return ReadOneInfo((dataInfo as Pub_DeptInfo).DeptCode);
        }

        /// <summary>
        /// 读取一项数据信息
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <returns>数据描述</returns>
        public Pub_DeptInfo ReadOneInfo(String deptCode)
        {
            Pub_DeptInfo dataResult = null;
            var query = from dataInfo in dataTableInfos
                        where dataInfo.DeptCode.Equals(deptCode)
                        select dataInfo;

            // No match leaves the result null; if several rows share the code, the first one the
            // database returns is given.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }

            return dataResult;
        }

        /// <summary>
        /// 读取一项数据信息
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <returns>数据描述</returns>
        public Pub_DeptInfo ReadOneInfoByName(String deptName)
        {
            Pub_DeptInfo dataResult = null;
            var query = from dataInfo in dataTableInfos
                        where dataInfo.DeptName.Equals(deptName)
                        select dataInfo;

            // Names are matched exactly. If several departments share a name, only the first row
            // the database returns is given; no match gives null.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }

            return dataResult;
        }

        #region 读取列表数据信息

        public List<Pub_DeptInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取所有数据信息
        /// </summary>
        /// <returns>数据描述</returns>
        public IQueryable<Pub_DeptInfo> ReadAllInfoQueryable()
        {
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.DeptCode
                        select dataInfo;

            return query;
        }

        public IQueryable<Pub_DeptInfo> ReadInfoListNoByDeptCode(String deptCode)
        {
            // An empty code means there is nothing to exclude, so every row comes back sorted by
            // code. A null code does not equal String.Empty and goes on to the filtered query.
            if (deptCode == String.Empty)
            {
                return ReadAllInfoQueryable();
            }

            // Leaves out the department itself and its direct children. Under SQL null rules,
            // FatherCode != deptCode is unknown for a row with no father, so the Equals(null) test
            // is what keeps top-level departments. Example: with code "01", row "01" and every row
            // whose FatherCode is "01" are dropped, while a top-level "02" stays.
            var query = from dataInfo in dataTableInfos
                        where dataInfo.DeptCode != deptCode && (dataInfo.FatherCode != deptCode || dataInfo.FatherCode.Equals(null))
                        orderby dataInfo.DeptCode
                        select dataInfo;

            return query;
        }

        public IQueryable<Pub_DeptInfo> ReadInfoListByDeptCode(String deptCode, Boolean needSubData)
        {
            if (needSubData)
            {
                // Goes only one level down. With rows A, B whose FatherCode is A, and C whose
                // FatherCode is B, code A yields A and B but not C.
                var query = from dataInfo in dataTableInfos
                            where dataInfo.DeptCode.Equals(deptCode) ||
                            dataInfo.FatherCode.Equals(deptCode)
                            orderby dataInfo.DeptCode
                            select dataInfo;

                return query;
            }

            {
                // Without sub-data, only rows whose code equals deptCode are returned, still as a
                // query that runs when it is enumerated.
                var query = from dataInfo in dataTableInfos
                            where dataInfo.DeptCode.Equals(deptCode)
                            orderby dataInfo.DeptCode
                            select dataInfo;

                return query;
            }

        } 
        #endregion

    }
}
