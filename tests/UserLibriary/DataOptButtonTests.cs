/*
 * Clicks each DataOptButton button and records the EventOptType kinds raised through
 * OnEventOptTypeDel, in click order. It then checks the numeric link the form base depends on when
 * it casts these kinds to DataOptType. Query lands on Browse, the edit kinds land on their
 * matching modes, and Save sits at 10 or above, outside the cast range.
 */
using System.Collections.Generic;
using Db_Services;
using Tcc_UserLibriary;
using Xunit;

namespace Tests.UserLibriary
{
    [Collection("WinForms")]
    public class DataOptButtonTests
    {
        [Fact]
        public void ButtonsRaiseTheirKindsAndModeKindsCastToTheFormMode()
        {
            using (DataOptButton bar = new DataOptButton())
            {
                List<EventOptType> raised = new List<EventOptType>();
                // raised.Add is subscribed directly as the handler, so each click appends its kind
                // in order.
                bar.OnEventOptTypeDel += raised.Add;
                bar.btQuery.PerformClick();
                bar.btInsert.PerformClick();
                bar.btUpdate.PerformClick();
                bar.btDelete.PerformClick();
                bar.btSave.PerformClick();
                bar.btCancel.PerformClick();

                Assert.Equal(new List<EventOptType> { EventOptType.Query, EventOptType.Insert, EventOptType.Update, EventOptType.Delete,
                                     EventOptType.Save, EventOptType.Cancel }, raised);
                // FormBaseInfo casts kinds below 10 to its mode: they must land on the same mode.
                Assert.Equal(DataOptType.Browse, (DataOptType)(int)EventOptType.Query);
                // The cast keeps the number, so each kind and its mode must share the same value.
                Assert.Equal(DataOptType.Insert, (DataOptType)(int)EventOptType.Insert);
                Assert.Equal(DataOptType.Update, (DataOptType)(int)EventOptType.Update);
                Assert.Equal(DataOptType.Delete, (DataOptType)(int)EventOptType.Delete);
                // A save keeps the mode (insert or update) it saves in.
                Assert.True((int)EventOptType.Save >= 10);
            }
        }
    }
}
