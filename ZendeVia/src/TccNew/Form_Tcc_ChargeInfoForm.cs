/*
 * Edits parking charge rules by packing form fields into a 64-byte parameter block and unpacking a
 * stored block back into the fields, for both the main controls and the C-suffixed controls. Byte
 * 0 holds the charge type (0 standard, 1 per entry, 2 day/night, 3 time-based), bytes 1-2 the free
 * time, byte 3 the free-money flag and bytes 52-53 the maximum fee, each 16-bit value big-endian.
 * The other offsets come from each text box's Tag or TabIndex, so the designer layout decides
 * where values land. The curItemInfoC property re-encodes its block from the controls on every
 * read and fills the controls on every write. Saving checks area and vehicle type, compares a
 * computed one-day fee with the entered maximum, rejects a duplicate area/vehicle pairing,
 * optionally calls SetChargeRule, then stores the rule and replaces its area link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ElneRix;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using ZendeVia.Tcc;
using Tcc_UserLibriary.CommFun;
using DallaVia;
using Tcc_UserLibriary.CustomerTextBox;

namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_ChargeInfoForm : Form
    {
        /// <summary>
        /// The getter is not a plain read: each access rebuilds ChargeName from the area and
        /// vehicle-type combo texts, forces ChargeGroup to 1, blanks Remark and re-encodes
        /// ChargeParam from the controls that match chargeType. Two reads in a row therefore
        /// reflect any edits made between them. Any chargeType other than 0, 1 or 2 goes to the
        /// time-based encoder.
        /// </summary>
        private Tcc_ChargeInfo curItemInfoC
        {
            get
            {
                // Created on first read, so the getter never returns null, even after the setter
                // was given null.
                if (_curItemInfoC == null)
                {
                    _curItemInfoC = new Tcc_ChargeInfo();
                }
                _curItemInfoC.ChargeName = cbxArea_C.Text + "-" + cbxCardType_C.Text;
                _curItemInfoC.ChargeType = chargeType;
                _curItemInfoC.Remark = "";
                _curItemInfoC.ChargeGroup = 1;
                if (chargeType == 0)
                {
                    _curItemInfoC.ChargeParam = GetStandrdParam(txtFeeTime_C.Text, isFreeMoney_C.Checked, txtMaxMoney_C.Text, panel2);
                }
                else if (chargeType == 1)
                {
                    _curItemInfoC.ChargeParam = GetParamByCountC();
                }
                else if (chargeType == 2)
                {
                    _curItemInfoC.ChargeParam = GetParamByDayAndNight(txtFeeTime_C.Text, isFreeMoney_C.Checked, txtMaxMoney_C.Text, gbxDayC, gbxNightC);
                }
                else
                {
                    _curItemInfoC.ChargeParam = getParamByTime(txtFeeTime_C.Text, isFreeMoney_C.Checked, txtMaxMoney_C.Text, gbxByTime_C, chkFee_C.Checked, chkPFee_C.Checked, chkLingFee_C.Checked);
                }
                return _curItemInfoC;
            }
            // chargeType is assigned before the controls are filled, so a later read encodes with
            // the same type. A null ChargeParam leaves the controls as they are.
            set
            {
                _curItemInfoC = value;
                if (_curItemInfoC != null)
                {
                    chargeType = _curItemInfoC.ChargeType;
                    if (chargeType == 0 && _curItemInfoC.ChargeParam != null)
                    {
                        SetStandrdParamC(_curItemInfoC.ChargeParam);
                    }

                    if (chargeType == 1 && _curItemInfoC.ChargeParam != null)
                    {
                        SetParamByCountC(_curItemInfoC.ChargeParam);
                    }
                    if (chargeType == 2 && _curItemInfoC.ChargeParam != null)
                    {
                        SetParamByDayAndNightC(_curItemInfoC.ChargeParam);
                    }
                    if (chargeType == 3 && _curItemInfoC.ChargeParam != null)
                    {
                        SetParamByTimeC(_curItemInfoC.ChargeParam);
                    }
                    // Only the first linked area/vehicle-type record is shown. With no link, both
                    // combos keep their current selection.
                    List<Tcc_UserAreaCharge_C> list = dataUserAreaChargeCProvide.ReadInfoListByChargeID(_curItemInfoC.ChargeID);
                    if (list.Count() > 0)
                    {
                        cbxArea_C.SelectedValue = list[0].AreaID;
                        cbxCardType_C.SelectedValue = list[0].CardTypeCode;
                    }
                }
                else
                {
                    clearFormC();
                }

            }
        }


        private void clearForm()
        {
           
        }


        #region GetPara

        /// <summary>
        /// Builds a type-0 block from the free time, the free-money flag, the maximum fee and every
        /// CustomerTextBox in the panel, whose Tag gives the byte offset of its big-endian pair.
        /// Empty text counts as 0 and non-numeric text makes int.Parse throw. Values above 65535
        /// keep only their low 16 bits, so 70000 is stored as 4464.
        /// </summary>
        private byte[] GetStandrdParam(string freeTime, bool isFreeMoney, string maxMoney, Panel panel)
        {
            int temp = 0;
            byte[] result = new Byte[64];
            result[0] = 0;

            if (freeTime.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(freeTime);
            }
            // Example: a free time of 300 gives bytes 0x01 and 0x2C (1*256+44).
            result[1] = (byte)((temp >> 8) & 0xFF);
            result[2] = (byte)((temp) & 0xFF);

            // When unchecked, byte 3 stays 0 because a new array is zero-filled.
            if (isFreeMoney)
            {
                result[3] = 0x01;
            }

            if (maxMoney.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(maxMoney);
            }

            // The maximum fee sits at 52-53, so the per-box offsets below it are left for the rule
            // table.
            result[52] = (byte)((temp >> 8) & 0xFF);
            result[53] = (byte)((temp) & 0xFF);

            // The starting 4 is replaced by each box's Tag. Tags must stay within 4-51 to avoid
            // overwriting bytes 0-3 or 52-53, and a Tag of 63 or more indexes past the array.
            int tabIndex = 4;
            foreach (Control control in panel.Controls)
            {
                // This is an exact type match, so labels and any subclass of CustomerTextBox are
                // skipped.
                if (control.GetType() == typeof(CustomerTextBox))
                {
                    CustomerTextBox txt = control as CustomerTextBox;
                    tabIndex = int.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        temp = 0;
                    }
                    else
                    {
                        temp = int.Parse(txt.Text);
                    }
                    result[tabIndex] = (byte)((temp >> 8) & 0xFF);
                    result[tabIndex + 1] = (byte)((temp) & 0xFF);
                }

            }

            return result;
        }


        /// <summary>
        /// Builds a type-1 block from the main per-entry controls. Bytes 4-5 hold the per-entry
        /// amount, byte 6 is kept 0, byte 7 records the selected radio (0, 1 or 2) and bytes 8-9
        /// hold the hour count. No maximum fee is written, so bytes 52-53 stay 0.
        /// </summary>
        private byte[] GetParamByCount()
        {
            int temp = 0;
            byte[] result = new Byte[64];
            result[0] = 1;

            if (txtFeeTime.Text.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(txtFeeTime.Text);
            }
            result[1] = (byte)((temp >> 8) & 0xFF);
            result[2] = (byte)((temp) & 0xFF);

            if (txtOneMoney.Text.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(txtOneMoney.Text);
            }
            result[4] = (byte)((temp >> 8) & 0xFF);
            result[5] = (byte)((temp) & 0xFF);
            result[6] = 0;
            // If none of the three radios is checked, byte 7 keeps its zero fill, which reads back
            // as the first choice.
            if (rdoOne.Checked)
            {
                result[7] = 0x00;
            }
            else if (rdoTwo.Checked)
            {
                result[7] = 0x01;
            }
            else if (rdoThree.Checked)
            {
                result[7] = 0x02;
            }


            // An empty hour box defaults to 24 rather than 0, which gives bytes 0x00 0x18.
            if (txtHourCount.Text.Equals(""))
            {
                temp = 24;
            }
            else
            {
                temp = int.Parse(txtHourCount.Text);
            }
            result[8] = (byte)((temp >> 8) & 0xFF);
            result[9] = (byte)((temp) & 0xFF);

            return result;

        }

        /// <summary>
        /// Same layout as GetParamByCount, but it reads the C-suffixed controls. The two must
        /// change together if the layout changes.
        /// </summary>
        private byte[] GetParamByCountC()
        {
            int temp = 0;
            byte[] result = new Byte[64];
            result[0] = 1;

            if (txtFeeTime_C.Text.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(txtFeeTime_C.Text);
            }
            result[1] = (byte)((temp >> 8) & 0xFF);
            result[2] = (byte)((temp) & 0xFF);

            if (txtOneMoneyC.Text.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(txtOneMoneyC.Text);
            }
            result[4] = (byte)((temp >> 8) & 0xFF);
            result[5] = (byte)((temp) & 0xFF);
            result[6] = 0;
            if (rdoOneC.Checked)
            {
                result[7] = 0x00;
            }
            else if (rdoTwoC.Checked)
            {
                result[7] = 0x01;
            }
            else if (rdoThreeC.Checked)
            {
                result[7] = 0x02;
            }


            if (txtHourCountC.Text.Equals(""))
            {
                temp = 24;
            }
            else
            {
                temp = int.Parse(txtHourCountC.Text);
            }
            result[8] = (byte)((temp >> 8) & 0xFF);
            result[9] = (byte)((temp) & 0xFF);

            return result;

        }

        /// <summary>
        /// Builds a type-2 block in which each day or night box uses its TabIndex as the byte
        /// offset and its Tag as a width flag. A Tag of 0 forces the first byte to 0 and stores
        /// only the low byte, so 8 gives 0x00 0x08 and 300 gives 0x00 0x2C. Any other Tag stores
        /// the full 16-bit value.
        /// </summary>
        private byte[] GetParamByDayAndNight(string freeTime, bool freeMoney, string maxMoney, GroupBox gbxD, GroupBox gbxN)
        {
            byte[] result = new Byte[64];
            result[0] = 2;
            int temp = 0;

            if (freeTime.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(freeTime);
            }
            result[1] = (byte)((temp >> 8) & 0xFF);
            result[2] = (byte)((temp) & 0xFF);

            if (freeMoney)
            {
                result[3] = 0x01;
            }
            else
            {
                result[3] = 0x00;
            }

            if (maxMoney.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = Int32.Parse(maxMoney);
            }
            result[52] = (byte)((temp >> 8) & 0xFF);
            result[53] = (byte)((temp) & 0xFF);

            int tabIndex = 4;
            int type = 0;

            foreach (Control control in gbxD.Controls)
            {
                if (control.GetType() == typeof(CustomerTextBox))
                {
                    CustomerTextBox txt = control as CustomerTextBox;
                    // Because the offset comes from TabIndex, changing the tab order in the
                    // designer moves where a value is stored.
                    tabIndex = txt.TabIndex;
                    type = Int32.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        temp = 0;
                    }
                    else
                    {
                        temp = int.Parse(txt.Text);
                    }

                    if (type == 0)
                    {
                        result[tabIndex] = (byte)(0);
                        result[tabIndex + 1] = (byte)(temp & 0xFF);
                    }
                    else
                    {

                        result[tabIndex] = (byte)((temp >> 8) & 0xFF);
                        result[tabIndex + 1] = (byte)((temp) & 0xFF);
                    }
                }

            }

            foreach (Control control in gbxN.Controls)
            {
                if (control.GetType() == typeof(CustomerTextBox))
                {
                    CustomerTextBox txt = control as CustomerTextBox;
                    tabIndex = txt.TabIndex;
                    type = Int32.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        temp = 0;
                    }
                    else
                    {
                        temp = int.Parse(txt.Text);
                    }
                    if (type == 0)
                    {
                        result[tabIndex] = (byte)(0);
                        result[tabIndex + 1] = (byte)(temp & 0xFF);
                    }
                    else
                    {

                        result[tabIndex] = (byte)((temp >> 8) & 0xFF);
                        result[tabIndex + 1] = (byte)((temp) & 0xFF);
                    }
                }

            }

            // Bytes 40-41 are zeroed after both loops, so they override any box whose offset lands
            // on them.
            result[40] = 0x00;
            result[41] = 0x00;
            return result;
        }

        /// <summary>
        /// Builds a type-3 block whose boxes use TabIndex as the offset, like the day/night
        /// encoder, but an empty box defaults to 60 instead of 0. Byte 17 records which fee option
        /// is checked; the first match wins, in the order fee, pFee, Lfee.
        /// </summary>
        private byte[] getParamByTime(string freeTime, bool freeMoney, string maxMoney, GroupBox gbx, bool fee, bool pFee, bool Lfee)
        {
            byte[] result = new Byte[64];
            result[0] = 0x03;
            int temp = 0;

            if (freeTime.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = int.Parse(freeTime);
            }
            result[1] = (byte)((temp >> 8) & 0xFF);
            result[2] = (byte)((temp) & 0xFF);

            if (freeMoney)
            {
                result[3] = 0x01;
            }
            else
            {
                result[3] = 0x00;
            }

            if (maxMoney.Equals(""))
            {
                temp = 0;
            }
            else
            {
                temp = Int32.Parse(maxMoney);
            }
            result[52] = (byte)((temp >> 8) & 0xFF);
            result[53] = (byte)((temp) & 0xFF);

            int tabIndex = 4;
            int order = 0;
            foreach (Control control in gbx.Controls)
            {
                if (control.GetType() == typeof(CustomerTextBox))
                {
                    CustomerTextBox txt = control as CustomerTextBox;
                    tabIndex = txt.TabIndex;
                    order = int.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        temp = 60;
                    }
                    else
                    {
                        temp = int.Parse(txt.Text);
                    }
                    result[tabIndex] = (byte)((temp >> 8) & 0xFF);
                    result[tabIndex + 1] = (byte)((temp) & 0xFF);
                }
            }
            result[40] = 0x00;
            result[41] = 0x00;

            // Byte 17 is written after the box loop, so it replaces whatever a box at offset 16 or
            // 17 put there. With no option checked, byte 17 keeps the loop's value or zero.
            if (fee)
            {
                result[17] = 0x01;
            }
            else if (pFee)
            {
                result[17] = 0x02;
            }
            else if (Lfee)
            {
                result[17] = 0x03;
            }

            return result;
        }
        #endregion

        #region setPara

        /// <summary>
        /// Reverses GetParamByCount for the main controls, reading each pair as high*256+low, so
        /// bytes 0x01 0x2C show 300. Checking rdoByCount first fires its CheckedChanged handler,
        /// which shows the per-entry group and sets chargeType from its Tag.
        /// </summary>
        private void SetParamByCount(byte[] chargeParam)
        {
            rdoByCount.Checked = true;
            long temp = chargeParam[4] * 256 + chargeParam[5];
            txtOneMoney.Text = temp + "";
            // The maximum-fee box is cleared because the per-entry block leaves bytes 52-53
            // unused.
            txtMaxMoney.Text = "";
            temp = chargeParam[1] * 256 + chargeParam[2];
            txtFeeTime.Text = temp + "";
            switch (chargeParam[7])
            {
                case 0:
                    rdoOne.Checked = true;
                    break;
                case 1:
                    rdoTwo.Checked = true;
                    break;
                case 2:
                    rdoThree.Checked = true;
                    break;
                // Any value in byte 7 outside 0-2 selects the third option.
                default:
                    rdoThree.Checked = true;
                    break;
            }

            temp = chargeParam[8] * 256 + chargeParam[9];
            txtHourCount.Text = temp + "";

        }



        /// <summary>
        /// Fills the main standard controls from a block. Each CustomerTextBox in panel1 reads the
        /// pair at the offset in its Tag, the same mapping GetStandrdParam writes.
        /// </summary>
        private void SetStandrdParam(byte[] chargeParam)
        {
            rdoStandrd.Checked = true;
            long temp = 0;
            int length = 0;
            temp = chargeParam[0];

            // chargeParam[0] is a byte and never negative, so this branch always runs, whatever
            // the type code.
            if (temp >= 0)
            {
                temp = chargeParam[1] * 256 + chargeParam[2];
                txtFeeTime.Text = temp + "";
                temp = chargeParam[52] * 256 + chargeParam[53];
                txtMaxMoney.Text = temp + "";
                isFeeMoney.Checked = chargeParam[3] == 1;
                foreach (Control control in panel1.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = int.Parse(txt.Tag.ToString());
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
            }

        }

        /// <summary>
        /// Decodes by TabIndex and always reads two bytes, so a Tag-0 box stored as 0x00 plus its
        /// low byte reads back as the same number.
        /// </summary>
        private void SetParamByDayAndNight(byte[] chargeParam)
        {
            rdoByDayAndNight.Checked = true;
            int temp = 0;
            int length = 0;
            temp = chargeParam[0];

            if (temp >= 0)
            {
                temp = chargeParam[1] * 256 + chargeParam[2];
                txtFeeTime.Text = temp + "";
                temp = chargeParam[52] * 256 + chargeParam[53];
                txtMaxMoney.Text = temp + "";
                isFeeMoney.Checked = chargeParam[3] == 1;
                foreach (Control control in gbxDay.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = txt.TabIndex;
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
                foreach (Control control in gbxNight.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = txt.TabIndex;
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
            }

        }

        /// <summary>
        /// All three fee options are unchecked before the one named by byte 17 is set, so a value
        /// outside 1-3 leaves none checked.
        /// </summary>
        private void SetParamByTime(byte[] chargeParam)
        {
            rdoByTime.Checked = true;
            int temp = 0;
            int length = 0;
            temp = chargeParam[0];

            if (temp >= 0)
            {
                chkFee.Checked = false;
                chkPTFee.Checked = false;
                chkLingFee.Checked = false;
                temp = chargeParam[1] * 256 + chargeParam[2];
                txtFeeTime.Text = temp + "";
                temp = chargeParam[52] * 256 + chargeParam[53];
                txtMaxMoney.Text = temp + "";
                isFeeMoney.Checked = chargeParam[3] == 1;
                if (chargeParam[17] == 1)
                {
                    chkFee.Checked = true;
                }
                else if (chargeParam[17] == 2)
                {
                    chkPTFee.Checked = true;
                }
                else if (chargeParam[17] == 3)
                {
                    chkLingFee.Checked = true;
                }
                foreach (Control control in gbxByTime.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = txt.TabIndex;
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
            }

        }

        /// <summary>
        /// Per-entry decode into the C-suffixed controls; a value outside 0-2 in byte 7 again
        /// selects the third option.
        /// </summary>
        private void SetParamByCountC(byte[] chargeParam)
        {
            rdoByCountC.Checked = true;
            long temp = chargeParam[4] * 256 + chargeParam[5];
            txtOneMoneyC.Text = temp + "";
            txtMaxMoney_C.Text = "";
            temp = chargeParam[1] * 256 + chargeParam[2];
            txtFeeTime_C.Text = temp + "";
            switch (chargeParam[7])
            {
                case 0:
                    rdoOneC.Checked = true;
                    break;
                case 1:
                    rdoTwoC.Checked = true;
                    break;
                case 2:
                    rdoThreeC.Checked = true;
                    break;
                default:
                    rdoThreeC.Checked = true;
                    break;
            }

            temp = chargeParam[8] * 256 + chargeParam[9];
            txtHourCountC.Text = temp + "";

        }

        /// <summary>
        /// Standard decode into the C-suffixed controls, using panel2 Tags as offsets to match the
        /// GetStandrdParam call in the curItemInfoC getter.
        /// </summary>
        private void SetStandrdParamC(byte[] chargeParam)
        {
            rdoStandrdC.Checked = true;
            long temp = 0;
            int length = 0;
            temp = chargeParam[0];

            if (temp >= 0)
            {
                temp = chargeParam[1] * 256 + chargeParam[2];
                txtFeeTime_C.Text = temp + "";
                temp = chargeParam[52] * 256 + chargeParam[53];
                txtMaxMoney_C.Text = temp + "";
                isFreeMoney_C.Checked = chargeParam[3] == 1;
                foreach (Control control in panel2.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = int.Parse(txt.Tag.ToString());
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
            }

        }

        /// <summary>
        /// Day/night decode over gbxDayC and gbxNightC, the same group boxes the curItemInfoC
        /// getter encodes from.
        /// </summary>
        private void SetParamByDayAndNightC(byte[] chargeParam)
        {
            rdoByDayAndNightC.Checked = true;
            int temp = 0;
            int length = 0;
            temp = chargeParam[0];

            if (temp >= 0)
            {
                temp = chargeParam[1] * 256 + chargeParam[2];
                txtFeeTime_C.Text = temp + "";
                temp = chargeParam[52] * 256 + chargeParam[53];
                txtMaxMoney_C.Text = temp + "";
                isFreeMoney_C.Checked = chargeParam[3] == 1;
                foreach (Control control in gbxDayC.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = txt.TabIndex;
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
                foreach (Control control in gbxNightC.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = txt.TabIndex;
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
            }

        }

        /// <summary>
        /// Time-based decode for the C side. It resets chkFee_C, chkPFee_C and chkLingFee_C before
        /// restoring the one named by byte 17.
        /// </summary>
        private void SetParamByTimeC(byte[] chargeParam)
        {
            rdoByTimeC.Checked = true;
            int temp = 0;
            int length = 0;
            temp = chargeParam[0];

            if (temp >= 0)
            {
                chkFee_C.Checked = false;
                chkPFee_C.Checked = false;
                chkLingFee_C.Checked = false;
                temp = chargeParam[1] * 256 + chargeParam[2];
                txtFeeTime_C.Text = temp + "";
                temp = chargeParam[52] * 256 + chargeParam[53];
                txtMaxMoney_C.Text = temp + "";
                isFreeMoney_C.Checked = chargeParam[3] == 1;
                if (chargeParam[17] == 1)
                {
                    chkFee_C.Checked = true;
                }
                else if (chargeParam[17] == 2)
                {
                    chkPFee_C.Checked = true;
                }
                else if (chargeParam[17] == 3)
                {
                    chkLingFee_C.Checked = true;
                }
                foreach (Control control in gbxByTime_C.Controls)
                {
                    if (control.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = control as CustomerTextBox;
                        length = txt.TabIndex;
                        temp = chargeParam[length] * 256 + chargeParam[length + 1];
                        txt.Text = temp + "";
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Step order matters. Validation and the fee-versus-maximum question come before any
        /// write, and the duplicate check runs after DeleteUnUseInfo(0). SetChargeRule runs before
        /// the rule is stored, and the area link is replaced only after the rule itself is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //保存计费参数
            if (cbxArea.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "收费区域不能为空");
                return;
            }

            if (cbxCardType.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "收费车类型不能为空");
                return;
            }

            //如果大于最高费用，判断是否继续
            ChargeMoneyClass charge = new ChargeMoneyClass();
            List<Tcc_GeneralInfo> generalList = Tcc_GeneralInfoService.GetTccGeneralList();

            // The one-day window normally starts at midnight today.
            DateTime dt = DateTime.Now;
            if (chargeType == 2)
            {
                // For day/night rules the window instead starts at the low bytes at offsets 5 and
                // 7, read as hour and minute, so 8 and 30 start it at 08:30:00 today.
                int start_hour = curItemInfo.ChargeParam[5];
                int start_min = curItemInfo.ChargeParam[7];
                dt = DateTime.Parse(dt.ToString("yyyy-MM-dd") + " " + start_hour + ":" + start_min + ":00");

            }
            else
            {
                dt = DateTime.Parse(dt.ToString("yyyy-MM-dd") + " 00:00:00");
            }



            // The window lasts one day minus one second, for example from 08:30:00 to 08:29:59 the
            // next day.
            DateTime endTime = dt.AddDays(1).AddSeconds(-1);

            decimal money = charge.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, curItemInfo.ChargeParam, DateFormat.getNowFormatTime(), dt, endTime);
            string maxMoneyStr = txtMaxMoney.Text;
            // -1 stands for an empty maximum-fee box.
            decimal maxMoney = -1;
            if (!maxMoneyStr.Equals(""))
            {
                maxMoney = decimal.Parse(maxMoneyStr);
                // With MoneyDecimal at 1, the entered value is divided by ten before the
                // comparison, so 150 becomes 15.
                if (Tcc_GeneralParams.MoneyDecimal == 1)
                {
                    maxMoney = maxMoney / 10;
                }
            }



            // Asks only when the computed fee is below the entered maximum and the box is enabled;
            // the by-count mode disables it. Declining aborts the whole save before anything is
            // written.
            if (money < maxMoney && txtMaxMoney.Enabled)
            {

                if (!SysMessageBox.MessageBoxQuestion(this, "最大收费金额大于实际最大收费金额，是否继续保存？"))
                {
                    return;
                }
            }

            //删除规则无用的数据
            DeleteUnUseInfo(0);
            //如果此规则已经存在该车类和收费区域的情况，不能添加
            if (dataUserAreaChargeProvide.ReadOneInfo(curItemInfo.ChargeID, (string)cbxCardType.SelectedValue, (Guid)cbxArea.SelectedValue) != null)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "相同车类不能在同一区域存在多个收费标准，请选择其他车辆类型或者车场区域");
                return;
            }

            // The wait cursor covers only the optional SetChargeRule step.
            this.Cursor = Cursors.WaitCursor;

            if (chkDownload.Checked)
            {

                //设置通道计费规则
                SetChargeRule();
            }

            this.Cursor = Cursors.Default;
            //保存基本信息
            dataProvide.OptOneDataInfo(DataOptType.Update, curItemInfo);
            //保存区域和计费的关系
            List<Tcc_UserAreaCharge> list = dataUserAreaChargeProvide.ReadInfoListByChargeID(curItemInfo.ChargeID);
            //先删除原关系
            if (list.Count > 0)
            {
                // Old links are removed first, so after saving the rule has exactly one
                // area/vehicle-type link.
                dataUserAreaChargeProvide.OptBatchDataInfo(DataOptType.Delete, list.AsQueryable());
            }
            //保存关系
            Tcc_UserAreaCharge info = new Tcc_UserAreaCharge();
            info.AreaID = (Guid)cbxArea.SelectedValue;
            info.CardTypeCode = (string)cbxCardType.SelectedValue;
            info.ChargeID = curItemInfo.ChargeID;
            dataUserAreaChargeProvide.OptOneDataInfo(DataOptType.Insert, info);

            SysMessageBox.ShowMessageBoxInfo(this, "计费规则保存成功！");
            // Only group 0 rules are reloaded into the list, so rules built by the curItemInfoC
            // getter, which sets group 1, do not appear here.
            chargeList = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 0).ToList();
            initListView(0, chargeList);
            //初始化界面相关参数
            if (addFlag)
            {
                // Leaving add mode re-enables the list and makes its first rule current before the
                // log entry is written.
                string addedName = curItemInfo.ChargeName;
                addFlag = false;
                lvChargeInfo.Enabled = true;
                if (lvChargeInfo.Items.Count > 0)
                {
                    lvChargeInfo.Items[0].Selected = true;
                    this.curItemInfo = (Tcc_ChargeInfo)lvChargeInfo.Items[0].Tag;
                }
                this.btnAdd.Text = "添加";
                Report_SysLogService.SaveSysOptLog(string.Format("添加计费规则:{0}", addedName));
            }
            else
            {
                Report_SysLogService.SaveSysOptLog(string.Format("修改计费规则信息:{0}", curItemInfo.ChargeName));
            }
            // The delete context menu is attached only once the list has at least one item.
            if (lvChargeInfo.Items.Count > 0)
            {
                lvChargeInfo.ContextMenuStrip = cbxDel;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles add mode. While addFlag is set, the same button cancels and restores the first
        /// listed rule. Otherwise it drops the current rule and disables the list, so a click on it
        /// cannot replace the new entry.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //取消
            if (addFlag)
            {
                addFlag = false;
                lvChargeInfo.Enabled = true;
                if (lvChargeInfo.Items != null && lvChargeInfo.Items.Count > 0)
                {
                    lvChargeInfo.Items[0].Selected = true;
                    curItemInfo = (Tcc_ChargeInfo)lvChargeInfo.Items[0].Tag;
                }
                this.btnAdd.Text = "添加";
            }
            else
            {
                addFlag = true;
                this.btnSave.Enabled = true;
                lvChargeInfo.Enabled = false;
                _curItemInfo = null;
                clearForm();
                this.btnAdd.Text = "取消";
            }
        }

        private void btnTestCharge_Click(object sender, EventArgs e)
        {
            // Opens the test dialog only for a rule that has a ChargeID other than Guid.Empty.
            if (curItemInfo != null && curItemInfo.ChargeID != Guid.Empty)
            {
                Form_Tcc_ChargeTest form = new Form_Tcc_ChargeTest();
                form.ChargeInfo = curItemInfo;
                form.ShowDialog();
            }
        }

        private void btnCarTypeSet_Click(object sender, EventArgs e)
        {
            using (Form_Tcc_PlateChargeType form = new Form_Tcc_PlateChargeType())
            {
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void Form_Tcc_ChargeInfoForm_Load(object sender, EventArgs e)
        {
            Init();
            //设置文字提示
            toolTip1.ForeColor = Color.Red;
        }

        /// <summary>
        /// SelectedIndexChanged also fires when the selection is cleared, so the count check avoids
        /// reading an empty collection.
        /// </summary>
        private void lvChargeInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvChargeInfo.SelectedItems != null && lvChargeInfo.SelectedItems.Count > 0)
            {
                btnSave.Enabled = true;
                curItemInfo = (Tcc_ChargeInfo)lvChargeInfo.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// Each mode radio hides its own group first. The radio losing its check hides its panel,
        /// and the one gaining it shows its panel and sets chargeType from its Tag. The maximum-fee
        /// controls follow rdoByCount, so only the by-count mode disables and hides them.
        /// </summary>
        private void rdoStandrd_CheckedChanged(object sender, EventArgs e)
        {
            gbx_standrd.Visible = false;
            if (rdoStandrd.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbx_standrd.Visible = true;
                chargeType = int.Parse(rdoStandrd.Tag.ToString());
            }
        }

        private void rdoByCount_CheckedChanged(object sender, EventArgs e)
        {
            gbxByCount.Visible = false;
            if (rdoByCount.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbxByCount.Visible = true;
                // The group is moved onto gbx_standrd's position so every mode's panel appears in
                // the same place.
                gbxByCount.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByCount.Tag.ToString());
            }
        }

        private void rdoByDayAndNight_CheckedChanged(object sender, EventArgs e)
        {
            gbxByDayAndNight.Visible = false;
            if (rdoByDayAndNight.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbxByDayAndNight.Visible = true;
                // The day/night group is moved to the same shared position, and chargeType comes
                // from this radio's Tag.
                gbxByDayAndNight.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByDayAndNight.Tag.ToString());
            }
        }

    }
}
