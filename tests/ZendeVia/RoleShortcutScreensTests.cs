/*
 * Drives the role screen and the shortcut screen through their forms against the shared database,
 * then checks what an operator gets from them. The role test logs in as the administrator, saves a
 * role with four ticked modules and an operator of that role, and logs in as that operator. It
 * then compares the operator's purview codes and the main window's menu groups. Afterwards it
 * deletes the operator's shortcuts, the operator, the role's purviews and the role, in that order,
 * and puts back the administrator's role level. The shortcut test saves one shortcut ticked and
 * then unticked, and reads the main window's tiles after each save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tests.Forms;
using Tests.ZendeVia.Monitoring;
using Xunit;
using ZendeVia;
using ZendeVia.FunModule;
using ZendeVia.PubNew;

namespace Tests.ZendeVia
{
    /// <summary>
    /// 权限组管理 (001004) and 快捷操作管理 (001006), opened from their tiles: a new role given a few
    /// modules limits an operator of that role (given it in 001005) to them; a shortcut ticked and
    /// saved shows as a tile of the main window, unticked it is gone.
    /// </summary>
    [Collection("Db_Manager")]
    public class RoleShortcutScreensTests
    {
        /// <summary>
        /// Runs once for the class before any test: InitDb must not return -1, and InitConst
        /// follows it.
        /// </summary>
        static RoleShortcutScreensTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        [Fact]
        public void ANewRoleGivenAFewModulesLimitsItsOperatorToThem()
        {
            // Run mark taken from the clock: Ticks mod 100000000 gives up to eight digits with a
            // leading 0. For example, ticks ending in 12345678 give "012345678". It names the
            // role, the operator code and the operator name.
            string mark = "0" + DateTime.Now.Ticks % 100000000;
            // Two group codes, each followed by one screen under it, already in ordinal order so
            // the list can be compared with the sorted purview codes.
            string[] modules = { "002", "002005", "004", "004001" };
            int adminLevel;
            // Kept so the administrator's role level can be written back at the end of the test.
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
                adminLevel = roles.ReadOneInfo(Pub_Admin.AdminID).RoleLevel;
            // The role and operator screens are opened as the seeded administrator, whose password
            // is empty.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            FormTestHost.Run(BaseFormTests.OpenFromMenu("001004"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                // Insert mode first, so the save below creates a new role instead of acting on the
                // selected one.
                form.dataOptButton1.btInsert.PerformClick();
                FormTestHost.Find<Control>(f, "textRoleName").Text = "R" + mark;
                FormTestHost.Find<ComboBox>(f, "cbxRoleLevel").SelectedIndex = 0;
                // a tick by the mouse ticks the group too; a tick set from code ticks only its node
                TreeView tree = FormTestHost.Find<TreeView>(f, "moduleTreeView1");
                // Searching all levels (true) reaches the child screens; Single fails the test if
                // a code is missing or appears twice.
                foreach (string code in modules)
                    tree.Nodes.Find(code, true).Single().Checked = true;
                form.dataOptButton1.btSave.PerformClick();
            });
            Pub_RoleInfo role;
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
                role = roles.ReadOneInfo("R" + mark);
            FormTestHost.Run(BaseFormTests.OpenFromMenu("001005"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                form.dataOptButton1.btInsert.PerformClick();
                FormTestHost.Find<Control>(f, "textOptCode").Text = mark;
                FormTestHost.Find<Control>(f, "textOptName").Text = "op" + mark;
                FormTestHost.Find<Control>(f, "textOptPassword").Text = "12";
                FormTestHost.Find<Control>(f, "textConfirmPass").Text = "12";
                // Selecting by value ties the new operator to the role just saved.
                FormTestHost.Find<ComboBox>(f, "comBoxRoleID").SelectedValue = role.RoleID;
                form.dataOptButton1.btSave.PerformClick();
            });
            Pub_OptInfoService.OptLogout();

            // The same code and password typed into the operator screen.
            Assert.True(Pub_OptInfoService.OptLogin(mark, "12", Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // The purviews must be exactly the four ticked codes, so ticking a group from code
            // added none of its other screens.
            Assert.Equal(modules, Pub_OptInfoService.ReadOptPurviewInfoList().Select(p => p.FunModuleCode).OrderBy(c => c));
            FormTccMainEasy main = FormTccMainEasy.GetInstance();
            main.Init();
            // Only the two group codes become menu tiles of panelMenu; the two screens do not show
            // at this level.
            Assert.Equal(new[] { "002", "004" }, main.Controls.Find("panelMenu", true).Single().Controls.OfType<ModuleView>()
                .Select(view => view.Module.FunModuleCode).OrderBy(code => code));
            main.Dispose();
            // Captured while the operator is still logged in, for the cleanup below.
            Pub_OptInfo opt = Pub_OptInfoService.CurOptInfo;
            Pub_OptInfoService.OptLogout();

            // Rows that refer to the operator go first, then the operator, then the role's
            // purviews, then the role itself.
            using (Pub_SysShortcutService shortcuts = new Pub_SysShortcutService())
                shortcuts.OptBatchDataInfo(DataOptType.Delete, shortcuts.ReadInfoListByOptID(opt.OptID).ToArray());
            using (Pub_OptInfoService opts = new Pub_OptInfoService())
                opts.OptOneDataInfo(DataOptType.Delete, opts.ReadOneInfo(opt.OptCode));
            using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
                purviews.OptBatchDataInfo(DataOptType.Delete, purviews.ReadInfoListByRoleID(role.RoleID).ToArray());
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
            {
                roles.OptOneDataInfo(DataOptType.Delete, roles.ReadOneInfo(role.RoleID));
                // the screen copied its level choice into the administrator's role when showing it
                Pub_RoleInfo admin = roles.ReadOneInfo(Pub_Admin.AdminID);
                admin.RoleLevel = adminLevel;
                roles.OptOneDataInfo(DataOptType.Update, admin);
            }
        }

        /// <summary>
        /// Opens 001006, gives it the current operator, sets the tick of the one list item whose
        /// Tag equals code, and saves. The save must show exactly one message box, with the success
        /// text. Single throws if no item or more than one item carries the code.
        /// </summary>
        static void SaveShortcut(string code, bool tick)
        {
            Form_Pub_ShortCut form = (Form_Pub_ShortCut)ChargeInfoFormTests.OpenFromMenu("001006");
            form.optInfo = Pub_OptInfoService.CurOptInfo; // as ModuleView hands it
            FormTestHost.Run(form, f =>
            {
                FormTestHost.Find<ListView>(f, "listView1").Items.Cast<ListViewItem>().Single(item => (string)item.Tag == code).Checked = tick;
                Assert.Equal(new[] { "保存成功！" }, Lanes.DismissMessageBoxes(() => FormTestHost.Find<Button>(f, "btnSave").PerformClick()));
            });
        }

        /// <summary>
        /// Builds and initialises a main window for the logged-in operator, reads the module codes
        /// of its QuickModuleView tiles, and disposes it, so each call sees the shortcuts as stored
        /// at that moment.
        /// </summary>
        static string[] Tiles()
        {
            FormTccMainEasy main = FormTccMainEasy.GetInstance();
            main.Init();
            string[] codes = main.Controls.Find("panelModule", true).Single().Controls.OfType<QuickModuleView>().Select(view => view.ModuleCode).ToArray();
            main.Dispose();
            return codes;
        }

        [Fact]
        public void AShortcutTickedAndSavedIsATileAndUntickedIsGone()
        {
            // The shortcut screen edits the shortcuts of whoever is logged in, here the
            // administrator.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            SaveShortcut("004008", true);
            Assert.Contains("004008", Tiles());
            SaveShortcut("004008", false);
            Assert.DoesNotContain("004008", Tiles());
            Pub_OptInfoService.OptLogout();
        }
    }
}
