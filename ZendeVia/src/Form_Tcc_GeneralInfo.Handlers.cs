/*
 * Fills the settings controls from the loaded parameter rows, keeps the list of free-exit reasons,
 * switches dependent options on and off, and test-prints a sample receipt. Each data control's Tag
 * holds a parameter name, which getParamData looks up in generalList, so that list must be filled
 * before SetUnitGeneralInfo runs. The free-exit reasons live as one pipe-prefixed string in the
 * MoneyFreeCause row of Tcc_General. The add and delete handlers read that row through
 * dataProvide, change the string, write it back and rebind cbxMoneyFreeCause only when the update
 * succeeds. The print button sends printDocument1, whose PrintPage handler draws fixed sample
 * values using the title, company and font sizes currently entered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary.CustomerTextBox;
using ZendeVia.Tcc;
using System.Drawing.Printing;


namespace ZendeVia
{
    public partial class Form_Tcc_GeneralInfo : Form, IFormDataMng
    {
        /// <summary>
        /// 根据general参数 设置普通参数界面
        /// </summary>
        private void SetUnitGeneralInfo(Control control)
        {
            // The checks compare the exact runtime type, so a subclass of any of these controls
            // matches no branch and is left unchanged.
            if (control.GetType() == typeof(Label)) { return; }
            if (control.GetType() == typeof(CustomerTextBox))
            {
                CustomerTextBox txt = (CustomerTextBox)control;
                txt.Text = getParamData((string)txt.Tag);
                return;
            }
            if (control.GetType() == typeof(ComboBox))
            {
                ComboBox cbx = (ComboBox)control;
                // Without a ValueMember the combo shows plain text, so the stored value goes into
                // Text; with one, the stored value selects the matching bound item through
                // SelectedValue.
                if (cbx.ValueMember == null || cbx.ValueMember.Equals(""))
                {
                    // The free-cause combo holds a list instead of one value, so its stored
                    // pipe-joined string is split and bound as the data source.
                    if (cbx.Tag.ToString().Equals("MoneyFreeCause"))
                    {
                        getCbxMoneyFreeCause(getParamData((string)cbx.Tag));
                        return;
                    }
                    cbx.Text = getParamData((string)cbx.Tag);
                    return;
                }
                cbx.SelectedValue = getParamData((string)cbx.Tag);
                return;
            }
            if (control.GetType() == typeof(CheckBox))
            {
                CheckBox chk = (CheckBox)control;
                // Only the exact string "1" checks the box; a missing parameter comes back as an
                // empty string and leaves it unchecked.
                chk.Checked = getParamData((string)chk.Tag).Equals("1") ? true : false;
                return;
            }
            if (control.GetType() == typeof(RadioButton))
            {
                // Whichever radio button is visited, the value picks one of the four fixed buttons
                // rdo0 to rdo3; any other value leaves the current selection as it is.
                string rdoValue = getParamData((string)control.Tag);
                if (rdoValue.Equals("0"))
                {
                    rdo0.Checked = true;
                    return;
                }
                if (rdoValue.Equals("1"))
                {
                    rdo1.Checked = true;
                    return;
                }
                if (rdoValue.Equals("2"))
                {
                    rdo2.Checked = true;
                    return;
                }
                if (rdoValue.Equals("3"))
                {
                    rdo3.Checked = true;
                    return;
                }
                return;
            }
            if (control.GetType() == typeof(NumericUpDown))
            {
                NumericUpDown nud = (NumericUpDown)control;
                string txtV = getParamData((string)nud.Tag);
                // An empty or missing value falls back to 50; a non-numeric value makes
                // decimal.Parse throw, and a value outside the control's Minimum and Maximum makes
                // the Value setter throw.
                nud.Value = txtV.Equals("") ? 50 : decimal.Parse(txtV);
                return;
            }
        }

        /// <summary>
        /// Returns the data of the first row whose ParamName matches, or an empty string when there
        /// is no such row or its data is null, so callers can compare without a null check.
        /// </summary>
        private string getParamData(string paramName)
        {
            Tcc_GeneralInfo general = generalList.Find(g => g.ParamName.Equals(paramName));
            if (general != null && general.ParamData != null)
            {
                return general.ParamData;
            }
            return string.Empty;
        }


        #region 私有事件
        private void btnFolderSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            DialogResult dr = folder.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                txtImageSavePath.Text = folder.SelectedPath;
            }
            folder.Dispose();
        }
        private void btnSaveCase_Click(object sender, EventArgs e)
        {
            // The row is read fresh from the store instead of generalList, so the change builds on
            // the saved list and not on what was loaded when the form opened.
            Tcc_GeneralInfo ginfo = dataProvide.ReadOneInfo("MoneyFreeCause", "Tcc_General");
            if (cbxMoneyFreeCause.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "免费原因不能为空");
                return;
            }
            // Stored format is a leading pipe before every reason, with new reasons put in front:
            // stored "|Staff" plus "VIP" becomes "|VIP|Staff".
            if (ginfo.ParamData.Equals(""))
            {
                ginfo.ParamData = "|" + cbxMoneyFreeCause.Text.Trim();
            }
            else
            {
                // The duplicate test compares whole entries, so "VIP" next to a stored "VIP2" is
                // not taken for a duplicate.
                if ((ginfo.ParamData + "|").IndexOf("|" + cbxMoneyFreeCause.Text.Trim() + "|") != -1)
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "该记录已经存在,请勿重复添加");
                    return;
                }
                ginfo.ParamData = "|" + cbxMoneyFreeCause.Text.Trim() + ginfo.ParamData;
            }
            // The length is counted in bytes of the system default code page, and this check comes
            // before the update, so a list over 256 bytes is never written.
            if (System.Text.Encoding.Default.GetBytes(ginfo.ParamData).Length > 256)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "免费原因超过允许的最大长度");
                return;
            }
            if (dataProvide.OptOneDataInfo(DataOptType.Update, ginfo))
            {
                getCbxMoneyFreeCause(ginfo.ParamData);
            }
        }
        /// <summary>
        /// Substring(1) drops the leading pipe before splitting, so "|VIP|Staff" binds as the two
        /// items VIP and Staff; an empty string clears both the text and the binding.
        /// </summary>
        private void getCbxMoneyFreeCause(string freeCause)
        {

            if (!freeCause.Equals(""))
            {
                string[] arrMoneyFreeCause = freeCause.Substring(1).Split('|');
                cbxMoneyFreeCause.DataSource = arrMoneyFreeCause;
            }
            else
            {
                cbxMoneyFreeCause.Text = string.Empty;
                cbxMoneyFreeCause.DataSource = null;
            }
        }
        private void chkLineSoftOpenBT_CheckedChanged(object sender, EventArgs e)
        {
            // When the parent box is unchecked, the dependent box is both disabled and cleared so
            // a hidden option cannot stay on; when it is checked, the dependent keeps its own
            // state. The next handlers follow the same pattern.
            chkLineSoftNoConfirm.Enabled = chkLineSoftOpenBT.Checked;
            chkLineSoftNoConfirm.Checked = chkLineSoftOpenBT.Checked ? chkLineSoftNoConfirm.Checked : false;
        }
        private void chkOtherPrintBill_CheckedChanged(object sender, EventArgs e)
        {
            chkOtherAutoPrint.Enabled = chkOtherPrintBill.Checked;
            chkOtherAutoPrint.Checked = chkOtherPrintBill.Checked ? chkOtherAutoPrint.Checked : false;
        }
        private void chkLineFixFullToTemp_CheckedChanged(object sender, EventArgs e)
        {
            chkLineTempAutoToFix.Enabled = chkLineFixFullToTemp.Checked;
            chkLineTempAutoToFix.Checked = chkLineFixFullToTemp.Checked ? chkLineTempAutoToFix.Checked : false;
        }
        private void deleteCase_Click(object sender, EventArgs e)
        {
            Tcc_GeneralInfo ginfo = dataProvide.ReadOneInfo("MoneyFreeCause", "Tcc_General");
            if (cbxMoneyFreeCause.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxWarning(this, "请选择要删除的免费原因记录");
                return;
            }
            if ((ginfo.ParamData + "|").IndexOf("|" + cbxMoneyFreeCause.Text.Trim() + "|") < 0)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "数据库不存在要删除的记录");
                return;
            }
            // Removing "|VIP" from "|VIP|Staff" leaves "|Staff"; removing the last reason leaves
            // an empty string, which the rebinding turns into an empty combo.
            ginfo.ParamData = (ginfo.ParamData + "|").Replace("|" + cbxMoneyFreeCause.Text.Trim() + "|", "|");
            ginfo.ParamData = ginfo.ParamData.Substring(0, ginfo.ParamData.Length - 1);
            if (dataProvide.OptOneDataInfo(DataOptType.Update, ginfo))
            {
                getCbxMoneyFreeCause(ginfo.ParamData);
            }
        }
        private void cbxMoneyDialogTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (8) and the digit characters '0' to '9' (48 to 57) pass; every other
            // key is marked handled and never reaches the text.
            if (e.KeyChar == 8 || (e.KeyChar >= 48 && e.KeyChar <= 57))
            {
                return;
            }
            e.Handled = true;
        }
        private void chkMoneyFree_CheckedChanged(object sender, EventArgs e)
        {
            chkMoneyFreeCardSnatch.Enabled = chkMoneyFree.Checked;
            chkMoneyFreeCardSnatch.Checked = chkMoneyFree.Checked ? chkMoneyFreeCardSnatch.Checked : false;
        }
        private void chkAutoDeleteInvalidationCar_CheckedChanged(object sender, EventArgs e)
        {
            txtAutoDeleteDays.Enabled = chkAutoDeleteInvalidationCar.Checked;
        }
        private void chkUnShowDialog_CheckedChanged(object sender, EventArgs e)
        {
            cbxMoneyDialogTime.Enabled = !((CheckBox)sender).Checked;
            cbxDialogType.Enabled = !((CheckBox)sender).Checked;
        }
        /// <summary>
        /// 可选的匹配模式，相同车牌匹配时都需要设置次选项
        /// </summary>
        private void cbxInMatchModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both the entry and exit mode combos share this handler, so the sender's Name picks
            // which group of precision and dialog controls to toggle.
            ComboBox cbx = (ComboBox)sender;
            if (cbx.Name.Equals("cbxInMatchModel"))
            {
                // Mode index 2 disables that side's precision, show-dialog and first-character
                // options; every other index enables them.
                bool baseOn = (cbxInMatchModel.SelectedIndex != 2);
                cbxInMatchPrecision.Enabled = baseOn;
                chkInShowDialog.Enabled = baseOn;
                chkFirstNumInUse.Enabled = baseOn;
            }
            if (cbx.Name.Equals("cbxOutMatchModel"))
            {
                bool baseOn = (cbxOutMatchModel.SelectedIndex != 2);
                cbxOutMatchPrecision.Enabled = baseOn;
                chkOutShowDialog.Enabled = baseOn;
                chkFirstNumOutUse.Enabled = baseOn;
            }
        }

        private void chkMonthA_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves several check boxes and is told apart by Name; each month box
            // enables its own card-type combo.
            CheckBox chk = (CheckBox)sender;
            switch (chk.Name)
            {
                case "chkMonthA":
                    cbxTempCardTypeA.Enabled = chk.Checked;
                    // When nothing is selected yet, the combos default to items 0, 1, 2 and 3 for
                    // A to D, so each box starts with a different card type.
                    if (cbxTempCardTypeA.SelectedValue == null) { cbxTempCardTypeA.SelectedIndex = 0; }
                    break;
                case "chkMonthB":
                    cbxTempCardTypeB.Enabled = chk.Checked;
                    if (cbxTempCardTypeB.SelectedValue == null) { cbxTempCardTypeB.SelectedIndex = 1; }
                    break;
                case "chkMonthC":
                    cbxTempCardTypeC.Enabled = chk.Checked;
                    if (cbxTempCardTypeC.SelectedValue == null) { cbxTempCardTypeC.SelectedIndex = 2; }
                    break;
                case "chkMonthD":
                    cbxTempCardTypeD.Enabled = chk.Checked;
                    if (cbxTempCardTypeD.SelectedValue == null) { cbxTempCardTypeD.SelectedIndex = 3; }
                    break;
                case "chkMonthNoInPay":
                    txtMonthNoInPayMoney.Enabled = chk.Checked;
                    break;
                case "chkTempNoInPay":
                    txtTempNoInPayMoney.Enabled = chk.Checked;
                    break;
            }
        }

        private void txtMonthNoInPayMoney_TextChanged(object sender, EventArgs e)
        {
            CustomerTextBox txt = (CustomerTextBox)sender;
            // Clearing the box puts "0" back; the assignment fires this handler again, but the
            // text is no longer empty, so it stops there.
            if (txt.Text.Trim().Equals(""))
            {
                txt.Text = "0";
            }
        }
        private void btnPrintView_Click(object sender, EventArgs e)
        {
            printDocument1.Print();
        }
        private string GetTccGeneralParam(string paramDataName)
        {
            Tcc_GeneralInfo tccGeneralParam = null;
            // Same lookup as getParamData, with the same empty-string result for a missing row or
            // null data.
            IEnumerable<Tcc_GeneralInfo> iTccGeneralParam = generalList.Where(p => p.ParamName == paramDataName);
            if (iTccGeneralParam.Count() > 0)
            {
                tccGeneralParam = iTccGeneralParam.First();
            }
            if (tccGeneralParam != null && tccGeneralParam.ParamData != null)
            {
                return tccGeneralParam.ParamData;
            }
            return string.Empty;
        }
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string printTitle = txtPrintTitle.Text.Trim();
            string companyName = txtCompanyname.Text.Trim();
            string titleFont = cbxTitleFont.Text;
            string printFont = cbxPrintFont.Text;
            // Font sizes come from the combo text, 16 for the title and 12 for the body when it is
            // empty; non-integer text makes int.Parse throw.
            Font fontTitle = new Font("宋体", titleFont == string.Empty ? 16 : int.Parse(titleFont), FontStyle.Bold);
            Font fontPrint = new Font("宋体", printFont == string.Empty ? 12 : int.Parse(printFont));
            Brush brush = Brushes.Black;
            int printRowDiff = 0;
            int rowSpacing = 30;
            // Each line is drawn at y = row number times 30, so the optional title shifts every
            // later line down one row: with a title the receipt heading is at y 30, without one at
            // y 0.
            if (printTitle != string.Empty)
            {
                // The title start moves left 4 units per character as a rough centring: a
                // 5-character title starts at x 80.
                e.Graphics.DrawString(printTitle, fontTitle, brush, new PointF(100 - printTitle.Length * 4, printRowDiff * rowSpacing));
                printRowDiff++;
            }
            e.Graphics.DrawString(string.Format("停车小票"), fontTitle, brush, new PointF(100, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("----------------------------------"), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("值 班 员：  管理员", Pub_OptInfoService.CurOptInfo.OptName), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("车牌号码：  粤A88888"), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("入场时间： {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("出场时间： {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("应收费用：   {0} 元", 10), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("实收费用：   {0} 元", 10), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("---------------------------------"), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            printRowDiff++;
            e.Graphics.DrawString(string.Format("打印时间：   {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            // The company line, when given, is added after the print time as the last row.
            if (companyName != string.Empty)
            {
                printRowDiff++;
                e.Graphics.DrawString(companyName, fontPrint, brush, new PointF(2, printRowDiff * rowSpacing));
            }
            fontTitle.Dispose();
            fontPrint.Dispose();
        }
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            customerTextBox3.Enabled = checkBox6.Checked;
        }

        private void BtbAdv_Click(object sender, EventArgs e)
        {
            // The advanced settings form is shown modally and disposed by the using block once it
            // closes.
            using (Form_Tcc_G_Advanced advForm = new Form_Tcc_G_Advanced())
            {
                advForm.ShowDialog();
            }
        }

        private void cbxDialogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both controls return to their defaults on every change before the switch adjusts
            // them, so leaving index 0 or 3 undoes what that index set.
            CheckMsgLCD.Enabled = false;
            ChkPopupWindows.Enabled = true;
            switch (cbxDialogType.SelectedIndex)
            {
                case 0:
                    // Index 0 disables the popup option and also clears it so it cannot stay on.
                    ChkPopupWindows.Enabled = false;
                    ChkPopupWindows.Checked = false;
                    return;
                case 3:
                    CheckMsgLCD.Enabled = true;
                    return;
            }
        }

        private void chkIsEnableETCPay_CheckedChanged(object sender, EventArgs e)
        {
            ctxtETCServerPort.Enabled = chkIsEnableETCPay.Checked;
        }

        #endregion


        /// <summary>
        /// Disposes the components container when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
