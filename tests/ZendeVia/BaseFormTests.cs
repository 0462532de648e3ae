/*
 * Drives the shared FormBaseInfo behaviour through real screens. The area form's private toolbar
 * handler is invoked by reflection, and the other screens are opened by menu code, run under
 * FormTestHost and clicked through their DataOptButton bar. Most tests first insert their own
 * uniquely marked rows through the services, pick them on the page by id with SelectRow, and after
 * the screen closes check the database and remove what they added. Private form state
 * (curPageInfos, curRowIndex) is read by reflection to tie page items to grid rows. Tests that
 * need rights log in as the administrator before opening a screen and log out after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tests.Forms;
using Xunit;
using ZendeVia;

namespace Tests.ZendeVia
{
    /// <summary>
    /// The shared base of the data forms (FormBaseInfo), through the area form: a new row goes onto
    /// the page in insert mode, and a cancel reloads the page and returns to browsing. Through the
    /// special-plate form (002011) and the operator form (001005), opened as the menu opens them: a
    /// row edited in browse mode is stored by 保存 (not with another row's name), and the last row of
    /// a page can be deleted. After a refused delete (001005's administrator) and a blacklist delete
    /// with rows left (004008) the screen is back in browse mode, and the pager counts a row that 新增
    /// adds. A delete answered No (001004) keeps the role, its rights and the row 保存 then stores; one
    /// refused for two selected roles keeps both and their rights; one of the selected role while
    /// another is the current row takes the deleted role's rights and keeps the other's. An operator
    /// shown after one of another role (001005) shows and keeps its own remark.
    /// </summary>
    [Collection("Db_Manager")]
    public class BaseFormTests
    {
        /// <summary>
        /// Runs once, before any test of the class touches the database. A -1 from InitDb fails the
        /// assertion here, which surfaces in each test as a type-initialization error. The
        /// constants are loaded only after the database is up.
        /// </summary>
        static BaseFormTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        /// <summary>
        /// GetField without DeclaredOnly searches the runtime type and sees inherited protected or
        /// internal fields, but not a private field declared on a base class. A missing field gives
        /// null, and the GetValue call then throws NullReferenceException rather than a named
        /// error.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void InsertAddsARowAndCancelReloadsThePage()
        {
            using (Form_Tcc_AreaInfo form = new Form_Tcc_AreaInfo())
            {
                form.Init();
                // The handler is non-public, so the test calls it directly with EventOptType
                // values in place of clicks on the bar.
                MethodInfo toolbar = typeof(Form_Tcc_AreaInfo).GetMethod("EventOptTypeDelProc", BindingFlags.Instance | BindingFlags.NonPublic);
                // The freshly initialised screen must start in browse mode, where 新增 is available.
                Assert.True(form.dataOptButton1.btInsert.Enabled);

                toolbar.Invoke(form, new object[] { EventOptType.Insert });
                List<Tcc_AreaInfo> page = Field<List<Tcc_AreaInfo>>(form, "curPageInfos");
                // The inserted item is appended to the page, so it is the last entry. Its AreaName
                // is still null because nothing has been typed into the panel.
                Tcc_AreaInfo added = page[page.Count - 1];
                Assert.Null(added.AreaName);
                Assert.Equal(DataOptType.Insert, form.DataOperateType);
                // The current row index follows the new item. For example, a page holding 4 rows
                // holds 5 after the insert, and curRowIndex must then be 4.
                Assert.Equal(page.Count - 1, Field<int>(form, "curRowIndex"));
                Assert.False(form.dataOptButton1.btInsert.Enabled);
                Assert.True(form.dataOptButton1.btCancel.Enabled);

                // Cancel must drop the unsaved row, return to browse mode and swap the enabled
                // states of 新增 and 取消 back.
                toolbar.Invoke(form, new object[] { EventOptType.Cancel });
                Assert.Equal(DataOptType.Browse, form.DataOperateType);
                // The field is read again here instead of reusing `page`, so the check sees
                // whatever list the form holds after the cancel reload.
                Assert.DoesNotContain(added, Field<List<Tcc_AreaInfo>>(form, "curPageInfos"));
                Assert.True(form.dataOptButton1.btInsert.Enabled);
                Assert.False(form.dataOptButton1.btCancel.Enabled);
            }
        }

        static Tcc_SpecialVehicleInfo NewPlate(string specialChar)
        {
            // Later tests find this row on the page and in the database by its RecordID.
            Tcc_SpecialVehicleInfo plate = new Tcc_SpecialVehicleInfo();
            plate.SpecialChar = specialChar;
            using (Tcc_SpecialVehicleService service = new Tcc_SpecialVehicleService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, plate));
            return plate;
        }

        /// <summary>A FormBaseInfo screen made from its menu code and started as the menu starts it.</summary>
        internal static FormBaseInfo OpenFromMenu(string moduleCode)
        {
            // The cast throws InvalidCastException when the module code opens a screen that is not
            // a FormBaseInfo. Init must run before the form is shown, as the menu runs it.
            FormBaseInfo form = (FormBaseInfo)ChargeInfoFormTests.OpenFromMenu(moduleCode);
            form.Init();
            return form;
        }

        static void SelectRow<T>(FormBaseInfo form, Predicate<T> row)
        {
            // The index is the item's position in curPageInfos, and the tests treat it as the grid
            // row index. This relies on the page list and the grid keeping the same order.
            form.dataGridPager1.CurrentRowSelected(Field<List<T>>(form, "curPageInfos").FindIndex(row));
        }

        [Fact]
        public void AnEditSavedInBrowseModeIsStored()
        {
            // DateTime.Now.Ticks gives a value that differs from run to run on the shared
            // database, and the "~" prefix keeps the mark apart from ordinary plate text.
            string mark = "~" + DateTime.Now.Ticks;
            Tcc_SpecialVehicleInfo plate = NewPlate(mark);

            FormTestHost.Run(OpenFromMenu("002011"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                SelectRow<Tcc_SpecialVehicleInfo>(form, p => p.RecordID == plate.RecordID);
                // No edit button is pressed: the row is still in browse mode when its text box is
                // changed, and the save must still store it.
                Assert.Equal(DataOptType.Browse, form.DataOperateType);
                FormTestHost.Find<Control>(f, "textSpecialChar").Text = mark + "x";
                form.dataOptButton1.btSave.PerformClick();
            });

            using (Tcc_SpecialVehicleService service = new Tcc_SpecialVehicleService())
            {
                // A new service reads the row after the screen has closed, so the value comes from
                // the database rather than from the form's page list. The plate is then deleted to
                // leave the table as it was.
                Assert.Equal(mark + "x", service.ReadOneInfo(plate.RecordID).SpecialChar);
                service.OptOneDataInfo(DataOptType.Delete, plate);
            }
        }

        [Fact]
        public void DeletingTheLastRowOfThePageRemovesItFromGridAndDatabase()
        {
            string mark = "~" + DateTime.Now.Ticks;
            // The two plates are inserted in this order so that `last` is the newer one.
            Tcc_SpecialVehicleInfo kept = NewPlate(mark + "a"), last = NewPlate(mark + "b");

            FormTestHost.Run(OpenFromMenu("002011"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                List<Tcc_SpecialVehicleInfo> page = Field<List<Tcc_SpecialVehicleInfo>>(form, "curPageInfos");
                // Precondition: the newest plate must be the page's last item, or the test would
                // not be deleting the last row.
                Assert.Equal(last.RecordID, page[page.Count - 1].RecordID);
                // The grid row count is taken before the delete so the drop of exactly one row can
                // be checked.
                int rows = form.dataGridPager1.CurDataGridView.Rows.Count;
                SelectRow<Tcc_SpecialVehicleInfo>(form, p => p.RecordID == last.RecordID);
                form.dataOptButton1.btDelete.PerformClick();

                Assert.Equal(rows - 1, form.dataGridPager1.CurDataGridView.Rows.Count);
                Assert.Equal(DataOptType.Browse, form.DataOperateType);
                // With the last row gone, the current row must move to the row before it, which is
                // `kept` if no other plate sorts between them.
                Assert.Equal(kept.RecordID, ((Tcc_SpecialVehicleInfo)form.dataGridPager1.CurDataGridView.CurrentRow.DataBoundItem).RecordID);
            });

            using (Tcc_SpecialVehicleService service = new Tcc_SpecialVehicleService())
            {
                // ReadOneInfo returns null for the deleted plate. The other plate is removed
                // directly through the service.
                Assert.Null(service.ReadOneInfo(last.RecordID));
                service.OptOneDataInfo(DataOptType.Delete, kept);
            }
        }

        /// <summary>新增, 删除, 保存, 刷新 and the grid are on, as in browse mode.</summary>
        static void AssertUsable(FormBaseInfo form)
        {
            DataOptButton bar = form.dataOptButton1;
            // All four buttons are checked in one assertion, so a failure does not say which one
            // was disabled.
            Assert.True(bar.btInsert.Enabled && bar.btDelete.Enabled && bar.btSave.Enabled && bar.btRefurbish.Enabled);
            Assert.True(((Control)form.dataGridPager1).Enabled);
        }

        [Fact]
        public void RefusingToDeleteTheAdministratorLeavesTheScreenUsable()
        {
            // Logs in with the administrator code and an empty password. The DES decrypt delegate
            // is passed in for the service's password comparison.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            FormTestHost.Run(OpenFromMenu("001005"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                SelectRow<Pub_OptInfo>(form, p => p.OptID == Pub_Admin.AdminID);
                // Confirms the selection really landed on the administrator before 删除 is pressed,
                // so the refusal is the one being tested.
                Assert.Equal(Pub_Admin.AdminID, ((Pub_OptInfo)form.dataGridPager1.CurDataGridView.CurrentRow.DataBoundItem).OptID);
                // The delete is refused for this row, and afterwards the bar and grid must be as
                // they are in browse mode.
                form.dataOptButton1.btDelete.PerformClick();
                AssertUsable(form);
            });
            Pub_OptInfoService.OptLogout();
        }

        static Tcc_VehicleInfo BlackPlate(string plate)
        {
            // Builds a vehicle with both dates set to now, an empty owner id and card type, and
            // the administrator's operator code. The test relies on UseState "04" placing it on
            // the 004008 page, since FindIndex must find it there.
            Tcc_VehicleInfo car = new Tcc_VehicleInfo { VehicleNo = plate, UseState = "04", UserID = Guid.Empty, CardTypeCode = "", BeginDate = DateTime.Now, EndDate = DateTime.Now, PublishTime = DateTime.Now, ChangeTime = DateTime.Now, OptCode = Pub_OptInfoService.AdminOptCode };
            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, car));
            return car;
        }

        [Fact]
        public void ABlacklistDeleteWithRowsLeftLeavesTheScreenUsableAndTheCountFollowsANewRow()
        {
            // Ticks/10 counts microseconds. Taking %100000 keeps five digits, zero-padded by "D5".
            // For example, ...123456789 becomes "56789".
            string tag = (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
            // Both plates share the tag and differ only in the province letter that follows 京, so
            // each run's plates are distinct from each other and from other runs.
            Tcc_VehicleInfo gone = BlackPlate("京H" + tag), kept = BlackPlate("京J" + tag);
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // The current module is set to 004008 before the screen opens, as the menu would set
            // it.
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("004008", "黑名单管理", 3);

            FormTestHost.Run(OpenFromMenu("004008"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                DataGridView grid = form.dataGridPager1.CurDataGridView;
                // The delete on this screen acts on rows whose first (check) cell is true, so only
                // `gone` is ticked.
                grid.Rows[Field<List<Tcc_VehicleInfo>>(form, "curPageInfos").FindIndex(v => v.VehicleID == gone.VehicleID)].Cells[0].Value = true;
                form.dataOptButton1.btDelete.PerformClick();
                AssertUsable(form);

                // A plate added and saved, then another 新增: the count is the grid's rows.
                form.dataOptButton1.btInsert.PerformClick();
                FormTestHost.Find<TextBox>(f, "txtVehicleNo").Text = "京K" + tag;
                form.dataOptButton1.btSave.PerformClick();
                form.dataOptButton1.btInsert.PerformClick();
                // After the save and a second 新增, the grid holds a fresh blank row, and the pager
                // label must count it: "共 N 条" with N equal to grid.Rows.Count.
                Assert.Contains("共 " + grid.Rows.Count + " 条", DialogTests.Field<Label>(form.dataGridPager1, "labelPage").Text);
            });
            Pub_OptInfoService.OptLogout();

            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
            {
                // The ticked plate must be gone from the database. The kept plate and the one
                // added through the screen are removed here.
                Assert.Null(service.ReadOneInfoByCarNum(gone.VehicleNo));
                service.OptOneDataInfo(DataOptType.Delete, kept);
                service.OptOneDataInfo(DataOptType.Delete, service.ReadOneInfoByCarNum("京K" + tag));
            }
        }

        [Fact]
        public void ADeleteAnsweredNoOrRefusedForTwoRowsKeepsTheRolesTheirRightsAndThePanelThatTheSaveStores()
        {
            int adminLevel, roleCount;
            // The names differ by their R/S prefix even when both Ticks reads return the same
            // value. The modulo keeps them eight digits long at most.
            Pub_RoleInfo role = new Pub_RoleInfo(Guid.NewGuid(), "R" + DateTime.Now.Ticks % 100000000, ""), other = new Pub_RoleInfo(Guid.NewGuid(), "S" + DateTime.Now.Ticks % 100000000, "");
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
            {
                adminLevel = roles.ReadOneInfo(Pub_Admin.AdminID).RoleLevel;
                foreach (Pub_RoleInfo r in new[] { role, other })
                {
                    // Each role is put one level past the administrator's role level before it is
                    // inserted.
                    r.RoleLevel = adminLevel + 1;
                    Assert.True(roles.OptOneDataInfo(DataOptType.Insert, r));
                }
                // Counted after both inserts, so the final check proves that no role was removed
                // and none was added by the screen.
                roleCount = roles.ReadAllInfoList(0).Count;
            }
            // Each role gets two rights, "002" and "002005", so four rows in all, and the checks
            // below expect 2 per role.
            using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
                Assert.True(purviews.OptBatchDataInfo(DataOptType.Insert, new[] { role, other }.SelectMany(r => new[] { new Pub_RolePurviewInfo(r.RoleID, "002"), new Pub_RolePurviewInfo(r.RoleID, "002005") }).ToArray()));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));

            FormTestHost.Run(OpenFromMenu("001004"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                DataGridView grid = form.dataGridPager1.CurDataGridView;
                // Both roles selected, 删除: the host answers the refusal of several rows OK (and a question after it Yes).
                SelectRow<Pub_RoleInfo>(form, r => r.RoleID == other.RoleID);
                // `other` is the current row and `role` is additionally selected, so the delete
                // sees two selected rows.
                grid.Rows[Field<List<Pub_RoleInfo>>(form, "curPageInfos").FindIndex(r => r.RoleID == role.RoleID)].Selected = true;
                form.dataOptButton1.btDelete.PerformClick();
                // Intersect with the two ids counts 2 only if both roles are still bound to grid
                // rows after the refusal.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Select(row => ((Pub_RoleInfo)row.DataBoundItem).RoleID).Intersect(new[] { role.RoleID, other.RoleID }).Count());
                using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
                    Assert.Equal(2, purviews.ReadInfoListByRoleID(other.RoleID).Count);

                SelectRow<Pub_RoleInfo>(form, r => r.RoleID == role.RoleID);
                // The question's loop runs this first: 删除的数据不能恢复 is answered No.
                form.BeginInvoke(new Action(() => Application.OpenForms.Cast<Form>().Single(box => box.GetType().Name == "MessageBoxForm")
                    .Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick()));
                form.dataOptButton1.btDelete.PerformClick();
                using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
                    Assert.Equal(2, purviews.ReadInfoListByRoleID(role.RoleID).Count);
                Assert.Equal(role.RoleName, FormTestHost.Find<Control>(f, "textRoleName").Text);
                FormTestHost.Find<Control>(f, "textRemark").Text = "kept";
                // The remark typed after the declined delete must still reach the database through
                // 保存.
                form.dataOptButton1.btSave.PerformClick();
            });
            Pub_OptInfoService.OptLogout();

            // The rights rows are removed before their roles.
            using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
                purviews.OptBatchDataInfo(DataOptType.Delete, purviews.ReadInfoListByRoleID(role.RoleID).Concat(purviews.ReadInfoListByRoleID(other.RoleID)).ToArray());
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
            {
                Assert.Equal(roleCount, roles.ReadAllInfoList(0).Count);
                Assert.Equal("kept", roles.ReadOneInfo(role.RoleID).Remark);
                roles.OptOneDataInfo(DataOptType.Delete, roles.ReadOneInfo(role.RoleID));
                roles.OptOneDataInfo(DataOptType.Delete, roles.ReadOneInfo(other.RoleID));
                // the screen copied its level choice into the administrator's role when showing it
                Pub_RoleInfo admin = roles.ReadOneInfo(Pub_Admin.AdminID);
                // The administrator's role level is put back to its value before the test.
                admin.RoleLevel = adminLevel;
                roles.OptOneDataInfo(DataOptType.Update, admin);
            }
        }

        [Fact]
        public void ADeleteOfTheSelectedRoleWhileAnotherIsCurrentTakesTheDeletedRolesRightsOnly()
        {
            int adminLevel;
            Pub_RoleInfo gone = new Pub_RoleInfo(Guid.NewGuid(), "R" + DateTime.Now.Ticks % 100000000, ""), kept = new Pub_RoleInfo(Guid.NewGuid(), "S" + DateTime.Now.Ticks % 100000000, "");
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
            {
                adminLevel = roles.ReadOneInfo(Pub_Admin.AdminID).RoleLevel;
                foreach (Pub_RoleInfo r in new[] { gone, kept })
                {
                    r.RoleLevel = adminLevel + 1;
                    Assert.True(roles.OptOneDataInfo(DataOptType.Insert, r));
                }
            }
            using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
                Assert.True(purviews.OptBatchDataInfo(DataOptType.Insert, new[] { gone, kept }.SelectMany(r => new[] { new Pub_RolePurviewInfo(r.RoleID, "002"), new Pub_RolePurviewInfo(r.RoleID, "002005") }).ToArray()));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));

            FormTestHost.Run(OpenFromMenu("001004"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                DataGridView grid = form.dataGridPager1.CurDataGridView;
                // kept is the current row and gone alone is selected, as a click on gone and two Ctrl+clicks on kept
                // leave them; 删除, answered Yes.
                SelectRow<Pub_RoleInfo>(form, r => r.RoleID == kept.RoleID);
                // ClearSelection drops the selection that SelectRow left, so afterwards `gone` is
                // the only selected row while `kept` stays current.
                grid.ClearSelection();
                grid.Rows[Field<List<Pub_RoleInfo>>(form, "curPageInfos").FindIndex(r => r.RoleID == gone.RoleID)].Selected = true;
                form.dataOptButton1.btDelete.PerformClick();
            });
            Pub_OptInfoService.OptLogout();

            using (Pub_RolePurviewService purviews = new Pub_RolePurviewService())
            using (Pub_RoleInfoService roles = new Pub_RoleInfoService())
            {
                // The selected role is gone, not the current one.
                Assert.Null(roles.ReadOneInfo(gone.RoleID));
                // Both rights counts are read before the cleanup below removes them, and asserted
                // only after it, so a wrong count still leaves the database clean.
                int goneRights = purviews.ReadInfoListByRoleID(gone.RoleID).Count;
                int keptRights = purviews.ReadInfoListByRoleID(kept.RoleID).Count;
                purviews.OptBatchDataInfo(DataOptType.Delete, purviews.ReadInfoListByRoleID(gone.RoleID).Concat(purviews.ReadInfoListByRoleID(kept.RoleID)).ToArray());
                roles.OptOneDataInfo(DataOptType.Delete, roles.ReadOneInfo(kept.RoleID));
                Pub_RoleInfo admin = roles.ReadOneInfo(Pub_Admin.AdminID);
                admin.RoleLevel = adminLevel;
                roles.OptOneDataInfo(DataOptType.Update, admin);
                Assert.Equal(0, goneRights);
                // Only the deleted role's two rights went, and the current role kept its two.
                Assert.Equal(2, keptRights);
            }
        }

        [Fact]
        public void AnOperatorShownAfterOneOfAnotherRoleKeepsItsOwnRemark()
        {
            // The leading "0" and the Ticks remainder give an operator code that differs between
            // runs. The suffixes "1" and "2" separate the two operators.
            string mark = "0" + DateTime.Now.Ticks % 100000000;
            Pub_OptInfo first = new Pub_OptInfo(Guid.NewGuid(), mark + "1", "甲" + mark, Tcc_UserLibriary.CommFun.DES.EncryptDES(string.Empty), Pub_Admin.OptID) { Remark = "first" };
            // The two operators sit in different roles (Pub_Admin.OptID and Pub_Admin.CwID), so
            // showing `second` swaps the role shown on the panel.
            Pub_OptInfo second = new Pub_OptInfo(Guid.NewGuid(), mark + "2", "乙" + mark, Tcc_UserLibriary.CommFun.DES.EncryptDES(string.Empty), Pub_Admin.CwID) { Remark = "second" };
            using (Pub_OptInfoService service = new Pub_OptInfoService())
                foreach (Pub_OptInfo opt in new[] { first, second })
                    Assert.True(service.OptOneDataInfo(DataOptType.Insert, opt));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));

            string shown = null;
            FormTestHost.Run(OpenFromMenu("001005"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                SelectRow<Pub_OptInfo>(form, p => p.OptID == first.OptID);
                // `first` is shown before `second`, so the panel switches from an operator of one
                // role to one of the other.
                SelectRow<Pub_OptInfo>(form, p => p.OptID == second.OptID);
                // Captured inside the run and asserted only after cleanup, so the operators are
                // removed even when the remark is wrong.
                shown = FormTestHost.Find<Control>(f, "textRemark").Text;
                form.dataOptButton1.btSave.PerformClick();
            });
            Pub_OptInfoService.OptLogout();

            using (Pub_SysShortcutService shortcuts = new Pub_SysShortcutService())
            using (Pub_OptInfoService service = new Pub_OptInfoService())
            {
                // The remark is read before the operator rows are deleted.
                string stored = service.ReadOneInfo(second.OptID).Remark;
                foreach (Pub_OptInfo opt in new[] { first, second })
                {
                    // Each operator's shortcut rows are deleted before the operator itself.
                    shortcuts.OptBatchDataInfo(DataOptType.Delete, shortcuts.ReadInfoListByOptID(opt.OptID).ToArray());
                    service.OptOneDataInfo(DataOptType.Delete, service.ReadOneInfo(opt.OptID));
                }
                Assert.Equal("second", shown);
                Assert.Equal("second", stored);
            }
        }

        [Fact]
        public void AnOperatorTakesNoOtherOperatorsNameAndRenamedAndSavedTwiceKeepsSevenShortcuts()
        {
            // Every run gets a new code, but the name 收费员 is fixed so the refused rename can be
            // checked against it.
            Pub_OptInfo opt = new Pub_OptInfo(Guid.NewGuid(), "0" + DateTime.Now.Ticks % 100000000, "收费员",
                Tcc_UserLibriary.CommFun.DES.EncryptDES(string.Empty), Pub_Admin.OptID);
            using (Pub_OptInfoService service = new Pub_OptInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, opt));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // The administrator's name is read after the login, through CurOptInfo.
            string adminName = Pub_OptInfoService.CurOptInfo.OptName;

            FormTestHost.Run(OpenFromMenu("001005"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                SelectRow<Pub_OptInfo>(form, p => p.OptID == opt.OptID);
                // Edited in browse mode, the save finds the name on the administrator and refuses it.
                FormTestHost.Find<Control>(f, "textOptName").Text = adminName;
                // Saving another operator's name must be refused, so the stored name stays 收费员.
                form.dataOptButton1.btSave.PerformClick();
                using (Pub_OptInfoService service = new Pub_OptInfoService())
                    Assert.Equal("收费员", service.ReadOneInfo(opt.OptID).OptName);
                FormTestHost.Find<Control>(f, "textOptName").Text = "op" + opt.OptCode;
                form.dataOptButton1.btSave.PerformClick();
                // The second save of the unchanged row must not add shortcut rows again.
                form.dataOptButton1.btSave.PerformClick();
            });
            Pub_OptInfoService.OptLogout();

            using (Pub_SysShortcutService shortcuts = new Pub_SysShortcutService())
            using (Pub_OptInfoService service = new Pub_OptInfoService())
            {
                Assert.Equal("op" + opt.OptCode, service.ReadOneInfo(opt.OptID).OptName);
                List<Pub_SysShortcutInfo> tiles = shortcuts.ReadInfoListByOptID(opt.OptID);
                // After two saves the operator has exactly seven shortcut rows.
                Assert.Equal(7, tiles.Count);
                shortcuts.OptBatchDataInfo(DataOptType.Delete, tiles.ToArray());
                service.OptOneDataInfo(DataOptType.Delete, opt);
            }
        }
    }
}
