/*
 * Tests the order buttons of the main window against the order table. Each test starts with the
 * window open, fills in or loads an order, presses save, modify, copy or cancel with scripted
 * replies, and then reads the stored rows back ordered by OrderID. FillOrder sets the fields a new
 * order needs. LoadRow searches and then clicks a grid row, so that modify and cancel have a
 * focused order. The later tests cover refusals and validation: a No answer, a status that is no
 * longer received, a missing address or a blank charge must each leave the table as it was.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace EVLATEC.Tests
{
    public class OrderTests : WindowTest
    {
        /// <summary>
        /// Runs after the base constructor, so every test here starts with the window open and the
        /// seeded rows already in the table.
        /// </summary>
        public OrderTests()
        {
            Open();
        }

        void FillOrder(int nCount)
        {
            Control<TextEdit>("txtPriceStartAddress").Text = "서울 강남구 테헤란로 152";
            Control<TextEdit>("txtPriceEndAddress").Text = "부산 강서구 신항로 300";
            Control<TextEdit>("txtItem").Text = "전자부품 20박스";
            Control<TextEdit>("txtPayChargePrice").Text = "450000";
            // The count decides how many rows a save inserts; copy ignores it and writes one row.
            Control<NumericUpDown>("numOrderCount").Value = nCount;
        }

        void LoadRow(int nRow)
        {
            Click("btnSearch");
            // Loading a row may reprice its weight, and the price service may answer with a message.
            Ui.Answer(() => Ui.ClickRow(Control<GridControl>("GridControlOrder"), nRow), Ui.Press(DialogResult.OK));
        }

        static DataRow[] Stored()
        {
            // Ordering by OrderID puts the earliest added order at index 0.
            return Db.Rows("SELECT * FROM TBL_GLORY_TMS_Order ORDER BY OrderID").Rows.Cast<DataRow>().ToArray();
        }

        [Fact]
        public void RegisterInsertsTheCountAsReceivedWithTheMainContact()
        {
            FillOrder(2);
            Control<DateEdit>("dateStartDate").DateTime = DateTime.Today.AddDays(1);
            // The period chosen must include tomorrow, because after saving the grid is expected
            // to list both new rows.
            Control<ComboBoxEdit>("cbxSearchDateGubun").SelectedIndex = 1;

            // Yes to the single prompt inserts two rows because the count is 2. Each row gets the
            // received status, the main contact and the logged-in user as registrant.
            Assert.Equal(new[] { "화물정보를 접수시키겠습니까?" }, Click("btnSave", Ui.Press(DialogResult.Yes)));

            DataRow[] pRows = Stored();
            Assert.Equal(2, pRows.Length);
            Assert.All(pRows, pRow =>
            {
                Assert.Equal("접수", pRow["Order_Status"]);
                Assert.Equal("최담당", pRow["Shipping_OfficerName"]);
                Assert.Equal("010-1234-5678", pRow["Shipping_OfficerPhoneNumber"]);
                Assert.Equal("이주문", pRow["RegisterName"]);
                Assert.Equal(450000, pRow["Pay_ChargePrice"]);
                Assert.Equal(DateTime.Today.AddDays(1), pRow["Order_StartDate"]);
                // RegisterDate comes from the clock at save time, so a ten-minute window around
                // now is accepted.
                Assert.InRange((DateTime)pRow["RegisterDate"], DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
            });
            Assert.Equal(2, Orders.RowCount);
        }

        [Fact]
        public void ModifyUpdatesTheFocusedReceivedOrder()
        {
            Db.AddOrder("접수", DateTime.Today, 12500);
            // Only this second order is loaded and edited, so the first must stay as it was.
            int nOrderID = Db.AddOrder("접수", DateTime.Today, 20000, strConsolType: "혼적", strConsolMeter: "3m", strConsolTon: "2톤");
            LoadRow(1);
            Control<TextEdit>("txtItem").Text = "변경된 화물";

            Assert.Equal(new[] { "화물정보를 수정하시겠습니까?" }, Click("btnModify", Ui.Press(DialogResult.Yes)));

            DataRow[] pRows = Stored();
            // The first row keeps its item while the loaded one gains the edited text. Its id,
            // charge and consolidation values must come through the update unchanged.
            Assert.Equal(new object[] { "파렛트 10개", "변경된 화물" }, pRows.Select(pRow => pRow["Order_Item"]));
            Assert.Equal(nOrderID, pRows[1]["OrderID"]);
            Assert.Equal(20000, pRows[1]["Pay_ChargePrice"]);
            Assert.Equal(new object[] { "혼적", "3m", "2톤" }, new[] { "Order_ConsolType", "Order_ConsolMeter", "Order_ConsolTon" }.Select(strField => pRows[1][strField]));
            Assert.Equal("변경된 화물", Orders.GetRowCellValue(1, "Order_Item"));
        }

        [Fact]
        public void CopyInsertsOneReceivedRowUnderTheBossName()
        {
            FillOrder(3);

            // Copy ignores the count of 3 and writes a single row, under a different contact name
            // than save uses and with an empty phone.
            Click("btnCopy", Ui.Press(DialogResult.Yes));

            DataRow pRow = Stored().Single();
            Assert.Equal("접수", pRow["Order_Status"]);
            Assert.Equal("김한빛", pRow["Shipping_OfficerName"]);
            Assert.Equal("", pRow["Shipping_OfficerPhoneNumber"]);
            Assert.Equal("전자부품 20박스", pRow["Order_Item"]);
        }

        [Fact]
        public void CancelMarksTheReceivedOrderCancelled()
        {
            Db.AddOrder("접수", DateTime.Today, 12500);
            LoadRow(0);

            Assert.Equal(new[] { "선택한 화물을 취소하시겠습니까?" }, Click("btnCancel", Ui.Press(DialogResult.Yes)));

            DataRow pRow = Stored().Single();
            Assert.Equal("취소", pRow["Order_Status"]);
            // Only the start is checked: a cancel tag followed by today's short date. Whatever
            // follows is left open.
            Assert.StartsWith("고객취소 : " + DateTime.Today.ToShortDateString(), (string)pRow["Allocation_Memo"]);
            Assert.Equal("취소", Orders.GetRowCellValue(0, "Order_Status"));
        }

        [Fact]
        public void AnsweringNoWritesNothing()
        {
            Db.AddOrder("접수", DateTime.Today, 12500);
            LoadRow(0);
            FillOrder(2);

            foreach (string strButton in new[] { "btnSave", "btnModify", "btnCopy", "btnCancel" })
            {
                // Each button raises exactly one prompt, and answering No must end the action
                // there.
                Assert.Single(Click(strButton, Ui.Press(DialogResult.No)));
            }

            DataRow pRow = Stored().Single();
            Assert.Equal("접수", pRow["Order_Status"]);
            Assert.Equal("파렛트 10개", pRow["Order_Item"]);
        }

        void AssertModifyAndCancelRefused()
        {
            // Both refusals come as the second message, after Yes to the confirmation, so the
            // status check runs only once the user has agreed.
            Assert.Equal("접수상태 오더만 수정할 수 있습니다.\n확인 후 다시 실행해주세요!", Click("btnModify", Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK))[1]);
            Assert.Equal("접수상태의 오더만 시스템으로 취소할 수 있습니다.\n확인 후 다시 실행해주세요!", Click("btnCancel", Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK))[1]);
        }

        [Fact]
        public void ModifyAndCancelRefuseAnOrderNoLongerReceivedOrNoRow()
        {
            int nOrderID = Db.AddOrder("접수", DateTime.Today, 12500);
            // Not searched yet, so the grid has no row.
            FillOrder(1);
            AssertModifyAndCancelRefused();

            LoadRow(0);
            // The stored status changes after the row was loaded, and both buttons must still
            // refuse and leave the item unchanged.
            Db.Rows("UPDATE TBL_GLORY_TMS_Order SET Order_Status = @p0 WHERE OrderID = @p1", "완료", nOrderID);
            Control<TextEdit>("txtItem").Text = "변경된 화물";
            AssertModifyAndCancelRefused();

            DataRow pRow = Stored().Single();
            Assert.Equal("완료", pRow["Order_Status"]);
            Assert.Equal("파렛트 10개", pRow["Order_Item"]);
        }

        [Fact]
        public void AnEmptyResolvedAddressStopsBeforeThePrompt()
        {
            FillOrder(1);
            Control<TextEdit>("txtPriceEndAddress").Text = "";
            foreach (string strButton in new[] { "btnSave", "btnModify", "btnCopy" })
            {
                // Each button shows only this OK message, with no confirmation prompt before it.
                Assert.Equal(new[] { "하차지정보가 없습니다.\n확인 후 다시 실행해주세요!" }, Click(strButton, Ui.Press(DialogResult.OK)));
            }

            // With both addresses blank, only the pickup message appears, so the pickup address is
            // checked first.
            Control<TextEdit>("txtPriceStartAddress").Text = "";
            foreach (string strButton in new[] { "btnSave", "btnModify", "btnCopy" })
            {
                Assert.Equal(new[] { "상차지정보가 없습니다.\n확인 후 다시 실행해주세요!" }, Click(strButton, Ui.Press(DialogResult.OK)));
            }

            Assert.Empty(Stored());
        }

        [Fact]
        public void ABlankChargeInsertsNothingAndShowsTheError()
        {
            FillOrder(1);
            // A blank charge passes the address checks and the prompt, then fails on the write.
            // The error text comes as the second message, and no row is stored.
            Control<TextEdit>("txtPayChargePrice").Text = "";

            Assert.StartsWith("Insert Order Error: ", Click("btnSave", Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK))[1]);
            Assert.StartsWith("Copy Order Error: ", Click("btnCopy", Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK))[1]);
            Assert.Empty(Stored());
        }
    }
}
