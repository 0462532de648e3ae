/*
 * Exercises single dialogs of the management program without the menu. Forms are constructed
 * directly, given their inputs through Init, properties or controls, and driven by calling their
 * non-public click and tick handlers through Click. Their controls are read through Field. Both
 * helpers walk the form's type and its bases, so members declared on a shared base form are found
 * too, and other test classes use them for that. Payments are checked through
 * DallaViaervices.IsCenterCharge or table reads, and tests that change stored parameters put the
 * old value back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DallaVia;
using Db_Models;
using Db_Services;
using Tests.DallaVia;
using Xunit;
using ZendeVia;
using ZendeVia.Tcc;

namespace Tests.ZendeVia
{
    /// <summary>
    /// The dialogs of the management program's vehicle, fee and device forms, against the SQL Server
    /// stand-in. Buttons are clicked by calling their handlers, as a click would.
    /// </summary>
    [Collection("Db_Manager")]
    public class DialogTests
    {
        static DialogTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            // Sets a current module once for the class, before any dialog is built.
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("0101", "车辆管理");
        }

        internal static void Click(object form, string handler)
        {
            // Walks from the runtime type up through its bases with DeclaredOnly, so a private
            // handler declared on a base form is found. The most derived match wins.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                // Only a handler taking exactly (object, EventArgs) matches. One with a derived
                // event-args parameter is not found and ends in MissingMethodException.
                MethodInfo m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null,
                    new[] { typeof(object), typeof(EventArgs) }, null);
                if (m != null)
                {
                    // The sender is null, so a handler that reads its sender sees no control. An
                    // exception inside the handler arrives wrapped in TargetInvocationException.
                    m.Invoke(form, new object[] { null, EventArgs.Empty });
                    return;
                }
            }
            throw new MissingMethodException(handler);
        }

        internal static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                // Public fields are included, and each class in the chain is searched in turn, so
                // a private field on a base form is found as well.
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(form);
            }
            // Names the field in the exception rather than failing later on a null value.
            throw new MissingFieldException(name);
        }

        static Report_VehicleInInfo ParkedSince(string vehicleNo, DateTime inTime)
        {
            return new Report_VehicleInInfo
            {
                RecordID = Guid.NewGuid(), VehicleNo = vehicleNo, InTime = inTime, AreaID = Guid.NewGuid(),
                UserNo = "U" + vehicleNo, UserName = "车主", CardTypeCode = 0x32, RecordType = "In_OK"
            };
        }

        [Fact]
        public void ChargeTestShowsTheRuleFeeForTypedTimes()
        {
            // Standard rule: 15 free minutes deducted, 5 per started hour, daily cap 50.
            byte[] param = new byte[64];
            param[2] = 15;
            for (int hour = 0; hour < 24; hour++)
                param[4 + hour * 2 + 1] = (byte)(5 * (hour + 1));
            param[53] = 50;
            Tcc_ChargeInfo rule = new Tcc_ChargeInfo { ChargeID = Guid.NewGuid(), ChargeName = "临时车A-标准收费", ChargeType = Tcc_ChargeType.Standard, ChargeParam = param };

            using (Form_Tcc_ChargeTest form = new Form_Tcc_ChargeTest())
            {
                form.ChargeInfo = rule;
                DateTime inTime = new DateTime(2026, 3, 2, 10, 0, 0);
                Field<DateTimePicker>(form, "dtpInTime").Value = inTime;
                Field<DateTimePicker>(form, "dtpOutTime").Value = inTime.AddMinutes(135);
                Click(form, "btnCalc_Click");
                // The expected fee comes from the same charge library with the same rule bytes and
                // times, so the test checks the form's wiring and text rather than the rule's
                // arithmetic. It must be above zero for the check to mean anything.
                decimal expected = new global::ElneRix.ChargeMoneyClass().GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, param, "", inTime, inTime.AddMinutes(135));
                Assert.True(expected > 0);
                // 135 minutes are shown as 2 hours and 15 minutes, and the fee follows in the same
                // line.
                Assert.Equal(string.Format("停车时长：2小时15分钟  收费金额：{0} 元", expected), Field<Label>(form, "labelMoney").Text);

            }
        }

        [Fact]
        public void DenyPayCollectsTheFeeSoTheStayIsCentreCharged()
        {
            // The plate's five digits come from Ticks, so every run parks a new car.
            string plate = "粤B" + (DateTime.Now.Ticks % 100000).ToString("D5");
            DateTime inTime = DateTime.Now.AddHours(-3);
            // The out time is one second in the past, and the charge must be stored with exactly
            // this time.
            DateTime outTime = DateTime.Now.AddSeconds(-1);
            Report_VehicleInInfo inInfo = ParkedSince(plate, inTime);
            Tcc_VehicleInfo vehicle = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), VehicleNo = plate, UserNo = inInfo.UserNo, CardTypeCode = "32", EndDate = DateTime.Now.AddDays(-1) };
            // As the extension form builds them: one line per vehicle of the owner that is parked.
            List<Tcc_DenyPayInfo> lines = new List<Tcc_DenyPayInfo> { new Tcc_DenyPayInfo(vehicle, inInfo, 15, inTime, outTime) };

            Report_CenterChargeInfo before = null;
            // Precondition: before the dialog pays, this stay has no central charge.
            Assert.False(DallaViaervices.IsCenterCharge(plate, inTime, inInfo.AreaID, ref before));
            using (Form_Tcc_VehicleInfo_DenyPay pay = new Form_Tcc_VehicleInfo_DenyPay())
            {
                // The amount 15 passed here matches the 15 in the line, and the label must show
                // it.
                pay.Init(lines, new List<Tcc_VehicleInfo> { vehicle }, vehicle, outTime, 15);
                Assert.Equal("应缴金额：15 元", Field<Label>(pay, "labelAmount").Text);
                Click(pay, "btnPay_Click");
                Assert.Equal(DialogResult.OK, pay.DialogResult);
            }

            // The vehicle form's fee check now finds the payment, charged up to the time shown.
            Report_CenterChargeInfo paid = null;
            // The payment is now found by plate, in time and area.
            Assert.True(DallaViaervices.IsCenterCharge(plate, inTime, inInfo.AreaID, ref paid));
            Assert.Equal(15m, paid.ChargeMoney);
            // Compared as formatted text to the second, so sub-second parts lost in storage do not
            // fail the check.
            Assert.Equal(outTime.ToString("yyyy-MM-dd HH:mm:ss"), paid.ChargeTime.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        [Fact]
        public void UnHandingPayRecordsTheStayFee()
        {
            string plate = "粤C" + (DateTime.Now.Ticks % 100000).ToString("D5");
            DateTime inTime = DateTime.Now.AddHours(-2);
            // An exact 120-minute stay, which the record must store as TimeLength 120.
            DateTime outTime = inTime.AddMinutes(120);
            Report_VehicleInInfo inInfo = ParkedSince(plate, inTime);
            Tcc_VehicleInfo vehicle = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), VehicleNo = plate, CardTypeCode = "32", UseState = "02" };

            using (Form_Tcc_VehicleInfo_UnHandingPay pay = new Form_Tcc_VehicleInfo_UnHandingPay())
            {
                // 8 is the amount due, and it is expected back in MustMoney.
                pay.Init(inInfo, vehicle, outTime, 8);
                Click(pay, "btnPay_Click");
                Assert.Equal(DialogResult.OK, pay.DialogResult);
            }
            Report_CenterChargeInfo paid = null;
            Assert.True(DallaViaervices.IsCenterCharge(plate, inTime, inInfo.AreaID, ref paid));
            Assert.Equal(8m, paid.MustMoney);
            Assert.Equal(120, paid.TimeLength);
        }

        [Fact]
        public void DeviceSearchSaysNothingWasFound()
        {
            // A plain search form and two others that the array type shows derive from
            // Form_Tcc_DeviceSearch are run through the same steps.
            foreach (Form_Tcc_DeviceSearch search in new Form_Tcc_DeviceSearch[] { new Form_Tcc_DeviceSearch(), new Form_Tcc_CameraSearch(), new Form_Tcc_DeviceTelSearch() })
            {
                using (search)
                {
                    // Pressing 搜索 shows the searching text and disables the button until the
                    // search ends.
                    Click(search, "btSearch_Click");
                    Assert.Equal("正在搜索设备...", Field<Label>(search, "labelState").Text);
                    Assert.False(Field<Button>(search, "btSearch").Enabled);
                    // The tick handler is called directly instead of waiting for the timer, which
                    // ends the search with nothing found and enables the button again.
                    Click(search, "timerSearch_Tick");
                    Assert.Equal("未搜索到设备", Field<Label>(search, "labelState").Text);
                    Assert.True(Field<Button>(search, "btSearch").Enabled);
                    // With nothing found, no address is selected.
                    Assert.Equal(string.Empty, search.SelectIp);
                }
            }
        }

        [Fact]
        public void DeviceDialogPresetsTheOtherDeviceAndOffersThePelbeLixCamera()
        {
            // The constants as this build seeds them (another run on the shared test database may
            // have seeded its own since this class started).
            using (Pub_ConstItemService constants = new Pub_ConstItemService())
                constants.InitConst();
            using (Form_Tcc_DeviceDialog dialog = new Form_Tcc_DeviceDialog())
            {
                Form search = null;
                // The dialog is given 2 and "入口" before it is shown, and its title and preset type
                // and model follow from that.
                dialog.init(2, "入口");
                Forms.FormTestHost.Run(dialog, f =>
                {
                    Assert.Equal("添加其他设备", f.Text);
                    Assert.Equal("03", Field<ComboBox>(f, "comBoxDeviceType").SelectedValue);
                    Assert.Equal("60", Field<ComboBox>(f, "comBoxDeviceModel").SelectedValue);
                    // 搜索 opens the terminal search for model 60.
                    Timer closeSearch = new Timer { Interval = 200 };
                    // The tick keeps the search form it finds and closes it, so the modal search
                    // started by the click below returns.
                    closeSearch.Tick += (s, e) =>
                    {
                        search = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o is Form_Tcc_DeviceTelSearch);
                        if (search != null) search.Close();
                    };
                    closeSearch.Start();
                    // This call blocks while the search form is open, and returns once the timer
                    // has closed it.
                    Click(f, "btFindDevice_Click");
                    // Stopped as soon as the search has returned, so the timer no longer touches
                    // the open forms.
                    closeSearch.Stop();

                    // A lane's camera may be the PelbeLix model.
                    Field<ComboBox>(f, "comBoxDeviceModel").SelectedValue = DeviceModels.DeviceVidieo_PelbeLix;
                    // The camera model constant is offered in the model list, and the combo's
                    // value for it is "11".
                    Assert.Equal("11", Field<ComboBox>(f, "comBoxDeviceModel").SelectedValue);
                });
                // Only the terminal search form, and not one of the other search types, was opened
                // by 搜索.
                Assert.IsType<Form_Tcc_DeviceTelSearch>(search);
            }
        }

        [Fact]
        public void ExportedOwnersReadBackInImportColumnOrder()
        {
            Pub_UseBaseInfo user = new Pub_UseBaseInfo
            {
                UserID = Guid.NewGuid(), UserNo = "E" + (DateTime.Now.Ticks % 10000000).ToString("D7"), UserName = "张三",
                DeptCode = "", VehicleCount = 2, Tels = "13800000000", ID_Card = "", Sexs = "02", Addres = "一路1号", Remark = "备注", BirthDate = new DateTime(1990, 1, 1)
            };
            using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, user));

            // The GUID in the file name keeps parallel or repeated runs from writing the same
            // workbook.
            string path = Path.Combine(Path.GetTempPath(), "userInfo" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                Assert.True(ExportHelper.ExportUserInfo(path));
                DataTable table = new ExcelHelper(path).ExcelToDataTable("", true);
                // The export writes nine columns, the same count the owner import reads.
                Assert.Equal(9, table.Columns.Count);
                // The row is found by the owner's number in the first column, and Single needs
                // exactly one such row.
                DataRow row = table.Rows.Cast<DataRow>().Single(r => (string)r[0] == user.UserNo);
                // The batch form's owner import reads: 0 number, 1 name, 3 vehicle count, 4 phone, 6 sex, 7 address, 8 remark.
                Assert.Equal("张三", (string)row[1]);
                Assert.Equal("2", (string)row[3]);
                Assert.Equal("13800000000", (string)row[4]);
                // The stored sex "02" is written out as 女.
                Assert.Equal("女", (string)row[6]);
                Assert.Equal("一路1号", (string)row[7]);
                Assert.Equal("备注", (string)row[8]);
                // The empty ID card reads back as DBNull, not as an empty string.
                Assert.Equal(DBNull.Value, row[5]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DeletingAFreeReasonKeepsTheLongerOneThatStartsWithIt()
        {
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // The current list is kept so the finally block can put it back.
            string old = Tcc_GeneralParams.GetTccGeneralParam("MoneyFreeCause");
            // Each reason in the stored list is preceded by "|", and the second reason begins with
            // the first.
            Tcc_GeneralInfoService.SaveGeneralInfo(new Tcc_GeneralInfo { ParamName = "MoneyFreeCause", ParamData = "|员工|员工家属", ParamType = "Tcc_General" });
            try
            {
                // 删除 of the short reason, the list stored as the add button stores it.
                using (Form_Tcc_GeneralInfo form = new Form_Tcc_GeneralInfo())
                {
                    // The combo's text names the reason to delete. The form is never shown, so
                    // only the handler runs.
                    Field<ComboBox>(form, "cbxMoneyFreeCause").Text = "员工";
                    Click(form, "deleteCase_Click");
                }
                using (Tcc_GeneralInfoService service = new Tcc_GeneralInfoService())
                    Assert.Equal("|员工家属", service.ReadOneInfo("MoneyFreeCause", "Tcc_General").ParamData);
            }
            finally
            {
                // Runs even when the delete or the check fails, so the shared database keeps its
                // reasons.
                Tcc_GeneralInfoService.SaveGeneralInfo(new Tcc_GeneralInfo { ParamName = "MoneyFreeCause", ParamData = old, ParamType = "Tcc_General" });
            }
        }

        [Fact]
        public void CentralPayOfAStoredValueCarOfType3ATakesTheFeeFromItsCard()
        {
            string plate = "粤E" + (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
            Report_VehicleInInfo inInfo = ParkedSince(plate, DateTime.Now.AddHours(-3));
            // Card type 0x3A reads "3A", the type the charge link, the vehicle and the stored
            // charge all use.
            inInfo.CardTypeCode = 0x3A;
            Tcc_ChargeInfo rule = new Tcc_ChargeInfo { ChargeID = Guid.NewGuid(), ChargeName = "储值车D-标准收费", ChargeType = 0, ChargeParam = GateFlowTests.StandardRule() };
            GateFlowTests.Insert(new Tcc_ChargeInfoService(), rule);
            // Links card type "3A" in the record's area to the new rule.
            GateFlowTests.Insert(new Tcc_UserAreaChargeService(), new Tcc_UserAreaCharge(Guid.NewGuid(), "3A", inInfo.AreaID, rule.ChargeID));
            GateFlowTests.Insert(new Report_VehicleInService(), inInfo);
            Tcc_VehicleInfo car = VehicleInfoFormTests.Vehicle(plate, Guid.Empty, inInfo.UserNo, inInfo.UserName);
            car.CardTypeCode = "3A";
            // The card starts with 100, so the stored charge must lower it by exactly the charged
            // amount.
            car.AccountMoney = 100;
            GateFlowTests.Insert(new Tcc_VehicleInfoService(), car);
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));

            // 中央收费 (002010) as the menu opens it; the car is found by its plate and 收费 is answered Yes.
            Form_Tcc_CenterCharge form = new Form_Tcc_CenterCharge();
            // Init is given an empty string before the form runs.
            form.Init(string.Empty);
            Tests.Forms.FormTestHost.Run(form, f =>
            {
                Field<TextBox>(f, "textQueryNo").Text = plate;
                Click(f, "btnQuery_Click");
                // 收费 follows the query, so it acts on the car the query has just found.
                Click(f, "btOK_Click");
            });

            // The stay is paid from the card: the record keeps the type, the card loses the fee.
            Report_CenterChargeInfo paid = GateFlowTests.Rows<Report_CenterChargeInfo>("select * from Report_CenterChargeInfo where VehicleNo = {0}", plate).Single();
            Assert.True(paid.ChargeMoney > 0);
            Assert.Equal("3A", paid.CardTypeCode);
            // The card's balance falls by the charge. For example, a charge of 10 leaves 100 - 10
            // = 90.
            Assert.Equal(100 - paid.ChargeMoney, GateFlowTests.Rows<Tcc_VehicleInfo>("select * from Tcc_VehicleInfo where VehicleNo = {0}", plate).Single().AccountMoney);
        }

        [Fact]
        public void AdvancedSettingsSaveWhatTheFlowsRead()
        {
            using (Form_Tcc_G_Advanced form = new Form_Tcc_G_Advanced())
            {
                DataGridView grid = Field<DataGridView>(form, "gridParam");
                // The row is found by its parameter name in the first cell, and the value sits in
                // the third cell.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "AllowResortTime");
                string old = (string)row.Cells[2].Value;
                // The new value always differs from the old one: "25" becomes "26", and anything
                // else becomes "25".
                string changed = old == "25" ? "26" : "25";
                row.Cells[2].Value = changed;
                try
                {
                    Click(form, "btnSave_Click");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // After the save the reader used by the flows must return the new number.
                    Assert.Equal(int.Parse(changed), DallaViaervices.GetCenterOverTime());
                }
                finally
                {
                    // The old value is written back even when the save or a check fails.
                    // GetTccGeneralList is called after the restore.
                    Tcc_GeneralInfoService.SaveGeneralInfo(new Tcc_GeneralInfo { ParamName = "AllowResortTime", ParamData = old, ParamType = "Tcc_General" });
                    Tcc_GeneralParams.GetTccGeneralList();
                }
            }
        }
    }
}
