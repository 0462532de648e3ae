/*
 * Runs the exit-lane payment dialog for one vehicle: both Init overloads store the transit
 * context, outcome and in/out record, then Shown queues showOutInfo, which fills the fields and
 * starts every enabled payment path through showFirstChargeInfo. Those paths report back through
 * shared DallaViaervices hashtables keyed by channel ID or by the entry RecordID, and WinForms
 * timers poll those tables, so card, scanned-code, pre-payment and recharge results all end in
 * btOKEvent. ETC payment instead runs as a chain of callbacks, each registering the next and each
 * marshalled onto the UI thread. Closing cancels an unfinished terminal payment, stops ETC and
 * removes the keyboard hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Db_Models;
using Db_Modelso.Report;
using Tcc_UserLibriary;

namespace DallaVia
{
	/// <summary>
	/// Top-most window kept out of the taskbar. The caller reads the outcome from DialogResult
	/// together with TransitInfo and InOutInfo, whose ChargeKind, ChargeMoney, ChargeTime and
	/// FreeCause are filled in by the confirm, free and cancel paths.
	/// </summary>
	public class OutForm : Form
	{
		private IContainer components;

		private Panel panel2;

		private Panel panel1;

		private GroupBox groupBox1;

		private TableLayoutPanel tableLayoutPanel1;

		private PictureBox pictureInInfoImage;

		private TextBox textCardTypeName;

		private Label label6;

		private TextBox textChannelName;

		private Label label7;

		private TextBox textTransitTime;

		private Label label2;

		private TextBox textVehicleNo;

		private Label label3;

		private TextBox textUserName;

		private Label label4;

		private Button btOK;

		private Button btCancel;

		private PictureBox pictureVehicleImage;

		private PictureBox pictureOutInfoImage;

		private TextBox textCardMoney;

		private Label label9;

		private TextBox textTimeLengthShow;

		private Label lblTimeLabel;

		private Label label14;

		private Label label15;

		private TextBox textOutTime;

		private Label label18;

		private ComboBox cboxChargeKind;

		private Button btFree;

		private ComboBox cboxUserTypeName;

		private Label label5;

		private ComboBox cboxFreeCause;

		private Label label16;

		private TextBox textMustMoney;

		private CheckBox checkDiscount;

		private Label label17;

		private TextBox textDiscount;

		private Button btPlaySound;

		private System.Windows.Forms.Timer timer1;

		private Button btnPrint;

		private System.Drawing.Printing.PrintDocument printDocument1;

		private System.Windows.Forms.Timer timer2;

		private System.Windows.Forms.Timer timer3;

		private TextBox txtYsMoney;

		private Label label13;

		private TextBox txtYhMoney;

		private Label lblYhLabel;

		private Button btnCapture;

		private System.Windows.Forms.Timer timer4;

		private Button btnSend;

		private System.Windows.Forms.Timer timer8;

		private System.Windows.Forms.Timer timer5;

		private Label lblTip;
		private Label textChargeMoney;
		private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Timer HotKeytimer;

		private const int WS_EX_TOOLWINDOW = 128;

		private const int GWL_EXSTYLE = -20;

		/// <summary>
		/// Passed as hWndInsertAfter to SetWindowPos in OutForm_Load; -1 is the Win32 HWND_TOPMOST
		/// value, which places the window above all non-topmost windows.
		/// </summary>
		private const int HWND_TOPMOST = -1;

		/// <summary>
		/// Combined with SWP_NOMOVE so that SetWindowPos changes only the z-order and ignores the
		/// zero size and position passed with it.
		/// </summary>
		private const int SWP_NOSIZE = 1;

		private const int SWP_NOMOVE = 2;

        /// <summary>
        /// Win32 SetWindowPos declared with an int handle; OutForm_Load converts Handle with
        /// ToInt32 to fit this signature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
		private static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        
		/// <summary>
		/// Action taken when the timer1 countdown ends, read from
		/// Tcc_GeneralParams.MoneyDialogType: 1 confirms, 2 cancels and 3 closes the window, while
		/// 0 leaves timer1 off.
		/// </summary>
		private int moneyDialogType = 0;
        /// <summary>
        /// Countdown in seconds for timer1. initTccGeneralParam replaces it with MoneyDialogTime,
        /// and a missing, unparsable or zero value falls back to 30.
        /// </summary>
        private int moneyDialogTime = 30;
		/// <summary>
		/// Context passed to the first Init. Its ChannelInfo, InInfo, Discount and PlateResult are
		/// read here and are also rewritten: Discount after re-pricing, and InInfo when it is
		/// synthesized or cleared.
		/// </summary>
		private Tcc_TransitInfo transitInfo = null;
		/// <summary>
		/// Outcome passed to the second Init; it is only forwarded to the sound helpers.
		/// </summary>
		private TransitState outState = TransitState.UnKnow;
		/// <summary>
		/// Record that the dialog edits in place. The caller reads it back through InOutInfo once
		/// the dialog ends.
		/// </summary>
		private Report_VehicleInOutInfo inOutInfo = null;
		/// <summary>
		/// Set only when user type code 1 has an account balance that covers the charge. btOKEvent
		/// then deducts the fee from this object and saves it.
		/// </summary>
		private Tcc_VehicleInfo vehicleInfo = null;
		/// <summary>
		/// When true and the stay is not over-time, showChargeInfo keeps the MustMoney already in
		/// the record instead of recalculating it.
		/// </summary>
		private bool isManual = false;
        private bool hasTimeOver = false;
        /// <summary>
        /// Key into HtRecharging: the channel ID text followed by the plate number, with no
        /// separator.
        /// </summary>
        private string RechargingID = "";
        /// <summary>
        /// Last fee sent to the price upload delegate. Starting at -1 makes the first upload always
        /// happen; after that, calls upload only when ChargeMoney differs from this value.
        /// </summary>
        private decimal currentMoney = -1;
        /// <summary>
        /// Terminal device ID for the scan-and-pay path. -1 means no terminal payment was started,
        /// and FormClosed uses a positive value to decide whether to cancel.
        /// </summary>
        private int aliDevId = -1;
        /// <summary>
        /// Set to true once TWScanAndPay succeeds, so that FormClosed skips TWCancel.
        /// </summary>
        private bool aliPayBack = false;
        /// <summary>
        /// The terminal payment thread started last; an earlier one ends at its next pass, so only
        /// this one drives the terminal.
        /// </summary>
        private Thread aliPosPayThread;
        /// <summary>
        /// Form handle read on the UI thread before StartETCPay runs on the thread pool. It is
        /// handed to the ETC manager, and each ETC callback ignores calls whose handle differs from
        /// this form's Handle.
        /// </summary>
        private IntPtr mHandle;
        /// <summary>
        /// Time of the last payment started from a scanned pay code, in ConvertDateTimeToInt units.
        /// timer6 starts no new payment until the difference from this value exceeds 5.
        /// </summary>
        private long lastAuthCodeTime;
        /// <summary>
        /// Set when a scanned coupon was accepted and the fee re-priced. timer3 then confirms
        /// automatically if the remaining charge is under 0.1.
        /// </summary>
        private bool HaveDiscount;

        /// <summary>
        /// Mouse position inside the picture box when a drag starts. pbxIn_MouseMove moves the form
        /// by the offset from this point.
        /// </summary>
        private System.Drawing.Point downPoint;
        /// <summary>
        /// Channel ID as text. It stays empty until showOutInfo finds ChannelInfo, and it keys most
        /// of the shared hashtables and the ETC manager dictionaries.
        /// </summary>
        private string ChannelIDStr = "";
        private string OBUID = "";
		/// <summary>
		/// Makes the window top-most and hides it from the taskbar; the data arrives later through
		/// the two Init overloads.
		/// </summary>
		public OutForm()
		{
			this.InitializeComponent();
			base.ShowInTaskbar = false;
			base.TopMost = true;
			base.Text = "";
		}

		public void Init(Tcc_TransitInfo transitInfo)
		{
			// Fills the charge-kind combo from the constant items of kind MoneyChargeKind. It
			// fills the user-type combo from the items found by the single item name passed to
			// ReadInfoListByItemName. Binding the combo raises SelectedValueChanged, which does
			// nothing yet because loadFlag is still true.
			this.transitInfo = transitInfo;
			List<Pub_ConstItemInfo> lstConstItemInfo = (from p in DallaViaervices.ConstList
				where p.ItemKind.Equals("MoneyChargeKind")
				select p).ToList<Pub_ConstItemInfo>();
			Tcc_UserLibriary.ConstItemDataMng.InitComboBox(this.cboxChargeKind, lstConstItemInfo, "ItemCode", "ItemName");
			List<Pub_ConstItemInfo> lstConstItemInfo2 = DallaViaervices.ReadInfoListByItemName(new string[]
			{
				"临时车"
			});
			// Drops every entry whose ItemCode is not among the card types that
			// ReadChargeCardTypeList allows for the vehicle's area.
			lstConstItemInfo2 = (from p in lstConstItemInfo2
			where DallaViaervices.ReadChargeCardTypeList(transitInfo.AreaInfo.AreaID).Contains(p.ItemCode)
			select p).ToList<Pub_ConstItemInfo>();
			Tcc_UserLibriary.ConstItemDataMng.InitComboBox(this.cboxUserTypeName, lstConstItemInfo2, "ItemCode", "ItemName");


		}
        /// <summary>
        /// Pay code last handled by timer6. If the same code arrives again, it is reported in the
        /// scan box and ignored.
        /// </summary>
        private string lastAuthCode = string.Empty;
		/// <summary>
		/// Applies the general parameters to the controls, and each flag is enabled only by the
		/// exact string "1". The free-cause list comes from MoneyFreeCause split on '|', so "a|b"
		/// gives two choices; an empty value leaves the list unchanged. The method also starts the
		/// countdown timer when MoneyDialogType is 1 or more.
		/// </summary>
		private void initTccGeneralParam()
		{
			string transitInfoOutForm = Tcc_GeneralParams.GetTccGeneralParam("MoneyFreeCause");
			string[] ary;
			if (transitInfoOutForm != string.Empty)
			{
				ary = transitInfoOutForm.Split(new char[]
				{
					'|'
				});
				this.cboxFreeCause.DataSource = ary;
			}

			string str = Tcc_GeneralParams.GetTccGeneralParam("MoneyDiscount");
			// With discount off, the percentage box is locked at 100. getDiscount then returns 1,
			// so the charge equals the amount due.
			this.checkDiscount.Checked = (str == "1");
			this.textDiscount.ReadOnly = !this.checkDiscount.Checked;
            if (this.textDiscount.ReadOnly)
            {
                this.textDiscount.Text = "100";
            }

			str = Tcc_GeneralParams.GetTccGeneralParam("MoneyFree");
			this.btFree.Enabled = (str == "1");
			// The free-cause list follows the free button, because btFree_Click refuses to act
			// without a cause.
			this.cboxFreeCause.Enabled = this.btFree.Enabled;
            this.btnCapture.Enabled = Tcc_GeneralParams.MoneyFreeCardSnatch;

			str = Tcc_GeneralParams.GetTccGeneralParam("MoneyUpdate");
			this.cboxUserTypeName.Enabled = (str == "1");

			str = Tcc_GeneralParams.GetTccGeneralParam("MoneyGiveUpOpen");
			this.btCancel.Enabled = (str == "1");

			str = Tcc_GeneralParams.GetTccGeneralParam("OtherPrintBill");
            this.btnPrint.Enabled = (str == "1");

            this.moneyDialogType = Tcc_GeneralParams.MoneyDialogType;
            // The Enabled check keeps a repeated call from restarting a countdown that is already
            // running, while moneyDialogTime is still reset below.
            if (this.moneyDialogType >= 1 && !this.timer1.Enabled)
            {
                this.timer1.Enabled = true;
            }
            string timeStr = Tcc_GeneralParams.GetTccGeneralParam("MoneyDialogTime");
            // TryParse writes 0 on failure, so a bad value also ends up at the 30-second default.
            int.TryParse(timeStr, out moneyDialogTime);

            if (moneyDialogTime == 0)
            {
                moneyDialogTime = 30;
            }
		}

		public Tcc_TransitInfo TransitInfo
		{
			get
			{
				return this.transitInfo;
			}
		}

		public Report_VehicleInOutInfo InOutInfo
		{
			get
			{
				return this.inOutInfo;
			}
		}

		/// <summary>
		/// Second half of initialization. It must run before the form is shown, because
		/// OutForm_Shown and showOutInfo read inOutInfo. It also applies the general parameters,
		/// which may start the countdown at once.
		/// </summary>
		public void Init(TransitState outState, Report_VehicleInOutInfo inOutInfo, bool isManual)
		{
			this.initTccGeneralParam();
			this.outState = outState;
			this.inOutInfo = inOutInfo;
			this.isManual = isManual;

		}

		private void OutForm_Shown(object sender, EventArgs e)
		{
            // showOutInfo is queued with BeginInvoke, so it runs after Shown returns and the empty
            // form has painted.
            if (this.IsHandleCreated)
            {
                OutForm.ShowOutInfoThread stateStartThread = new OutForm.ShowOutInfoThread(this.showOutInfo);
                this.BeginInvoke(stateStartThread);
            }

			string othApt = Tcc_GeneralParams.GetTccGeneralParam("OtherAutoPrint");
			// Automatic printing is delayed by timer2, which runs for one second, and happens only
			// when OtherAutoPrint is "1" and the fee is above zero.
			if (othApt == "1" && this.inOutInfo.ChargeMoney > 0)
			{
				this.timer2.Enabled = true;
			}
		}
        private delegate void ShowOutInfoThread();
		/// <summary>
		/// Wrapper used with BeginInvoke. Any exception while the form is being filled is written
		/// to the text log instead of reaching the message loop.
		/// </summary>
		private void showOutInfo()
		{
			try
			{
				this.showOutInfo(this.transitInfo, this.outState, this.inOutInfo);
			}
			catch (Exception ex)
			{
				SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
				sysExceptInfo.WriteExceptLogToTxt();
			}
		}

		private void showOutInfo(Tcc_TransitInfo transitInfo, TransitState outState, Report_VehicleInOutInfo inOutInfo)
		{
			// Registers this window in the shared tables, fills the read-only fields, picks the
			// first charge kind and user type, then shows the fee and starts the payment paths. It
			// returns without touching the form when either argument is null. Image load failures
			// are swallowed, so a missing or broken photo never stops the dialog.
			if (transitInfo == null || inOutInfo == null)
			{
				return;
			}

            if (this.transitInfo.ChannelInfo!=null)
            {
                this.ChannelIDStr = this.transitInfo.ChannelInfo.ChannelID.ToString();
                // HtPayWindowsForm records which plate this channel's window shows. HtRecharging
                // gets an empty status that timer8 watches for a recharge notice.
                DallaViaervices.HtPayWindowsForm[this.ChannelIDStr] = inOutInfo.VehicleNo;
                RechargingID = this.ChannelIDStr+inOutInfo.VehicleNo;
                DallaViaervices.HtRecharging[RechargingID] = "";
            }
            
			base.TopMost = true;
			base.BringToFront();
			base.Activate();
			this.textUserName.Text = inOutInfo.UserName;
			this.textVehicleNo.Text = inOutInfo.VehicleNo;
			this.textTransitTime.Text = inOutInfo.InTime.ToString();
			this.textChannelName.Text = inOutInfo.InChannelName;
			this.textCardTypeName.Text = inOutInfo.UserTypeName;
            this.textOutTime.Text = inOutInfo.OutTime.ToString();
            

            // With UsePopupWindows on, HtPopupWindowsList maps the channel to this plate. timer1
            // cancels this window once a different plate replaces it.
            string str = Tcc_GeneralParams.GetTccGeneralParam("UsePopupWindows");
            if (str.Length == 0)
                str = "0";
            if (str.Equals("1"))
            {
                DallaViaervices.HtPopupWindowsList[ChannelIDStr] = inOutInfo.VehicleNo;
            }
			// For over-time payment, the duration field shows only the over-time span, and its
			// label changes to match.
			if (transitInfo.IsOverTimePay) {
                this.lblTimeLabel.Text = "超时时长";
				this.textTimeLengthShow.Text = transitInfo.OverTimeShow;
			} else {
				this.textTimeLengthShow.Text = inOutInfo.TimeLengthShow;
			}

            this.textMustMoney.Text = inOutInfo.MustMoney.ToString();
            this.textChargeMoney.Text = inOutInfo.ChargeMoney.ToString("0.0");

            // Account balance path. User type code 1 with a positive balance at least equal to the
            // charge selects kind "02". For example, a balance of 50 against a charge of 20
            // qualifies, and a balance of 10 does not. btOKEvent later subtracts the fee from
            // vehicleInfo.
            if (transitInfo.UserTypeCode == 1 &&
                transitInfo.VehicleInfo.AccountMoney >= inOutInfo.ChargeMoney
                && transitInfo.VehicleInfo.AccountMoney > 0)
            {
                this.vehicleInfo = transitInfo.VehicleInfo;
                this.cboxChargeKind.SelectedValue = "02";
            }
            else
            {
                this.cboxChargeKind.SelectedValue = inOutInfo.ChargeKind;
            }

            
			// Temporary users may be re-typed through the combo. Other users see their type
			// read-only, with the combo disabled.
			if (transitInfo.IsTempUser)
			{
                this.cboxUserTypeName.SelectedValue = inOutInfo.CardTypeCode;
                this.textCardTypeName.Text = transitInfo.TempUserTypeInfo.CardTypeName;
				this.inOutInfo.UserTypeName = this.textCardTypeName.Text;
			}
			else
			{
				this.cboxUserTypeName.Text = inOutInfo.UserTypeName;
				this.cboxUserTypeName.Enabled = false;
			}

            // Cleared only at this point, after the combo values above are set, so those
            // assignments did not trigger recalculation through SelectedValueChanged. Later
            // changes by the operator do trigger it.
            this.loadFlag = false;
            showFirstChargeInfo();
			if (transitInfo.IsTempUser)
			{
				// With waitTime at 0, timer3 acts on its first tick, about 100 ms at the default
				// interval, and plays the voice prompt or confirms automatically.
				waitTime = 0;
				timer3.Enabled = true;
			}

			try
			{
                // The entry photo path is relative to CUR_IMAGEHEAD. The exit photo comes from the
                // temporary file that getTempFileName returns for the exit image.
                string inImageFilePath = System.IO.Path.Combine(Tcc_UserLibriary.CommFun.ImageHelper.CUR_IMAGEHEAD, inOutInfo.InImageFile);
                if (System.IO.File.Exists(inImageFilePath))
				{
					this.pictureInInfoImage.Load(inImageFilePath);
				}
				else
				{
                    this.pictureInInfoImage.Image = null;
				}

				string outImageFilePath = Tcc_MoveJpegFile.getTempFileName(inOutInfo.OutImageFile);
                if (System.IO.File.Exists(outImageFilePath))
				{
					this.pictureOutInfoImage.Load(outImageFilePath);
				}
				else
				{
                    this.pictureOutInfoImage.Image = null;
				}
			}
			catch
			{
			}
        
            // The vehicle's stored photo, if any, goes to the third picture box.
            if (transitInfo.VehicleInfo == null) return;
			this.showImageView(transitInfo.VehicleInfo.Photos);
		}

		/// <summary>
		/// Decodes the stored photo bytes into an image; null bytes clear the picture box.
		/// </summary>
		private void showImageView(byte[] vehiclePhotos)
		{
			Image image;
			if (vehiclePhotos == null)
			{
				image = null;
			}
			else
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream(vehiclePhotos);
				using (Image decoded = Image.FromStream(ms))
				{
					image = new Bitmap(decoded);
				}
				ms.Close();
			}

            this.pictureVehicleImage.Image = image;
		}

		/// <summary>
		/// Turns the percentage box into a factor, so 85 gives 0.85. With discount off the result
		/// is 1. Unparsable text, 0 or a value over 100 resets the box to "100" and gives 1, so the
		/// result always lies in (0, 1]. Rewriting the text raises TextChanged, which runs
		/// showChargeInfoChanged again.
		/// </summary>
		private decimal getDiscount()
		{
			decimal discount = 100m;
			if (this.checkDiscount.Checked)
			{
				try
				{
					discount = decimal.Parse(this.textDiscount.Text);
				}
				catch
				{
					discount = -1m;
				}
			}
			if (discount <= 0m || discount > 100m)
			{
				this.textDiscount.Text = "100";
				discount = 100m;
			}
			return discount / 100m;
		}

        /// <summary>
        /// Shows coupon info. A single coupon shows its DerateValueDesc and relabels the field to
        /// minutes when it is a time coupon. Several coupons show a fixed multi-coupon text. With
        /// no coupons, the field is left as it was.
        /// </summary>
        private void ShowDiscountInfo()
        {
            if (transitInfo.Discount.Count > 0)
            {
                if (transitInfo.Discount.Count == 1)
                {
                    if(transitInfo.Discount[0].DiscountType==(int)DiscountType.Times)
                    {
                        this.lblYhLabel.Text = "优惠时间(M)";                    
                    }
                    this.txtYhMoney.Text = transitInfo.Discount[0].DerateValueDesc;
                }
                else
                {
                    this.txtYhMoney.Text = "使用多张优惠券";
                }
            }
        }

        /// <summary>
        /// 先显示出应该费用，降低等待时间
        /// </summary>
        private void showFirstChargeInfo()
        {
			// Shows the fee already in the record first. With online pay on, it then starts timer8
			// polling, scanned-code entry and the price upload. With ETC on, it starts the ETC
			// handshake on the thread pool. It starts the terminal thread when this channel or its
			// paired camera channel has a terminal. Exceptions are logged, and the form stays
			// open.
			try
			{
                if (this.inOutInfo == null) return;
                this.textMustMoney.Text = this.inOutInfo.MustMoney.ToString();
                this.textChargeMoney.Text = this.inOutInfo.ChargeMoney.ToString("0.0");
                this.ShowDiscountInfo();

                if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1") )
				{
                    timer8.Enabled = true;
                    this.StartScanEnabled();
					Report_VehicleInInfo inInfo = this.transitInfo.InInfo;
					if (inInfo == null)
					{
						inInfo = new Report_VehicleInInfo();
						inInfo.AreaID = inOutInfo.AreaID;
						inInfo.VehicleNo = inOutInfo.VehicleNo;
                        inInfo.InTime = inOutInfo.OutTime.AddSeconds(-10);
                        inInfo.RecordID = Guid.NewGuid();
						this.transitInfo.InInfo = inInfo;						
					}
                    UploadPrice sfdel = DallaViaervices.uploadPriceDel;
                    if (sfdel != null)
                    {
                        // currentMoney starts at -1, so this first call always uploads;
                        // showChargeInfo uploads again only when the fee changes.
                        if (currentMoney != inOutInfo.ChargeMoney)
                        {
                            currentMoney = inOutInfo.ChargeMoney;
                            SysExceptInfo.WriteLogToTxt("上传停车费" + (currentMoney).ToString());
                            sfdel(inOutInfo.VehicleNo, inOutInfo.TimeLength, inOutInfo.ChargeMoney+"", ChannelIDStr, this.transitInfo.InInfo.RecordID.ToString());
                        }
                    }
				}

                if (Tcc_GeneralParams.IsEnableETCPay)
                {
                    // Handle is read here on the UI thread, because StartETCPay runs on a pool
                    // thread and passes this value to the ETC manager.
                    mHandle = this.Handle;
                    ThreadPool.QueueUserWorkItem((o) => { StartETCPay(); });
                }
                
                // Terminal payment gets its own thread because TWScanAndPay can block for up to 60
                // seconds. timer8 is started so that it picks up the result the thread stores in
                // HtPayResult.
                if ( DallaViaervices.AliPos.ContainsKey(ChannelIDStr))
                {
                    if (!this.timer8.Enabled) this.timer8.Enabled = true;
                    aliPosPayThread = new Thread(StartAliPosPay);
                    aliPosPayThread.Start();
                }
                else
                {
                    // A channel with two cameras may have its terminal registered under the other
                    // channel ID that getTwoCameraChannel returns.
                    string otherChannel = DallaViaervices.getTwoCameraChannel(transitInfo.ChannelInfo);
                    if (otherChannel != null && DallaViaervices.AliPosId.ContainsKey(otherChannel))
                    {
                        if (!this.timer8.Enabled) this.timer8.Enabled = true;
                        aliPosPayThread = new Thread(StartAliPosPay);
                        aliPosPayThread.Start();
                    }
                }

                
			}
			catch (Exception ex)
			{
                SysExceptInfo.WriteLogToTxt("显示费用异常" + ex.Message);
			}
        }

		private void showChargeInfo()
		{
			// Recomputes the fee after a change of type, discount or coupon. It copies the chosen
			// card type into the record and recalculates MustMoney, except for a manual entry that
			// is not over-time. It then applies the percentage, updates the display, uploads a
			// changed price again, cancels a terminal payment still waiting and starts the terminal
			// thread again.
			if (this.inOutInfo == null) return;
			decimal discount = this.getDiscount();
            
            if (discount <= 0m || discount > 1m)
            {
                return;
            }
			if (this.cboxUserTypeName.SelectedValue != null)
			{
				this.inOutInfo.CardTypeCode = this.cboxUserTypeName.SelectedValue.ToString();
				this.inOutInfo.UserTypeName = this.cboxUserTypeName.Text.ToString();
				// When the shown card type contains the month-temporary marker, that marker
				// replaces the temporary marker in the chosen type name.
				if (this.textCardTypeName.Text.IndexOf("月临") >= 0)
				{
					this.inOutInfo.UserTypeName = this.inOutInfo.UserTypeName.Replace("临时", "月临");
				}
			}

			if (this.isManual == false && this.transitInfo.IsOverTimePay == false)
			{
                // GetChargeMoney takes the visitor and the discount list by ref and may change
                // which coupons apply. The list is written back so that ShowDiscountInfo and later
                // recalculations see it.
                var disc = transitInfo.Discount;
                var visitor = this.transitInfo.Visitor;
                this.inOutInfo.MustMoney = DallaViaervices.GetChargeMoney(ref visitor, ref disc, this.inOutInfo);
                transitInfo.Discount = disc;
			}
			else if (this.transitInfo.IsOverTimePay)
			{
                List<Report_Discount> discounts = transitInfo.Discount;
                this.inOutInfo.MustMoney = DallaViaervices.GetOverChargeMoney(ref discounts, this.inOutInfo);
                transitInfo.Discount = discounts;
			}

			// Applies the factor: a MustMoney of 20 with a discount of 85 gives a ChargeMoney of
			// 17, shown as "17.0". A MustMoney of -1 marks a pricing error: the InfoErr state name
			// is shown and confirm is disabled.
			this.inOutInfo.ChargeMoney = this.inOutInfo.MustMoney * discount;
            if (this.inOutInfo.MustMoney == -1)
            {
                this.textMustMoney.Text = Tcc_TransitInfo.GetTransitStateName(TransitState.No_ChargeMoney);
                this.btOK.Enabled = false;
            }
            else
            {
                this.btOK.Enabled = true;
                this.textMustMoney.Text = this.inOutInfo.MustMoney.ToString();
                this.ShowDiscountInfo();
            }
            this.textChargeMoney.Text = (this.inOutInfo.ChargeMoney).ToString("0.0");
            if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1") )
            {
                UploadPrice sfdel = DallaViaervices.uploadPriceDel;
                if (sfdel != null)
                {
                    if (currentMoney != inOutInfo.ChargeMoney)
                    {
                        currentMoney = inOutInfo.ChargeMoney;
                        SysExceptInfo.WriteLogToTxt("上传停车费" + (currentMoney).ToString());
                        sfdel(inOutInfo.VehicleNo, inOutInfo.TimeLength, inOutInfo.ChargeMoney +"", ChannelIDStr, transitInfo.InInfo.RecordID.ToString());
                    }
                }
            }
            // A payment still waiting on the terminal is cancelled as on close, before the new fee
            // is asked for.
            if (aliDevId > 0 && !aliPayBack)
            {
                EPayClient.sdk.TWParkDev.TWCancel(aliDevId);
            }
            if (DallaViaervices.AliPosId.ContainsKey(ChannelIDStr))
            {
                aliPosPayThread = new Thread(StartAliPosPay);
                aliPosPayThread.Start();
            }
            else
            {
                string otherChannel = DallaViaervices.getTwoCameraChannel(transitInfo.ChannelInfo);
                if (otherChannel != null && DallaViaervices.AliPosId.ContainsKey(otherChannel))
                {
                    aliPosPayThread = new Thread(StartAliPosPay);
                    aliPosPayThread.Start();
                }
            }


		}

        /// <summary>
        /// Runs on a background thread and polls the terminal every 500 ms until it reports status
        /// 0. It then requests the fee with a 60-second wait. On success it stores a result with
        /// PayType "2" in HtPayResult under the entry RecordID, where timer8 finds it and confirms.
        /// On failure it retries after 7 seconds, for at most three attempts. Once a later thread
        /// has replaced it, it stops at its next pass.
        /// </summary>
        private void StartAliPosPay()
        {
            // Channel IDs shorter than five characters, including the empty default, never start
            // terminal payment.
            if (this.ChannelIDStr.Length < 5) return;
            if (DallaViaervices.AliPosId[ChannelIDStr]==null) return;
            SysExceptInfo.WriteLogToTxt("启动支付宝Pos支付Thread");
            int ret = -1;
            aliDevId = Int32.Parse(DallaViaervices.AliPosId[ChannelIDStr].ToString());
            if (aliDevId > 0)
            {
                int pStatus = 1;
                int pBusy = -1;
                int initCount = 0;
                while (aliDevId > 0 && aliPosPayThread == Thread.CurrentThread)
                {
                    ret = EPayClient.sdk.TWParkDev.TWGetStatus(aliDevId, ref pStatus, ref pBusy);
                    if (ret == 0 && pStatus == 0)
                    {
                        SysExceptInfo.WriteLogToTxt("获取设备状态正常");
                        int lpBuffSize = 256;
                        IntPtr intPtr = Marshal.AllocHGlobal(lpBuffSize);
                        aliPayBack = false;
                        SysExceptInfo.WriteLogToTxt(transitInfo.InInfo.VehicleNo + "发起扫码支付");
                        // The amount comes from the displayed fee text and is converted to
                        // hundredths by truncation, so 17.5 becomes 1750.
                        decimal moneyD = decimal.Parse(textChargeMoney.Text);
                        int money = (int)(moneyD * 100);
                        ret = EPayClient.sdk.TWParkDev.TWScanAndPay(aliDevId, money,transitInfo.PlateResult.VehicleNo, 0, intPtr, ref lpBuffSize, 60 * 1000);
                        if (ret == 0)
                        {
                            // After the call, lpBuffSize holds the number of bytes written. The
                            // buffer is read as ANSI text to get the trade token, and it is freed
                            // on both branches.
                            string tradeClearToken = Marshal.PtrToStringAnsi(intPtr, lpBuffSize);
                            Marshal.FreeHGlobal(intPtr);
                            CmdData.Result result = new CmdData.Result();
                            result.ReturnCode = "10000";
                            result.ReturnMsg = "订单支付成功";
                            result.MsgType = "01";
                            result.PayType = "2";
                            DallaViaervices.HtPayResult[transitInfo.InInfo.RecordID.ToString()] = result;
                            SysExceptInfo.WriteLogToTxt("支付成功,订单号：" + tradeClearToken);
                            aliPayBack = true;
                            break;
                        }
                        else
                        {
                            Marshal.FreeHGlobal(intPtr);
                            SysExceptInfo.WriteLogToTxt("支付失败:" + ret);
                            initCount++;
                            // A return code above 2 ends retrying at once. Codes of 2 or below get
                            // up to three attempts in total, 7 seconds apart.
                            if(initCount>=3||ret>2) break;
                            Thread.Sleep(7000);
                            SysExceptInfo.WriteLogToTxt("支付失败,重试次数:"+initCount);
                        }

                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }

        }

        /// <summary>
        /// Static, so only one form at a time can register ETC callbacks and send the start
        /// command.
        /// </summary>
        private static object sendLock = new object(); // SyncRoot
        #region ETCpay
        /// <summary>
        /// Starts ETC payment for this channel. It registers LanePayControl as the channel's
        /// lane-control callback, gives the channel's ETC manager this form's handle and sends
        /// start command 0x01. The lock is released only if it was actually taken.
        /// </summary>
        private void StartETCPay()
        {
            bool isLocking = false;
            try
            {
                Monitor.Enter(sendLock, ref isLocking);
                DallaViaervices.lanePayControlDel[ChannelIDStr] = LanePayControl;
                DallaViaervices.dicEctPayMng[ChannelIDStr].Handle = mHandle;

                DallaViaervices.dicEctPayMng[ChannelIDStr].SendStartPayCommand(0x01);
            }
            finally
            {
                if (isLocking)
                {
                    
                    Monitor.Exit(sendLock);
                }
            }
        }

        /// <summary>
        /// Joins two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF"; an empty array
        /// gives an empty string.
        /// </summary>
        private string ToHexString(byte[] byteData)
        {
            string _byte = "";
            for (int i = 0; i < byteData.Length; i++)
            {
                _byte += byteData[i].ToString("X2");
            }
            return _byte;
        }


        /// <summary>
        /// Lane-control callback from the ETC manager. It is queued to the UI thread (BeginInvoke),
        /// so the ETC receive thread never waits on a dialog that is closing. Calls carrying
        /// another window's handle, and calls after disposal, are ignored. A first byte of 0x01
        /// registers ETCInfo as the next callback in the chain. Every frame is logged to a log named
        /// after the ETC IP.
        /// </summary>
        public void LanePayControl(IntPtr handle, byte[] byteData, byte byteRSCTL)
        {
            MethodInvoker mi = delegate
            {
                if (this.Handle != handle)
                {
                    return;
                }
                if (this.IsDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated)
                {
                    return;
                }
                if (byteData != null && byteData.Length > 0)
                {
                    /** 1.开始交易请求 **/
                    if (byteData[0] == 0x01)
                    {
                        DallaViaervices.etcInfoDel[ChannelIDStr] = ETCInfo;
                    }

                    string log = string.Format(@"接收数据[交易控制]：{0}	{1}" + "\r\n",
                        byteData[0],
                        byteData[0] == 0x00 ? "停止交易" : byteData[0] == 0x01 ? "开始交易" : "");

                    SysExceptInfo.WriteLogToTxt(
                        string.Format("etclog_{0}", DallaViaervices.dicEctPayMng[ChannelIDStr].EtcIp),
                        log
                        );
                }
            };
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Vehicle-information callback; it needs at least 48 bytes. The layout is: state at 0,
        /// OBUID at 1-4, station type at 5, transaction ID at 6-13, plate at 14-25, card ID at
        /// 26-45, vehicle type at 46 and plate colour at 47. Only when the plate equals the shown
        /// plate and the state is 0 does it register OutChargeResult and send the charge command.
        /// Otherwise it only logs.
        /// </summary>
        public void ETCInfo(IntPtr handle, byte[] byteData, byte byteRSCTL)
        {
            MethodInvoker mi = delegate
            {
                if (this.Handle != handle)
                {
                    return;
                }
                if (this.IsDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated)
                {
                    return;
                }
                if (byteData == null || byteData.Length < 48)
                {
                    SysExceptInfo.WriteLogToTxt("接收数据[ETC信息]长度不足");
                    return;
                }

                byte State = byteData[0];
                byte[] OBUID = new byte[4];
                Array.Copy(byteData, 1, OBUID, 0, OBUID.Length);
                string _OBUID = ToHexString(OBUID);
                

                byte Station_type = byteData[5];
                byte[] TransID = new byte[8];
                Array.Copy(byteData, 6, TransID, 0, TransID.Length);
                string _TransID = ToHexString(TransID);

                byte[] Vehicle_plate = new byte[12];
                Array.Copy(byteData, 14, Vehicle_plate, 0, Vehicle_plate.Length);
                // Plate bytes are decoded with the system default code page and keep their
                // trailing NUL padding until the comparison below trims it.
                string _Vehicle_plate = Encoding.Default.GetString(Vehicle_plate);

                byte[] Unionpay_card_id = new byte[20];
                Array.Copy(byteData, 26, Unionpay_card_id, 0, Unionpay_card_id.Length);
                string _Unionpay_card_String = Encoding.ASCII.GetString(Unionpay_card_id);

                byte VehicleType = byteData[46];
                byte Vehicle_plate_color = byteData[47];

                string log = "接收数据[ETC信息]：\r\n";
                log += string.Format(@"State:{0}	{1}" + "\r\n",
                    ToHexString(new byte[] { State }),
                    State == 0x00 ? "正常" : State == 0x01 ? "黑名单车辆" : State == 0x02 ? "车卡绑定不一致" : ""
                );

                log += string.Format(@"OBUID:{0}" + "\r\n", _OBUID);


                log += string.Format(@"Station_type:{0}	{1}" + "\r\n",
                        Station_type.ToString("X2"),
                        Station_type == 0x00 ? "入口" : "出口"
                    );

                log += string.Format(@"TransID:{0}" + "\r\n", _TransID);
                log += string.Format(@"Vehicle_plate:{0}	{1}" + "\r\n", ToHexString(Vehicle_plate), Encoding.Default.GetString(Vehicle_plate));
                log += string.Format(@"Unionpay_card_id:{0}	{1}" + "\r\n", ToHexString(Unionpay_card_id), _Unionpay_card_String.Trim(new char[] { '\0' }));
                log += string.Format(@"VehicleType:{0}	{1}" + "\r\n", VehicleType.ToString("X2"),
                    VehicleType == 0x01 ? "小型车" : VehicleType == 0x02 ? "中型车" : "大型车"
                    );
                log += string.Format(@"Vehicle_plate_color:{0}	{1}" + "\r\n", Vehicle_plate_color.ToString("X2"),
                    Vehicle_plate_color == 0x00 ? "蓝色" : Vehicle_plate_color == 0x01 ? "黄色" : Vehicle_plate_color == 0x02 ? "黑色" : Vehicle_plate_color == 0x03 ? "白色" : ""
                    );
                log += "\r\n";

                SysExceptInfo.WriteLogToTxt(
                        string.Format("etclog_{0}", DallaViaervices.dicEctPayMng[ChannelIDStr].EtcIp),
                        log
                        );

                if (_Vehicle_plate.TrimEnd(new char[] { '\0' })
                    == textVehicleNo.Text && State == 0x00)
                {
                    // The payable and real amounts come from the displayed fields, and the
                    // discount is their difference, so 20 and 17 give 3. The command is sent back
                    // with the same byteRSCTL that arrived.
                    Tcc_ETCPayMng.OutCharge outCharge = new Tcc_ETCPayMng.OutCharge
                    {
                        Result = 0,
                        OBUID = _OBUID,
                        Station_Type = 0x01,
                        Vehicle_plate = textVehicleNo.Text,
                        TransID = _TransID,
                        Entry_TransID = "",
                        Entry_Time = Convert.ToDateTime(textTransitTime.Text),
                        Account_Payable = Convert.ToDecimal(textMustMoney.Text),
                        Account_Real = Convert.ToDecimal(textChargeMoney.Text),
                        Amount_Discount = (Convert.ToDecimal(textMustMoney.Text) - Convert.ToDecimal(textChargeMoney.Text)),
                        Trans_Time = DateTime.Now
                    };
                    DallaViaervices.outChargeResultDel[ChannelIDStr] = OutChargeResult;
                    DallaViaervices.dicEctPayMng[ChannelIDStr].SendOutChargeCommand(outCharge, byteRSCTL);
                }
            };
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Charge-result callback; it needs at least 54 bytes. The layout is: state at 0, OBUID at
        /// 1-4, station type at 5, card ID at 6-25, plate at 26-37, transaction ID at 38-45, amount
        /// at 46-49 and time at 50-53. When the plate matches and the state is 0, it also saves the
        /// ETC record, sets charge kind "21" and confirms through btOKEvent.
        /// </summary>
        public void OutChargeResult(IntPtr handle, byte[] byteData, byte byteRSCTL)
        {
            MethodInvoker mi = delegate
            {
                if (this.Handle != handle)
                {
                    return;
                }
                if (this.IsDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated)
                {
                    return;
                }
                if (byteData == null || byteData.Length < 54)
                {
                    SysExceptInfo.WriteLogToTxt("接收数据[出口扣款结果]长度不足");
                    return;
                }

                byte State = byteData[0];
                byte[] OBUID = new byte[4];
                Array.Copy(byteData, 1, OBUID, 0, OBUID.Length);
                string _OBUID = ToHexString(OBUID);


                byte Station_type = byteData[5];
                byte[] Unionpay_card_id = new byte[20];
                Array.Copy(byteData, 6, Unionpay_card_id, 0, Unionpay_card_id.Length);
                string _Unionpay_card_String = Encoding.ASCII.GetString(Unionpay_card_id);

                byte[] Vehicle_plate = new byte[12];
                Array.Copy(byteData, 26, Vehicle_plate, 0, Vehicle_plate.Length);
                string _Vehicle_plate = Encoding.Default.GetString(Vehicle_plate);

                byte[] TransID = new byte[8];
                Array.Copy(byteData, 38, TransID, 0, TransID.Length);
                string _TransID = ToHexString(TransID);



                byte[] Account = new byte[4];
                Array.Copy(byteData, 46, Account, 0, Account.Length);

                // BitConverter reads the bytes in the machine's byte order. The amount is in
                // hundredths, so 1700 is logged and saved as 17.00.
                Int32 _Money = BitConverter.ToInt32(Account, 0);

                byte[] Trans_Time = new byte[4];
                Array.Copy(byteData, 50, Trans_Time, 0, Trans_Time.Length);
                // The four-byte time is an integer, converted by LcdManager.UTC.ConvertIntDatetime
                // and saved as ChargeTime.
                DateTime Trans_time = DallaVia.LcdManager.UTC.ConvertIntDatetime(BitConverter.ToInt32(Trans_Time, 0));

                string log = "接收数据[出口扣款结果]：\r\n";
                log += string.Format(@"State:{0}	{1}" + "\r\n",
                    ToHexString(new byte[] { State }),
                    State == 0x00 ? "扣款成功" : State == 0x01 ? "余额不足" : State == 0x02 ? "扣款失败" : ""
                    );

                log += string.Format(@"OBUID:{0}" + "\r\n", _OBUID);


                log += string.Format(@"Station_type:{0}	{1}" + "\r\n",
                        Station_type.ToString("X2"),
                        Station_type == 0x00 ? "入口" : "出口"
                    );

                log += string.Format(@"Unionpay_card_id:{0}	{1}" + "\r\n", ToHexString(Unionpay_card_id), _Unionpay_card_String);
                log += string.Format(@"Vehicle_plate:{0}	{1}" + "\r\n", ToHexString(Vehicle_plate), _Vehicle_plate);
                log += string.Format(@"TransID:{0}" + "\r\n", _TransID);
                log += string.Format(@"Account:{0}	{1}" + "\r\n",
                    ToHexString(Account),
                    (_Money / 100f).ToString("0.00"));

                log += string.Format(@"Trans_Time:{0}	{1}" + "\r\n",
                    ToHexString(Trans_Time),
                    Trans_time);
                Db_Models.SysExceptInfo.WriteLogToTxt(
                    string.Format("etclog_{0}", DallaViaervices.dicEctPayMng[ChannelIDStr].EtcIp),
                    log);

                // The acknowledgement is sent before the plate check, so frames for another
                // vehicle are still answered.
                DallaViaervices.dicEctPayMng[ChannelIDStr].SendOutChargeResultResponseCommand(TransID, Vehicle_plate,
                    byteRSCTL);


                if (_Vehicle_plate.TrimEnd(new char[] { '\0' })
                           == textVehicleNo.Text && State == 0x00)
                {
                    Db_Services.Report_EtcPayInfoService.SaveVehicleInfo(
                        new Db_Models.Report_EtcPayInfo()
                        {
                            RecordID = InOutInfo.RecordID,
                            VehicleNo = this.inOutInfo.VehicleNo,
                            UserTypeName = this.inOutInfo.UserTypeName,
                            TransID = _TransID,
                            TimeLengthShow =this.inOutInfo.TimeLengthShow,
                            InTime = this.inOutInfo.InTime,
                            InOptName = this.inOutInfo.InOptName,
                            InChannelName = this.inOutInfo.InChannelName,
                            OutChannelName = this.inOutInfo.OutChannelName,
                            OutOptName = this.inOutInfo.OutOptName,
                            OutTime = this.inOutInfo.OutTime,
                            Unionpay_card_id = _Unionpay_card_String,
                            ChargeTime = Trans_time,
                            ChargeMoney =Convert.ToDecimal((_Money / 100f).ToString("0.00")),
                            MustMoney = this.inOutInfo.MustMoney,
                            OBUID = _OBUID
                        });
                    this.cboxChargeKind.SelectedValue = "21";
                    Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString,
                                            "ETC支付成功放行:" + this.textVehicleNo.Text,
                                            Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                    string.Format("{0}ETC支付停车费成功", this.textVehicleNo.Text));
                    this.btOKEvent();
                }
            };
            this.BeginInvoke(mi);
        } 

        #endregion

		private void showChargeInfoChanged()
		{
            // Normalizes the percentage box before recalculating: locked or empty text becomes
            // "100", and a value over 100 becomes "100". Each rewrite raises TextChanged, which
            // enters this method again with a valid value. After recalculation, timer3 is
            // restarted so that the voice prompt or automatic confirm follows.
            if (this.textDiscount.ReadOnly)
            {
                this.textDiscount.Text = "100";
            }
            if (this.textDiscount.Text.Trim().Equals(""))
            {
                this.textDiscount.Text = "100";
            }
            if (decimal.Parse(this.textDiscount.Text) > 100)
            {
                this.textDiscount.Text = "100";
            }
			if (this.transitInfo != null)
			{
				this.showChargeInfo();
				this.timer3.Enabled = true;
			}
		}

		private void PlaySound()
		{
			DallaViaervices.PlaySound(this.transitInfo, this.outState, this.inOutInfo);
		}

        private void PlayLcdSound()
        {
            // Runs only when the channel has an LCD IP. The LCD's entry in HtPayWindowsForm is
            // null while playLcdSound runs and is then set back to this plate.
            if (DallaViaervices.HtLcdIPInfo[ChannelIDStr] != null)
            {
                string LcdIP = (string)DallaViaervices.HtLcdIPInfo[ChannelIDStr];
                DallaViaervices.HtPayWindowsForm[LcdIP] = null;
				DallaViaervices.playLcdSound(this.transitInfo, this.outState, this.inOutInfo, 99);
                DallaViaervices.HtPayWindowsForm[LcdIP] = inOutInfo.VehicleNo;                
            }
        }
		private void btPlaySound_Click(object sender, EventArgs e)
		{
			// Replays the voice and LCD prompts, and enables scanned-code entry if it is not
			// running yet.
			PlaySound();
            PlayLcdSound();
            StartScanEnabled();
		}

		private void StartScanEnabled()
		{
			// Scanned-code polling starts only once, only when BarPay is "1" and only when there
			// is an entry record.
			if (this.timer6.Enabled == false && Tcc_GeneralParams.GetTccGeneralParam("BarPay").Equals("1"))
			{
				if (this.transitInfo.InInfo != null)
				{
					// A code already queued under this RecordID is removed first, using the same
					// lower-cased key as timer6, so that a stale code is not acted on.
					DallaViaervices.HtAuthCode.Remove(this.transitInfo.InInfo.RecordID.ToString().ToLower());
					this.timer6.Enabled = true;
				}
			}
		}
		private void btFreeEvent()
		{
            // Ends the dialog as free: fee 0, charge time set to now, the free cause from the list
            // or a default text, and the user type renamed. The hotkey timer and the countdown
            // stop first, so neither fires again on the hidden form.
            this.HotKeytimer.Enabled = false;
			if (this.cboxFreeCause.SelectedValue != null)
			{
				this.inOutInfo.FreeCause = this.cboxFreeCause.SelectedValue.ToString();
			}
			else
			{
				this.inOutInfo.FreeCause = "免费";
			}

            if (this.cboxChargeKind.SelectedValue != null)
            {
                this.inOutInfo.ChargeKind = this.cboxChargeKind.SelectedValue.ToString();
            }
			this.inOutInfo.ChargeMoney = 0;
			this.inOutInfo.ChargeTime = DateTime.Now;
			this.inOutInfo.UserTypeName = "临免车";
			base.DialogResult = DialogResult.OK;
            this.Visible = false;
			if (this.timer1.Enabled)
			{
				this.timer1.Enabled = false;
			}
		}
		private void btFree_Click(object sender, EventArgs e)
		{
			// Requires a free cause. With one chosen, it writes the operation log and the file log
			// and then ends the dialog as free. Exceptions are swallowed, which leaves the dialog
			// open.
			try
			{
				if (this.cboxFreeCause.Text.Length == 0)
				{
					MessageBox.Show(this, "请选择免费原因", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.cboxFreeCause.Focus();
				}
				else
				{
					Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString,
						"人工免费放行:"+this.textVehicleNo.Text,
						Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
					
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                        string.Format("{0}人工免费放行", this.textVehicleNo.Text));
                    this.btFreeEvent();
				}
			}
			catch
			{
			}
		}
        private void btCancelEvent()
        {
            // Ends the dialog as cancelled. It stops the hotkey timer and the countdown and
            // removes this channel's HtPrice entry under the lower-cased ID. The button, timer1
            // and OutClose all call it.
            this.HotKeytimer.Enabled = false;
            DallaViaervices.HtPrice.Remove(this.ChannelIDStr.ToLower());
			base.DialogResult = DialogResult.Cancel;
            this.Visible = false;

			if (this.timer1.Enabled)
			{
				this.timer1.Enabled = false;
			}
        }

		private void btCancel_Click(object sender, EventArgs e)
		{
            // Logs the manual cancel to the database and to the device's file log before ending
            // the dialog.
            Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, 
                "人工取消放行:"+ this.textVehicleNo.Text, 
                Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
            Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                    string.Format("{0}人工取消放行", this.textVehicleNo.Text));
		    this.btCancelEvent();
		}

        private void btOKEvent()
        {
            // Common confirm path for the button, the hotkeys, the countdown and the ETC,
            // terminal, scanned, pre-payment and recharge results. It reads MustMoney and
            // ChargeMoney back from the displayed text so the record matches the screen, and it
            // stamps ChargeTime and the pay-type remark. It then ends the dialog as OK.
            this.HotKeytimer.Enabled = false;
			if (this.cboxChargeKind.SelectedValue != null)
			{
				this.inOutInfo.ChargeKind = this.cboxChargeKind.SelectedValue.ToString();
			}
            // The remark follows from the charge kind set just above, so any path that changes the
            // combo must do so before calling this method.
            this.transitInfo.Remark = Tcc_UserLibriary.ConstItemDataMng.ChargePayType(inOutInfo.ChargeKind);
			decimal shownMoney;
			if (decimal.TryParse(this.textMustMoney.Text, out shownMoney))
			{
				this.inOutInfo.MustMoney = shownMoney;
			}
			this.inOutInfo.ChargeMoney = decimal.Parse(this.textChargeMoney.Text);
			this.inOutInfo.ChargeTime = DateTime.Now;

            if (this.transitInfo.UserTypeCode == 1 && this.inOutInfo.ChargeKind == "02" && this.vehicleInfo!=null)
            {
                // A balance of 50 and a charge of 17 leave 33, which is saved at once. vehicleInfo
                // is set only when the balance covered the charge at display time.
                this.vehicleInfo.AccountMoney = this.vehicleInfo.AccountMoney - this.inOutInfo.ChargeMoney;
                Db_Services.Tcc_VehicleInfoService.SaveVehicleInfo(this.vehicleInfo);
            }
            DallaViaervices.HtPrice.Remove(this.ChannelIDStr.ToLower());
			base.DialogResult = DialogResult.OK;
            this.Visible = false;
			if (this.timer1.Enabled)
			{
				this.timer1.Enabled = false;
			}
        }
		private void btOK_Click(object sender, EventArgs e)
		{
            // Logs the manual confirmation, then takes the common confirm path.
            Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString,
                "人工确认交费放行:" + this.textVehicleNo.Text,
                Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
            Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                    string.Format("{0}人工确认交费放行", this.textVehicleNo.Text));

			this.btOKEvent();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
            // One-second tick. If the popup table now maps this channel to a different plate, it
            // clears InInfo, stops timer8 and cancels. Otherwise it counts down and shows the
            // remaining seconds on a button: from 30, the 30th tick reaches 0 and acts. Type 1
            // confirms, counting only while confirm is enabled, and type 2 cancels. Type 3 calls
            // DeleteFlowBackDataInfo, marks the plate result's card number and hides the form
            // without setting DialogResult.
            if (DallaViaervices.HtPopupWindowsList[ChannelIDStr] != null)
            {
                string _curVehicleNo = (string)DallaViaervices.HtPopupWindowsList[ChannelIDStr];
                if (!_curVehicleNo.Equals(this.textVehicleNo.Text))
                {
                    this.transitInfo.InInfo = null;
                    this.timer8.Enabled = false;
                    this.btCancelEvent();
                    return;
                }
            }
			switch (this.moneyDialogType)
			{
			case 1:
				if (!this.btOK.Enabled) break;
				this.btOK.Text = string.Format("缴费放行({0})", this.moneyDialogTime);
				this.moneyDialogTime--;
                if (this.moneyDialogTime <= 0)
                {
                    Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, 
                        "超过指定时间后收费窗口自动确认:" + this.textVehicleNo.Text, 
                        Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                    string.Format("{0}超过指定时间后收费窗口自动确认", this.textVehicleNo.Text));
                    this.btOKEvent();
                }
				break;
			case 2:
				this.btCancel.Text = string.Format("取消放行({0})", this.moneyDialogTime);
				this.moneyDialogTime--;
                if (this.moneyDialogTime <= 0)
                {
                    Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "超过指定时间后收费窗口自动取消:"+ this.textVehicleNo.Text, 
                        Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                    string.Format("{0}超过指定时间后收费窗口自动取消", this.textVehicleNo.Text));
                    this.btCancelEvent();
                }
				break;
			case 3:
				this.btCancel.Text = string.Format("取消放行({0})", this.moneyDialogTime);
				this.moneyDialogTime--;
				if (this.moneyDialogTime <= 0)
				{
                    Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, 
                        "超过指定时间后收费窗口自动关闭:" + this.textVehicleNo.Text, 
                        Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
						string.Format("{0}超过指定时间后收费窗口自动关闭", this.textVehicleNo.Text));
					DallaViaervices.DeleteFlowBackDataInfo(this.transitInfo.PlateResult);
                    
					Tcc_PlateResult plateResult = this.transitInfo.PlateResult;
					plateResult.CardNo = "关闭";
					this.transitInfo.PlateResult = plateResult;
                    this.Visible = false;
                    if (this.timer1.Enabled)
                    {
                        this.timer1.Enabled = false;
                    }
				}
                break;
			}
		}

		private void pictureInInfoImage_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// All three pictures open the enlarged view of the picture box that was clicked.
			BigImageForm.ShowBigImage(sender);
		}

		private void pictureOutInfoImage_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			BigImageForm.ShowBigImage(sender);
		}

		private void pictureVehicleImage_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			BigImageForm.ShowBigImage(sender);
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Prints only when the fee is not zero. Any exception during printing is shown as a
			// missing-printer message.
			if (this.inOutInfo.ChargeMoney > 0)
            {
				try
				{
                    this.printDocument1.Print();
				}
				catch (Exception)
				{
					SysMessageBox.ShowMessageBoxError(this,"未安装打印机");
				}
			}
			else
			{
				SysMessageBox.ShowMessageBoxInfo(this,"收费0元，无需打印小票");
			}
		}

		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
            // Draws the receipt line by line, 30 pixels apart, in the fonts from TitleFont and
            // PrintFont; the defaults are 14 bold and 10. Nothing is drawn when MustMoney is 0 or
            // less. With a print title, the title sits at y 0 and the fixed heading at 30, which
            // moves every later line down one row. The company name, when set, goes on the row
            // after the print time.
            string titleFont = Tcc_GeneralParams.GetTccGeneralParam("TitleFont");
            string printFont = Tcc_GeneralParams.GetTccGeneralParam("PrintFont");
            Font fnt4 = new Font("宋体", (float)(titleFont == string.Empty ? 14 : int.Parse(titleFont)), FontStyle.Bold);
            Font fnt2 = new Font("宋体", (float)(printFont == string.Empty ? 10 : int.Parse(printFont)));
			Brush whiteBrush = Brushes.Black;
			if (this.inOutInfo.MustMoney > 0)
			{
				int offset = 0;
				int delta = 30;
				String title = Tcc_GeneralParams.GetTccGeneralParam("PrintTitle");
				if (title != string.Empty)
				{
					e.Graphics.DrawString(title, fnt4, whiteBrush, new PointF(80f, (float)(offset * delta)));
					offset++;
				}
				e.Graphics.DrawString("停车小票", fnt4, whiteBrush, new PointF(80f, (float)(offset * delta)));
				offset++;
				
				e.Graphics.DrawString(string.Format("----------------------------------", new object[0]), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
				e.Graphics.DrawString(string.Format("值班员:{0}", Db_Services.Pub_OptInfoService.CurOptInfo.OptName), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
				e.Graphics.DrawString(string.Format("车牌号码:{0}", this.inOutInfo.VehicleNo), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
				e.Graphics.DrawString(string.Format("入场时间:{0}", this.inOutInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss")), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
                e.Graphics.DrawString(string.Format("出场时间:{0}", this.inOutInfo.ChargeTime.ToString("yyyy-MM-dd HH:mm:ss")), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
                e.Graphics.DrawString(string.Format("应收费用:{0}元", this.inOutInfo.MustMoney), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
				e.Graphics.DrawString(string.Format("停车时长:{0}", this.inOutInfo.TimeLengthShow), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
			    e.Graphics.DrawString(string.Format("实收费用:{0}元", this.inOutInfo.ChargeMoney), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
                
				e.Graphics.DrawString(string.Format("---------------------------------", new object[0]), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				offset++;
				e.Graphics.DrawString(string.Format("打印时间:{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				
				String companyName = Tcc_GeneralParams.GetTccGeneralParam("PrintCompanyName");
				if (companyName != string.Empty)
				{
					offset++;
					e.Graphics.DrawString(companyName, fnt2, whiteBrush, new PointF(2f, (float)(offset * delta)));
				}
			}
			fnt4.Dispose();
			fnt2.Dispose();
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			// Automatic print after the one-second delay set in OutForm_Shown; the timer turns
			// itself off after printing.
			this.printDocument1.Print();
			if (this.timer2.Enabled)
			{
				this.timer2.Enabled = false;
			}
		}

		private void textDiscount_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace reach the box. With MaxLength 3 the value is 0 to 999, and
			// showChargeInfoChanged clamps anything over 100.
			if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
			{
				e.Handled = true;
			}
		}

        /// <summary>
        /// Ticks left before timer3 acts. It acts when the count drops below 0, so 2 gives three
        /// ticks and 0 gives one.
        /// </summary>
        private int waitTime = 2;
		private void timer3_Tick(object sender, EventArgs e)
		{
            // Delayed follow-up after a fee change. When the count runs out, the timer stops
            // itself. It then confirms if a scanned coupon brought the charge under 0.1, and
            // otherwise replays the voice and LCD prompts.
            waitTime--;
			if (waitTime < 0)
			{
                timer3.Enabled = false;
                if (HaveDiscount && double.Parse(this.textChargeMoney.Text) < 0.1)
                {
                    this.btOKEvent();
                }
                else
                {
                    PlaySound();
                    PlayLcdSound();
                }
			}
		}

        /// <summary>
        /// Stays true until showOutInfo has set the combos, so changes made during setup do not
        /// trigger recalculation.
        /// </summary>
        private bool loadFlag = true;
		private void cboxUserTypeName_SelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
                // A type change recalculates at once and lets timer3 act on its next tick.
                // Exceptions while recalculating are swallowed.
                waitTime = 0;
                if(this.loadFlag==false)
                this.showChargeInfoChanged();
			}
			catch
			{
			}
        }

        private void textDiscount_TextChanged(object sender, EventArgs e)
        {
            // A discount edit recalculates at once but delays the prompt by three ticks, so typing
            // several digits settles before it plays.
            waitTime = 2;
            if (this.loadFlag == false)
                this.showChargeInfoChanged();
        }
        
        
        private void OutForm_Resize(object sender, EventArgs e)
        {
            // The borderless window cannot stay minimized; it is restored at once.
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal; 
        }

        private void OutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleanup on close. It cancels the terminal payment if that has not succeeded, sends
            // ETC stop command 0x00, and clears and disposes the picture boxes. In every case it
            // removes the keyboard hook and drops any pending hotkey. Errors are logged, not
            // thrown.
            try
            {
                try
                {
                if (aliDevId > 0)
                {
                    if (!aliPayBack)
                    {
                        int userCanCancel = -1;
                        userCanCancel = EPayClient.sdk.TWParkDev.TWCancel(aliDevId);
                        if (userCanCancel == 0)
                        {
                            SysExceptInfo.WriteLogToTxt("取消支付成功(Close)");
                        }
                    }
                    aliDevId = -1;
                }
                if (Tcc_GeneralParams.IsEnableETCPay)
                {
                    DallaViaervices.dicEctPayMng[ChannelIDStr].SendStartPayCommand(0x00);
                }
                this.pictureInInfoImage.Image = null;
                this.pictureOutInfoImage.Image = null;
                Image vehicleImage = this.pictureVehicleImage.Image;
                this.pictureVehicleImage.Image = null;
                if (vehicleImage != null) vehicleImage.Dispose();

                this.pictureInInfoImage.Dispose();
                this.pictureVehicleImage.Dispose();
                this.pictureOutInfoImage.Dispose();
            }
            catch(Exception ex)
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
            }
            finally
            {
                StopHotkey();
                this.HotKey_value = 0;
            }
        }

        private void OutForm_Load(object sender, EventArgs e)
        {
            // Forces top-most z-order, starts the one-second timer that focuses the scan box, and
            // installs the hotkey hook along with its polling timer.
            this.Activate(); //可以将窗体激活并为用户提供交互。
            SetWindowPos(this.Handle.ToInt32(), HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);
            this.timer5.Interval = 1000;
            this.timer5.Enabled = true;
            this.HotKeytimer.Enabled = true;
            StartHotkey();    
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            // Looks up the device's capture delegate by device IP and calls it with the plate. It
            // then starts timer4 to wait for the saved file.
            SnapIDCardDelegate snapCard=(SnapIDCardDelegate)DallaViaervices.HtCaptureDel[transitInfo.DeviceInfo.DeviceIP];
            if (snapCard != null)
            {
                snapCard(transitInfo.PlateResult.VehicleNo);
                timer4.Enabled = true;
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // Polls for the capture path that the device stores under its IP. Once the path is
            // found, it saves it on the record relative to CUR_IMAGEHEAD and removes the entry so
            // it is used only once. It then shows the image and stops.
            string captureFilePath = (string)DallaViaervices.HtCaptureData[transitInfo.DeviceInfo.DeviceIP];
            if (captureFilePath != null)
            {
                InOutInfo.CaptureImageFile = captureFilePath.Replace(Tcc_UserLibriary.CommFun.ImageHelper.CUR_IMAGEHEAD, "");
                DallaViaervices.HtCaptureData.Remove(transitInfo.DeviceInfo.DeviceIP);
                Image oldImage = pictureVehicleImage.Image;
                using (Image captured = Image.FromFile(captureFilePath))
                {
                    pictureVehicleImage.Image = new Bitmap(captured);
                }
                if (oldImage != null) oldImage.Dispose();
                timer4.Enabled = false;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        private void pbxIn_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);  
        }

        private void pbxIn_MouseMove(object sender, MouseEventArgs e)
        {
            // Drags the borderless form. Pressing at (10, 10) and moving to (15, 12) shifts the
            // form 5 pixels right and 2 down.
            if (e.Button == MouseButtons.Left)
            {
                Location = new Point((this.Location.X + e.X - downPoint.X), (this.Location.Y + e.Y - downPoint.Y));
            }
        }

        private void timer8_Tick(object sender, EventArgs e)
        {
            // One-second poll that makes three checks in order. First, a "re_charging" status for
            // this channel and plate reloads the coupons and re-prices, and confirms if the fee
            // becomes 0. Second, a payment result stored under the entry RecordID is taken once,
            // mapped to a charge kind, with unknown types mapped to "06", and confirmed. Third,
            // IsCenterCharge looks for a pre-payment.
            if (DallaViaervices.HtRecharging[RechargingID] != null)
            {
                string rRechargingStatus = (string)DallaViaervices.HtRecharging[RechargingID];
                // Statuses of five characters or fewer are ignored, including the empty starting
                // value.
                if (rRechargingStatus.Length > 5)
                {
                    if (rRechargingStatus.Equals("re_charging"))
                    {
                        DallaViaervices.HtRecharging[RechargingID] = "";
                        var disc = Db_Services.Report.Report_DiscountService.ReadOneDiscount_New(inOutInfo.VehicleNo);
                        this.transitInfo.Discount = disc;
                        waitTime = 0;
                        showChargeInfoChanged();
                        if (this.inOutInfo.ChargeMoney == 0)
                        {
                            this.timer8.Enabled = false;
                            this.btOKEvent();
                        }
                        return;
                    }
                }
            }

            if (this.transitInfo.InInfo != null)
            {
                if (DallaViaervices.HtPayResult[transitInfo.InInfo.RecordID.ToString()]!=null)
                {
                    this.timer8.Enabled = false;
                    CmdData.Result result = (CmdData.Result)DallaViaervices.HtPayResult[transitInfo.InInfo.RecordID.ToString()];
                    // The result is removed before it is acted on, so a later tick cannot confirm
                    // twice.
                    DallaViaervices.HtPayResult.Remove(transitInfo.InInfo.RecordID.ToString());
                    switch (result.PayType)
                    {
                        case "0":
                            this.cboxChargeKind.SelectedValue = "01";
                            break;
                        case "1":
                            this.cboxChargeKind.SelectedValue = "04";
                            break;
                        case "2":
                            this.cboxChargeKind.SelectedValue = "05";
                            break;
                        case "3":
                            this.cboxChargeKind.SelectedValue = "03";
                            break;
                        case "4":
                            this.cboxChargeKind.SelectedValue = "07";
                            break;
                        case "5":
                            this.cboxChargeKind.SelectedValue = "09";
                            break;
                        case "6":
                            this.cboxChargeKind.SelectedValue = "08";
                            break;
                        case "99":
                            this.cboxChargeKind.SelectedValue = "99";
                            break;
                        case "21":
                            this.cboxChargeKind.SelectedValue = "21";
                            break;
                        default:
                            this.cboxChargeKind.SelectedValue = "06";
                            break;
                    }
                
                    Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString,
                        "车主支付停车费成功放行:" + this.textVehicleNo.Text + " 支付方式："+result.PayType,
                        Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP,
                    string.Format("{0}车主支付停车费成功,{1}", this.textVehicleNo.Text,result.PayType));
                    this.btOKEvent();
                }
                else
                {
                    Report_CenterChargeInfo toCenterInfo = null;
                    bool isCenterCharge = DallaViaervices.IsCenterCharge(this.inOutInfo.VehicleNo, inOutInfo.InTime, transitInfo.InInfo.AreaID, 
                        ref toCenterInfo);
                    if (isCenterCharge)
                    {
                        this.inOutInfo.ChargeTime = toCenterInfo.ChargeTime; //收费时间以线上为准
                        this.inOutInfo.PayBegTime = toCenterInfo.ChargeTime;
                        var disc = new List<Report_Discount>();
                        // PayBegTime is set to the pre-payment time first, so GetOverChargeMoney
                        // prices only the time since then, with an empty coupon list. A positive
                        // amount leaves the dialog open for normal payment.
                        this.inOutInfo.MustMoney = DallaViaervices.GetOverChargeMoney(ref disc, this.inOutInfo);
                        if (this.inOutInfo.MustMoney <= 0)
                        {
                            this.timer8.Enabled = false;
                            this.textChargeMoney.Text = "0";
                            switch (toCenterInfo.ChargeKind)
                            {
                                case "01": //现金支付
                                    inOutInfo.FreeCause = "场内预支付-现金支付";
                                    this.cboxChargeKind.SelectedValue = "01";
                                    break;
                                case "03": //银联
                                    inOutInfo.FreeCause = "场内预支付-银联支付";
                                    this.cboxChargeKind.SelectedValue = "03";
                                    break;
                                case "04": //微信
                                    inOutInfo.FreeCause = "场内预支付-微信支付";
                                    this.cboxChargeKind.SelectedValue = "04";
                                    break;
                                case "05": //支付宝
                                    inOutInfo.FreeCause = "场内预支付-支付宝支付";
                                    this.cboxChargeKind.SelectedValue = "05";
                                    break;
                                case "07": //建行支付
                                    inOutInfo.FreeCause = "场内预支付-建行支付";
                                    this.cboxChargeKind.SelectedValue = "07";
                                    break;
                                case "08": //机器人现金支付
                                    inOutInfo.FreeCause = "场内预支付-机器人现金支付";
                                    this.cboxChargeKind.SelectedValue = "08";
                                    break;
                                case "09": //建行无感支付(分行)
                                    inOutInfo.FreeCause = "场内预支付-建行无感支付(分行)";
                                    this.cboxChargeKind.SelectedValue = "09";
                                    break;
                                case "99": //电子支付
                                    inOutInfo.FreeCause = "场内预支付-电子支付";
                                    this.cboxChargeKind.SelectedValue = "99";
                                    break;
                                case "21": //ETC 
                                    this.cboxChargeKind.SelectedValue = "21";
                                    break;
                            }
                            Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString,
                                "车主支付停车费成功放行:" + this.textVehicleNo.Text + " 支付方式" + toCenterInfo.ChargeKind,
                                Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                            this.btOKEvent();
                        }
                    }
                }
            }
        }


        private void timer6_Tick(object sender, EventArgs e)
        {
            // One-second poll for a code queued under the lower-cased entry RecordID, for example
            // by textCardMoney_KeyUp. A code identical to the last one is ignored. A first byte
            // above the code of '9' marks a coupon, which is sent through GetDiscountInfo and
            // followed by a coupon reload and re-pricing. Any other code is treated as a pay code
            // and started through the cloudBarPay delegate.
            string curKey = this.transitInfo.InInfo.RecordID.ToString().ToLower();
            if (DallaViaervices.HtAuthCode.ContainsKey(curKey))
            {
                DallaVia.Bolink.AuthPay authCode = (DallaVia.Bolink.AuthPay)DallaViaervices.HtAuthCode[curKey];				
                // Removed before processing, so each queued code is handled only once, even if
                // handling throws.
                DallaViaervices.HtAuthCode.Remove(curKey);
                if (lastAuthCode.Equals(authCode.pay_code))
                {
                    SysExceptInfo.WriteLogToTxt("收费窗口：收到重复扫码，不处理");
                    this.textCardMoney.Text = "重复扫码";
                    this.textCardMoney.SelectionStart = 0;
                    this.textCardMoney.SelectionLength = this.textCardMoney.Text.Length;
                    return;
                }
                
                lastAuthCode = authCode.pay_code;
                SysExceptInfo.WriteLogToTxt("收费窗口：收到扫码"+ authCode.pay_code);
                this.textCardMoney.Text = authCode.pay_code;
                this.textCardMoney.SelectionStart = 0;
                this.textCardMoney.SelectionLength = this.textCardMoney.Text.Length;
                byte[] arrEncode = Encoding.Default.GetBytes(authCode.pay_code);
                // The bytes come from Encoding.Default. A first byte greater than 57, the code of
                // '9', sends the code down the coupon branch.
                byte firstC = arrEncode[0];

                if (firstC > 57)//优惠券
                {
                    SysExceptInfo.WriteLogToTxt("收费窗口：扫码是打折优惠券");
                    try
                    {
                        if (DallaViaervices.Post_UrlStr.Length > 0)
                        {
                            string _msg = string.Empty;
                            if (this.GetDiscountInfo(authCode.pay_code,authCode.orderid,ref _msg))
                            {
                                this.textCardMoney.Text = "";
                                var disc = Db_Services.Report.Report_DiscountService.ReadOneDiscount_New(textVehicleNo.Text);
                                if(disc!=null)
                                {
                                    SysExceptInfo.WriteLogToTxt("收费窗口：扫码优惠券成功，重新计费");
                                    transitInfo.Discount = disc;
                                    waitTime = 0;
                                    this.showChargeInfoChanged();
                                    // HaveDiscount lets timer3 confirm automatically if the coupon
                                    // brought the fee under 0.1.
                                    HaveDiscount = true;
                                }
                            }
                            else
                            {
                                this.textCardMoney.Text = _msg;
                                this.textCardMoney.SelectionStart = 0;
                                this.textCardMoney.SelectionLength = this.textCardMoney.Text.Length;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                        SysExceptInfo.WriteLogToTxt(SysExceptInfo.ExceptLogName, "请求平台打折" + ": " + ex);
                    }
                }
                else//付款码
                {
                    SysExceptInfo.WriteLogToTxt("收费窗口：扫码是付款码");
                    try
                    {
                        // Starts a payment only for a code that isPayCode accepts and only when
                        // more than 5 ConvertDateTimeToInt units have passed since the last start.
                        if (DallaViaervices.isPayCode(authCode.pay_code)&&DallaViaervices.ConvertDateTimeToInt(DateTime.Now) - lastAuthCodeTime > 5)
                        {
                            lastAuthCodeTime = DallaViaervices.ConvertDateTimeToInt(DateTime.Now);
                            var vehicleOut = DallaVia.Bolink.BolinkHelper.OutInfoToVehicleOut(authCode.pay_code, this.transitInfo, this.inOutInfo);
                            CloudBarPay OutStartPayment = DallaViaervices.cloudBarPay;
                            if (OutStartPayment != null)
                            {
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, 
                                    string.Format("{0}发起刷卡支付", this.textVehicleNo.Text));         
                                OutStartPayment(vehicleOut);
                            }
                        }
                        else
                        {
                            SysExceptInfo.WriteLogToTxt("收费窗口：收到无效支付扫码，不处理");
                        }                        
                    }
                    catch (Exception ex)
                    {
                        SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                        SysExceptInfo.WriteLogToTxt(SysExceptInfo.ExceptLogName, "发起刷卡支付" + ": " + ex);
                    }
                }
            }
        }

        private void textCardMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Records that typing happened, so timer5 will not take focus again, and restarts
            // timer5. Only digits, backspace and Enter reach the box.
            this.CodeKeyFlag = 1;
            this.timer5.Enabled = false;
            this.timer5.Enabled = true;
            if (e.KeyChar != '\b' && e.KeyChar != '\r' && e.KeyChar != '\n' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void timer5_Tick(object sender, EventArgs e)
        {
            // Runs once per start. If nothing has been typed since load, so the flag is still 0,
            // it focuses the scan box so that a scanner's keystrokes land there. After that the
            // flag is 2 and focus is left alone.
            this.timer5.Enabled = false;
            if (this.CodeKeyFlag == 0)
                this.textCardMoney.Focus();
            this.CodeKeyFlag = 2;
        }

        /// <summary>
        /// 0 until the first key press, 1 after typing, and 2 after timer5 has run.
        /// </summary>
        private byte CodeKeyFlag;

        private void textCardMoney_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter with more than 15 characters queues the typed code under the entry RecordID
            // for timer6 and locks the box. A code that is already queued is left in place.
            // Shorter input is replaced by an error text.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.textCardMoney.Text.Length > 15)
                {                    
                    string curKey = this.transitInfo.InInfo.RecordID.ToString().ToLower();
                    if (DallaViaervices.HtAuthCode.ContainsKey(curKey)==false)
                    {
                        DallaVia.Bolink.AuthPay authCode = new DallaVia.Bolink.AuthPay();			
				        authCode.pay_code = this.textCardMoney.Text;
                        DallaViaervices.HtAuthCode.Add(curKey, authCode);
                        this.textCardMoney.SelectionStart = 0;
                        this.textCardMoney.SelectionLength = this.textCardMoney.Text.Length;
                        this.textCardMoney.ReadOnly = true;
                    }
                }
                else
                {
                    textCardMoney.Text = "支付码长度不足";
                    this.textCardMoney.SelectionStart = 0;
                    this.textCardMoney.SelectionLength = this.textCardMoney.Text.Length;
                }
            }
        }


        #region 键盘快捷键

        /// <summary>
        /// Key most recently released, set by the hook and taken by HotKeytimer; 0 means no key is
        /// pending.
        /// </summary>
        private int HotKey_value = 0;
        private HotKeyApiClass MyHotKey = new HotKeyApiClass();

        private void HotKeytimer_Tick(object sender, EventArgs e)
        {
            // Polls at the default 100 ms interval and takes the pending key once. It maps Z or F7
            // to capture, Enter, O, Space or F12 to confirm, Esc or Q to cancel, F10 or P to
            // print, M or F8 to free, F9 to replay and F6 to send. Every mapping first checks that
            // its button is enabled.
            if (HotKey_value > 0)
            {
                int KeyPre = HotKey_value;
                HotKey_value = 0;

                switch (KeyPre)
                {
                    case (int)System.Windows.Forms.Keys.Z:
                    case (int)System.Windows.Forms.Keys.F7:
                        if (this.btnCapture.Enabled)
                            this.btnCapture_Click(sender, e);
                        break;
                    case (int)System.Windows.Forms.Keys.Enter:
                    case (int)System.Windows.Forms.Keys.O:
                    case (int)System.Windows.Forms.Keys.Space:
                    case (int)System.Windows.Forms.Keys.F12:
                        if (this.btOK.Enabled)
                            this.btOK_Click(sender, e);
                        break;
                    case (int)System.Windows.Forms.Keys.Escape:
                    case (int)System.Windows.Forms.Keys.Q:
                        if (this.btCancel.Enabled)
                            this.btCancel_Click(sender, e);
                        break;
                    case (int)System.Windows.Forms.Keys.F10:
                    case (int)System.Windows.Forms.Keys.P:
                        if (this.btnPrint.Enabled)
                        this.btnPrint_Click(sender, e);
                        break;
                    case (int)System.Windows.Forms.Keys.M:
                    case (int)System.Windows.Forms.Keys.F8:
                        if (this.btFree.Enabled)
                        {
                            if (this.cboxFreeCause.Text.Length > 0)
                            {
                                this.btFree_Click(sender, e);
                            }
                            else
                            {
                                MessageBox.Show(this, "请输入免费原因", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;
                    case (int)Keys.F9:
                        if(this.btPlaySound.Enabled)
                            this.btPlaySound_Click(sender,e);
                        break;
                    case (int)Keys.F6:
                        if (this.btnSend.Enabled)
                            this.btnSend_Click(sender, e);
                        break;

                }
            }


        }

        /// <summary>
        /// GetTickCount value at the previous key release, used to tell scanner input apart from a
        /// typed Enter.
        /// </summary>
        private long ScanTimeL = 0;
        private void Hotkey_Up(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Called by the global hook for every key release. Enter counts as a hotkey only when
            // more than 50 ms have passed since the previous key, which skips a scanner's trailing
            // Enter. It also requires the scan box to be empty or already locked. Any other key is
            // always recorded.
            if (e.KeyValue == (int)Keys.Return)
            {
                //如果时间差小于50毫秒，就认为是一次扫码。时间大于50毫秒，就是回车键
                if ((GetTickCount() - ScanTimeL) > 50)
                {
                    if (this.textCardMoney.Text.Length == 0)
                    {
                        HotKey_value = e.KeyValue;
                    }
                    else if (textCardMoney.ReadOnly)
                    {
                        HotKey_value = e.KeyValue;
                    }
                }
            }
            else
            {
                HotKey_value = e.KeyValue;
            }

            ScanTimeL = GetTickCount();
        }


        private void StartHotkey()
        {
            // Subscribes before installing the hook so that no release is missed. Each call adds
            // another handler, and OutForm_Load calls it once per form.
            MyHotKey.OnKeyUp += new KeyEventHandler(this.Hotkey_Up);
            MyHotKey.InstallHook();
        }


        private void StopHotkey()
        {
            MyHotKey.UnInstallHook();
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern uint GetTickCount();

        #endregion

        public void OutClose()
        {
            // Lets other threads cancel the dialog. BeginInvoke queues the cancel on the UI thread
            // and does not wait for it.
            MethodInvoker mi = delegate
            {
                this.btCancelEvent();
            };
            this.BeginInvoke(mi);
        }

        private bool GetDiscountInfo(string DaZheCode, string orderid, ref string errmsg)
        {
            // Posts a coupon code to Post_UrlStr as form data, with the URL-encoded plate and the
            // order ID. It sends through the pldPostAndGet helper, with a 3000 ms
            // timeout. The response is lower-cased and parsed as a JSON hashtable: state "1" means
            // success, otherwise errmsg carries the server's message. Request failures and
            // exceptions give a fixed text instead. step records how far the method got, for the
            // exception log.
            bool success = false;
            int step = 0;
            string postData = "derate_type=client";
            postData = postData + "&code=" + DaZheCode;
            postData = postData + "&plate_number=" + System.Web.HttpUtility.UrlEncode(this.textVehicleNo.Text);
            postData = postData + "&orderid=" + orderid;
            step = 1;
            try
            {
                pldPostAndGet.ClsPostAndGet postAndGet = new pldPostAndGet.ClsPostAndGet();
                step = 2;
                string response = "";
                string header = "";
                byte status = 0;
                string url = DallaViaervices.Post_UrlStr;
                SysExceptInfo.WriteLogToTxt("请求平台打折", response + " 发送,URL = " + url + " , 数据 = " + postData);
                short timeout = 3000;
                if (((pldPostAndGet._ClsPostAndGet)postAndGet).BolWinInetPost(ref url, ref postData, ref response, ref header, ref status, ref timeout))
                {
                    response = response.ToLower();
                    SysExceptInfo.WriteLogToTxt("请求平台打折", "返回数据 = " + response);
                    System.Collections.Hashtable ht = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Hashtable>(response);
                    if (ht.ContainsKey("state") && ht["state"].ToString().Equals("1"))
                    {
                        errmsg = "优惠券使用成功";
                        success = true;
                    }
                    else
                    {
                        errmsg = ht["errmsg"].ToString();
                    }
                }
                else
                {
                    errmsg = "请求失败";
                    SysExceptInfo.WriteLogToTxt("请求平台打折", "请求失败");
                }
            }
            catch (Exception ex)
            {
                errmsg = "请求异常";
                SysExceptInfo.WriteLogToTxt("请求平台打折", "打折异常" + ex.ToString());
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                SysExceptInfo.WriteLogToTxt(SysExceptInfo.ExceptLogName, "请求平台打折 " + step + ": " + ex);
            }
            return success;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the designer container also disposes the timers created with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cboxFreeCause = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btFree = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.textChargeMoney = new System.Windows.Forms.Label();
            this.txtYhMoney = new System.Windows.Forms.TextBox();
            this.lblYhLabel = new System.Windows.Forms.Label();
            this.txtYsMoney = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btPlaySound = new System.Windows.Forms.Button();
            this.textDiscount = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.checkDiscount = new System.Windows.Forms.CheckBox();
            this.textMustMoney = new System.Windows.Forms.TextBox();
            this.cboxUserTypeName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboxChargeKind = new System.Windows.Forms.ComboBox();
            this.textTimeLengthShow = new System.Windows.Forms.TextBox();
            this.lblTimeLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textOutTime = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textCardMoney = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textCardTypeName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textChannelName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textTransitTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textVehicleNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureVehicleImage = new System.Windows.Forms.PictureBox();
            this.pictureInInfoImage = new System.Windows.Forms.PictureBox();
            this.pictureOutInfoImage = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer8 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.HotKeytimer = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVehicleImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInInfoImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureOutInfoImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(151, 192, 254);
            this.panel2.Controls.Add(this.btnCapture);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.cboxFreeCause);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.btFree);
            this.panel2.Controls.Add(this.btCancel);
            this.panel2.Controls.Add(this.btOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 483);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(845, 68);
            this.panel2.TabIndex = 1;
            // 
            // btnCapture
            // 
            this.btnCapture.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCapture.ForeColor = System.Drawing.Color.Black;
            this.btnCapture.Location = new System.Drawing.Point(365, 11);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(114, 41);
            this.btnCapture.TabIndex = 101;
            this.btnCapture.Text = "证件抓拍(F7)";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Location = new System.Drawing.Point(482, 11);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(114, 41);
            this.btnPrint.TabIndex = 100;
            this.btnPrint.Text = "打印小票(F10)";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cboxFreeCause
            // 
            this.cboxFreeCause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFreeCause.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxFreeCause.ForeColor = System.Drawing.Color.Black;
            this.cboxFreeCause.FormattingEnabled = true;
            this.cboxFreeCause.Location = new System.Drawing.Point(97, 18);
            this.cboxFreeCause.Name = "cboxFreeCause";
            this.cboxFreeCause.Size = new System.Drawing.Size(140, 29);
            this.cboxFreeCause.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(9, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 23);
            this.label16.TabIndex = 98;
            this.label16.Text = "免费原因";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btFree
            // 
            this.btFree.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFree.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btFree.Location = new System.Drawing.Point(248, 11);
            this.btFree.Name = "btFree";
            this.btFree.Size = new System.Drawing.Size(114, 41);
            this.btFree.TabIndex = 2;
            this.btFree.Text = "免费放行(F8)";
            this.btFree.UseVisualStyleBackColor = true;
            this.btFree.Click += new System.EventHandler(this.btFree_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancel.ForeColor = System.Drawing.Color.Red;
            this.btCancel.Location = new System.Drawing.Point(599, 11);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(114, 41);
            this.btCancel.TabIndex = 102;
            this.btCancel.Text = "取消放行(ESC)";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOK.ForeColor = System.Drawing.Color.Black;
            this.btOK.Location = new System.Drawing.Point(716, 11);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(114, 41);
            this.btOK.TabIndex = 99;
            this.btOK.Text = "缴费放行(F12)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.ForeColor = System.Drawing.Color.Black;
            this.btnSend.Location = new System.Drawing.Point(704, 79);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(104, 30);
            this.btnSend.TabIndex = 102;
            this.btnSend.Text = "发起支付(F6)";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 483);
            this.panel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(151, 192, 254);
            this.groupBox1.Controls.Add(this.btnSend);
            this.groupBox1.Controls.Add(this.lblTip);
            this.groupBox1.Controls.Add(this.textChargeMoney);
            this.groupBox1.Controls.Add(this.txtYhMoney);
            this.groupBox1.Controls.Add(this.lblYhLabel);
            this.groupBox1.Controls.Add(this.txtYsMoney);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.btPlaySound);
            this.groupBox1.Controls.Add(this.textDiscount);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.checkDiscount);
            this.groupBox1.Controls.Add(this.textMustMoney);
            this.groupBox1.Controls.Add(this.cboxUserTypeName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboxChargeKind);
            this.groupBox1.Controls.Add(this.textTimeLengthShow);
            this.groupBox1.Controls.Add(this.lblTimeLabel);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textOutTime);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.textCardMoney);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textCardTypeName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textChannelName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textTransitTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textVehicleNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textUserName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 268);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(841, 211);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.BackColor = System.Drawing.Color.LightCyan;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(561, 140);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(270, 58);
            this.lblTip.TabIndex = 109;
            this.lblTip.Text = "支付失败,请重新发起支付";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.Visible = false;
            // 
            // textChargeMoney
            // 
            this.textChargeMoney.BackColor = System.Drawing.Color.White;
            this.textChargeMoney.Font = new System.Drawing.Font("微软雅黑", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textChargeMoney.ForeColor = System.Drawing.Color.Red;
            this.textChargeMoney.Location = new System.Drawing.Point(561, 117);
            this.textChargeMoney.Name = "textChargeMoney";
            this.textChargeMoney.Size = new System.Drawing.Size(270, 81);
            this.textChargeMoney.TabIndex = 110;
            this.textChargeMoney.Text = "0.0";
            this.textChargeMoney.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtYhMoney
            // 
            this.txtYhMoney.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYhMoney.ForeColor = System.Drawing.Color.Red;
            this.txtYhMoney.Location = new System.Drawing.Point(383, 80);
            this.txtYhMoney.Name = "txtYhMoney";
            this.txtYhMoney.ReadOnly = true;
            this.txtYhMoney.Size = new System.Drawing.Size(141, 26);
            this.txtYhMoney.TabIndex = 108;
            this.txtYhMoney.Text = "0";
            // 
            // lblYhLabel
            // 
            this.lblYhLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYhLabel.ForeColor = System.Drawing.Color.Red;
            this.lblYhLabel.Location = new System.Drawing.Point(283, 82);
            this.lblYhLabel.Name = "lblYhLabel";
            this.lblYhLabel.Size = new System.Drawing.Size(95, 23);
            this.lblYhLabel.TabIndex = 107;
            this.lblYhLabel.Text = "优惠金额(元)";
            this.lblYhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYsMoney
            // 
            this.txtYsMoney.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYsMoney.ForeColor = System.Drawing.Color.Red;
            this.txtYsMoney.Location = new System.Drawing.Point(383, 110);
            this.txtYsMoney.Name = "txtYsMoney";
            this.txtYsMoney.ReadOnly = true;
            this.txtYsMoney.Size = new System.Drawing.Size(141, 26);
            this.txtYsMoney.TabIndex = 106;
            this.txtYsMoney.Text = "0";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(283, 113);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 23);
            this.label13.TabIndex = 105;
            this.label13.Text = "已收金额(元)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btPlaySound
            // 
            this.btPlaySound.BackColor = System.Drawing.SystemColors.Control;
            this.btPlaySound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPlaySound.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btPlaySound.ForeColor = System.Drawing.Color.Black;
            this.btPlaySound.Location = new System.Drawing.Point(704, 47);
            this.btPlaySound.Name = "btPlaySound";
            this.btPlaySound.Size = new System.Drawing.Size(104, 30);
            this.btPlaySound.TabIndex = 104;
            this.btPlaySound.Text = "重播语音(F9)";
            this.btPlaySound.UseVisualStyleBackColor = false;
            this.btPlaySound.Click += new System.EventHandler(this.btPlaySound_Click);
            // 
            // textDiscount
            // 
            this.textDiscount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textDiscount.ForeColor = System.Drawing.Color.Red;
            this.textDiscount.Location = new System.Drawing.Point(658, 49);
            this.textDiscount.MaxLength = 3;
            this.textDiscount.Name = "textDiscount";
            this.textDiscount.ReadOnly = true;
            this.textDiscount.Size = new System.Drawing.Size(43, 26);
            this.textDiscount.TabIndex = 103;
            this.textDiscount.Text = "100";
            this.textDiscount.TextChanged += new System.EventHandler(this.textDiscount_TextChanged);
            this.textDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDiscount_KeyPress);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(546, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(106, 23);
            this.label17.TabIndex = 102;
            this.label17.Text = "应收金额(元)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkDiscount
            // 
            this.checkDiscount.AutoSize = true;
            this.checkDiscount.BackColor = System.Drawing.Color.Transparent;
            this.checkDiscount.Enabled = false;
            this.checkDiscount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkDiscount.ForeColor = System.Drawing.Color.Red;
            this.checkDiscount.Location = new System.Drawing.Point(564, 50);
            this.checkDiscount.Name = "checkDiscount";
            this.checkDiscount.Size = new System.Drawing.Size(92, 24);
            this.checkDiscount.TabIndex = 100;
            this.checkDiscount.Text = "折扣率(%)";
            this.checkDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkDiscount.UseVisualStyleBackColor = false;
            // 
            // textMustMoney
            // 
            this.textMustMoney.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textMustMoney.ForeColor = System.Drawing.Color.Red;
            this.textMustMoney.Location = new System.Drawing.Point(656, 18);
            this.textMustMoney.Name = "textMustMoney";
            this.textMustMoney.ReadOnly = true;
            this.textMustMoney.Size = new System.Drawing.Size(150, 26);
            this.textMustMoney.TabIndex = 99;
            // 
            // cboxUserTypeName
            // 
            this.cboxUserTypeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxUserTypeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboxUserTypeName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxUserTypeName.ForeColor = System.Drawing.Color.Black;
            this.cboxUserTypeName.FormattingEnabled = true;
            this.cboxUserTypeName.Location = new System.Drawing.Point(383, 48);
            this.cboxUserTypeName.Name = "cboxUserTypeName";
            this.cboxUserTypeName.Size = new System.Drawing.Size(141, 28);
            this.cboxUserTypeName.TabIndex = 97;
            this.cboxUserTypeName.SelectedValueChanged += new System.EventHandler(this.cboxUserTypeName_SelectedValueChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(283, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 23);
            this.label5.TabIndex = 96;
            this.label5.Text = "更改类型";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxChargeKind
            // 
            this.cboxChargeKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxChargeKind.Enabled = false;
            this.cboxChargeKind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboxChargeKind.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxChargeKind.FormattingEnabled = true;
            this.cboxChargeKind.Location = new System.Drawing.Point(383, 140);
            this.cboxChargeKind.Name = "cboxChargeKind";
            this.cboxChargeKind.Size = new System.Drawing.Size(141, 28);
            this.cboxChargeKind.TabIndex = 81;
            // 
            // textTimeLengthShow
            // 
            this.textTimeLengthShow.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textTimeLengthShow.ForeColor = System.Drawing.Color.Red;
            this.textTimeLengthShow.Location = new System.Drawing.Point(106, 173);
            this.textTimeLengthShow.Name = "textTimeLengthShow";
            this.textTimeLengthShow.ReadOnly = true;
            this.textTimeLengthShow.Size = new System.Drawing.Size(147, 26);
            this.textTimeLengthShow.TabIndex = 80;
            // 
            // lblTimeLabel
            // 
            this.lblTimeLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeLabel.ForeColor = System.Drawing.Color.Red;
            this.lblTimeLabel.Location = new System.Drawing.Point(18, 177);
            this.lblTimeLabel.Name = "lblTimeLabel";
            this.lblTimeLabel.Size = new System.Drawing.Size(80, 23);
            this.lblTimeLabel.TabIndex = 79;
            this.lblTimeLabel.Text = "停车时长";
            this.lblTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(283, 144);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 23);
            this.label14.TabIndex = 77;
            this.label14.Text = "收费方式";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(560, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(139, 23);
            this.label15.TabIndex = 75;
            this.label15.Text = "实收金额(元)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textOutTime
            // 
            this.textOutTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textOutTime.Location = new System.Drawing.Point(106, 142);
            this.textOutTime.Name = "textOutTime";
            this.textOutTime.ReadOnly = true;
            this.textOutTime.Size = new System.Drawing.Size(147, 26);
            this.textOutTime.TabIndex = 70;
            this.textOutTime.Text = "2017-11-11 00:00:00";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(18, 145);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 23);
            this.label18.TabIndex = 69;
            this.label18.Text = "出场时间";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textCardMoney
            // 
            this.textCardMoney.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textCardMoney.Location = new System.Drawing.Point(383, 172);
            this.textCardMoney.MaxLength = 24;
            this.textCardMoney.Name = "textCardMoney";
            this.textCardMoney.Size = new System.Drawing.Size(141, 26);
            this.textCardMoney.TabIndex = 0;
            this.textCardMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textCardMoney_KeyPress);
            this.textCardMoney.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textCardMoney_KeyUp);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(283, 175);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 23);
            this.label9.TabIndex = 61;
            this.label9.Text = "扫码支付";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textCardTypeName
            // 
            this.textCardTypeName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textCardTypeName.Location = new System.Drawing.Point(106, 80);
            this.textCardTypeName.Name = "textCardTypeName";
            this.textCardTypeName.ReadOnly = true;
            this.textCardTypeName.Size = new System.Drawing.Size(147, 26);
            this.textCardTypeName.TabIndex = 56;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(18, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 55;
            this.label6.Text = "用户类型";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textChannelName
            // 
            this.textChannelName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textChannelName.Location = new System.Drawing.Point(383, 18);
            this.textChannelName.Name = "textChannelName";
            this.textChannelName.ReadOnly = true;
            this.textChannelName.Size = new System.Drawing.Size(141, 26);
            this.textChannelName.TabIndex = 54;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(283, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 23);
            this.label7.TabIndex = 53;
            this.label7.Text = "入场车道";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textTransitTime
            // 
            this.textTransitTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textTransitTime.Location = new System.Drawing.Point(106, 111);
            this.textTransitTime.Name = "textTransitTime";
            this.textTransitTime.ReadOnly = true;
            this.textTransitTime.Size = new System.Drawing.Size(147, 26);
            this.textTransitTime.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 51;
            this.label2.Text = "入场时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textVehicleNo
            // 
            this.textVehicleNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textVehicleNo.Location = new System.Drawing.Point(106, 49);
            this.textVehicleNo.Name = "textVehicleNo";
            this.textVehicleNo.ReadOnly = true;
            this.textVehicleNo.Size = new System.Drawing.Size(147, 26);
            this.textVehicleNo.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(18, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 49;
            this.label3.Text = "车牌号码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUserName
            // 
            this.textUserName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textUserName.Location = new System.Drawing.Point(106, 18);
            this.textUserName.Name = "textUserName";
            this.textUserName.ReadOnly = true;
            this.textUserName.Size = new System.Drawing.Size(147, 26);
            this.textUserName.TabIndex = 46;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 45;
            this.label4.Text = "人员姓名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.4F));
            this.tableLayoutPanel1.Controls.Add(this.pictureVehicleImage, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureInInfoImage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureOutInfoImage, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(841, 268);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // pictureVehicleImage
            // 
            this.pictureVehicleImage.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.pictureVehicleImage.BackgroundImage = global::DallaVia.Properties.Resources.EmptyChannel02;
            this.pictureVehicleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureVehicleImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureVehicleImage.Location = new System.Drawing.Point(563, 3);
            this.pictureVehicleImage.Name = "pictureVehicleImage";
            this.pictureVehicleImage.Size = new System.Drawing.Size(275, 262);
            this.pictureVehicleImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureVehicleImage.TabIndex = 5;
            this.pictureVehicleImage.TabStop = false;
            this.pictureVehicleImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureVehicleImage_MouseDoubleClick);
            this.pictureVehicleImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseDown);
            this.pictureVehicleImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseMove);
            // 
            // pictureInInfoImage
            // 
            this.pictureInInfoImage.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.pictureInInfoImage.BackgroundImage = global::DallaVia.Properties.Resources.EmptyChannel02;
            this.pictureInInfoImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureInInfoImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureInInfoImage.Location = new System.Drawing.Point(3, 3);
            this.pictureInInfoImage.Name = "pictureInInfoImage";
            this.pictureInInfoImage.Size = new System.Drawing.Size(274, 262);
            this.pictureInInfoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureInInfoImage.TabIndex = 1;
            this.pictureInInfoImage.TabStop = false;
            this.pictureInInfoImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureInInfoImage_MouseDoubleClick);
            this.pictureInInfoImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseDown);
            this.pictureInInfoImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseMove);
            // 
            // pictureOutInfoImage
            // 
            this.pictureOutInfoImage.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.pictureOutInfoImage.BackgroundImage = global::DallaVia.Properties.Resources.EmptyChannel02;
            this.pictureOutInfoImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureOutInfoImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureOutInfoImage.Location = new System.Drawing.Point(283, 3);
            this.pictureOutInfoImage.Name = "pictureOutInfoImage";
            this.pictureOutInfoImage.Size = new System.Drawing.Size(274, 262);
            this.pictureOutInfoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureOutInfoImage.TabIndex = 2;
            this.pictureOutInfoImage.TabStop = false;
            this.pictureOutInfoImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureOutInfoImage_MouseDoubleClick);
            this.pictureOutInfoImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseDown);
            this.pictureOutInfoImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseMove);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer6
            // 
            this.timer6.Interval = 1000;
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            // 
            // timer8
            // 
            this.timer8.Interval = 1000;
            this.timer8.Tick += new System.EventHandler(this.timer8_Tick);
            // 
            // timer5
            // 
            this.timer5.Interval = 2000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // HotKeytimer
            // 
            this.HotKeytimer.Tick += new System.EventHandler(this.HotKeytimer_Tick);
            // 
            // OutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 551);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OutForm_FormClosed);
            this.Load += new System.EventHandler(this.OutForm_Load);
            this.Shown += new System.EventHandler(this.OutForm_Shown);
            this.Resize += new System.EventHandler(this.OutForm_Resize);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureVehicleImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInInfoImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureOutInfoImage)).EndInit();
            this.ResumeLayout(false);
        }

	}
}
