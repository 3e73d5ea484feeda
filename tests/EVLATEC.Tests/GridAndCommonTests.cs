/*
 * Tests the static grid-column setup, the search-date helper and the database helper by calling
 * them directly, with no window open. The Set…Grid methods are found by reflection, so any new
 * method with that name shape is checked without changing this test. SetGridColumnConfigure gets a
 * pipe-separated list of field, index and width entries, and the tests also check which exceptions
 * escape on bad input. SetSearchDatePeriod is driven through one pair of DateEdit controls that
 * every call reuses.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace EVLATEC.Tests
{
    public class GridColumnInfoTests
    {
        [Fact]
        public void EachSetGridFillsItsColumns()
        {
            // Each match is invoked statically with the column collection as its only argument, so
            // every public method named Set…Grid must be static and take just that parameter, or
            // Invoke throws.
            foreach (MethodInfo pMethod in typeof(GridColumnInfo).GetMethods().Where(m => m.Name.StartsWith("Set") && m.Name.EndsWith("Grid")))
            {
                // A fresh view for each method stops columns left by one setup from being counted
                // for the next.
                GridView pView = new GridView();
                pMethod.Invoke(null, new object[] { pView.Columns });
                Assert.True(pView.Columns.Count > 0, pMethod.Name);
                // A login password stays bound to its column but is never shown.
                Assert.All(pView.Columns, pColumn => Assert.True(pColumn.FieldName == "LoginPW" ? !pColumn.Visible : pColumn.Visible && pColumn.VisibleIndex >= 0 && pColumn.Caption != "" && pColumn.FieldName != "", pMethod.Name));
            }

            GridView pOrders = new GridView();
            GridColumnInfo.SetOrderListGrid(pOrders.Columns);
            // Only the charge column of the order list may carry a summary, so the test fails if
            // any other column gains one or this one loses it.
            Assert.Equal(new[] { "Pay_ChargePrice" }, pOrders.Columns.Where(pColumn => pColumn.Summary.Count > 0).Select(pColumn => pColumn.FieldName));
        }

        [Fact]
        public void ConfigureAppliesTheFirstEntryOfEachListedField()
        {
            GridView pView = new GridView();
            GridColumnInfo.SetOrderListGrid(pView.Columns);
            GridColumn pOrderID = pView.Columns[0];
            GridColumn pStatus = pView.Columns.Single(pColumn => pColumn.FieldName == "Order_Status");

            // Here the first Order_Status entry sets index 0 and width 90, and the unknown field
            // is passed over without error. The second Order_Status entry is not applied: its
            // index 5 and width 20 never show up.
            GridColumnInfo.SetGridColumnConfigure(pView.Columns, "Order_Status,0,90|NoSuchField,1,10|Order_Status,5,20");

            Assert.Equal(new[] { 0, 90 }, new[] { pStatus.VisibleIndex, pStatus.Width });
            // The first column is not named in the list, so it must keep index 0 and width 80 as
            // SetOrderListGrid left them.
            Assert.Equal(new[] { 0, 80 }, new[] { pOrderID.VisibleIndex, pOrderID.Width });
        }

        [Fact]
        public void ConfigureThrowsOnAnEntryItCannotRead()
        {
            GridView pView = new GridView();
            GridColumnInfo.SetOrderListGrid(pView.Columns);

            // A lone token fails on the missing second part, a non-numeric index fails when
            // parsed, and a null list fails at once. None of these is caught inside the method.
            Assert.Throws<IndexOutOfRangeException>(() => GridColumnInfo.SetGridColumnConfigure(pView.Columns, "OrderID"));
            Assert.Throws<FormatException>(() => GridColumnInfo.SetGridColumnConfigure(pView.Columns, "OrderID,first,80"));
            Assert.Throws<NullReferenceException>(() => GridColumnInfo.SetGridColumnConfigure(pView.Columns, null));
        }
    }

    public class CommonStaticTests
    {
        [Fact]
        public void SearchPeriodsCoverTheirDays()
        {
            DateEdit pFrom = new DateEdit();
            DateEdit pTo = new DateEdit();
            DateTime dtToday = DateTime.Today;
            // Every call reuses the same two editors, so a text the method does not recognise
            // returns whatever the previous call left.
            Func<string, Tuple<DateTime, DateTime>> pPeriod = strGubun =>
            {
                CommonStatic.SetSearchDatePeriod(pFrom, pTo, strGubun);
                return Tuple.Create(pFrom.DateTime, pTo.DateTime);
            };

            Assert.Equal(Tuple.Create(dtToday, dtToday), pPeriod("금일"));
            Assert.Equal(Tuple.Create(dtToday.AddDays(1), dtToday.AddDays(1)), pPeriod("익일"));
            Assert.Equal(Tuple.Create(dtToday.AddDays(-1), dtToday.AddDays(-1)), pPeriod("전일"));

            // The week runs Monday to Sunday and must contain today. For example, if today is a
            // Wednesday, the range starts two days back and ends four days ahead.
            Tuple<DateTime, DateTime> pWeek = pPeriod("금주");
            Assert.Equal(DayOfWeek.Monday, pWeek.Item1.DayOfWeek);
            Assert.Equal(pWeek.Item1.AddDays(6), pWeek.Item2);
            Assert.InRange(dtToday, pWeek.Item1, pWeek.Item2);

            Tuple<DateTime, DateTime> pMonth = pPeriod("금월");
            Assert.Equal(new DateTime(dtToday.Year, dtToday.Month, 1), pMonth.Item1);
            Assert.Equal(pMonth.Item1.AddMonths(1).AddDays(-1), pMonth.Item2);

            // Last month is derived from this month's first day: one month back gives its start
            // and one day back gives its end, so a 28- or 29-day February comes out right.
            Tuple<DateTime, DateTime> pLastMonth = pPeriod("전월");
            Assert.Equal(pMonth.Item1.AddMonths(-1), pLastMonth.Item1);
            Assert.Equal(pMonth.Item1.AddDays(-1), pLastMonth.Item2);

            // Text that is no period leaves the dates alone.
            Assert.Equal(pLastMonth, pPeriod("(선택)"));
        }

        [Fact]
        public void DBManagerThrowsTheDatabaseError()
        {
            // The database exception must reach the caller unwrapped, and its message must name
            // the missing table.
            DbException pError = Assert.ThrowsAny<DbException>(() => CommonStatic.DBManager.GetDataTable("SELECT * FROM TBL_NoSuchTable"));
            Assert.Contains("TBL_NoSuchTable", pError.Message);
            // Writes fail the same way as reads; the column does not exist, so no row is changed.
            Assert.ThrowsAny<DbException>(() => CommonStatic.DBManager.ExecuteNonQuery("UPDATE TBL_GLORY_TMS_Order SET NoSuchColumn = 1"));
        }
    }
}
