/*
 * Builds one SQL statement for each ticked record type and runs them in turn behind a modal
 * progress window, writing an operation log entry for each statement. clearData and clearAllData
 * both fill the shared tableList field, create the progess window and hand it doClearData.
 * doClearData then reads tableList and progess, so both must be set before ShowDialog is called.
 * The ranged path deletes rows whose time column falls between the two pickers; the whole-table
 * path truncates the tables. chkAll ticks or clears every box in the condition group at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Services;
using ZendeVia.Tcc;
using Db_Models;
using Tcc_UserLibriary;
using DallaVia;
using ElneRix;
namespace ZendeVia.DataOpt
{
    public partial class Data_Clear_Form : Form
    {
        /// <summary>
        /// Filled on the first read of dataProvide through
        /// Data_Provide&lt;Tcc_VehicleInfo&gt;.GetService() and reused after that.
        /// </summary>
        Tcc_VehicleInfoService _dataProvide = null;
        /// <summary>
        /// Progress window of the current run; doClearData writes its label and reports steps
        /// through it, so it is assigned before the dialog is shown.
        /// </summary>
        Tcc.Form_Progress progess = null;
        /// <summary>
        /// SQL text for the current run, rebuilt from scratch by each clear method so statements
        /// from an earlier run are never repeated.
        /// </summary>
        List<string> tableList;
        public Data_Clear_Form()
        {
            InitializeComponent();

            Icon = Tcc_FlowConvers.MainIcon;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
        }
        /// <summary>
        /// Ranged clean-up: each ticked box adds one delete for its table, filtered on that table's
        /// own time column, e.g. Report_VehicleInOutInfo by OutTime and Tcc_VehicleInfo by
        /// PublishTime.
        /// </summary>
        private void clearData()
        {
            int count = 0;
            tableList = new List<string>();
            // Both pickers are formatted to the second and SQL BETWEEN includes both ends, so rows
            // stamped exactly at the begin or end time are deleted too; slot {4} is always filled
            // with an empty string here.
            string sqlStr = "delete from {0} where {1} between '{2:yyyy-MM-dd HH:mm:ss}' and '{3:yyyy-MM-dd HH:mm:ss}' {4}";
            

            if (chkVehicleIn.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_VehicleInInfo", "InTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkVehicleInOut.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_VehicleInOutInfo", "OutTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkHanding.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_LossOptLogInfo", "ChangeTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkOptLog.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_SysLogInfo", "OptTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkCenterRecord.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_CenterChargeInfo", "ChargeTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkCharge.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_AccChangeInfo", "ChangeTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkDiscount.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_Discount", "DiscountTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkFX.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Tcc_VehicleInfo", "PublishTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }

            if (chkTotal.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_OptDayTotalInfo", "ChargeDay", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }
            if (chkDevice.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_DeviceLogInfo", "ChangeTime", dtpBeginTime.Value, dtpEndTime.Value, ""));
            }

            // Nothing ticked: warn and stop before any confirmation or database call.
            if (tableList.Count() == 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请选择要清理的数据表？");
                return;
            }
            // Only a confirmed answer opens the progress window; declining leaves the built list
            // unused until the next run rebuilds it.
            if (SysMessageBox.MessageBoxQuestion(this, "清理后数据将无法恢复，确定要清理？"))
            {
                progess = new Form_Progress();
                // One progress step per statement, so the bar can reach its maximum only when
                // every statement returns a non-negative result.
                progess.progressBar.Maximum = tableList.Count();
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                // doClearData is the work the progress window runs; it depends on tableList and
                // progess, both set above.
                progess.doProgessEvent = doClearData;
                progess.doRefreshData = null;
                progess.doUpdateViewEvent = null;
                progess.Title = "正在清理数据，请耐心等待...";
                progess.ShowDialog();
            }
        }
        /// <summary>
        /// Whole-table clean-up reached from the Clear All button, which the designer hides. The
        /// same check boxes pick the tables, but each gets a TRUNCATE that ignores the time range,
        /// then the same confirm and progress flow follows.
        /// </summary>
        private void clearAllData()
        {
            int count = 0;
            tableList = new List<string>();
            string sqlStr = "truncate table {0}";
            if (chkVehicleIn.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_VehicleInInfo"));
            }
            if (chkVehicleInOut.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_VehicleInOutInfo"));
            }
            if (chkHanding.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_LossOptLogInfo"));
            }
            if (chkOptLog.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_SysLogInfo"));
            }
            if (chkCenterRecord.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_CenterChargeInfo"));
            }
            if (chkCharge.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_AccChangeInfo"));
            }
            if (chkDiscount.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_Discount"));
            }
            if (chkFX.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Tcc_VehicleInfo"));
            }

            if (chkTotal.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_OptDayTotalInfo"));
            }
            if (chkDevice.Checked)
            {
                count++;
                tableList.Add(string.Format(sqlStr, "Report_DeviceLogInfo"));
            }

            if (tableList.Count() == 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请选择要清理的数据表？");
                return;
            }
            if (SysMessageBox.MessageBoxQuestion(this, "清理后数据将无法恢复，确定要清理？"))
            {
                progess = new Form_Progress();
                progess.progressBar.Maximum = tableList.Count;
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = doClearData;
                progess.doRefreshData = null;
                progess.doUpdateViewEvent = null;
                progess.Title = "正在清理数据，请耐心等待...";
                progess.ShowDialog();
            }
        }
        /// <summary>
        /// Runs each statement in list order on one new Db_Service and returns -1 once all have
        /// been attempted.
        /// </summary>
        private int doClearData()
        {
            Db_Service InstanceDbService = new Db_Service();
            for (int i = 0; i < tableList.Count; i++)
            {
                int ret=InstanceDbService.ExecuteCommand(tableList[i]);
                // A negative result skips the progress update for that statement. For example,
                // with three statements where the second returns -1, the label goes from 1/3
                // straight to 3/3.
                if (ret >= 0)
                {
                    progess.LabelStr = string.Format("{0}/{1}", i + 1, tableList.Count());
                    progess.Worker.ReportProgress(i + 1);
                }
                // The log entry holds the full statement text and is written whether or not the
                // command returned a non-negative result.
                Report_SysLogService.SaveSysOptLog(string.Format("清除数据表{0}数据", tableList[i]));
            }
            
            return -1;
        }

        private void Data_Clear_Form_Load(object sender, EventArgs e)
        {
            // The default range runs from one month back to the end picker's initial value.
            dtpBeginTime.Value = DateTime.Now.AddMonths(-1);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            clearAllData();
        }

        /// <summary>
        /// Copies chkAll's state onto every CheckBox directly inside groupBox2, including the
        /// hidden chkDevice, so select-all also queues device logs. chkAll sits outside that group
        /// and is left alone.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked)
            {
                foreach (Control ctr in groupBox2.Controls)
                {
                    // Exact type comparison, so controls of a class derived from CheckBox are
                    // skipped.
                    if (ctr.GetType() == typeof(CheckBox))
                    {
                        ((CheckBox)ctr).Checked = true;
                    }
                }
            }
            else
            {
                foreach (Control ctr in groupBox2.Controls)
                {
                    if (ctr.GetType() == typeof(CheckBox))
                    {
                        ((CheckBox)ctr).Checked = false;
                    }
                }
            }
        }
    }
}
