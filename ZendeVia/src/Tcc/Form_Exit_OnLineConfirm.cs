/*
 * Asks for the password that leaves online monitoring (the LinePassClose setting of
 * Form_Sys_ParamConfig): mode 1 is a password of its own, kept DES-encrypted in the setting; mode 0
 * is the password of the operator on duty. OK closes the dialog with DialogResult.OK only when the
 * typed password matches; a wrong one is refused and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// The caller must call initPassword before the dialog is shown. Until then passwordType is 0,
    /// so the operator's password is used.
    /// </summary>
    public class Form_Exit_OnLineConfirm : Form
    {
        private Label labelPassword;
        private TextBox textPassword;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 0: 使用登录密码；1: 使用设定的密码
        /// </summary>
        private byte passwordType;

        /// <summary>
        /// 设定的密码(密文)
        /// </summary>
        private string password = string.Empty;

        public Form_Exit_OnLineConfirm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置退出密码的类型与密码
        /// </summary>
        public void initPassword(byte type, string password)
        {
            this.passwordType = type;
            // A null password is kept as an empty string, so checkPassword always has text to
            // decrypt.
            this.password = password ?? string.Empty;
        }

        private void InitializeComponent()
        {
            this.labelPassword = new Label();
            this.textPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.labelPassword.Location = new System.Drawing.Point(20, 23);
            this.labelPassword.Size = new System.Drawing.Size(70, 20);
            this.labelPassword.Text = "退出密码";
            this.textPassword.Location = new System.Drawing.Point(95, 20);
            this.textPassword.Size = new System.Drawing.Size(180, 21);
            this.textPassword.PasswordChar = '*';
            this.textPassword.Name = "textPassword";
            this.btnOK.Location = new System.Drawing.Point(95, 60);
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(195, 60);
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "退出在线监控";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Enter also lands here because btnOK is the AcceptButton. btnOK has no DialogResult
            // of its own, so only a match closes the dialog.
            if (checkPassword(this.textPassword.Text))
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            SysMessageBox.ShowMessageBoxError(this, "密码错误，不能退出在线监控");
            // A wrong password clears the box and puts focus back in it for another try.
            this.textPassword.Clear();
            this.textPassword.Focus();
        }

        /// <summary>
        /// 设定的密码按Form_Sys_ParamConfig加密保存；登录密码按操作员窗体加密保存
        /// </summary>
        private bool checkPassword(string input)
        {
            string stored;
            // Only type 1 uses the configured password; any other value falls through to the
            // operator's password.
            if (passwordType == 1)
            {
                stored = password;
            }
            else
            {
                Pub_OptInfo optInfo = Pub_OptInfoService.CurOptInfo;
                // With no operator logged in, every input is refused in the operator-password
                // mode.
                if (optInfo == null)
                {
                    return false;
                }
                stored = optInfo.OptPassword ?? string.Empty;
            }
            // Decrypts the stored text with the same DES helper in both modes. It then compares
            // the result with the typed text exactly: case-sensitive and without trimming.
            return Tcc_UserLibriary.CommFun.DES.DecryptDES(stored).Equals(input ?? string.Empty);
        }
    }
}
