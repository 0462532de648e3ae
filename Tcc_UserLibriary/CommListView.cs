/*
 * The passage list of the monitoring window: columns come from a column list (the shown ones,
 * in order), each new record goes in as the top row with the record in its Tag, and choosing a
 * row reports the row through SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Db_Models;

namespace Tcc_UserLibriary
{
    public class CommListView : ListView
    {
        /// <summary>Rows kept; older rows drop off the bottom.</summary>
        private const int MaxRowCount = 500;

        private readonly List<string> columnNames = new List<string>();

        public CommListView()
        {
            View = View.Details;
            FullRowSelect = true;
            GridLines = true;
            MultiSelect = false;
            HideSelection = false;
        }

        /// <summary>The newly selected row (null when the selection is cleared).</summary>
        public new event Action<ListViewItem> SelectedIndexChanged;

        public void Init(List<Pub_DataColumnInfo> dataColumnInfos)
        {
            BeginUpdate();
            Items.Clear();
            Columns.Clear();
            columnNames.Clear();
            foreach (Pub_DataColumnInfo info in dataColumnInfos)
            {
                if (!info.ColumnVisible)
                {
                    continue;
                }
                Columns.Add(info.ColumnName, info.ColumnChsName, info.ColumnWidth);
                columnNames.Add(info.ColumnName);
            }
            EndUpdate();
        }

        /// <summary>Puts the record in as the top row and selects it.</summary>
        public void ShowNewData(object dataInfo)
        {
            if (dataInfo == null || columnNames.Count == 0)
            {
                return;
            }
            ListViewItem item = new ListViewItem(cellText(dataInfo, columnNames[0]));
            for (int i = 1; i < columnNames.Count; i++)
            {
                item.SubItems.Add(cellText(dataInfo, columnNames[i]));
            }
            item.Tag = dataInfo;
            BeginUpdate();
            Items.Insert(0, item);
            while (Items.Count > MaxRowCount)
            {
                Items.RemoveAt(Items.Count - 1);
            }
            SelectedItems.Clear();
            item.Selected = true;
            EndUpdate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Action<ListViewItem> handler = SelectedIndexChanged;
            if (handler != null)
            {
                handler(SelectedItems.Count > 0 ? SelectedItems[0] : null);
            }
        }

        private static string cellText(object dataInfo, string propertyName)
        {
            PropertyInfo property = dataInfo.GetType().GetProperty(propertyName);
            object value = property == null ? null : property.GetValue(dataInfo, null);
            if (value == null)
            {
                return string.Empty;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (value is decimal)
            {
                return ((decimal)value).ToString("0.00");
            }
            return value.ToString();
        }
    }
}
