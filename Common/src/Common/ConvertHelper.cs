/*
 * Builds a List<T> from a DataTable. For each row it creates a new T and copies every column into
 * the public writable property with the same name. Rows become objects in table order. Any failure
 * is logged with the exception message and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using System.Data;

namespace Common
{
    public class ConvertHelper<T> where T:new()
    {
        /// <summary>
        /// Module tag written with every log entry from this class.
        /// </summary>
        static string module = "ConvertHelper.cs";
        static Log.IWriteLog log = new Log.WriteLog();
        /// <summary>  
        /// 把数据表转换成List集合  
        /// </summary>  
        /// <param name="dt">数据表</param>  
        /// <returns></returns>  
        public static List<T> ConvertToList(DataTable dt)
        {
            List<T> varlist = new List<T>();  //定义集合  
            try
            {
                string tempName=string.Empty;
                // An empty table gives an empty list. Each row always yields one object, even when
                // no property matches a column.
                foreach (DataRow dr in dt.Rows)  //遍历数据表的行  
                {
                    T varT = new T();  //定义目标类型的临时变量  
                    Type type = varT.GetType(); ;  //定义目标类型的类型变量  
                    PropertyInfo[] varPropertyInfo = type.GetProperties();  //获取类型的所有公共属性  
                    foreach (PropertyInfo p in varPropertyInfo)
                    {
                        tempName = p.Name;  //属性名称  
                        // Matching is by exact property name. A property with no matching column,
                        // or with no setter, keeps the value that new T() gave it.
                        if (dt.Columns.Contains(tempName) && p.CanWrite )  //判断集合中是否具有同名的属性  
                        {
                            // For a string property, the value is converted with ToString, so an
                            // int 5 becomes "5". Any other property type needs a value SetValue
                            // can accept, or it throws. That exception is caught below.
                            object value = dr[tempName];  //从数据表的行中取出对应该属性的数据  
                            // A database NULL skips the assignment, so the property keeps its
                            // default.
                            if (value != DBNull.Value)
                            p.SetValue(varT, p.PropertyType == typeof(string) ? value.ToString() : value, null);  //给临时变量的属性复制  
                        }
                    }
                    varlist.Add(varT);
                }
            }
            catch (Exception exp)
            {
                log.Log(Log.LogConstant.LogType.Exception, module, "Error occurs on ConvertToList modules: {0}.", exp.Message);
                // A bare throw keeps the original exception and stack trace after logging.
                throw;
            }
            return varlist;  //返回目标类型的集合  

        }
    }
}
