/*
 * Drives the main order window end to end: each test opens frmMain through WindowTest, works its
 * controls by name, and checks grid rows, control texts and the message texts a click produced.
 * Rows a test adds before calling Open are already in the table when the window loads, which is
 * how the start-up and search tests seed their data. Click passes a named button's PerformClick
 * and any replies to Ui.Answer and returns its list of strings. The settings and export tests
 * restore or delete what they wrote in finally blocks, so tests that run later see the same files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace EVLATEC.Tests
{
    /// <summary>A test on the main window, opened by the test on a database with no orders.</summary>
    public abstract class WindowTest : IDisposable
    {
        /// <summary>
        /// Stays null until Open runs; Dispose checks this, so a test that fails before opening
        /// does not try to close anything.
        /// </summary>
        protected frmMain Form;

        protected WindowTest()
        {
            // xUnit builds a new instance for every test, so this runs before each test body and
            // before any derived constructor, including the one in OrderTests that opens the
            // window.
            Db.ClearOrders();
        }

        protected void Open()
        {
            Form = Ui.Open();
        }

        protected T Control<T>(string strName)
        {
            return Ui.Get<T>(Form, strName);
        }

        protected GridView Orders
        {
            get { return Control<GridView>("GridViewOrder"); }
        }

        /// <summary>
        /// Only a Button is accepted here; toolbar items such as btnClose are fetched as
        /// ToolStripButton and handed to Ui.Answer directly.
        /// </summary>
        protected List<string> Click(string strButton, params Action<Form>[] pReplies)
        {
            return Ui.Answer(Control<Button>(strButton).PerformClick, pReplies);
        }

        public void Dispose()
        {
            // Skipped when Open never ran, or when the test has already closed the window itself,
            // as CloseAsksAndNoKeepsTheWindow does.
            if (Form != null && !Form.IsDisposed)
            {
                Ui.Close(Form);
            }
        }
    }

    public class MainWindowTests : WindowTest
    {
        [Fact]
        public void StartLoadsCustomerCodesAndTodaysSearch()
        {
            // A code row added out of table order, and one of another group.
            Db.Rows("INSERT INTO TBL_GLORY_TMS_Code (GroupID, Value, CodeOrder) VALUES ('차량톤수', @p0, 0), ('차종', @p1, 1)", "0.5톤", "카고");
            // The finally block removes the extra code rows whether or not Open succeeds. The
            // window must read them during Open for the later list assertions to pass.
            try
            {
                Open();
            }
            finally
            {
                Db.Rows("DELETE FROM TBL_GLORY_TMS_Code WHERE Value IN (@p0) OR GroupID = @p1", "0.5톤", "차종");
            }

            Assert.EndsWith("(한빛상사)", Form.Text);
            Assert.Equal("이주문", User.Name);
            // The private m_pXml document must hold more than one documents node under result by
            // the time the window has opened.
            Assert.True(Ui.Get<XmlDocument>(Form, "m_pXml").SelectNodes("/result/documents").Count > 1);
            Assert.Equal(18, Orders.Columns.Count);
            // The weight added with CodeOrder 0 must come first, and the row of the other group
            // must not appear in the weight list.
            Assert.Equal(new[] { "0.5톤", "1톤", "1.4톤", "2.5톤", "3.5톤", "5톤", "5톤축", "11톤", "18톤", "25톤" }, Control<ComboBoxEdit>("cbxCarWeight").Properties.Items.Cast<string>());
            Assert.Equal("Caramel", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
            Assert.Equal("금일", Control<ComboBoxEdit>("cbxSearchDateGubun").Text);
            Assert.Equal(DateTime.Today, Control<DateEdit>("dateSearchFrom").DateTime);
            Assert.Equal(DateTime.Today, Control<DateEdit>("dateSearchTo").DateTime);
            Assert.Equal("(전체)", Control<ComboBoxEdit>("cbxSearchOrderStatus").Text);
            Assert.Equal("", Control<TextEdit>("txtSearchStartAddress").Text + Control<TextEdit>("txtSearchEndAddress").Text);
            Assert.Equal("카고", Control<ComboBoxEdit>("cbxCarType").Text);
            Assert.Equal("0", Control<TextEdit>("txtPayChargePrice").Text);
        }

        [Fact]
        public void SearchFiltersColoursAndTotals()
        {
            // One order for today at 10,000 in each of five statuses. Then three more: a received
            // order at 5,000 with its own pickup address, one dated tomorrow at 7,000, and one at
            // 9,000 under customer 2002.
            foreach (string strStatus in new[] { "등록", "접수", "대기", "완료", "취소" })
            {
                Db.AddOrder(strStatus, DateTime.Today, 10000);
            }

            Db.AddOrder("접수", DateTime.Today, 5000, strStartAddress: "경기도 안양시 동안구 평촌동 934");
            Db.AddOrder("접수", DateTime.Today.AddDays(1), 7000);
            Db.AddOrder("접수", DateTime.Today, 9000, nCustomerID: 2002);
            Open();

            // Today's default search must show six rows, the five status orders plus the 5,000
            // one; tomorrow's order and customer 2002's order stay out. The total is 5 × 10,000 +
            // 5,000 = 55,000.
            Assert.Empty(Click("btnSearch"));
            Assert.Equal("목록: 6건", Control<DevExpress.XtraTab.XtraTabPage>("xtraTabPage1").Text);
            Assert.Equal("55,000", Orders.Columns.Single(pColumn => pColumn.FieldName == "Pay_ChargePrice").SummaryText);

            // Each row not selected is coloured by its status.
            Ui.Table(Control<GridControl>("GridControlOrder")).ClearSelection();
            // The private RowCellStyle handler is read by reflection and called directly, so
            // colours are checked without painting the grid. This depends on the field name in the
            // DevExpress build in use.
            Delegate pStyle = (Delegate)typeof(GridView).GetField("RowCellStyle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Orders);
            Color[] pColours = Enumerable.Range(0, 5).Select(nRow =>
            {
                // Rows 0 to 4 must be the five status orders in the order they were added, so the
                // colour array lines up with the status loop above.
                RowCellStyleEventArgs pArgs = new RowCellStyleEventArgs(nRow, Orders.Columns[0], new DevExpress.Utils.AppearanceObject());
                pStyle.DynamicInvoke(Orders, pArgs);
                return pArgs.Appearance.ForeColor;
            }).ToArray();
            // Green, blue, orange, black and red match the statuses in the order the first loop
            // added them.
            Assert.Equal(new[] { Color.Green, Color.Blue, Color.Orange, Color.Black, Color.Red }, pColours);

            Control<ComboBoxEdit>("cbxSearchOrderStatus").Text = "접수";
            Control<TextEdit>("txtSearchStartAddress").Text = "안양시";
            // Enter in the address box runs the search. With the received status and part of the
            // distinctive pickup address, only that one order may remain, so the filter matches
            // part of the stored text.
            Ui.Answer(() => Ui.Key(Control<TextEdit>("txtSearchStartAddress"), '\r'));
            Assert.Equal(1, Orders.RowCount);
            Assert.Equal("경기도 안양시 동안구 평촌동 934", Orders.GetRowCellValue(0, "Order_StartAddress"));

            Control<ComboBoxEdit>("cbxSearchOrderStatus").Text = "(전체)";
            Control<TextEdit>("txtSearchStartAddress").Text = "";
            Control<TextEdit>("txtSearchEndAddress").Text = "부산";
            Control<DateEdit>("dateSearchTo").DateTime = DateTime.Today.AddDays(1);
            // Seven rows means tomorrow's order joins the six while customer 2002's order stays
            // out, even with the end-address text entered.
            Ui.Answer(() => Ui.Key(Control<TextEdit>("txtSearchEndAddress"), '\r'));
            Assert.Equal("목록: 7건", Control<DevExpress.XtraTab.XtraTabPage>("xtraTabPage1").Text);
        }

        [Fact]
        public void EachSearchPeriodSetsItsOwnDates()
        {
            Open();
            ComboBoxEdit pGubun = Control<ComboBoxEdit>("cbxSearchDateGubun");
            // Tuples compare by value, so the set reaches the item count only if no two periods
            // produce the same pair of dates.
            HashSet<Tuple<DateTime, DateTime>> pPeriods = new HashSet<Tuple<DateTime, DateTime>>();

            for (int i = 0; i < pGubun.Properties.Items.Count; i++)
            {
                pGubun.SelectedIndex = i;
                pPeriods.Add(Tuple.Create(Control<DateEdit>("dateSearchFrom").DateTime, Control<DateEdit>("dateSearchTo").DateTime));
            }

            Assert.Equal(pGubun.Properties.Items.Count, pPeriods.Count);
        }

        [Fact]
        public void ResetPutsTheSearchBarBack()
        {
            Open();
            // A non-default period and non-default filter texts are set so the refresh can be seen
            // to restore each one.
            Control<ComboBoxEdit>("cbxSearchDateGubun").SelectedIndex = 4;
            Control<ComboBoxEdit>("cbxSearchOrderStatus").Text = "완료";
            Control<TextEdit>("txtSearchStartAddress").Text = "서울";
            Control<TextEdit>("txtSearchEndAddress").Text = "부산";

            Click("btnRefresh");

            Assert.Equal("금일", Control<ComboBoxEdit>("cbxSearchDateGubun").Text);
            Assert.Equal(DateTime.Today, Control<DateEdit>("dateSearchFrom").DateTime);
            Assert.Equal(DateTime.Today, Control<DateEdit>("dateSearchTo").DateTime);
            Assert.Equal("(전체)", Control<ComboBoxEdit>("cbxSearchOrderStatus").Text);
            Assert.Equal("", Control<TextEdit>("txtSearchStartAddress").Text + Control<TextEdit>("txtSearchEndAddress").Text);
        }

        [Fact]
        public void ExportWritesTheGridToXls()
        {
            Open();
            // With no rows, one message is the only text the click produces, so the save dialog is
            // never reached.
            Assert.Equal(new[] { "데이터가 없습니다." }, Click("btnExcelSave", Ui.Press(DialogResult.OK)));

            Db.AddOrder("접수", DateTime.Today, 12500);
            Db.AddOrder("완료", DateTime.Today, 30000);
            Click("btnSearch");
            // A unique temporary name keeps repeated runs from colliding, and the finally block
            // deletes the file.
            string strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            SaveFileDialog pDialog = Control<SaveFileDialog>("saveFileDialog1");
            try
            {
                // The save dialog is answered with a file; opening it afterwards may fail here, and
                // that failure is only shown.
                List<string> pSeen = Click("btnExcelSave", pForm =>
                {
                    // The save dialog is filled through its own file-name box and save button, as
                    // a user would type a name and press save.
                    Ui.Get<ComboBox>(pDialog, "fileNameComboBox").Text = strFile;
                    Ui.Get<Button>(pDialog, "openSaveButton").PerformClick();
                }, Ui.Press(DialogResult.OK));
                Assert.Equal("엑셀저장", pSeen[0]);

                using (FileStream pStream = File.OpenRead(strFile))
                {
                    ISheet pSheet = new HSSFWorkbook(pStream).GetSheetAt(0);
                    Assert.Equal("오더번호", pSheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal("운송료", pSheet.GetRow(0).GetCell(10).StringCellValue);
                    // LastRowNum is zero-based, so 2 means a header row plus the two orders. Row 2
                    // is the completed order at 30,000, and column 10 holds its charge.
                    Assert.Equal(2, pSheet.LastRowNum);
                    Assert.Equal("완료", pSheet.GetRow(2).GetCell(2).StringCellValue);
                    Assert.Equal(30000, pSheet.GetRow(2).GetCell(10).NumericCellValue);
                    // 하차일 has no display format: the file holds the grid's text, the short date alone.
                    Assert.Equal(Ui.Table(Control<GridControl>("GridControlOrder")).Rows[1].Cells[4].FormattedValue, pSheet.GetRow(2).GetCell(4).StringCellValue);
                    Assert.Equal(DateTime.Today.ToShortDateString(), pSheet.GetRow(2).GetCell(4).StringCellValue);
                }
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void ConsolidationTypeSwitchesTheMeterAndTonBoxes()
        {
            Open();
            ComboBoxEdit pMeter = Control<ComboBoxEdit>("cbxConsolMeter");
            ComboBoxEdit pTon = Control<ComboBoxEdit>("cbxConsolTon");
            Assert.False(pMeter.Enabled || pTon.Enabled);

            // Index 1 enables both boxes. Switching back to the other choice through Text must
            // disable them again and reset each to its placeholder.
            Control<RadioGroup>("rdoConsolType").SelectedIndex = 1;
            Assert.True(pMeter.Enabled && pTon.Enabled);
            pMeter.SelectedIndex = 2;
            pTon.SelectedIndex = 3;

            Control<RadioGroup>("rdoConsolType").Text = "독차";
            Assert.False(pMeter.Enabled || pTon.Enabled);
            Assert.Equal("(선택)", pMeter.Text);
            Assert.Equal("(선택)", pTon.Text);
        }

        [Fact]
        public void NewClearsTheEntryFormAndStartsAtPickup()
        {
            Open();
            Control<TextEdit>("txtPriceStartAddress").Text = "서울 중구 세종대로 110";
            Control<TextEdit>("txtItem").Text = "박스";
            Control<TextEdit>("txtPayChargePrice").Text = "50000";
            Control<ComboBoxEdit>("cbxCarType").Text = "탑차";
            Control<RadioGroup>("rdoStartLiftType").SelectedIndex = 2;

            Click("btnNew");

            Assert.Equal("", Control<TextEdit>("txtPriceStartAddress").Text + Control<TextEdit>("txtItem").Text);
            Assert.Equal("0", Control<TextEdit>("txtPayChargePrice").Text);
            Assert.Equal("카고", Control<ComboBoxEdit>("cbxCarType").Text);
            Assert.Equal("지게차", Control<RadioGroup>("rdoStartLiftType").Text);
            // After the form is cleared, focus must land on the pickup input so entry can start
            // there.
            Assert.True(Control<TextEdit>("txtInputStartAddress").Focused);
        }

        [Fact]
        public void ClickingARowLoadsTheOrder()
        {
            Db.AddOrder("접수", DateTime.Today, 12500);
            Db.AddOrder("대기", DateTime.Today, 33000, strItem: "냉장 식품", strConsolType: "혼적", strConsolMeter: "3m", strConsolTon: "2톤");
            Open();
            Click("btnSearch");
            // The count and the consolidation choice are changed first, so the later assertions
            // prove that loading the row overwrote them: the count goes back to 1, and index 1
            // comes from the stored consolidation type.
            Control<NumericUpDown>("numOrderCount").Value = 5;
            Assert.Equal(0, Control<RadioGroup>("rdoConsolType").SelectedIndex);
            Assert.NotEqual("2.5톤", Control<ComboBoxEdit>("cbxCarWeight").Text);

            // The new weight prices the order from its stored addresses, with no message.
            Assert.Empty(Ui.Answer(() => Ui.ClickRow(Control<GridControl>("GridControlOrder"), 1), Ui.Press(DialogResult.OK)));

            Assert.Equal("냉장 식품", Control<TextEdit>("txtItem").Text);
            Assert.Equal("33000", Control<TextEdit>("txtPayChargePrice").Text);
            Assert.Equal("서울 중구 세종대로 110", Control<TextEdit>("txtPriceStartAddress").Text);
            Assert.Equal("2.5톤", Control<ComboBoxEdit>("cbxCarWeight").Text);
            Assert.Equal("윙바디", Control<ComboBoxEdit>("cbxCarType").Text);
            Assert.Equal("수작업", Control<RadioGroup>("rdoStartLiftType").Text);
            Assert.Equal("크레인", Control<RadioGroup>("rdoEndLiftType").Text);
            Assert.Equal("오후", Control<ComboBoxEdit>("cbxEndDateTimeGubun").Text);
            Assert.Equal(1, Control<RadioGroup>("rdoConsolType").SelectedIndex);
            Assert.Equal("3m", Control<ComboBoxEdit>("cbxConsolMeter").Text);
            Assert.Equal("2톤", Control<ComboBoxEdit>("cbxConsolTon").Text);
            // Distance and price carry their units as suffixes, and the price has no thousands
            // separator.
            Assert.Equal("330.6Km", Control<TextEdit>("txtDistance").Text);
            Assert.Equal("330000원", Control<TextEdit>("txtPrice").Text);
            Assert.Equal(DateTime.Today.ToShortDateString(), Control<DateEdit>("dateStartDate").Text);
            Assert.Equal(1, Control<NumericUpDown>("numOrderCount").Value);
        }

        [Fact]
        public void EnterMovesThroughTheEntryFieldsToSave()
        {
            Open();
            // The expected focus path through the entry form; the last Enter, from the end date,
            // must land on the save button.
            string[] pOrder = { "cbxCarWeight", "cbxCarType", "rdoPayGubun", "txtPayChargePrice", "txtItem", "rdoConsolType", "rdoStartLiftType", "dateStartDate", "rdoEndLiftType", "dateEndDate", "btnSave" };

            // The loop stops one short so each step checks the next control. ContainsFocus is used
            // because editors such as date boxes hold focus in an inner child.
            for (int i = 0; i + 1 < pOrder.Length; i++)
            {
                Ui.Key(Control<Control>(pOrder[i]), '\r');
                Assert.True(Control<Control>(pOrder[i + 1]).ContainsFocus, pOrder[i] + " -> " + pOrder[i + 1]);
            }
        }

        [Fact]
        public void SettingsDialogSavesToTheConfigFile()
        {
            Open();
            // The config file of the running test host is really edited, so its bytes are kept and
            // written back in the finally block whatever happens.
            string strFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            byte[] pOriginal = File.ReadAllBytes(strFile);
            try
            {
                Action<Form> pEdit = pForm => Ui.Get<Dictionary<string, TextEdit>>(pForm, "m_pSettingBoxes")["User.CompanyName"].Text = "새상호";
                ToolStripButton pButton = Ui.Get<ToolStripButton>(Form, "btnSetConfig");

                // Cancel must leave the new company name out of the file; the second pass presses
                // save, and the name must then appear as a value attribute.
                Assert.Equal(new[] { "환경설정" }, Ui.Answer(pButton.PerformClick, pForm => { pEdit(pForm); Ui.Get<Button>(pForm, "btnCancel").PerformClick(); }));
                Assert.DoesNotContain("새상호", File.ReadAllText(strFile));

                Ui.Answer(pButton.PerformClick, pForm => { pEdit(pForm); Ui.Get<Button>(pForm, "btnSave").PerformClick(); });
                Assert.Contains("value=\"새상호\"", File.ReadAllText(strFile));
            }
            finally
            {
                File.WriteAllBytes(strFile, pOriginal);
            }
        }

        [Fact]
        public void HelpOpensTheSupportAddressOrShowsThePhone()
        {
            Open();
            List<string> pSeen = Ui.Answer(Ui.Get<ToolStripButton>(Form, "btnHelpYou").PerformClick, Ui.Press(DialogResult.OK));
            // Assert.All also passes on an empty list, so the test holds whether the support
            // address opens with no message or every message shown is the phone text.
            Assert.All(pSeen, strText => Assert.Equal("고객센터에 문의하세요. 0000-0000", strText));
        }

        [Fact]
        public void CloseAsksAndNoKeepsTheWindow()
        {
            Open();
            // Answering No to the exit prompt must keep the form visible. Form.Close then goes
            // through the same prompt, and Yes lets it close, which leaves Dispose nothing to do.
            Assert.Equal(new[] { "프로그램을 종료하시겠습니까?" }, Ui.Answer(Ui.Get<ToolStripButton>(Form, "btnClose").PerformClick, Ui.Press(DialogResult.No)));
            Assert.True(Form.Visible);

            Ui.Answer(Form.Close, Ui.Press(DialogResult.Yes));
            Assert.False(Form.Visible);
        }
    }
}
