/*
 * Lets an operator set renewal pricing for four monthly-rental card types and stores it in the
 * Tcc_DelayRate table, one row per card type. InitMonthCbInfo binds the option lists to the combo
 * boxes and then calls LoadDelayInfo, which fills the controls from the stored rows. The radio
 * buttons and discount-type combos keep the unit labels in step through the shared MonthOrDay
 * string. On save, checkFlInput first clears inconsistent settings; BtnSaveFL_Click then empties
 * the table, inserts four fresh rows and, when the BolinkPay general parameter is "1", rewrites
 * the sync-table entries for Tcc_DelayRate. Stored codes are the combo boxes' selected indexes, so
 * list order and stored values must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Helpers;
using DallaVia;

namespace ZendeVia.TccNew
{
    /// <summary>
    /// 
    /// </summary>
    public partial class Form_Tcc_ChargeInfoForm : Form
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base Form release its own resources and child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Toggles card D's discount inputs. Index 0 of the discount-mode list is "无" (none), so
        /// any other choice enables the discount count, discount type and discount value boxes, and
        /// going back to "无" disables them. checkFlInput and LoadDelayInfo both set SelectedIndex
        /// to 0, which raises this event and disables the D inputs as a side effect.
        /// </summary>
        private void CbDYouHui_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbDYouHui.SelectedIndex > 0)
            {
                this.TxtDMonth.Enabled = true;
                this.CbYHDType.Enabled = true;
                this.TxtDYHVal.Enabled = true;
            }
            else
            {
                this.TxtDMonth.Enabled = false;
                this.CbYHDType.Enabled = false;
                this.TxtDYHVal.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the user picks monthly billing and also when LoadDelayInfo sets Checked for a
        /// stored DaysMonth of 0. The radio being cleared raises the same event, and the Checked
        /// test ignores it, so MonthOrDay changes once per switch.
        /// </summary>
        private void radioBtnMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioBtnMonth.Checked)
            {
                MonthOrDay = "月";
                RePlayLbText();
            }
        }

        /// <summary>
        /// Daily counterpart of radioBtnMonth_CheckedChanged. A stored DaysMonth other than 0
        /// selects this radio, and saving with it selected writes DaysMonth 1.
        /// </summary>
        private void radioBtnDays_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioBtnDays.Checked)
            {
                MonthOrDay = "日";
                RePlayLbText();
            }
        }

        /// <summary>
        /// Rebuilds every unit label after the billing period changes. With MonthOrDay "日", for
        /// example, the rate labels read "元/日 优惠方式" and the period labels read "日".
        /// </summary>
        private void RePlayLbText()
        {
            this.LbAYHWay.Text = "元/" + MonthOrDay + " 优惠方式";
            this.LbBYHWay.Text = "元/" + MonthOrDay + " 优惠方式";
            this.LbCYHWay.Text = "元/" + MonthOrDay + " 优惠方式";
            this.LbDYHWay.Text = "元/" + MonthOrDay + " 优惠方式";

            this.LbPAName.Text = MonthOrDay;
            this.LbPBName.Text = MonthOrDay;
            this.LbPCName.Text = MonthOrDay;
            this.LbPDName.Text = MonthOrDay;

            // The discount-amount labels of all four cards follow CbYHAType's selection here.
            // Index 0 ("赠送", free time) is measured in the billing period, and any other index
            // ("减免", price cut) is measured in "元".
            if (this.CbYHAType.SelectedIndex == 0)
            {
                this.LbMAName.Text = MonthOrDay;
                this.LbMBName.Text = MonthOrDay;
                this.LbMCName.Text = MonthOrDay;
                this.LbMDName.Text = MonthOrDay;
            }
            else
            {
                this.LbMAName.Text = "元";
                this.LbMBName.Text = "元";
                this.LbMCName.Text = "元";
                this.LbMDName.Text = "元";
            }
        }

        /// <summary>
        /// A free-time gift (index 0) is counted in the current period unit and a price cut (index
        /// 1) in yuan. MonthOrDay is read at the moment the event fires, so the period radio must
        /// already be set for the label to match it.
        /// </summary>
        private void CbYHAType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbYHAType.SelectedIndex > 0)
            {
                this.LbMAName.Text = "元";
            }
            else
            {
                this.LbMAName.Text = MonthOrDay;
            }
        }

        /// <summary>
        /// Same unit rule as CbYHAType_SelectedIndexChanged, applied to card B's discount-value
        /// label.
        /// </summary>
        private void CbYHBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbYHBType.SelectedIndex > 0)
            {
                this.LbMBName.Text = "元";
            }
            else
            {
                this.LbMBName.Text = MonthOrDay;
            }
        }

        /// <summary>
        /// Same unit rule as CbYHAType_SelectedIndexChanged, applied to card C's discount-value
        /// label.
        /// </summary>
        private void CbYHCType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbYHCType.SelectedIndex > 0)
            {
                this.LbMCName.Text = "元";
            }
            else
            {
                this.LbMCName.Text = MonthOrDay;
            }
        }

        /// <summary>
        /// Same unit rule as CbYHAType_SelectedIndexChanged, applied to card D's discount-value
        /// label.
        /// </summary>
        private void CbYHDType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbYHDType.SelectedIndex > 0)
            {
                this.LbMDName.Text = "元";
            }
            else
            {
                this.LbMDName.Text = MonthOrDay;
            }
        }

        /// <summary>
        /// Binds the option lists and then loads the saved settings. Each combo gets a freshly
        /// built list, because combo boxes bound to one list object share a CurrencyManager through
        /// the form's BindingContext and would change selection together. ItemCode equals each
        /// item's position, and save and load both use SelectedIndex rather than SelectedValue, so
        /// inserting or reordering items would change what the stored codes mean.
        /// </summary>
        private void InitMonthCbInfo()
        {
            // Discount-mode options for card A: 0 无 (none), 1 交足, 2 每交. The selected index is
            // stored as DiscountMode.
            List<Pub_ConstItemInfo> iList = new List<Pub_ConstItemInfo>();
            Pub_ConstItemInfo Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "无";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "交足";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "2";
            Obj.ItemName = "每交";
            iList.Add(Obj);
            this.CbAYouHui.DataSource = iList;
            this.CbAYouHui.ValueMember = "ItemCode";
            this.CbAYouHui.DisplayMember = "ItemName";

            // Discount-type options for card A: 0 赠送 (free time) and 1 减免 (price cut). The
            // selected index is stored as DiscountWay and decides the unit shown on the
            // discount-value label.
            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "赠送";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "减免";
            iList.Add(Obj);
            this.CbYHAType.DataSource = iList;
            this.CbYHAType.ValueMember = "ItemCode";
            this.CbYHAType.DisplayMember = "ItemName";

            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "无";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "交足";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "2";
            Obj.ItemName = "每交";
            iList.Add(Obj);
            this.CbBYouHui.DataSource = iList;
            this.CbBYouHui.ValueMember = "ItemCode";
            this.CbBYouHui.DisplayMember = "ItemName";

            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "赠送";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "减免";
            iList.Add(Obj);
            this.CbYHBType.DataSource = iList;
            this.CbYHBType.ValueMember = "ItemCode";
            this.CbYHBType.DisplayMember = "ItemName";

            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "无";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "交足";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "2";
            Obj.ItemName = "每交";
            iList.Add(Obj);
            this.CbCYouHui.DataSource = iList;
            this.CbCYouHui.ValueMember = "ItemCode";
            this.CbCYouHui.DisplayMember = "ItemName";

            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "赠送";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "减免";
            iList.Add(Obj);
            this.CbYHCType.DataSource = iList;
            this.CbYHCType.ValueMember = "ItemCode";
            this.CbYHCType.DisplayMember = "ItemName";

            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "无";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "交足";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "2";
            Obj.ItemName = "每交";
            iList.Add(Obj);
            this.CbDYouHui.DataSource = iList;
            this.CbDYouHui.ValueMember = "ItemCode";
            this.CbDYouHui.DisplayMember = "ItemName";

            iList = new List<Pub_ConstItemInfo>();
            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "0";
            Obj.ItemName = "赠送";
            iList.Add(Obj);

            Obj = new Pub_ConstItemInfo();
            Obj.ItemCode = "1";
            Obj.ItemName = "减免";
            iList.Add(Obj);
            this.CbYHDType.DataSource = iList;
            this.CbYHDType.ValueMember = "ItemCode";
            this.CbYHDType.DisplayMember = "ItemName";
            // Must come after every combo is bound: LoadDelayInfo assigns SelectedIndex values,
            // which would be out of range on an empty combo.
            LoadDelayInfo();
        }

        /// <summary>
        /// Saves by replacing the whole table. checkFlInput first resets inconsistent selections,
        /// then the table is truncated and four rows are inserted, one per card type, followed by
        /// sync bookkeeping when online payment is on. Any exception inside the try shows its full
        /// text and returns without the success message.
        /// </summary>
        private void BtnSaveFL_Click(object sender, EventArgs e)
        {
            // Runs outside the try, before any database call. Its corrections to check boxes and
            // combos are already visible in the controls that the inserts below read, and a
            // non-numeric entry it parses throws from here.
            checkFlInput();
            // TRUNCATE removes every row, so after a successful save the four inserts below are
            // the table's entire contents.
            string strSql = "truncate table Tcc_DelayRate";
            try
            {
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                                                       strSql,
                                                       new SqlParameter[] {});
                string Strs01 = "";
                string Strs02 = "";

                // DaysMonth is 0 for monthly and 1 for daily billing and is written the same on
                // all four rows; LoadDelayInfo reads it back from the first row only.
                int i = 0;
                if (this.radioBtnDays.Checked){
                    i = 1;
                }

                Strs01 = "CardTypeCode,CardTypeName,DaysMonth,CreateTime,OpCode,OpName";
                // Card code and name are fixed literals. LoadDelayInfo matches rows by the name
                // (月租车A to 月租车D), not by the code, so both must change together. OpCode and OpName
                // are the only parameterised values; everything else is added to the statement as
                // text.
                Strs02 = "'32','月租车A'," + i + ",getdate(),@OpCode,@OpName";

                Strs01 += ",IsUse";
                // IsUse mirrors the card's check box, which checkFlInput may just have cleared.
                if (this.MonthAFL.Checked)
                {
                    Strs02 += ",1";
                }
                else
                {
                    Strs02 += ",0";
                }
                Strs01 += ",BillMoney";
                // Every numeric field is parsed with long.Parse even when the card is switched
                // off, so each money, count and value box must hold an integer, and only the
                // parsed number reaches the SQL text. An empty or non-numeric box throws
                // FormatException, which the catch below reports.
                Strs02 += "," + long.Parse(this.TxtAmoney.Text);
                Strs01 += ",DiscountMode";
                // DiscountMode stores the selected index (0 无, 1 交足, 2 每交). With 0, the count,
                // type and value columns are still written from whatever the boxes hold.
                Strs02 += "," + this.CbAYouHui.SelectedIndex;
                Strs01 += ",DisCountNum";
                Strs02 += "," + long.Parse(this.TxtAMonth.Text);
                Strs01 += ",DiscountWay";
                // DiscountWay stores 0 for 赠送 (free time) or 1 for 减免 (price cut).
                Strs02 += "," + this.CbYHAType.SelectedIndex;
                Strs01 += ",DiscountVal";
                Strs02 += "," + long.Parse(this.TxtAYHVal.Text);
                // Example: monthly billing, card A on, rate 300, 每交 with count 3 and a 50 price
                // cut gives values '32','月租车A',0,getdate(),@OpCode,@OpName,1,300,2,3,1,50.
                strSql = "insert into Tcc_DelayRate (" + Strs01 + ") values (" + Strs02 + ")";
                // The operator comes from Pub_OptInfoService.CurOptInfo. A null code or name is
                // replaced by an empty string, because a SqlParameter whose Value is null counts
                // as not supplied.
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                                          strSql,
                                          new SqlParameter[] {
                                              new SqlParameter("@OpCode", (object)Pub_OptInfoService.CurOptInfo.OptCode ?? ""),
                                              new SqlParameter("@OpName", (object)Pub_OptInfoService.CurOptInfo.OptName ?? "")});

                // Cards B, C and D repeat card A's pattern with their own controls; i and the
                // operator parameters are shared by all four rows.
                Strs01 = "CardTypeCode,CardTypeName,DaysMonth,CreateTime,OpCode,OpName";
                Strs02 = "'3B','月租车B'," + i + ",getdate(),@OpCode,@OpName";

                Strs01 += ",IsUse";
                if (this.MonthBFL.Checked)
                {
                    Strs02 += ",1";
                }
                else
                {
                    Strs02 += ",0";
                }
                Strs01 += ",BillMoney";
                Strs02 += "," + long.Parse(this.TxtBmoney.Text);
                Strs01 += ",DiscountMode";
                Strs02 += "," + this.CbBYouHui.SelectedIndex;
                Strs01 += ",DisCountNum";
                Strs02 += "," + long.Parse(this.TxtBMonth.Text);
                Strs01 += ",DiscountWay";
                Strs02 += "," + this.CbYHBType.SelectedIndex;
                Strs01 += ",DiscountVal";
                Strs02 += "," + long.Parse(this.TxtBYHVal.Text);
                strSql = "insert into Tcc_DelayRate (" + Strs01 + ") values (" + Strs02 + ")";
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                                          strSql,
                                          new SqlParameter[] {
                                              new SqlParameter("@OpCode", (object)Pub_OptInfoService.CurOptInfo.OptCode ?? ""),
                                              new SqlParameter("@OpName", (object)Pub_OptInfoService.CurOptInfo.OptName ?? "")});

                Strs01 = "CardTypeCode,CardTypeName,DaysMonth,CreateTime,OpCode,OpName";
                Strs02 = "'3C','月租车C'," + i + ",getdate(),@OpCode,@OpName";

                Strs01 += ",IsUse";
                if (this.MonthCFL.Checked)
                {
                    Strs02 += ",1";
                }
                else
                {
                    Strs02 += ",0";
                }
                Strs01 += ",BillMoney";
                Strs02 += "," + long.Parse(this.TxtCmoney.Text);
                Strs01 += ",DiscountMode";
                Strs02 += "," + this.CbCYouHui.SelectedIndex;
                Strs01 += ",DisCountNum";
                Strs02 += "," + long.Parse(this.TxtCMonth.Text);
                Strs01 += ",DiscountWay";
                Strs02 += "," + this.CbYHCType.SelectedIndex;
                Strs01 += ",DiscountVal";
                Strs02 += "," + long.Parse(this.TxtCYHVal.Text);
                strSql = "insert into Tcc_DelayRate (" + Strs01 + ") values (" + Strs02 + ")";
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                                          strSql,
                                          new SqlParameter[] {
                                              new SqlParameter("@OpCode", (object)Pub_OptInfoService.CurOptInfo.OptCode ?? ""),
                                              new SqlParameter("@OpName", (object)Pub_OptInfoService.CurOptInfo.OptName ?? "")});

                Strs01 = "CardTypeCode,CardTypeName,DaysMonth,CreateTime,OpCode,OpName";
                Strs02 = "'3D','月租车D'," + i + ",getdate(),@OpCode,@OpName";

                Strs01 += ",IsUse";
                if (this.MonthDFL.Checked)
                {
                    Strs02 += ",1";
                }
                else
                {
                    Strs02 += ",0";
                }
                Strs01 += ",BillMoney";
                Strs02 += "," + long.Parse(this.TxtDmoney.Text);
                Strs01 += ",DiscountMode";
                Strs02 += "," + this.CbDYouHui.SelectedIndex;
                Strs01 += ",DisCountNum";
                Strs02 += "," + long.Parse(this.TxtDMonth.Text);
                Strs01 += ",DiscountWay";
                Strs02 += "," + this.CbYHDType.SelectedIndex;
                Strs01 += ",DiscountVal";
                Strs02 += "," + long.Parse(this.TxtDYHVal.Text);
                strSql = "insert into Tcc_DelayRate (" + Strs01 + ") values (" + Strs02 + ")";
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                                          strSql,
                                          new SqlParameter[] {
                                              new SqlParameter("@OpCode", (object)Pub_OptInfoService.CurOptInfo.OptCode ?? ""),
                                              new SqlParameter("@OpName", (object)Pub_OptInfoService.CurOptInfo.OptName ?? "")});

                // Online-payment mode applies only when GetTccGeneralParam("BolinkPay") returns
                // "1". Existing SyncTableInfo rows for this table are deleted first, so repeated
                // saves do not pile up entries. Four new entries are then saved, with keys "1" to
                // "4" and the literal 1 passed to every call.
                if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
                {
                    strSql = "delete SyncTableInfo where tablename = 'Tcc_DelayRate'";
                    SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                                              strSql,
                                              new SqlParameter[] { });
                    DallaViaervices.SaveSyncTable("Tcc_DelayRate", "1", 1);
                    DallaViaervices.SaveSyncTable("Tcc_DelayRate", "2", 1);
                    DallaViaervices.SaveSyncTable("Tcc_DelayRate", "3", 1);
                    DallaViaervices.SaveSyncTable("Tcc_DelayRate", "4", 1);
                }

            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace; return skips
                // the success message.
                MessageBox.Show(this, ex.ToString(), "提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation);
                return;
            }

            MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK,
                          MessageBoxIcon.Information);
        }

        /// <summary>
        /// Normalises input before saving, card by card and only for checked cards. A missing or
        /// non-positive rate unchecks the card, so it is saved with IsUse 0. With a positive rate,
        /// a missing or non-positive discount count or discount value resets the discount mode to
        /// 无. The text boxes keep their text: card A with rate 300 and count 0 is saved with
        /// DiscountMode 0 and DisCountNum 0.
        /// </summary>
        private void checkFlInput()
        {
            // hch is reused for every parsed value and only its sign is tested. The Length checks
            // catch only empty text; spaces or letters still reach long.Parse and throw.
            long hch = 0;
            if (this.MonthAFL.Checked)
            {
                if (this.TxtAmoney.Text.Length > 0)
                {
                    hch = long.Parse(this.TxtAmoney.Text);
                    // A zero or negative rate switches the card off instead of rejecting the save.
                    if (hch <= 0)
                    {
                        this.MonthAFL.Checked = false;
                    }
                    else
                    {
                        if (this.TxtAMonth.Text.Length > 0)
                        {
                            hch = long.Parse(this.TxtAMonth.Text);
                            if (hch > 0)
                            {
                                if (this.TxtAYHVal.Text.Length > 0)
                                {
                                    hch = long.Parse(this.TxtAYHVal.Text);
                                    if (hch <= 0)
                                    {
                                        this.CbAYouHui.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    this.CbAYouHui.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                this.CbAYouHui.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.CbAYouHui.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    this.MonthAFL.Checked = false;
                }
            }

            // Cards B, C and D go through the same checks independently; a reset on one card does
            // not touch the others.
            if (this.MonthBFL.Checked)
            {
                if (this.TxtBmoney.Text.Length > 0)
                {
                    hch = long.Parse(this.TxtBmoney.Text);
                    if (hch <= 0)
                    {
                        this.MonthBFL.Checked = false;
                    }
                    else
                    {
                        if (this.TxtBMonth.Text.Length > 0)
                        {
                            hch = long.Parse(this.TxtBMonth.Text);
                            if (hch > 0)
                            {
                                if (this.TxtBYHVal.Text.Length > 0)
                                {
                                    hch = long.Parse(this.TxtBYHVal.Text);
                                    if (hch <= 0)
                                    {
                                        this.CbBYouHui.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    this.CbBYouHui.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                this.CbBYouHui.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.CbBYouHui.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    this.MonthBFL.Checked = false;
                }
            }

            if (this.MonthCFL.Checked)
            {
                if (this.TxtCmoney.Text.Length > 0)
                {
                    hch = long.Parse(this.TxtCmoney.Text);
                    if (hch <= 0)
                    {
                        this.MonthCFL.Checked = false;
                    }
                    else
                    {
                        if (this.TxtCMonth.Text.Length > 0)
                        {
                            hch = long.Parse(this.TxtCMonth.Text);
                            if (hch > 0)
                            {
                                if (this.TxtCYHVal.Text.Length > 0)
                                {
                                    hch = long.Parse(this.TxtCYHVal.Text);
                                    if (hch <= 0)
                                    {
                                        this.CbCYouHui.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    this.CbCYouHui.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                this.CbCYouHui.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.CbCYouHui.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    this.MonthCFL.Checked = false;
                }
            }

            if (this.MonthDFL.Checked)
            {
                if (this.TxtDmoney.Text.Length > 0)
                {
                    hch = long.Parse(this.TxtDmoney.Text);
                    if (hch <= 0)
                    {
                        this.MonthDFL.Checked = false;
                    }
                    else
                    {
                        if (this.TxtDMonth.Text.Length > 0)
                        {
                            hch = long.Parse(this.TxtDMonth.Text);
                            if (hch > 0)
                            {
                                if (this.TxtDYHVal.Text.Length > 0)
                                {
                                    hch = long.Parse(this.TxtDYHVal.Text);
                                    if (hch <= 0)
                                    {
                                        // Setting index 0 here raises
                                        // CbDYouHui_SelectedIndexChanged, which also disables card
                                        // D's discount inputs.
                                        this.CbDYouHui.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    this.CbDYouHui.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                this.CbDYouHui.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.CbDYouHui.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    this.MonthDFL.Checked = false;
                }
            }
        }

        /// <summary>
        /// Fills the controls from Tcc_DelayRate. The period comes from the first row, then each
        /// row is dispatched by CardTypeName, so rows with other names are ignored and a later
        /// duplicate overwrites an earlier one. The empty catch means any exception, such as a
        /// missing column, a non-integer value or an out-of-range index, stops loading without a
        /// message and keeps whatever was applied before it.
        /// </summary>
        private void LoadDelayInfo()
        {
            string strSql = "select * from Tcc_DelayRate";
            try
            {
                System.Data.DataTable iDt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString,
                                                                             strSql,
                                                                             new SqlParameter[] { });
                // With no rows, every control keeps its designer default and MonthOrDay keeps its
                // initial value.
                if (iDt != null && iDt.Rows.Count > 0)
                {
                    string UStr = "";
                    int index = 0;

                    // Only the first row is read because save writes the same DaysMonth to every
                    // row; an empty value counts as 0, monthly.
                    UStr = iDt.Rows[0]["DaysMonth"].ToString();
                    if (UStr.Length == 0)
                    {
                        UStr = "0";
                    }
                    if (UStr.Equals("0"))
                    {
                        // Setting Checked raises radioBtnMonth_CheckedChanged, which sets
                        // MonthOrDay before the per-card loop picks discount types, so their unit
                        // labels use the right period.
                        this.radioBtnMonth.Checked = true;
                    }
                    else
                    {
                        this.radioBtnDays.Checked = true;
                    }

                    for (int i = 0; i < iDt.Rows.Count;i++ )
                    {
                        // ToString on a DBNull value gives an empty string, which is why each
                        // field read below checks Length before comparing or parsing.
                        string Str01 = iDt.Rows[i]["CardTypeName"].ToString();
                        switch (Str01)
                        {
                            case "月租车A":
                                UStr = iDt.Rows[i]["IsUse"].ToString();
                                if (UStr.Length == 0)
                                {
                                    UStr = "0";
                                }
                                // An IsUse of 0 or empty only unchecks the card; its rate and
                                // discount boxes keep the text they already had.
                                if (UStr.Equals("0"))
                                {
                                    this.MonthAFL.Checked = false;
                                }
                                else
                                {
                                    this.MonthAFL.Checked = true;
                                    UStr = iDt.Rows[i]["BillMoney"].ToString();
                                    this.TxtAmoney.Text = UStr;
                                    // Discount fields are read only for a positive rate and a
                                    // non-zero DiscountMode. Otherwise the mode is forced to 0 and
                                    // the count, type and value boxes keep their current text.
                                    if (int.Parse(UStr) > 0)
                                    {
                                        UStr = iDt.Rows[i]["DiscountMode"].ToString();
                                        if (UStr.Length > 0)
                                        {
                                            index = int.Parse(UStr);
                                            this.CbAYouHui.SelectedIndex = index;
                                            if (index > 0)
                                            {
                                                // Example: DiscountMode 2, DisCountNum 3,
                                                // DiscountWay 1 and DiscountVal 50 give 每交,
                                                // TxtAMonth "3", 减免 (whose handler switches LbMAName
                                                // to "元") and TxtAYHVal "50".
                                                UStr = iDt.Rows[i]["DisCountNum"].ToString();
                                                this.TxtAMonth.Text = UStr;
                                                UStr = iDt.Rows[i]["DiscountWay"].ToString();
                                                // An empty DiscountWay falls back to 0 (赠送, free
                                                // time), whereas an empty DiscountMode takes the
                                                // else branch below and resets the mode to 无.
                                                if (UStr.Length == 0)
                                                {
                                                    UStr = "0";
                                                }
                                                index = int.Parse(UStr);
                                                this.CbYHAType.SelectedIndex = index;
                                                UStr = iDt.Rows[i]["DiscountVal"].ToString();
                                                this.TxtAYHVal.Text = UStr;
                                            }
                                        }
                                        else
                                        {
                                            this.CbAYouHui.SelectedIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        this.CbAYouHui.SelectedIndex = 0;
                                    }
                                }
                                break;
                            // Cards B, C and D follow card A's logic with their own controls.
                            case "月租车B":
                                UStr = iDt.Rows[i]["IsUse"].ToString();
                                if (UStr.Length == 0)
                                {
                                    UStr = "0";
                                }
                                if (UStr.Equals("0"))
                                {
                                    this.MonthBFL.Checked = false;
                                }
                                else
                                {
                                    this.MonthBFL.Checked = true;
                                    UStr = iDt.Rows[i]["BillMoney"].ToString();
                                    this.TxtBmoney.Text = UStr;
                                    if (int.Parse(UStr) > 0)
                                    { 
                                        UStr = iDt.Rows[i]["DiscountMode"].ToString();
                                        if (UStr.Length > 0)
                                        {
                                            index = int.Parse(UStr);
                                            this.CbBYouHui.SelectedIndex = index;
                                            if (index > 0)
                                            {
                                                UStr = iDt.Rows[i]["DisCountNum"].ToString();
                                                this.TxtBMonth.Text = UStr;
                                                UStr = iDt.Rows[i]["DiscountWay"].ToString();
                                                if (UStr.Length == 0)
                                                {
                                                    UStr = "0";
                                                }
                                                index = int.Parse(UStr);
                                                this.CbYHBType.SelectedIndex = index;
                                                UStr = iDt.Rows[i]["DiscountVal"].ToString();
                                                this.TxtBYHVal.Text = UStr;
                                            }
                                        }
                                        else
                                        {
                                            this.CbBYouHui.SelectedIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        this.CbBYouHui.SelectedIndex = 0;
                                    }
                                }
                                break;
                            case "月租车C":
                                UStr = iDt.Rows[i]["IsUse"].ToString();
                                if (UStr.Length == 0)
                                {
                                    UStr = "0";
                                }
                                if (UStr.Equals("0"))
                                {
                                    this.MonthCFL.Checked = false;
                                }
                                else
                                {
                                    this.MonthCFL.Checked = true;
                                    UStr = iDt.Rows[i]["BillMoney"].ToString();
                                    this.TxtCmoney.Text = UStr;
                                    if (int.Parse(UStr) > 0)
                                    {
                                        UStr = iDt.Rows[i]["DiscountMode"].ToString();
                                        if (UStr.Length > 0)
                                        {
                                            index = int.Parse(UStr);
                                            this.CbCYouHui.SelectedIndex = index;
                                            if (index > 0)
                                            {
                                                UStr = iDt.Rows[i]["DisCountNum"].ToString();
                                                this.TxtCMonth.Text = UStr;
                                                UStr = iDt.Rows[i]["DiscountWay"].ToString();
                                                if (UStr.Length == 0)
                                                {
                                                    UStr = "0";
                                                }
                                                index = int.Parse(UStr);
                                                this.CbYHCType.SelectedIndex = index;
                                                UStr = iDt.Rows[i]["DiscountVal"].ToString();
                                                this.TxtCYHVal.Text = UStr;
                                            }
                                        }
                                        else
                                        {
                                            this.CbCYouHui.SelectedIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        this.CbCYouHui.SelectedIndex = 0;
                                    }
                                }
                                break;
                            case "月租车D":
                                UStr = iDt.Rows[i]["IsUse"].ToString();
                                if (UStr.Length == 0)
                                {
                                    UStr = "0";
                                }
                                if (UStr.Equals("0"))
                                {
                                    this.MonthDFL.Checked = false;
                                }
                                else
                                {
                                    this.MonthDFL.Checked = true;
                                    UStr = iDt.Rows[i]["BillMoney"].ToString();
                                    this.TxtDmoney.Text = UStr;
                                    if (int.Parse(UStr) > 0)
                                    {
                                        UStr = iDt.Rows[i]["DiscountMode"].ToString();
                                        if (UStr.Length > 0)
                                        {
                                            index = int.Parse(UStr);
                                            // For card D this assignment also enables or disables
                                            // the discount inputs through
                                            // CbDYouHui_SelectedIndexChanged.
                                            this.CbDYouHui.SelectedIndex = index;
                                            if (index > 0)
                                            {
                                                UStr = iDt.Rows[i]["DisCountNum"].ToString();
                                                this.TxtDMonth.Text = UStr;
                                                UStr = iDt.Rows[i]["DiscountWay"].ToString();
                                                if (UStr.Length == 0)
                                                {
                                                    UStr = "0";
                                                }
                                                index = int.Parse(UStr);
                                                this.CbYHDType.SelectedIndex = index;
                                                UStr = iDt.Rows[i]["DiscountVal"].ToString();
                                                this.TxtDYHVal.Text = UStr;
                                            }
                                        }
                                        else
                                        {
                                            this.CbDYouHui.SelectedIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        this.CbDYouHui.SelectedIndex = 0;
                                    }
                                }
                                break;

                        }
                    }
                    
                }
            }
            catch
            {
            }
        }
    }

}
