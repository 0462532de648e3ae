/*
 * Runs SQL against SQL Server through a caller-supplied SqlConnection or SqlTransaction. It
 * returns a scalar, an affected-row count, a DataTable, a DataSet or a live SqlDataReader. Each
 * public overload fixes the command type and forwards to a private worker, which builds a
 * SqlCommand, attaches any parameters and executes it. The two-argument forms use
 * CommandType.Text, and the forms that take parameters use CommandType.StoredProcedure. The
 * helpers never open or close connections themselves. Execution failures are rethrown as a plain
 * Exception that holds only the original message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DBAccess
{
    /// <summary>
    /// 可对SQLSERVER数据库
    /// </summary>
    public class SqlServerHelper
    {
        /// 公开访问级别
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["SqlConn"].ToString(); //数据库连接字段串

        #region 建立Connection
        /// <summary>
        /// 用于建立SqlConnection
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>SqlConnection</returns>
        public static SqlConnection CreateConnection(string connectionString)
        {
            // Only constructs the connection. It comes back closed, and the caller owns it: open
            // it with OpenConnection and close or dispose it when done.
            return new SqlConnection(connectionString);
        }

        #endregion

        #region 关闭连接
        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="connection">连接</param>
        public static void CloseConnection(SqlConnection connection)
        {
            // A null connection is ignored. Closing a connection that is already closed does
            // nothing, so this can run in a finally block without a state check.
            if (connection != null)
                connection.Close();
        }

        #endregion

        #region 打开连接
        /// <summary>
        /// 打开连接
        /// </summary>
        /// <param name="connection">连接</param>
        public static void OpenConnection(SqlConnection connection)
        {
            // A null connection is ignored, but opening an already open connection throws
            // InvalidOperationException. Call this once before the scalar, non-query and reader
            // methods, which all need an open connection.
            if (connection != null)
                connection.Open();
        }
        #endregion

        #region ExecuteScalar

        /// <summary>
        /// Runs plain SQL inside the given transaction. The result is the first column of the first
        /// row, null when no rows come back, or DBNull.Value when that cell is NULL.
        /// </summary>
        public static object ExecuteScalar(SqlTransaction transaction, string commandText)
        {
            // The explicit cast passes a null array rather than an array holding one null element.
            // The worker's null check then skips adding parameters.
            return ExecuteScalar(transaction, commandText, CommandType.Text, (SqlParameter[])null);
        }
        /// <summary>
        /// Same as the transaction form but with no transaction. The connection must already be
        /// open and must have no pending local transaction.
        /// </summary>
        public static object ExecuteScalar(SqlConnection connection, string commandText)
        {
            return ExecuteScalar(connection, commandText, CommandType.Text, (SqlParameter[])null);
        }
        private static object ExecuteScalar(SqlTransaction transaction, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand sqlCommand = new SqlCommand())
            {
                try
                {
                    // The transaction supplies the connection, and it is set on the command as
                    // well. SqlClient will not run a command on a connection with a pending local
                    // transaction unless the command is enlisted in it. After a commit or
                    // rollback, transaction.Connection is null and execution fails.
                    sqlCommand.Connection = transaction.Connection;
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = commandText;
                    sqlCommand.CommandType = commandType;
                    if (commandParameters != null)
                        sqlCommand.Parameters.AddRange(commandParameters);
                    return sqlCommand.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // The new Exception carries only the original message plus a newline, with no
                    // inner exception. A SqlException's type and error number therefore do not
                    // reach callers. Every worker below rethrows the same way.
                    throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                }
            }
        }
        private static object ExecuteScalar(SqlConnection connection, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand sqlCommand = new SqlCommand())
            {
                try
                {
                    sqlCommand.Connection = connection;
                    sqlCommand.CommandText = commandText;
                    sqlCommand.CommandType = commandType;
                    if (commandParameters != null)
                        sqlCommand.Parameters.AddRange(commandParameters);
                    return sqlCommand.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                }
            }
        }

        #endregion ExecuteScalar

        #region ExecuteNonQuery

        /// <summary>
        /// Returns the number of rows affected. Statements that touch no rows, or batches run with
        /// SET NOCOUNT ON, report -1.
        /// </summary>
        public static int ExecuteNonQuery(SqlConnection connection, string commandText)
        {
            return ExecuteNonQuery(connection, commandText, CommandType.Text, (SqlParameter[])null);
        }
        public static int ExecuteNonQuery(SqlTransaction transaction, string commandText)
        {
            return ExecuteNonQuery(transaction, commandText, CommandType.Text, (SqlParameter[])null);
        }
        /// <summary>
        /// Here commandText is the stored procedure name. Output parameters among commandParameters
        /// can be read from the same SqlParameter objects after the call returns.
        /// </summary>
        public static int ExecuteProcedureNonQuery(SqlConnection connection, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(connection, commandText, CommandType.StoredProcedure, commandParameters);
        }
        public static int ExecuteProcedureNonQuery(SqlTransaction transaction, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteNonQuery(transaction, commandText, CommandType.StoredProcedure, commandParameters);
        }
        private static int ExecuteNonQuery(SqlConnection connection, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand sqlCommand = new SqlCommand())
            {
                try
                {
                    sqlCommand.Connection = connection;
                    sqlCommand.CommandText = commandText;
                    sqlCommand.CommandType = commandType;
                    if (commandParameters != null)
                        sqlCommand.Parameters.AddRange(commandParameters);
                    return sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                }
            }
        }
        /// <summary>
        /// The statement takes part in the caller's transaction, so its changes commit or roll back
        /// with it.
        /// </summary>
        private static int ExecuteNonQuery(SqlTransaction transaction, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand sqlCommand = new SqlCommand())
            {
                try
                {
                    sqlCommand.Connection = transaction.Connection;
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = commandText;
                    sqlCommand.CommandType = commandType;
                    if (commandParameters != null)
                        sqlCommand.Parameters.AddRange(commandParameters);
                    return sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                }
            }
        }

        #endregion ExecuteNonQuery

        #region ExecuteDataTable
        /// <summary>
        /// Returns the first result set as a new DataTable. A query with no rows gives a table that
        /// has columns but no rows.
        /// </summary>
        public static DataTable ExecuteDataTable(SqlConnection connection, string commandText)
        {
            return ExecuteDataTable(connection, commandText, CommandType.Text, (SqlParameter[])null);
        }
        public static DataTable ExecuteDataTable(SqlTransaction transaction, string commandText)
        {
            return ExecuteDataTable(transaction, commandText, CommandType.Text, (SqlParameter[])null);
        }
        /// <summary>
        /// Passing no parameters, or null, still runs commandText as a stored procedure name.
        /// </summary>
        public static DataTable ExecuteProcedureDataTable(SqlConnection connection, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataTable(connection, commandText, CommandType.StoredProcedure, commandParameters);
        }
        public static DataTable ExecuteProcedurDataTable(SqlTransaction transaction, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataTable(transaction, commandText, CommandType.StoredProcedure, commandParameters);
        }
        /// <summary>
        /// Unlike the scalar, non-query and reader workers, this one also accepts a closed
        /// connection. SqlDataAdapter.Fill opens it for the fill and closes it again, and it leaves
        /// an already open connection open.
        /// </summary>
        private static DataTable ExecuteDataTable(SqlConnection connection, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = connection;
                cmd.CommandText = commandText;
                cmd.CommandType = commandType;
                if (commandParameters != null)
                    cmd.Parameters.AddRange(commandParameters);
                // The command setup above sits outside the try, so only failures from Fill are
                // rewrapped.
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    DataTable dt = new DataTable();
                    try
                    {
                        sda.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                    }
                }
            }
        }
        /// <summary>
        /// A transaction exists only on an open connection, so Fill leaves the connection open. A
        /// null transaction fails at transaction.Connection before the try, as an unwrapped
        /// NullReferenceException.
        /// </summary>
        private static DataTable ExecuteDataTable(SqlTransaction transaction, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = transaction.Connection;
                cmd.Transaction = transaction;
                cmd.CommandText = commandText;
                cmd.CommandType = commandType;
                if (commandParameters != null)
                    cmd.Parameters.AddRange(commandParameters);
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    DataTable dt = new DataTable();
                    try
                    {
                        sda.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                    }
                }
            }
        }
        #endregion

        #region ExecuteDataset

        /// <summary>
        /// Calls with two arguments bind here rather than to the params overload, because C#
        /// prefers the non-expanded form when no parameters are passed.
        /// </summary>
        public static DataSet ExecuteDataset(SqlConnection connection, string commandText)
        {
            return ExecuteDataset(connection, commandText, CommandType.Text, (SqlParameter[])null);
        }
        public static DataSet ExecuteDataset(SqlTransaction transaction, string commandText)
        {
            return ExecuteDataset(transaction, commandText, CommandType.Text, (SqlParameter[])null);
        }
        /// <summary>
        /// Any call that passes one or more SqlParameter values, or an explicit array, lands here
        /// as a stored procedure. No public Dataset method runs parameterized plain SQL.
        /// </summary>
        public static DataSet ExecuteDataset(SqlConnection connection, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(connection, commandText, CommandType.StoredProcedure, commandParameters);
        }
        public static DataSet ExecuteDataset(SqlTransaction transaction, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteDataset(transaction, commandText, CommandType.StoredProcedure, commandParameters);
        }
        private static DataSet ExecuteDataset(SqlConnection connection, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = connection;
                cmd.CommandText = commandText;
                cmd.CommandType = commandType;
                if (commandParameters != null)
                    cmd.Parameters.AddRange(commandParameters);
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        // Each result set becomes one table, named Table, Table1, Table2 and so
                        // on, in the order the batch returns them.
                        sda.Fill(ds);
                        return ds;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                    }
                }
            }
        }
        private static DataSet ExecuteDataset(SqlTransaction transaction, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Transaction = transaction;
                cmd.Connection = transaction.Connection;
                cmd.CommandText = commandText;
                cmd.CommandType = commandType;
                if (commandParameters != null)
                    cmd.Parameters.AddRange(commandParameters);
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        sda.Fill(ds);
                        return ds;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                    }
                }
            }
        }
        #endregion ExecuteDataset

        #region ExecuteReader

        /// <summary>
        /// Returns an open reader that the caller must close or dispose. Closing it does not close
        /// the connection. While the reader is open, the connection cannot run another command
        /// unless multiple active result sets are enabled.
        /// </summary>
        public static SqlDataReader ExecuteReader(SqlConnection connection, string commandText)
        {
            return ExecuteReader(connection, commandText, CommandType.Text, (SqlParameter[])null);
        }
        public static SqlDataReader ExecuteReader(SqlTransaction transaction, string commandText)
        {
            return ExecuteReader(transaction, commandText, CommandType.Text, (SqlParameter[])null);
        }
        /// <summary>
        /// As with the Dataset overloads, passing parameters selects CommandType.StoredProcedure.
        /// </summary>
        public static SqlDataReader ExecuteReader(SqlConnection connection, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteReader(connection, commandText, CommandType.StoredProcedure, commandParameters);
        }
        public static SqlDataReader ExecuteReader(SqlTransaction transaction, string commandText, params SqlParameter[] commandParameters)
        {
            return ExecuteReader(transaction, commandText, CommandType.StoredProcedure, commandParameters);
        }
        private static SqlDataReader ExecuteReader(SqlConnection connection, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    cmd.Connection = connection;
                    cmd.CommandText = commandText;
                    cmd.CommandType = commandType;
                    if (commandParameters != null)
                        cmd.Parameters.AddRange(commandParameters);
                    return cmd.ExecuteReader();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                }
            }
        }
        /// <summary>
        /// Without multiple active result sets, the reader must be closed before the caller commits
        /// or rolls back the transaction.
        /// </summary>
        private static SqlDataReader ExecuteReader(SqlTransaction transaction, string commandText, CommandType commandType, params SqlParameter[] commandParameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    cmd.Transaction = transaction;
                    cmd.Connection = transaction.Connection;
                    cmd.CommandText = commandText;
                    cmd.CommandType = commandType;
                    if (commandParameters != null)
                        cmd.Parameters.AddRange(commandParameters);
                    return cmd.ExecuteReader();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("错误描述:{0}{1}", ex.Message, Environment.NewLine));
                }
            }
        }

        #endregion ExecuteReader
    }
}
