using System.Collections.Generic;
using System.Windows.Forms;
using Db_Models;

namespace Tcc_UserLibriary
{
    public partial class DataGridPager
    {
        /// <summary>
        /// Lays out the grid columns from the column list (property, caption, shown, width;
        /// captions in NoShowFields stay hidden) and then takes the row count as Init(int).
        /// </summary>
        public void Init(int totalCount, List<Pub_DataColumnInfo> dataColumnInfos)
        {
            // Rows bound before the columns are laid out (the monitoring lists bind first) stay.
            object dataSource = dataGridView.DataSource;
            dataGridView.DataSource = null;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.Columns.Clear();
            if (dataColumnInfos != null)
            {
                foreach (Pub_DataColumnInfo info in dataColumnInfos)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = info.ColumnName;
                    column.DataPropertyName = info.ColumnName;
                    column.HeaderText = info.ColumnChsName;
                    column.Width = info.ColumnWidth;
                    column.Visible = info.ColumnVisible;
                    dataGridView.Columns.Add(column);
                }
            }
            if (dataSource != null)
            {
                binding = true;
                try
                {
                    dataGridView.DataSource = dataSource;
                }
                finally
                {
                    binding = false;
                }
            }
            setCheckColumn();
            applyNoShowFields();
            Init(totalCount);
        }
    }
}
