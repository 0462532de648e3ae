/*
 * Offers one button that, after a confirmation, calls Db_Manager.InitDBConst. The button is
 * disabled and relabelled while this runs and is restored on every way out: cancel, failure or
 * success. A failure also writes the exception to a text log and shows an error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DallaVia;
using Tcc_UserLibriary;
using Db_Models;
using Db_Services;
namespace ZendeVia.DataOpt
{
    public partial class Data_DbInit_Form : Form
    {
        public Data_DbInit_Form()
        {
            InitializeComponent();
            Icon = Tcc_FlowConvers.MainIcon;
        }

        private void btnDBInit_Click(object sender, EventArgs e)
        {
            // Disabled before the question is asked, so the click cannot be repeated while the
            // prompt or the update is pending.
            btnDBInit.Enabled = false;
            if (SysMessageBox.MessageBoxQuestion(this, "确定要进行更新数据库表?"))
            {
                btnDBInit.Text = "正在进行更新数据库表...";

                try
                {
                    // Called directly in the click handler, so the window does not respond until
                    // it returns.
                    Db_Manager.InitDBConst();
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "更新数据库表失败");
                    btnDBInit.Enabled = true;
                    btnDBInit.Text = "更新数据库表";
                    return;
                }
                SysMessageBox.ShowMessageBoxInfo(this, "更新数据库表成功,");
            }
            btnDBInit.Enabled = true;
            btnDBInit.Text = "更新数据库表";
        }
    }
}
