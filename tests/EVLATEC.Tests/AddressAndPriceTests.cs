/*
 * Drives the main window through its address lookups and price fields. It checks what lands in the
 * resolved address, x, y, distance and price boxes, and which windows appear on the way. Each
 * lookup types into an input box and presses Enter inside Ui.Answer, whose replies handle, in
 * order, the windows the key opens. The returned list is compared with the expected titles and
 * messages. The unreachable case runs in a second AppDomain whose config points the services
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace EVLATEC.Tests
{
    /// <summary>The lookups and prices, answered by the web-service stand-in.</summary>
    public class AddressAndPriceTests : WindowTest
    {
        public AddressAndPriceTests()
        {
            Open();
        }

        /// <summary>
        /// Sets the box's text, then sends Enter ('\r') to it. The result is what Ui.Answer reports
        /// seeing, which the single-match test expects to be empty.
        /// </summary>
        List<string> Lookup(string strBox, string strText, params Action<Form>[] pReplies)
        {
            Control<TextEdit>(strBox).Text = strText;
            return Ui.Answer(() => Ui.Key(Control<TextEdit>(strBox), '\r'), pReplies);
        }

        /// <summary>
        /// For "Start" the boxes read are txtPriceStartAddress, txtStartX and txtStartY.
        /// </summary>
        string[] Resolved(string strPlace)
        {
            return new[] { "txtPrice" + strPlace + "Address", "txt" + strPlace + "X", "txt" + strPlace + "Y" }.Select(strBox => Control<TextEdit>(strBox).Text).ToArray();
        }

        [Fact]
        public void PickupWithOneMatchFillsTheResolvedBoxes()
        {
            Assert.Empty(Lookup("txtInputStartAddress", "테헤란로 152"));
            Assert.Equal(new[] { "서울 강남구 테헤란로 152", "127.0364", "37.5000" }, Resolved("Start"));
        }

        [Fact]
        public void PickupWithSeveralMatchesTakesThePickersChoice()
        {
            List<string> pSeen = Lookup("txtInputStartAddress", "경기도 안양시", pForm =>
            {
                DataGridView pTable = Ui.Table(Ui.Get<GridControl>(pForm, "GridControlAddress"));
                Assert.Equal(5, pTable.Rows.Count);
                // The focus must move before the double-click because the dialog reads the focused
                // row, not the clicked one. The fourth row is the Anyang match expected below.
                pTable.CurrentCell = pTable.Rows[3].Cells[0];
                // Calling the table's OnCellDoubleClick for row 3 lets the grid raise the view's
                // DoubleClick, which makes the choice.
                Ui.Raise(pTable, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 3));
            });

            Assert.Equal(new[] { "주소 선택" }, pSeen);
            Assert.Equal(new[] { "경기도 안양시 만안구 안양동 614", "126.9227", "37.4017" }, Resolved("Start"));
        }

        [Fact]
        public void DropOffLookupThenPrices()
        {
            Lookup("txtInputStartAddress", "테헤란로 152");

            Assert.Empty(Lookup("txtInputEndAddress", "신항로 300"));

            Assert.Equal(new[] { "부산 강서구 신항로 300", "128.8050", "35.0810" }, Resolved("End"));
            Assert.Equal("312.2Km", Control<TextEdit>("txtDistance").Text);
            Assert.Equal("260000원", Control<TextEdit>("txtPrice").Text);
        }

        [Fact]
        public void ANewWeightRepricesAtOnceAndANewTypeOnLeaving()
        {
            Lookup("txtInputStartAddress", "테헤란로 152");
            Lookup("txtInputEndAddress", "신항로 300");
            ComboBoxEdit pWeight = Control<ComboBoxEdit>("cbxCarWeight");
            ComboBoxEdit pType = Control<ComboBoxEdit>("cbxCarType");

            // Choosing 5톤 reprices without leaving the box, taking 260000원 to 440000원.
            Ui.Answer(() => pWeight.SelectedIndex = pWeight.Properties.Items.IndexOf("5톤"));
            Assert.Equal("440000원", Control<TextEdit>("txtPrice").Text);

            // Clearing the price first lets the next assert prove that a type change alone does
            // not reprice until OnLeave.
            Control<TextEdit>("txtPrice").Text = "";
            pType.SelectedIndex = 1;
            Assert.Equal("", Control<TextEdit>("txtPrice").Text);
            Ui.Answer(() => Ui.Raise(pType, "OnLeave", EventArgs.Empty));
            Assert.Equal("440000원", Control<TextEdit>("txtPrice").Text);
        }

        [Fact]
        public void LookupAndPriceFailuresShowTheirMessages()
        {
            Action<Form> pOK = Ui.Press(DialogResult.OK);
            Assert.Equal(new[] { "상차지 주소를 입력해 주세요." }, Lookup("txtInputStartAddress", "", pOK));
            Assert.Equal(new[] { "하차지 주소를 입력해 주세요." }, Lookup("txtInputEndAddress", "", pOK));
            Assert.Equal(new[] { "검색된 주소가 없습니다. 확인 후 다시 실행해 주세요." }, Lookup("txtInputStartAddress", "없는동 999", pOK));

            // A weight that the rate table does not have.
            Lookup("txtInputStartAddress", "테헤란로 152");
            Lookup("txtInputEndAddress", "신항로 300");
            ComboBoxEdit pType = Control<ComboBoxEdit>("cbxCarType");
            // 99톤 goes in as free text, so it is not one of the combo's items, and leaving the
            // type box then brings the (1) message.
            Control<ComboBoxEdit>("cbxCarWeight").Text = "99톤";
            pType.SelectedIndex = 2;
            Assert.Equal(new[] { "운송료 정보를 가져오지 못했습니다. 고객센터에 문의해 주세요(1)." }, Ui.Answer(() => Ui.Raise(pType, "OnLeave", EventArgs.Empty), pOK));
        }

        [Fact]
        public void UnreachableServicesShowTheirMessages()
        {
            // A window of a program whose config points both services at a port where none listens.
            string strConfig = Path.GetTempFileName();
            // A temporary copy of this domain's config gets port 9 in place of 18080, and it is
            // deleted afterwards.
            File.WriteAllText(strConfig, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("127.0.0.1:18080", "127.0.0.1:9"));
            // A second AppDomain is needed because the config file is read per domain, so the
            // current domain keeps the working address.
            AppDomain pDomain = AppDomain.CreateDomain("unreachable", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = strConfig });
            try
            {
                // UnreachableServices derives from MarshalByRefObject, so this gives a proxy:
                // Messages runs inside the new domain and only its string array comes back.
                UnreachableServices pRun = (UnreachableServices)pDomain.CreateInstanceAndUnwrap(typeof(UnreachableServices).Assembly.FullName, typeof(UnreachableServices).FullName);
                Assert.Equal(new[] { "주소정보를 가져오지 못했습니다. 고객센터에 문의해 주세요.", "운송료 정보를 가져오지 못했습니다. 고객센터에 문의해 주세요(2)." }, pRun.Messages());
            }
            finally
            {
                AppDomain.Unload(pDomain);
                File.Delete(strConfig);
            }
        }
    }

    public class UnreachableServices : MarshalByRefObject
    {
        public string[] Messages()
        {
            frmMain pForm = Ui.Open();
            try
            {
                Ui.Get<TextEdit>(pForm, "txtInputStartAddress").Text = "테헤란로 152";
                // Both resolved addresses are filled in directly, so the weight change below asks
                // for a price without any lookup succeeding.
                Ui.Get<TextEdit>(pForm, "txtPriceStartAddress").Text = "서울 강남구 테헤란로 152";
                Ui.Get<TextEdit>(pForm, "txtPriceEndAddress").Text = "부산 강서구 신항로 300";
                return Ui.Answer(() =>
                {
                    Ui.Key(Ui.Get<TextEdit>(pForm, "txtInputStartAddress"), '\r');
                    // As in the weight test, a new weight reprices at once, and with the service
                    // unreachable that brings the (2) message.
                    Ui.Get<ComboBoxEdit>(pForm, "cbxCarWeight").SelectedIndex = 6;
                }, Ui.Press(DialogResult.OK)).ToArray();
            }
            finally
            {
                // Closing in finally removes the window even when the lookup or the answers throw.
                Ui.Close(pForm);
            }
        }
    }
}
