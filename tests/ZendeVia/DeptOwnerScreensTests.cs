/*
 * Opens the department and owner screens by module code and works them through FormTestHost with
 * toolbar clicks and named controls. Open sets the current module and clears
 * Form_Pub_UseBaseInfo.userInfo before delegating to BaseFormTests.OpenFromMenu. Rows are made
 * unique by the class-wide Tag, and the departments a test needs are inserted directly with
 * NewDept. Modal dialogs the screens open, the department picker and the file chooser, are
 * answered by WinForms timers. These poll Application.OpenForms every 200 ms, stop on the first
 * match and click through. Results are checked in the database after the screen closes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tests.DallaVia;
using Tests.Forms;
using Tests.ZendeVia.Monitoring;
using Xunit;
using ZendeVia;

namespace Tests.ZendeVia
{
    /// <summary>
    /// 部门信息管理 (001003) and 人员基本信息管理 (004004), opened from their tiles as the menu opens a
    /// FormBaseInfo screen: departments and owners are added, owners imported from a workbook, and an
    /// owner's new name and department saved onto its vehicles.
    /// </summary>
    [Collection("Db_Manager")]
    public class DeptOwnerScreensTests
    {
        static DeptOwnerScreensTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            // The login is done once for the whole class and never undone, so every test here runs
            // as the administrator.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
        }

        /// <summary>
        /// Ticks/10 counts microseconds, and %10000000 keeps seven digits, zero-padded by "D7". The
        /// value is fixed once per class, so tests keep their rows apart with prefixes such as
        /// "81", "83" or "5".
        /// </summary>
        static readonly string Tag = (DateTime.Now.Ticks / 10 % 10000000).ToString("D7");

        static FormBaseInfo Open(string moduleCode, string moduleName)
        {
            // The current module and its level are set before the screen is built, as the menu
            // sets them.
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo(moduleCode, moduleName, 2);
            // The static owner is cleared so a value left there by an earlier test does not carry
            // into this screen.
            Form_Pub_UseBaseInfo.userInfo = null;
            return BaseFormTests.OpenFromMenu(moduleCode);
        }

        static Pub_DeptInfo NewDept(string n)
        {
            // For n = "83" the code is "83" followed by Tag and the name is "部门" + "83" + Tag.
            Pub_DeptInfo dept = new Pub_DeptInfo { DeptCode = n + Tag, DeptName = "部门" + n + Tag, FatherCode = "" };
            GateFlowTests.Insert(new Pub_DeptInfoService(), dept);
            return dept;
        }

        [Fact]
        public void TwoDepartmentsAreAddedShownAgainAndOfferedByTheVehicleScreen()
        {
            string[] codes = { "81" + Tag, "82" + Tag };
            FormTestHost.Run(Open("001003", "部门信息管理"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                foreach (string code in codes)
                {
                    // 新增 is pressed only when enabled, so a screen already waiting for a new row
                    // is not asked for another.
                    if (form.dataOptButton1.btInsert.Enabled)
                        form.dataOptButton1.btInsert.PerformClick();
                    FormTestHost.Find<TextBox>(f, "textDeptCode").Text = code;
                    FormTestHost.Find<TextBox>(f, "textDeptName").Text = "部门" + code;
                    form.dataOptButton1.btSave.PerformClick();
                }
            });
            // Both departments must be readable by code once the screen has closed.
            foreach (string code in codes)
                Assert.Equal("部门" + code, Pub_DeptInfoService.ReadDeptName(code));

            FormTestHost.Run(Open("001003", "部门信息管理"), f =>
            {
                DataGridView grid = ((FormBaseInfo)f).dataGridPager1.CurDataGridView;
                // A second opening loads the page again, and exactly one row per new code must
                // appear.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => codes.Contains(((Pub_DeptInfo)r.DataBoundItem).DeptCode)));
            });

            // The vehicle screen's department picker drops down a tree holding them, in sight.
            FormTestHost.Run(Open("004001", "车牌管理"), f =>
            {
                // cbxDept and its inner treeView are non-public fields, read with
                // DialogTests.Field, which also looks through base classes.
                DeptConmboBoxTree picker = DialogTests.Field<DeptConmboBoxTree>(f, "cbxDept");
                // The picker holds a single Button, its drop-down button, and Single fails if
                // there is not exactly one.
                picker.Controls.OfType<Button>().Single().PerformClick();
                TreeView tree = DialogTests.Field<TreeView>(picker, "treeView");
                Assert.True(tree.Visible);
                Assert.Equal(0, tree.Top);
                foreach (string code in codes)
                    Assert.Single(tree.Nodes.Find(code, true));
            });
        }

        [Fact]
        public void TwoOwnersAreAddedInTheirDepartments()
        {
            Pub_DeptInfo[] depts = { NewDept("83"), NewDept("84") };
            string[] userNos = { "5" + Tag, "4" + Tag };
            FormTestHost.Run(Open("004004", "人员基本信息管理"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                // 取消 is pressed first if the screen is in insert mode, so each loop pass starts
                // its 新增 from browse mode.
                if (!form.dataOptButton1.btInsert.Enabled)
                    form.dataOptButton1.btCancel.PerformClick();
                TreeView tree = FormTestHost.Find<TreeView>(f, "deptTreeView1");
                for (int i = 0; i < 2; i++)
                {
                    // A new person takes the department chosen in the tree.
                    tree.SelectedNode = tree.Nodes.Find(depts[i].DeptCode, true).Single();
                    form.dataOptButton1.btInsert.PerformClick();
                    FormTestHost.Find<TextBox>(f, "textUserNo").Text = userNos[i];
                    FormTestHost.Find<TextBox>(f, "textUserName").Text = "车主" + userNos[i];
                    // The sex combo is set by value, and the check below expects "02" stored as
                    // is.
                    FormTestHost.Find<ComboBox>(f, "cbxSexs").SelectedValue = "02";
                    form.dataOptButton1.btSave.PerformClick();
                }
            });

            using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
                for (int i = 0; i < 2; i++)
                {
                    // Owners are read back by their number.
                    Pub_UseBaseInfo owner = service.ReadOneInfo(userNos[i]);
                    Assert.Equal("车主" + userNos[i], owner.UserName);
                    Assert.Equal(depts[i].DeptCode, owner.DeptCode);
                    Assert.Equal("02", owner.Sexs);
                }
        }

        [Fact]
        public void AnOwnersNewNameAndDepartmentReachItsVehicles()
        {
            Pub_DeptInfo[] depts = { NewDept("86"), NewDept("87") };
            // The owner starts in the first department with one vehicle.
            Pub_UseBaseInfo owner = new Pub_UseBaseInfo { UserNo = "7" + Tag, UserName = "车主" + Tag, DeptCode = depts[0].DeptCode, Tels = "13900000000", BirthDate = DateTime.Now, VehicleCount = 1 };
            GateFlowTests.Insert(new Pub_UseBaseInfoService(), owner);
            // A vehicle as 004001 saves it (saving there is behind the dongle check).
            Tcc_VehicleInfo car = VehicleInfoFormTests.Vehicle("粤M" + Tag, owner.UserID, owner.UserNo, owner.UserName);
            // The vehicle shares the owner's first department, so its change to the second one can
            // only come from the owner's save.
            car.DeptCode = depts[0].DeptCode;
            GateFlowTests.Insert(new Tcc_VehicleInfoService(), car);

            // The department dialog is answered with the second department.
            using (Timer pick = new Timer { Interval = 200 })
            {
                pick.Tick += (s, e) =>
                {
                    FormDeptSelect dialog = Application.OpenForms.OfType<FormDeptSelect>().FirstOrDefault(d => d.Visible);
                    if (dialog == null)
                        return;
                    // The timer is stopped before the dialog is touched, so it does not fire again
                    // while the dialog closes.
                    pick.Stop();
                    TreeView tree = FormTestHost.Find<TreeView>(dialog, "deptTreeView1");
                    tree.SelectedNode = tree.Nodes.Find(depts[1].DeptCode, true).Single();
                    FormTestHost.Find<Button>(dialog, "btOK").PerformClick();
                };
                FormTestHost.Run(Open("004004", "人员基本信息管理"), f =>
                {
                    // Searching by the owner's number makes this owner the row that the panel
                    // shows and the save acts on.
                    FormTestHost.Find<Control>(f, "cbxSearchUserNo").Text = owner.UserNo;
                    FormTestHost.Find<Button>(f, "btnSearch").PerformClick();
                    FormTestHost.Find<TextBox>(f, "textUserName").Text = "改名" + Tag;
                    // Started just before the click that opens the dialog, so the ticks run in the
                    // dialog's modal loop and find it visible.
                    pick.Start();
                    FormTestHost.Find<Button>(f, "btSelect").PerformClick();
                    ((FormBaseInfo)f).dataOptButton1.btSave.PerformClick();
                });
            }

            // The vehicle is read back by plate with a parameterised query, and Single requires
            // exactly one row.
            Tcc_VehicleInfo saved = GateFlowTests.Rows<Tcc_VehicleInfo>("select * from Tcc_VehicleInfo where VehicleNo = {0}", car.VehicleNo).Single();
            Assert.Equal("改名" + Tag, saved.UserName);
            Assert.Equal(depts[1].DeptCode, saved.DeptCode);
        }

        [Fact]
        public void OwnersAreImportedFromAWorkbook()
        {
            Pub_DeptInfo dept = NewDept("85");
            string[] userNos = { "6" + Tag, "3" + Tag };
            // The columns the import reads: number, name, department code, parking spaces, phone, ID card, sex, address, remark.
            DataTable sheet = new DataTable();
            // The columns are added in this order, so the workbook's column positions match the
            // order the import reads.
            foreach (string column in new[] { "人员编号", "人员姓名", "部门编号", "车位数量", "电话号码", "身份证号", "性别", "地址", "备注" })
                sheet.Columns.Add(column);
            // The sex text is 男 for the first row and 女 for the second, and the checks below
            // expect them stored as "01" and "02".
            sheet.Rows.Add(userNos[0], "导入甲", dept.DeptCode, "2", "13900000001", "", "男", "一路1号", "导入");
            sheet.Rows.Add(userNos[1], "导入乙", dept.DeptCode, "1", "13900000002", "", "女", "二路2号", "导入");
            // A folder of its own under the temp path, named with Tag, is deleted whole in the
            // finally block.
            string folder = Path.Combine(Path.GetTempPath(), "owners" + Tag);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "owners.xlsx");
            // overwriteFile lets a rerun with the same Tag replace an earlier workbook.
            MiniExcelLibs.MiniExcel.SaveAs(path, sheet, overwriteFile: true);

            // The screen's file dialog is answered with the workbook.
            Timer pick = new Timer { Interval = 200 };
            pick.Tick += (s, e) =>
            {
                // The chooser is found by its title and must be visible, so a hidden form with the
                // same text is not used.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Text == "选择Excel" && d.Visible);
                if (dialog == null)
                    return;
                pick.Stop();
                // The file name box: the plain combo above the file types (the folder box is a combo too).
                dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = path;
                // Open is clicked by its caption, and Single fails if the dialog has no such
                // button or more than one.
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            };
            Lanes.PostsComeToThisThread();
            try
            {
                FormTestHost.Run(Open("004004", "人员基本信息管理"), f =>
                {
                    // The timer is started inside the run, just before 导入 opens the chooser.
                    pick.Start();
                    ((FormBaseInfo)f).dataOptButton1.btImport.PerformClick();
                });
            }
            finally
            {
                // The timer and the folder are removed even when the screen run throws.
                pick.Dispose();
                Directory.Delete(folder, true);
            }

            using (Pub_UseBaseInfoService service = new Pub_UseBaseInfoService())
            {
                Pub_UseBaseInfo first = service.ReadOneInfo(userNos[0]), second = service.ReadOneInfo(userNos[1]);
                Assert.Equal("导入甲", first.UserName);
                Assert.Equal(dept.DeptCode, first.DeptCode);
                // The parking-space column "2" becomes VehicleCount 2, and the address lands in
                // Addres.
                Assert.Equal(2, first.VehicleCount);
                Assert.Equal("01", first.Sexs);
                Assert.Equal("一路1号", first.Addres);
                Assert.Equal("导入乙", second.UserName);
                Assert.Equal("02", second.Sexs);
            }
        }
    }
}
