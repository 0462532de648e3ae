using System.Collections.Generic;
using System.Reflection;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Xunit;
using ZendeVia;

namespace Tests.ZendeVia
{
    /// <summary>
    /// The shared base of the data forms (FormBaseInfo), through the area form: a new row goes onto
    /// the page in insert mode, and a cancel reloads the page and returns to browsing.
    /// </summary>
    [Collection("Db_Manager")]
    public class BaseFormTests
    {
        static BaseFormTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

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
                MethodInfo toolbar = typeof(Form_Tcc_AreaInfo).GetMethod("EventOptTypeDelProc", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True(form.dataOptButton1.btInsert.Enabled);

                toolbar.Invoke(form, new object[] { EventOptType.Insert });
                List<Tcc_AreaInfo> page = Field<List<Tcc_AreaInfo>>(form, "curPageInfos");
                Tcc_AreaInfo added = page[page.Count - 1];
                Assert.Null(added.AreaName);
                Assert.Equal(DataOptType.Insert, form.DataOperateType);
                Assert.Equal(page.Count - 1, Field<int>(form, "curRowIndex"));
                Assert.False(form.dataOptButton1.btInsert.Enabled);
                Assert.True(form.dataOptButton1.btCancel.Enabled);

                toolbar.Invoke(form, new object[] { EventOptType.Cancel });
                Assert.Equal(DataOptType.Browse, form.DataOperateType);
                Assert.DoesNotContain(added, Field<List<Tcc_AreaInfo>>(form, "curPageInfos"));
                Assert.True(form.dataOptButton1.btInsert.Enabled);
                Assert.False(form.dataOptButton1.btCancel.Enabled);
            }
        }
    }
}
