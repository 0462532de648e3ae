/*
 * Reads the import workbooks (owners, vehicles) into a DataTable for the batch forms. The sheet is
 * read with MiniExcel (NuGet); every cell comes back as text, since the importers read cells as
 * strings, and an empty cell as DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MiniExcelLibs;

namespace ZendeVia
{
    public class ExcelHelper
    {
        private readonly string fileName;

        public ExcelHelper(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// Reads the named sheet, or the first one when sheetName is empty. With isFirstRowColumn
        /// the first row gives the column names and is not a data row.
        /// </summary>
        public DataTable ExcelToDataTable(string sheetName, bool isFirstRowColumn)
        {
            string sheet = string.IsNullOrEmpty(sheetName) ? null : sheetName;
            DataTable data = new DataTable();
            List<IDictionary<string, object>> rows = MiniExcel.Query(this.fileName, isFirstRowColumn, sheet)
                .Cast<IDictionary<string, object>>().ToList();
            if (rows.Count == 0)
            {
                return data;
            }
            List<string> keys = rows[0].Keys.ToList();
            foreach (string key in keys)
            {
                data.Columns.Add(key, typeof(string));
            }
            foreach (IDictionary<string, object> row in rows)
            {
                DataRow dataRow = data.NewRow();
                bool empty = true;
                for (int i = 0; i < keys.Count; i++)
                {
                    object value = row[keys[i]];
                    string text = value == null ? string.Empty : (value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value));
                    if (text.Length > 0)
                    {
                        dataRow[i] = text;
                        empty = false;
                    }
                }
                if (!empty)
                {
                    data.Rows.Add(dataRow);
                }
            }
            return data;
        }
    }
}
