/*
 * Keeps operator rows and the login session of this process. Static helpers that need the database
 * open a service in a using block for that one call. OptLogin looks an operator up by code,
 * compares passwords, sets the static CurOptInfo and records a login row for this computer;
 * OptLogout records the logout and clears CurOptInfo. ReadOptPurviewInfoList hands the current
 * operator's RoleID to Pub_RolePurviewService. The constructor binds the table and re-read
 * delegate for Base_Service, and InitConst adds the administrator operator only when its code is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 操作员服务类：操作员表的读写、当前登录操作员、登录与注销检查
    /// </summary>
    public class Pub_OptInfoService : Base_Service
    {
        #region ========成员变量定义区域========
        /// <summary>
        /// 首次启动时生成的系统管理员操作员代码
        /// </summary>
        public const string AdminOptCode = "888888";

        /// <summary>
        /// 登录状态：已登录
        /// </summary>
        public const int LoginStatusIn = 1;

        /// <summary>
        /// 登录状态：已注销
        /// </summary>
        public const int LoginStatusOut = 0;

        /// <summary>
        /// 数据表
        /// </summary>
        private Table<Pub_OptInfo> dataTableInfos;

        /// <summary>
        /// 当前登录的操作员，登录成功时设置，注销时清空
        /// </summary>
        public static Pub_OptInfo CurOptInfo { get; set; }

        /// <summary>
        /// 交班换人时为true
        /// </summary>
        public static bool OptIsOut { get; set; }
        #endregion

        #region ========静态方法定义区域========
        /// <summary>
        /// 读取全部操作员
        /// </summary>
        public static List<Pub_OptInfo> ReadInfoList()
        {
            // Returning inside using still disposes the service, and ReadAllInfoList has already
            // run ToList, so the rows are read before disposal.
            using (Pub_OptInfoService service = new Pub_OptInfoService())
            {
                return service.ReadAllInfoList();
            }
        }

        /// <summary>
        /// 读取当前操作员所属权限组的功能权限，未登录时为空列表
        /// </summary>
        public static List<Pub_RolePurviewInfo> ReadOptPurviewInfoList()
        {
            // Callers can loop over the result without a null check.
            if (CurOptInfo == null)
                return new List<Pub_RolePurviewInfo>();

            using (Pub_RolePurviewService service = new Pub_RolePurviewService())
            {
                // The RoleID comes from the operator row cached at login, while the grants are
                // read fresh on every call.
                return service.ReadInfoListByRoleID(CurOptInfo.RoleID);
            }
        }

        /// <summary>
        /// 操作员登录检查：代码存在且密码与库中保存的一致(空密码与null等同)时登录成功，
        /// 设置当前操作员并记录本机登录状态
        /// </summary>
        /// <param name="optCode">操作员代码</param>
        /// <param name="optPassword">输入的密码</param>
        /// <param name="decryptPassword">把库中保存的密码还原为明文(操作员窗体加密保存)；为null时按原样比较</param>
        /// <returns>是否登录成功</returns>
        public static bool OptLogin(string optCode, string optPassword, Func<string, string> decryptPassword = null)
        {
            // Null or empty codes fail before any database work.
            if (string.IsNullOrEmpty(optCode))
                return false;

            using (Pub_OptInfoService service = new Pub_OptInfoService())
            {
                // An unknown code gives null here and the login fails.
                Pub_OptInfo optInfo = service.ReadOneInfo(optCode);
                if (optInfo == null)
                    return false;

                // Null stored and entered passwords both become empty text, so a null row password
                // with "" typed in matches; the decrypt callback never receives null, and a null
                // result from it counts as empty.
                string storedPassword = optInfo.OptPassword ?? string.Empty;
                if (decryptPassword != null)
                    storedPassword = decryptPassword(storedPassword) ?? string.Empty;
                // string.Equals(string) is ordinal and case-sensitive, so "Abc" and "abc" differ.
                if (!storedPassword.Equals(optPassword ?? string.Empty))
                    return false;

                // OptIsOut goes back to false on every successful login.
                CurOptInfo = optInfo;
                OptIsOut = false;
                service.SaveLoginStatus(optInfo.OptCode, LoginStatusIn);
                return true;
            }
        }

        /// <summary>
        /// 注销当前操作员：记录本机注销状态并清空当前操作员
        /// </summary>
        /// <returns>没有登录的操作员时返回false</returns>
        public static bool OptLogout()
        {
            // Without a current operator nothing is written to the database.
            if (CurOptInfo == null)
                return false;

            using (Pub_OptInfoService service = new Pub_OptInfoService())
            {
                // The status row is written before CurOptInfo is cleared because its OptCode is
                // needed here; OptIsOut is left unchanged.
                service.SaveLoginStatus(CurOptInfo.OptCode, LoginStatusOut);
            }
            CurOptInfo = null;
            return true;
        }
        #endregion

        #region ========构造函数定义区域========
        /// <summary>
        /// 构造函数
        /// </summary>
        public Pub_OptInfoService()
        {
            // Base_Service reads and saves through these four members, so each must be set.
            dataTableInfos = Db_Service.Pub_OptInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Pub_OptInfo";
        }
        #endregion

        #region ========方法定义区域========
        /// <summary>
        /// 初始化常量：没有系统管理员操作员时生成一个(空密码，系统管理员权限组)
        /// </summary>
        public void InitConst()
        {
            Pub_OptInfo adminInfo = new Pub_OptInfo(Pub_Admin.AdminID, AdminOptCode, "系统管理员", string.Empty, Pub_Admin.AdminID);
            // The check goes by code, not by ID, so an existing row with code 888888 keeps its
            // password, and repeat calls insert nothing.
            if (ReadOneInfo(AdminOptCode) == null)
                OptOneDataInfo(DataOptType.Insert, adminInfo);
        }

        /// <summary>
        /// 读取单条数据的委托方法
        /// </summary>
        Pub_OptInfo readOneInfoDelegateProc(object dataInfo)
        {
            // An argument that is not a Pub_OptInfo makes the cast null and throws
            // NullReferenceException.
            return ReadOneInfo((dataInfo as Pub_OptInfo).OptID);
        }

        /// <summary>
        /// 根据操作员ID读取
        /// </summary>
        public Pub_OptInfo ReadOneInfo(Guid optID)
        {
            // FirstOrDefault returns null when no row matches.
            return dataTableInfos.Where(dataInfo => dataInfo.OptID == optID).FirstOrDefault();
        }

        /// <summary>
        /// 根据操作员代码读取
        /// </summary>
        public Pub_OptInfo ReadOneInfo(string optCode)
        {
            return dataTableInfos.Where(dataInfo => dataInfo.OptCode == optCode).FirstOrDefault();
        }

        /// <summary>
        /// 根据操作员名称读取
        /// </summary>
        public Pub_OptInfo ReadOneInfoByOptName(string optName)
        {
            // Nothing here keeps names unique; with duplicates the row the database returns first
            // wins, as no order is given.
            return dataTableInfos.Where(dataInfo => dataInfo.OptName == optName).FirstOrDefault();
        }

        /// <summary>
        /// 读取属于某权限组的操作员
        /// </summary>
        public List<Pub_OptInfo> ReadInfoListByRoleID(Guid roleID)
        {
            // An unknown role gives an empty list.
            return dataTableInfos.Where(dataInfo => dataInfo.RoleID == roleID).OrderBy(dataInfo => dataInfo.OptCode).ToList();
        }

        /// <summary>
        /// 读取全部操作员列表，按操作员代码排序
        /// </summary>
        public List<Pub_OptInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取全部操作员查询，按操作员代码排序
        /// </summary>
        public IQueryable<Pub_OptInfo> ReadAllInfoQueryable()
        {
            // The query is deferred and runs only when enumerated, for example by ReadAllInfoList.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.OptCode);
        }

        /// <summary>
        /// 记录本机的操作员登录状态，每台电脑一条
        /// </summary>
        private void SaveLoginStatus(string optCode, int loginStatus)
        {
            // The row is keyed only by computer name, so each login or logout on a computer
            // overwrites the previous operator's status there.
            string computeName = Environment.MachineName;
            Table<Pub_OptLoginStatus> statusTable = Db_Service.Pub_OptLoginStatusTable;
            Pub_OptLoginStatus status = statusTable.Where(info => info.ComputeName == computeName).FirstOrDefault();
            if (status == null)
            {
                // The insert is only queued; it reaches the table at SubmitChanges.
                statusTable.InsertOnSubmit(new Pub_OptLoginStatus(computeName, optCode, loginStatus));
            }
            else
            {
                // Changing the tracked row is enough to have the update written at SubmitChanges.
                status.OptCode = optCode;
                status.LoginStatus = loginStatus;
                status.LastLoginTime = DateTime.Now;
            }
            SubmitChanges();
        }
        #endregion
    }
}
