using System.Linq;
using Db_Models;
using Db_Services;
using Xunit;

namespace Tests.DbServices
{
    /// <summary>
    /// First start of the program against the SQL Server stand-in (127.0.0.1:1433, database Park81):
    /// Db_Manager creates the database and seeds it, then the seeded operator logs in.
    /// Tests that use Db_Manager's connection share the collection "Db_Manager", so none changes it under another.
    /// </summary>
    [Collection("Db_Manager")]
    public class FirstStartLoginTests
    {
        static FirstStartLoginTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        [Fact]
        public void SeededOperatorLogsInAndOut()
        {
            // The login form hands in what was typed and the decoder of what Form_Pub_OptInfo stores.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Decrypt));
            Pub_OptInfo cur = Pub_OptInfoService.CurOptInfo;
            Assert.Equal(Pub_Admin.AdminID, cur.RoleID);
            using (var shortcuts = new Pub_SysShortcutService())
                Assert.NotEmpty(shortcuts.ReadInfoListByOptID(cur.OptID));

            // The operator's role grants every menu module seeded on first start.
            var purviews = Pub_OptInfoService.ReadOptPurviewInfoList().Select(p => p.FunModuleCode).ToList();
            Assert.NotEmpty(purviews);
            using (var modules = new Pub_FunModuleService())
                Assert.Equal(modules.ReadAllInfoList().Select(m => m.FunModuleCode).OrderBy(c => c), purviews.OrderBy(c => c));
            using (var roles = new Pub_RoleInfoService())
                Assert.Equal(3, roles.ReadAllInfoList(roles.ReadOneInfo(cur.RoleID).RoleLevel).Count);

            Assert.True(Pub_OptInfoService.OptLogout());
            Assert.Null(Pub_OptInfoService.CurOptInfo);
            Assert.Empty(Pub_OptInfoService.ReadOptPurviewInfoList());
        }

        [Fact]
        public void WrongPasswordOrUnknownCodeIsRefused()
        {
            // An operator saved as Form_Pub_OptInfo saves one: the password DES-encrypted.
            Pub_OptInfo opt = new Pub_OptInfo(System.Guid.NewGuid(), "T" + System.DateTime.Now.Ticks % 100000000, "收费员",
                Tcc_UserLibriary.CommFun.DES.EncryptDES("1234"), Pub_Admin.OptID);
            using (var service = new Pub_OptInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, opt));

            Assert.False(Pub_OptInfoService.OptLogin(opt.OptCode, "4321", Decrypt));
            Assert.False(Pub_OptInfoService.OptLogin(opt.OptCode, string.Empty, Decrypt));
            Assert.False(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, "1234", Decrypt));
            Assert.False(Pub_OptInfoService.OptLogin("no-such-operator", string.Empty, Decrypt));
            Assert.Null(Pub_OptInfoService.CurOptInfo);

            Assert.True(Pub_OptInfoService.OptLogin(opt.OptCode, "1234", Decrypt));
            Assert.Equal(opt.OptID, Pub_OptInfoService.CurOptInfo.OptID);
            Assert.True(Pub_OptInfoService.OptLogout());
        }

        static string Decrypt(string stored)
        {
            return Tcc_UserLibriary.CommFun.DES.DecryptDES(stored);
        }
    }
}
