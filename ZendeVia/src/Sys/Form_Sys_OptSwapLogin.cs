/*
 * The operator's login, at the program's start and at a shift change in online monitoring: the
 * operator code and password are checked against Pub_OptInfo (passwords are kept DES-encrypted, as
 * Form_Pub_OptInfo saves them). A shift change closes the previous operator's shift record and
 * opens one for the new operator.
 */
using System;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia.Sys
{
    public partial class Form_Sys_OptSwapLogin : Form
    {
        public Form_Sys_OptSwapLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string optCode = this.textOptCode.Text.Trim();
            string password = this.textOptPassword.Text;
            if (optCode.Length == 0)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "请输入操作员代码");
                return;
            }
            Pub_OptInfo lastOptInfo = Pub_OptInfoService.CurOptInfo;
            if (!Pub_OptInfoService.OptLogin(optCode, password, Tcc_UserLibriary.CommFun.DES.DecryptDES))
            {
                SysMessageBox.ShowMessageBoxError(this, "操作员代码或密码错误");
                this.textOptPassword.Clear();
                return;
            }
            Report_ChangeClassService.OptChangeClass(lastOptInfo, Pub_OptInfoService.CurOptInfo);
            Report_ChangeClassService.InsertInfo(Pub_OptInfoService.CurOptInfo);
            this.textOptPassword.Clear();
            this.DialogResult = DialogResult.OK;
        }
    }
}
