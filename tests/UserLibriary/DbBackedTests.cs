/*
 * Tests library code that reads or writes the program's database. The static constructor has
 * Db_Manager create and seed that database once before any test in the class runs. The tests check
 * that the card-class helpers agree with the seeded card type names, and that module rights saved
 * from one ModuleTreeView are shown by another. They also check that a suspension report records
 * the logged-in operator.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Xunit;

namespace Tests.UserLibriary
{
    /// <summary>
    /// The library parts that read or write the database, against the SQL Server stand-in
    /// (127.0.0.1:1433) as Db_Manager sets it up on first start.
    /// </summary>
    [Collection("Db_Manager")]
    public class DbBackedTests
    {
        static DbBackedTests()
        {
            // The test treats -1 from InitDb as failure; throwing here fails every test in the
            // class. InitConst runs only once the database is in place.
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        [Fact]
        public void CardClassesAgreeWithTheSeededCardTypes()
        {
            // Each seeded card type falls in exactly the class its name gives.
            var types = Pub_ConstItemService.ReadInfoList("FixUserType").Concat(Pub_ConstItemService.ReadInfoList("TempUserType")).ToList();
            Assert.NotEmpty(types);
            foreach (Pub_ConstItemInfo type in types)
            {
                // The four checks line up by index with the four name prefixes below: each must be
                // true exactly when the type's name starts with its prefix.
                bool[] classes = { ConstItemDataMng.IsMonthCard(type.ItemCode), ConstItemDataMng.IsFreeCard(type.ItemCode),
                                   ConstItemDataMng.IsSaveCard(type.ItemCode), ConstItemDataMng.IsTempCard(type.ItemCode) };
                string[] names = { "月租车", "免费车", "储值车", "临时车" };
                for (int i = 0; i < names.Length; i++)
                {
                    // The code and name form the assert message, so a failing card type is named
                    // in the output.
                    Assert.True(classes[i] == type.ItemName.StartsWith(names[i]), type.ItemCode + " " + type.ItemName);
                }
            }
        }

        [Fact]
        public void RolePurviewIsSavedAndShownAgain()
        {
            Guid roleID = Guid.NewGuid();
            using (Db_Service db = new Db_Service())
            using (ModuleTreeView editor = new ModuleTreeView())
            using (ModuleTreeView viewer = new ModuleTreeView())
            {
                // Both trees load the same module table, and the viewer never shares the editor's
                // checks, so only saved data can make the viewer show them.
                editor.InitTree(db.Pub_FunModuleInfoTable);
                viewer.InitTree(db.Pub_FunModuleInfoTable);
                // all flattens the tree depth first, each parent before its children.
                TreeNode[] nodes = all(editor.Nodes).ToArray();
                Assert.True(nodes.Length >= 2);

                editor.CurRoleID = roleID;
                editor.CurDataOptType = DataOptType.Browse;
                nodes[0].Checked = true;                    // not while browsing
                Assert.False(nodes[0].Checked);

                // In Insert mode the check is kept, and SaveRolePurviewInfo stores it under the
                // new role ID.
                editor.CurDataOptType = DataOptType.Insert;
                nodes[0].Checked = true;
                editor.SaveRolePurviewInfo();

                viewer.CurRoleID = roleID;
                viewer.ShowRolePurviewInfo();
                // Exactly the one checked node comes back checked; no parent or child was checked
                // along with it.
                Assert.Equal(new[] { nodes[0].Name }, all(viewer.Nodes).Where(n => n.Checked).Select(n => n.Name));
            }
        }

        [Fact]
        public void SuspendingAVehicleLeavesALogEntryOfTheOperator()
        {
            // Logs in as the admin operator, with DES decryption passed in for the stored
            // password, so the report can record that operator's code.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            try
            {
                Tcc_VehicleInfo vehicle = new Tcc_VehicleInfo();
                // Five digits taken from the tick count make a repeat plate from earlier runs
                // unlikely, which the Single query below depends on.
                vehicle.VehicleNo = "粤B" + (DateTime.Now.Ticks % 100000).ToString("00000");
                vehicle.CardTypeCode = "32";
                vehicle.UserName = "张三";
                vehicle.BeginDate = DateTime.Today;
                vehicle.EndDate = DateTime.Today.AddMonths(1);

                ReportDataMng.saveLossOptReport(vehicle, "02");

                using (Db_Service db = new Db_Service())
                {
                    Report_LossOptLogInfo log = db.Report_LossOptLogInfoTable.Single(p => p.VehicleNo == vehicle.VehicleNo);
                    Assert.Equal("02", log.UseState);
                    Assert.Equal(Pub_OptInfoService.AdminOptCode, log.OptCode);
                    // The seeded data is expected to give card type 32 this name.
                    Assert.Equal("月租车A", log.UserTypeName);
                    Assert.Equal(vehicle.EndDate, log.EndDate);
                }
            }
            finally
            {
                // Logging out in the finally means a failed assertion does not leave the admin
                // logged in for later tests.
                Pub_OptInfoService.OptLogout();
            }
        }

        /// <summary>
        /// Recursive iterator: yields each node, then all of its descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> all(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in all(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }
}
