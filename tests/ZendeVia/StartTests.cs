/*
 * Checks the program's start against the seeded database. It covers the swap-login dialog refusing
 * a wrong password and admitting the administrator, a shift handed over to a newly inserted
 * operator, and the administrator's menu groups and screens. Logging in, through the dialog or
 * Pub_OptInfoService.OptLogin, sets the shared CurOptInfo that the shift and menu reads depend on.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tests.Forms;
using Xunit;
using ZendeVia;
using ZendeVia.FunModule;
using ZendeVia.Sys;

namespace Tests.ZendeVia
{
    /// <summary>
    /// The program's start on a seeded database: the login dialog, then the main window's menu.
    /// </summary>
    [Collection("Db_Manager")]
    public class StartTests
    {
        /// <summary>
        /// Database and constants are initialised once, before any test of the class.
        /// </summary>
        static StartTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndLetsTheSeededAdministratorIn()
        {
            // Clears the static login and module state left by other tests in the collection, so
            // the null check after the wrong password shows that the dialog set nothing.
            Pub_OptInfoService.CurOptInfo = null;
            Report_SysLogService.CurModuleInfo = null;
            FormTestHost.Run(new Form_Sys_OptSwapLogin(), form =>
            {
                FormTestHost.Find<TextBox>(form, "textOptCode").Text = Pub_OptInfoService.AdminOptCode;
                FormTestHost.Find<TextBox>(form, "textOptPassword").Text = "wrong";
                // A wrong password must leave no operator logged in and keep the dialog open for
                // another try.
                FormTestHost.Find<Button>(form, "btnOK").PerformClick();
                Assert.Null(Pub_OptInfoService.CurOptInfo);

                // The seeded administrator's password is empty.
                FormTestHost.Find<TextBox>(form, "textOptPassword").Text = "";
                FormTestHost.Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            Assert.Equal(Pub_OptInfoService.AdminOptCode, Pub_OptInfoService.CurOptInfo.OptCode);
            // Logging in through the dialog also leaves a shift record for the current operator.
            Assert.NotNull(Report_ChangeClassService.ReadCurOptChangeClassInfo());
        }

        [Fact]
        public void SwapLoginHandsTheShiftToTheNewOperatorByName()
        {
            // A new operator coded S plus eight tick digits, with the password 1234 stored
            // DES-encrypted and the administrator as creator.
            Pub_OptInfo opt = new Pub_OptInfo(Guid.NewGuid(), "S" + DateTime.Now.Ticks % 100000000, "接班员",
                Tcc_UserLibriary.CommFun.DES.EncryptDES("1234"), Pub_Admin.OptID);
            using (var service = new Pub_OptInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, opt));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, "", Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // Opens a shift for the administrator, which the swap in the dialog is to close.
            Report_ChangeClassService.InsertInfo(Pub_OptInfoService.CurOptInfo);

            FormTestHost.Run(new Form_Sys_OptSwapLogin(), form =>
            {
                FormTestHost.Find<TextBox>(form, "textOptCode").Text = opt.OptCode;
                FormTestHost.Find<TextBox>(form, "textOptPassword").Text = "1234";
                FormTestHost.Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            // the administrator's shift is closed and names who took it over
            Assert.Equal(1, Helpers.SqlHelper.ExecuteScalar<int>(Db_Manager.SqlConnectString,
                "select count(*) from Report_ChangeClassInfo where OptCode = @opt and IsOut = 1 and AcceptOptCode = @code and AcceptOptName = @name",
                new System.Data.SqlClient.SqlParameter("@opt", Pub_OptInfoService.AdminOptCode),
                new System.Data.SqlClient.SqlParameter("@code", opt.OptCode),
                new System.Data.SqlClient.SqlParameter("@name", "接班员")));
            // Logout must succeed for whoever the dialog left logged in.
            Assert.True(Pub_OptInfoService.OptLogout());
        }

        [Fact]
        public void MainWindowShowsTheRolesMenuGroupsAndAGroupsScreens()
        {
            // The menu is built for the logged-in operator's role, so the administrator logs in
            // first.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, "", Tcc_UserLibriary.CommFun.DES.DecryptDES));
            FormTccMainEasy main = FormTccMainEasy.GetInstance();
            main.Init();
            Control menu = main.Controls.Find("panelMenu", true).Single();
            Control screens = main.Controls.Find("panelModule", true).Single();

            // Five group codes, compared after sorting.
            Assert.Equal(new[] { "000", "001", "002", "004", "005" },
                menu.Controls.OfType<ModuleView>().Select(view => view.Module.FunModuleCode).OrderBy(code => code));
            // the operator's seeded shortcuts come first
            Assert.Contains("005002", screens.Controls.OfType<QuickModuleView>().Select(view => view.ModuleCode));

            // The group tile's click handler is private, so it is invoked by reflection with a
            // null sender and empty event args.
            ModuleView reports = menu.Controls.OfType<ModuleView>().Single(view => view.Module.FunModuleCode == "005");
            typeof(ModuleView).GetMethod("ModuleView_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(reports, new object[] { null, EventArgs.Empty });
            // After the click, panelModule holds ModuleViews for the group's screens beside the
            // QuickModuleView shortcut tiles; OfType keeps only the former.
            string[] shown = screens.Controls.OfType<ModuleView>().Select(view => view.Module.FunModuleCode).ToArray();
            Assert.Contains("005002", shown);
            Assert.Contains("001007", shown);
            // every seeded screen names a form the program holds
            using (Pub_FunModuleService modules = new Pub_FunModuleService())
                Assert.All(modules.ReadAllInfoList().Where(module => module.FunModuleCode.Length > 3),
                    module => Assert.NotNull(typeof(FormTccMainEasy).Assembly.GetType(ModuleCollection.module[module.FunModuleCode])));
            // Disposed so later tests build their own main window.
            main.Dispose();
        }
    }
}
