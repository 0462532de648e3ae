using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DallaVia;
using DallaVia.FormUI;
using Db_Models;
using Db_Services;
using Helpers;
using Tcc_UserLibriary;
using Xunit;
using ZendeVia;
using ZendeVia.FunModule;
using ZendeVia.Tcc;

namespace Tests.ZendeVia.Monitoring
{
    /// <summary>
    /// Online monitoring as the menu opens it: behind the dongle check (which refuses here), the
    /// window is created and initialised, and gets one video cell per lane of this workstation.
    /// </summary>
    [Collection("Db_Manager")]
    public class OnLineMonitoringTests
    {
        static OnLineMonitoringTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            // The POS terminal table monitoring loads is one that only hand-written SQL uses: it
            // comes from the shipped upgrade script (the stand-in takes its CREATE TABLE alone).
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FormTccOnLine).Assembly.Location), "sql", "update.sql"));
            string batch = Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline).Single(b => b.Contains("CREATE TABLE [Tcc_AlipayPosInfo]"));
            try
            {
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, batch.Substring(batch.IndexOf("CREATE TABLE")), new SqlParameter[0]);
            }
            catch (SqlException)
            {
                // already there
            }
        }

        static readonly BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Pumps the window's messages until done() holds or the time runs out.</summary>
        static bool PumpUntil(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        internal static void SetParam(string name, string data)
        {
            using (Tcc_GeneralInfoService service = new Tcc_GeneralInfoService())
            {
                Tcc_GeneralInfo info = service.ReadOneInfo(name, "Tcc_General");
                if (info == null)
                    Assert.True(service.OptOneDataInfo(DataOptType.Insert, new Tcc_GeneralInfo(name, data, "Tcc_General")));
                else
                {
                    info.ParamData = data;
                    Assert.True(service.OptOneDataInfo(DataOptType.Update, info));
                }
            }
            Tcc_GeneralParams.GetTccGeneralList();
        }

        [Fact]
        public void EachLaneGetsItsCameraCellAndAManualEntryGoesIn()
        {
            // The menu checks the dongle before it initialises monitoring; the dongle refuses here.
            string msg = string.Empty;
            Assert.False(Tcc_UserLibriary.CommFun.DOG.getInstance().CheckDogBusiness(ref msg));

            // Lanes that earlier tests left are put out of use: a grid holds at most 16 cells.
            using (Tcc_ChannelInfoService service = new Tcc_ChannelInfoService())
                service.ExecuteSQL("update Tcc_ChannelInfo set UseState = {0}", "02");
            Lanes lanes = new Lanes("01", "04", "11");
            SetParam("LinePassClose", "1,1," + Tcc_UserLibriary.CommFun.DES.EncryptDES("8888"));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // The menu entry's form, as the menu creates it.
            ModuleCollection.InitModuleCollection();
            Lanes.PostsComeToThisThread();
            FormTccOnLine form = (FormTccOnLine)Activator.CreateInstance(typeof(FormTccOnLine).Assembly.GetType(ModuleCollection.module["000001"]));
            try
            {
                form.Init();
                ConstItemDataMng.onLineForm = form;
                form.Show();
                Assert.True(PumpUntil(() => ModuleView.Is_Open_OnLineForm), "view");

                // One cell per lane of this workstation, in the lanes' order: cameras of models 01
                // and 04 get the G cell, model 11 the PelbeLix cell; spare cells of the grid stay empty.
                TableLayoutPanel grid = (TableLayoutPanel)typeof(FormTccOnLine).GetField("vedioLayout", Private).GetValue(form);
                List<Tcc_ChannelInfo> channels = DallaViaervices.ChannelList;
                Assert.Subset(new HashSet<Guid>(channels.Select(c => c.ChannelID)), new HashSet<Guid>(lanes.Channels.Select(c => c.ChannelID)));
                Assert.Equal(grid.RowCount * grid.ColumnCount, grid.Controls.Count);
                Assert.InRange(channels.Count, grid.Controls.Count - grid.ColumnCount + 1, grid.Controls.Count);
                for (int i = 0; i < grid.Controls.Count; i++)
                {
                    string model = i < channels.Count ? Tcc_DeviceInfoService.ReadDeviceInfo(channels[i].DeviceMain).DeviceModel : null;
                    Type expected = model == "01" || model == "04" ? typeof(UserControlVideo_G) : model == "11" ? typeof(UserControlVideo_PelbeLix) : typeof(UserControlVideoEmpty);
                    Assert.Equal(expected, grid.Controls[i].GetType());
                }
                Control entryCell = grid.Controls[channels.FindIndex(c => c.ChannelID == lanes.Channels[0].ChannelID)];

                // The camera answers a manual in/out request with a picture and no plate: the
                // operator types the plate in the entry dialog of the lane's cell.
                bool typed = false;
                string plate = "粤C" + (DateTime.Now.Ticks % 100000).ToString("D5");
                using (System.Windows.Forms.Timer typist = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    typist.Tick += delegate
                    {
                        ManualInForm entry = Application.OpenForms.OfType<ManualInForm>().FirstOrDefault(f => f.Visible);
                        if (entry == null)
                            return;
                        typist.Stop();
                        typed = true;
                        ((TextBox)typeof(ManualInForm).GetField("textVehicleNo", Private).GetValue(entry)).Text = plate;
                        ((Button)typeof(ManualInForm).GetField("btOK", Private).GetValue(entry)).PerformClick();
                    };
                    typist.Start();
                    typeof(UserControlVideo_G).GetMethod("manualInOut", Private, null, new[] { typeof(string), typeof(string) }, null)
                        .Invoke(entryCell, new object[] { string.Empty, string.Empty });
                    Report_VehicleInInfo inInfo = null;
                    Assert.True(PumpUntil(() =>
                    {
                        using (Report_VehicleInService service = new Report_VehicleInService())
                            inInfo = service.ReadInfoListBySQL<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0}", plate).FirstOrDefault();
                        return inInfo != null;
                    }), "entry record " + typed + " " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
                    Assert.Equal(lanes.Channels[0].ChannelID, inInfo.InChannelID);
                    Assert.Equal(TransitState.In_OK.ToString(), inInfo.RecordType);
                }

                // Leaving asks for the exit password: a wrong one is refused and monitoring stays open.
                List<string> refused = null;
                using (System.Windows.Forms.Timer typist = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    typist.Tick += delegate
                    {
                        Form_Exit_OnLineConfirm confirm = Application.OpenForms.OfType<Form_Exit_OnLineConfirm>().FirstOrDefault(f => f.Visible);
                        if (confirm == null)
                            return;
                        typist.Stop();
                        Lanes.Find<TextBox>(confirm, "textPassword").Text = "1234";
                        refused = Lanes.DismissMessageBoxes(Lanes.Find<Button>(confirm, "btnOK").PerformClick);
                        Lanes.Find<Button>(confirm, "btnCancel").PerformClick();
                    };
                    typist.Start();
                    form.Close();
                }
                Assert.Equal(new[] { "密码错误，不能退出在线监控" }, refused);
                Assert.True(form.Visible);
            }
            finally
            {
                SetParam("LinePassClose", "0,");
                ConstItemDataMng.ShowCloseConfirmDialog = false;
                form.Close();
                ConstItemDataMng.ShowCloseConfirmDialog = true;
                Assert.True(PumpUntil(() => !Application.OpenForms.OfType<Form_Loading>().Any()), "loading");
                form.Dispose();
                Pub_OptInfoService.OptLogout();
            }
        }
    }
}
