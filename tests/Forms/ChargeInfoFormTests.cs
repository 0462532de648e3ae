/*
 * Drives the fee-rule editor through its controls. A rule is entered and saved, then read back
 * from Tcc_ChargeInfo and its area link through the services, and a second instance of the form
 * must show the same values when that row is selected. The file also provides two helpers to the
 * other form and device tests: OpenFromMenu builds any menu form from its module code, and
 * CreateTableFromScript creates one table from the bundled SQL script. The static constructor runs
 * first: it opens the database, loads constants, logs in the admin operator and sets the current
 * module.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Helpers;
using ZendeVia.FunModule;
using Xunit;

namespace Tests.Forms
{
    /// <summary>
    /// The fee-rule editor (menu 002008) against the SQL Server stand-in: a rule typed in is stored
    /// in Tcc_ChargeInfo with its area link, and the form shows it again when it is opened anew.
    /// </summary>
    [Collection("Db_Manager")]
    public class ChargeInfoFormTests
    {
        static ChargeInfoFormTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            // The form runs under a logged-in operator; the admin code is used with an empty
            // password and DES decryption.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // The monthly-rate tab reads this table, which only the sql scripts create.
            CreateTableFromScript("Tcc_DelayRate");
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("002008", "收费标准管理", 2);
        }

        /// <summary>
        /// As the menu tile 002008 opens it: the type named in ModuleCollection, made by reflection.
        /// </summary>
        internal static Form OpenFromMenu(string moduleCode)
        {
            // The module table is filled before the lookup. Assembly.GetType returns null for a
            // name it does not know, and CreateInstance then throws.
            ModuleCollection.InitModuleCollection();
            Type t = typeof(ModuleCollection).Assembly.GetType(ModuleCollection.module[moduleCode]);
            return (Form)Activator.CreateInstance(t);
        }

        static Form OpenFromMenu()
        {
            return OpenFromMenu("002008");
        }

        internal static void CreateTableFromScript(string table)
        {
            // The script is read from the sql folder beside the assembly that holds
            // ModuleCollection.
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ModuleCollection).Assembly.Location), "sql", "V81_Create.sql"));
            // Batches are split on GO at the start of a line. Single throws unless exactly one
            // batch creates the table, so the name must match the script's bracketed form.
            string batch = script.Split(new[] { "\nGO" }, StringSplitOptions.None).Single(b => b.Contains("CREATE TABLE [" + table + "]"));
            try
            {
                // Any SqlException, such as one for a table an earlier test already created, is
                // ignored.
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, batch, new SqlParameter[0]);
            }
            catch (SqlException)
            {
                // already there
            }
        }

        [Fact]
        public void FeeRuleIsSavedAndReadBackWhenTheFormOpensAgain()
        {
            Tcc_AreaInfo area = new Tcc_AreaInfo();
            // A random six-character suffix keeps the area, and so the rule name, apart from those
            // of earlier runs, so the Single lookups below find only this rule.
            area.AreaName = "区" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Tcc_AreaInfoService.SaveAreaInfo(area);
            string ruleName = null;

            FormTestHost.Run(OpenFromMenu(), f =>
            {
                FormTestHost.Find<Button>(f, "btnAdd").PerformClick();
                FormTestHost.Find<ComboBox>(f, "cbxArea").SelectedValue = area.AreaID;
                ComboBox cardType = FormTestHost.Find<ComboBox>(f, "cbxCardType");
                // Index 1 is selected next, so at least two card types must be listed.
                Assert.True(cardType.Items.Count > 1);
                cardType.SelectedIndex = 1;
                FormTestHost.Find<TextBox>(f, "txtFeeTime").Text = "15";
                FormTestHost.Find<TextBox>(f, "txtMaxMoney").Text = "200";
                FormTestHost.Find<TextBox>(f, "txtOne").Text = "5";
                // The rule is expected under the name area, hyphen, card type, and the lookup
                // below uses that name.
                ruleName = area.AreaName + "-" + cardType.Text;
                FormTestHost.Find<Button>(f, "btnSave").PerformClick();
            });

            Tcc_ChargeInfo stored;
            using (Tcc_ChargeInfoService rules = new Tcc_ChargeInfoService())
                stored = rules.ReadAllInfoList().Single(r => r.ChargeName == ruleName);
            Assert.Equal(0, stored.ChargeGroup);
            // Each value is two bytes, high byte first: free minutes are at bytes 1 and 2 and the
            // cap at 52 and 53. So 15 is stored as 0, 15 and 200 as 0, 200.
            Assert.Equal(15, stored.ChargeParam[1] * 256 + stored.ChargeParam[2]);
            Assert.Equal(200, stored.ChargeParam[52] * 256 + stored.ChargeParam[53]);
            // Exactly one area link must be written for the rule.
            using (Tcc_UserAreaChargeService links = new Tcc_UserAreaChargeService())
                Assert.Equal(area.AreaID, links.ReadInfoListByChargeID(stored.ChargeID).Single().AreaID);

            FormTestHost.Run(OpenFromMenu(), f =>
            {
                ListView list = FormTestHost.Find<ListView>(f, "lvChargeInfo");
                ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == ruleName);
                row.Selected = true;
                // DoEvents lets the selection-change handling fill the fields before they are
                // read.
                Application.DoEvents();
                Assert.Equal(area.AreaName, FormTestHost.Find<ComboBox>(f, "cbxArea").Text);
                Assert.Equal("15", FormTestHost.Find<TextBox>(f, "txtFeeTime").Text);
                Assert.Equal("200", FormTestHost.Find<TextBox>(f, "txtMaxMoney").Text);
                Assert.Equal("5", FormTestHost.Find<TextBox>(f, "txtOne").Text);
            });
        }
    }
}
