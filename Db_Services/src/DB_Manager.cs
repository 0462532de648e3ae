/*
 * Provides static entry points for database setup: a lazily built connection string, creation of
 * the database through Db_Service, and seeding of constant data through a series of table
 * services. Both seeding methods follow the same pattern: construct a service, call its InitConst,
 * dispose it, then move on, so the services run strictly one after another. The connection string
 * is held in a static field shared by every caller. It is built from the values returned by
 * DB_ConnectMng only while that field is empty.
 */
using System;
using Db_Services;
using Db_Services.Tcc;

namespace Db_Services
{
    /// <summary>
    /// 数据库管理类
    /// </summary>
    [Serializable()]
    public class Db_Manager
    {
        #region ========成员变量定义区域========

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        static string sqlConnectString = string.Empty;

        /// <summary>
        /// 数据库连接字符串属性
        /// </summary>
        public static string SqlConnectString
        {
            get
            {
                // The string is rebuilt only while the cached value is empty, so assigning
                // string.Empty through the setter makes the next get read the XML values again.
                if (sqlConnectString == string.Empty)
                {
                    string[] connectFromXml = DB_ConnectMng.GetDbConnectStringFromXml();

                    // The array must hold at least four entries, used in order as server,
                    // database, user ID and password. Fewer entries throw IndexOutOfRangeException
                    // here, and the connect timeout is fixed at 30 seconds.
                    sqlConnectString = string.Format("Server={0}; Database={1}; User ID={2}; Password={3};Connect Timeout=30",
                        connectFromXml[0], connectFromXml[1], connectFromXml[2], connectFromXml[3]);
                }

                return sqlConnectString;
            }
            set
            {
                // A value set here is returned as is on later gets, without reading the XML
                // source.
                sqlConnectString = value;
            }
        }
        #endregion

        #region ========方法定义区域========
        /// <summary>
        /// 初始化数据库
        /// </summary>
        public static int InitDb()
        {
            Db_Service db_Service = new Db_Service();
            // The finally block disposes the service even when CreateDb throws, and the value
            // CreateDb returns is passed through unchanged.
            try
            {
                return db_Service.CreateDb();
            }
            finally
            {
                db_Service.Dispose();
            }
        }


        /// <summary>
        /// 初始化所有常量数据
        /// </summary>
        public static void InitConst()
        {
            // An exception from any InitConst call propagates at once, skipping that service's
            // Dispose and every service after it in this method.
            Pub_FunModuleService pub_FunModuleService = new Pub_FunModuleService();
            pub_FunModuleService.InitConst();
            pub_FunModuleService.Dispose();

            Pub_ConstItemService pub_ConstItemService = new Pub_ConstItemService();
            pub_ConstItemService.InitConst();
            pub_ConstItemService.Dispose();

            Tcc_FixUserTypeService tcc_FixUserTypeService = new Tcc_FixUserTypeService();
            tcc_FixUserTypeService.InitConst();
            tcc_FixUserTypeService.Dispose();

            Tcc_TempUserTypeService tcc_TempUserTypeService = new Tcc_TempUserTypeService();
            tcc_TempUserTypeService.InitConst();
            tcc_TempUserTypeService.Dispose();

            Tcc_GeneralInfoService tcc_GeneralInfoService = new Tcc_GeneralInfoService();
            tcc_GeneralInfoService.InitConst();
            tcc_GeneralInfoService.Dispose();

            Pub_OptInfoService pub_OptInfoService = new Pub_OptInfoService();
            pub_OptInfoService.InitConst();
            pub_OptInfoService.Dispose();

            Pub_RoleInfoService pub_RoleInfoService = new Pub_RoleInfoService();
            pub_RoleInfoService.InitConst();
            pub_RoleInfoService.Dispose();

            Pub_RolePurviewService pub_RolePurviewService = new Pub_RolePurviewService();
            pub_RolePurviewService.InitConst();
            pub_RolePurviewService.Dispose();

            Pub_SysShortcutService pub_SysShortcutService = new Pub_SysShortcutService();
            pub_SysShortcutService.InitConst();
            pub_SysShortcutService.Dispose();

            Tcc_GuideInfoService tcc_GuideInfoService = new Tcc_GuideInfoService();
            tcc_GuideInfoService.InitConst();
            tcc_GuideInfoService.Dispose();
        }

        /// <summary>
        /// 只初始化数据库中的常量数据
        /// </summary>
        public static void InitDBConst()
        {
            // Seeds only five of the ten services used by InitConst, in a different order:
            // function modules, role permissions, constant items, guide info, then shortcuts.
            Pub_FunModuleService pub_FunModuleService = new Pub_FunModuleService();
            pub_FunModuleService.InitConst();
            pub_FunModuleService.Dispose();

            Pub_RolePurviewService pub_RolePurviewService = new Pub_RolePurviewService();
            pub_RolePurviewService.InitConst();
            pub_RolePurviewService.Dispose();

            Pub_ConstItemService pub_ConstItemService = new Pub_ConstItemService();
            pub_ConstItemService.InitConst();
            pub_ConstItemService.Dispose();

            Tcc_GuideInfoService tcc_GuideInfoService = new Tcc_GuideInfoService();
            tcc_GuideInfoService.InitConst();
            tcc_GuideInfoService.Dispose();

            Pub_SysShortcutService pub_SysShortcutService = new Pub_SysShortcutService();
            pub_SysShortcutService.InitConst();
            pub_SysShortcutService.Dispose();
        }
        #endregion
    }
}
