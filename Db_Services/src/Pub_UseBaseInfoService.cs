/*
 * Reads and updates user rows in Pub_UseBaseInfo, finding them by Guid UserID or by UserNo and
 * listing them by department. Static helpers open a service in a using block, call one instance
 * method and dispose the service. One of them, OptOneRecord, passes an operation type and a row to
 * the base-class OptOneDataInfo. UpdateVehicleInfo uses SQL to copy one user's number, name and
 * department onto that user's Tcc_VehicleInfo rows. Listing by department with sub-data relies on
 * Pub_DeptInfoService.ReadDeptCodeList and its static cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;


namespace Db_Services
{
    public class Pub_UseBaseInfoService : Base_Service
    {
        #region 初始化和释放数据

        /// <summary>
        /// 系统数据库
        /// </summary>
        private Table<Pub_UseBaseInfo> dataTableInfos;

        
        /// <summary>
        /// 根据用户ID读取用户信息
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>用户信息</returns>
        public static Pub_UseBaseInfo ReadUserInfo(Guid userId)
        {
            using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
            {
                //通过用户ID读取用户信息
                return service.ReadOneInfo(userId);
            }
        }

        /// <summary>
        /// 修改员工信息
        /// </summary>
        /// <param name="optType">操作类型</param>
        /// <param name="userInfo">用户信息</param>
        public static void OptOneRecord(DataOptType optType, Pub_UseBaseInfo userInfo)
        {
            using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
            {
                // The operation type and the row are handed on unchanged to OptOneDataInfo.
                service.OptOneDataInfo(optType, userInfo);
             }
        }


        /// <summary>
        /// 根据用户编码读取用户信息
        /// </summary>
        /// <param name="userNo">用户编码</param>
        /// <returns>用户信息</returns>
        public static Pub_UseBaseInfo ReadUserInfo(String userNo)
        {
            // This overload takes the user number instead of the Guid and returns null when no row
            // has that number.
            using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
            {
                //通过用户编码读取用户信息
                return service.ReadOneInfo(userNo);
            }
        }
        
        public Pub_UseBaseInfoService()
            : base()
        {
            dataTableInfos = this.Db_Service.Pub_UseBaseInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            this.TableName = "Pub_UseBaseInfo";

        }

        public void InitConst()
        {
        }

        #endregion

        #region 特殊信息处理
        /// <summary>
        /// Copies the user's UserNo, UserName and DeptCode onto every Tcc_VehicleInfo row with the
        /// same UserID, using one UPDATE per column. A userId with no user row updates nothing,
        /// because the join finds no pair.
        /// </summary>
        public void UpdateVehicleInfo(Guid userId)
        {
            //更新车辆信息的用户编码
            String True = @"Update Tcc_VehicleInfo Set Tcc_VehicleInfo.UserNo = Pub_UseBaseInfo.UserNo 
FROM Tcc_VehicleInfo, Pub_UseBaseInfo Where Tcc_VehicleInfo.UserID = Pub_UseBaseInfo.UserID 
and Pub_UseBaseInfo.UserID = {0} ";
            // The userId goes into the argument array for the {0} placeholder rather than into the
            // SQL text; the next two statements reuse the same argument.
            ExecuteSQL(True, new Object[] { userId });

            //更新车辆信息的用户名称
            True = @"Update Tcc_VehicleInfo Set Tcc_VehicleInfo.UserName = Pub_UseBaseInfo.UserName 
FROM Tcc_VehicleInfo, Pub_UseBaseInfo Where Tcc_VehicleInfo.UserID = Pub_UseBaseInfo.UserID 
and Pub_UseBaseInfo.UserID = {0} ";
            ExecuteSQL(True, new Object[] { userId });


            //更新车辆信息的部门代码
            True = @"Update Tcc_VehicleInfo Set Tcc_VehicleInfo.DeptCode = Pub_UseBaseInfo.DeptCode 
FROM Tcc_VehicleInfo, Pub_UseBaseInfo Where Tcc_VehicleInfo.UserID = Pub_UseBaseInfo.UserID 
and Pub_UseBaseInfo.UserID = {0} ";
            ExecuteSQL(True, new Object[] { userId });

        }
        #endregion

        private Pub_UseBaseInfo readOneInfoDelegateProc(Object dataInfo)
        {
            // Re-reads the stored user by the UserID of the object passed in, using the Guid
            // overload.
            return ReadOneInfo((dataInfo as Pub_UseBaseInfo).UserID);
        }

        /// <summary>
        /// 读取一项用户数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>用户描述</returns>
        public Pub_UseBaseInfo ReadOneInfo(Guid userID)
        {
            Pub_UseBaseInfo dataResult = null;

            #region 读取项目前是否已经存在
            var query = from dataInfo in dataTableInfos
                        where dataInfo.UserID.Equals(userID)
                        select dataInfo;

            // No match returns null; otherwise a second query fetches the first matching row.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }
            #endregion

            return dataResult;
        }

        /// <summary>
        /// 读取一项用户数据
        /// </summary>
        /// <param name="userNo">用户编号</param>
        /// <returns>用户描述</returns>
        public Pub_UseBaseInfo ReadOneInfo(String userNo)
        {
            Pub_UseBaseInfo dataResult = null;

            #region 读取项目前是否已经存在
            var query = from dataInfo in dataTableInfos
                        where dataInfo.UserNo.Equals(userNo)
                        select dataInfo;

            // UserNo is matched exactly; if several users share a number, only the first row the
            // database returns is given.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }
            #endregion

            return dataResult;
        }

        #region 读取列表数据信息

        public List<Pub_UseBaseInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取所有数据信息
        /// </summary>
        /// <returns>数据描述</returns>
        public IQueryable<Pub_UseBaseInfo> ReadAllInfoQueryable()
        {
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.UserNo
                        select dataInfo;

            return query;
        }

        /// <summary>
        /// 根据部门代码读取员工信息
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <returns>员工信息</returns>
        public IQueryable<Pub_UseBaseInfo> ReadInfoListByDeptCode(String deptCode)
        {
            // Passes false, so only users whose DeptCode equals deptCode are included.
            return ReadInfoListByDeptCode(deptCode, false);
        }
        /// <summary>
        /// 根据部门代码读取员工信息
        /// </summary>
        /// <param name="deptCode">部门代码</param>
        /// <returns>员工信息</returns>
        public IQueryable<Pub_UseBaseInfo> ReadInfoListByDeptCode(String deptCode, Boolean needSubData)
        {
            if (needSubData)
            {
                // The code list comes from the static cache in Pub_DeptInfoService. It holds the
                // department and its direct children as they were when that key was first read.
                List<String> deptCodeList = Pub_DeptInfoService.ReadDeptCodeList(deptCode, needSubData);

                // Contains on the in-memory list becomes an IN test on DeptCode in the database
                // query, and the users are sorted by UserNo.
                var query1 = from dataInfo in dataTableInfos
                             where deptCodeList.Contains(dataInfo.DeptCode)
                             orderby dataInfo.UserNo
                             select dataInfo;

                return query1;
            }

            {
                // Without sub-data only an exact DeptCode match counts, so users of child
                // departments are left out.
                var query = from dataInfo in dataTableInfos
                            where dataInfo.DeptCode.Equals(deptCode)
                            orderby dataInfo.UserNo
                            select dataInfo;

                return query;
            }
        }

        #endregion


    }
}
