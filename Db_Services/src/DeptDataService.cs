/*
 * Reads every department through a short-lived Pub_DeptInfoService and returns them as an
 * in-memory queryable.
 */
using System.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 部门数据的静态读取(部门树使用)，由Pub_DeptInfoService读取
    /// </summary>
    public static class DeptDataService
    {
        /// <summary>
        /// 读取全部部门；结果已读入内存，服务随即释放
        /// </summary>
        public static IQueryable<Pub_DeptInfo> ReadAllInfoQueryable()
        {
            using (Pub_DeptInfoService service = new Pub_DeptInfoService())
            {
                // ToList runs the query before the service is disposed, so later filters work on
                // memory.
                return service.ReadAllInfoQueryable().ToList().AsQueryable();
            }
        }
    }
}
