/*
 * Runs one parameterized text statement against SQL Server and returns a row count, a scalar, a
 * typed scalar or a filled DataTable. The typed scalar is built on the untyped one. The log writer
 * is built on ExecuteNonQuery and adds the current operator's code.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Helpers
{
    /// <summary>
    /// ADO.NET helper over System.Data.SqlClient: each call opens its own connection from the
    /// connection string, runs one statement with the caller's SqlParameter array and closes it.
    /// Errors reach the caller.
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 建立命令
        /// </summary>
        private static SqlCommand CreateCommand(SqlConnection connection, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand sqlCommand = new SqlCommand(commandText, connection);
            sqlCommand.CommandType = CommandType.Text;
            // Null parameters are allowed. Otherwise the caller's SqlParameter objects are added
            // to this command, and one that already belongs to another command's collection makes
            // AddRange throw, so each call needs fresh parameters.
            if (commandParameters != null)
                sqlCommand.Parameters.AddRange(commandParameters);
            return sqlCommand;
        }

        /// <summary>
        /// 执行增删改语句，返回影响行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand sqlCommand = CreateCommand(connection, commandText, commandParameters))
            {
                // The connection opens only after the command is built, and both using blocks
                // close it even when execution throws.
                connection.Open();
                return sqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand sqlCommand = CreateCommand(connection, commandText, commandParameters))
            {
                connection.Open();
                return sqlCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列并转换为T；无结果或DBNull时返回default(T)
        /// </summary>
        public static T ExecuteScalar<T>(string connectionString, string commandText, params SqlParameter[] commandParameters)
        {
            object result = ExecuteScalar(connectionString, commandText, commandParameters);
            // NULL and no row both map to default(T), so a NULL column read as int gives 0, the
            // same as a real zero.
            if (result == null || result == DBNull.Value)
                return default(T);
            // A value that is already of type T is returned without conversion.
            if (result is T)
                return (T)result;
            // Otherwise Convert.ChangeType converts the value, turning a decimal 3 into int 3 for
            // example; a value that cannot convert throws.
            return (T)Convert.ChangeType(result, typeof(T));
        }

        /// <summary>
        /// 执行查询，返回结果表
        /// </summary>
        public static DataTable ExecuteDataTable(string connectionString, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand sqlCommand = CreateCommand(connection, commandText, commandParameters))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sqlCommand))
            {
                DataTable dataTable = new DataTable();
                // Fill opens and closes the connection itself, which is why this method has no
                // explicit Open.
                adapter.Fill(dataTable);
                return dataTable;
            }
        }

        /// <summary>
        /// 写一条操作日志到系统日志表(Report_SysLogInfo)，操作员代码取当前登录操作员
        /// </summary>
        /// <param name="connectionString">数据库连接串</param>
        /// <param name="optDescription">操作描述</param>
        /// <param name="optName">操作员名称</param>
        public static int Addlog_Datable(this string connectionString, string optDescription, string optName)
        {
            // This is read before the insert. With no logged-in operator, OptCode is stored as an
            // empty string, and a null OptCode is stored as NULL.
            Db_Models.Pub_OptInfo curOptInfo = Db_Services.Pub_OptInfoService.CurOptInfo;
            string sqlText = "insert into Report_SysLogInfo(RecordID,FunModuleCode,FunModuleName,OptTime,OptDescription,OptCode,OptName)"
                + " values(@RecordID,@FunModuleCode,@FunModuleName,@OptTime,@OptDescription,@OptCode,@OptName)";
            // Module code and name are written as empty strings, RecordID gets a new Guid, and
            // OptTime gets the local clock; the affected row count is returned.
            return ExecuteNonQuery(connectionString, sqlText,
                new SqlParameter("@RecordID", Guid.NewGuid()),
                new SqlParameter("@FunModuleCode", string.Empty),
                new SqlParameter("@FunModuleName", string.Empty),
                new SqlParameter("@OptTime", DateTime.Now),
                new SqlParameter("@OptDescription", (object)optDescription ?? DBNull.Value),
                new SqlParameter("@OptCode", curOptInfo == null ? string.Empty : (object)curOptInfo.OptCode ?? DBNull.Value),
                new SqlParameter("@OptName", (object)optName ?? DBNull.Value));
        }
    }
}
