/*
 * Runs the main order window: it searches the current customer's orders into a grid, exports that
 * grid to an Excel file and fills an order entry panel. Pressing Enter in the start or end address
 * box queries the address search service. One match fills the address and coordinate boxes
 * directly, while several are passed to a selection dialog. Once both resolved addresses are
 * present, SetMyPrice sends them with car weight, car type and coordinates to the price service
 * and shows the returned distance and price. Every request shares one XmlDocument and one
 * request/response pair of fields, so each response replaces the previous one, and Load must
 * create the XmlDocument before any lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace EVLATEC
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        // 쿼리저장 string
        private string m_strQuery;
        // TBL_GLORY_TMS_Order에 연결할 DataTable
        private DataTable m_pDataTable;
        // Point
        private Point m_pPoint;
        // XML
        private XmlDocument m_pXml;
        /// <summary>
        /// Created anew for each multi-match lookup and disposed right after its modal dialog
        /// closes, so it holds no live form between lookups.
        /// </summary>
        private frmSelectAddress m_pFormSelectAddress;
        // API AppKey
        private string m_strBaseURL = System.Configuration.ConfigurationManager.AppSettings["AddressSearchURL"];
        /// <summary>
        /// Sent on every address request as the value after the "KakaoAK " prefix of the
        /// Authorization header.
        /// </summary>
        private string m_strAppKEY = "YOUR_KAKAO_REST_API_KEY";
        /// <summary>
        /// Shared by the address lookups, the price lookup and InitDaumAPI; each call overwrites it
        /// with a new request.
        /// </summary>
        HttpWebRequest wReq;
        /// <summary>
        /// Assigned inside each using block, so it holds a disposed response after every call
        /// returns.
        /// </summary>
        HttpWebResponse wRes;
        /// <summary>
        /// Read and cleared in cbxCarWeight_Leave, where it decides whether leaving the weight box
        /// asks for a new price.
        /// </summary>
        private bool isCarWeightChanged = false;
        /// <summary>
        /// Set when the car type selection changes and cleared on leaving the box, so a new price
        /// is requested once per change rather than on every selection step.
        /// </summary>
        private bool isCarTypeChanged = false;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        public DevExpress.XtraEditors.SimpleButton btnSearch;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl GridControlOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewOrder;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtSearchEndAddress;
        private DevExpress.XtraEditors.TextEdit txtSearchStartAddress;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSearchOrderStatus;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSearchDateGubun;
        private DevExpress.XtraEditors.DateEdit dateSearchTo;
        private DevExpress.XtraEditors.DateEdit dateSearchFrom;
        private DevExpress.XtraEditors.SimpleButton btnExcelSave;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.ToolStripButton btnSetConfig;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.ComboBoxEdit cbxConsolTon;
        private DevExpress.XtraEditors.ComboBoxEdit cbxConsolMeter;
        private DevExpress.XtraEditors.RadioGroup rdoConsolType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cbxStartDateMinute;
        private DevExpress.XtraEditors.ComboBoxEdit cbxStartDateHour;
        private DevExpress.XtraEditors.ComboBoxEdit cbxStartDateTimeGubun;
        private DevExpress.XtraEditors.DateEdit dateStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.RadioGroup rdoPayGubun;
        public DevExpress.XtraEditors.TextEdit txtPayChargePrice;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        public DevExpress.XtraEditors.TextEdit txtPrice;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.TextEdit txtEndY;
        public DevExpress.XtraEditors.TextEdit txtEndX;
        public DevExpress.XtraEditors.TextEdit txtStartY;
        public DevExpress.XtraEditors.TextEdit txtStartX;
        public DevExpress.XtraEditors.TextEdit txtPriceStartAddress;
        public DevExpress.XtraEditors.TextEdit txtPriceEndAddress;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCarWeight;
        public DevExpress.XtraEditors.TextEdit txtInputStartAddress;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCarType;
        public DevExpress.XtraEditors.TextEdit txtInputEndAddress;
        public DevExpress.XtraEditors.TextEdit txtDistance;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.NumericUpDown numOrderCount;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtItem;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup rdoEndLiftType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cbxEndDateMinute;
        private DevExpress.XtraEditors.ComboBoxEdit cbxEndDateHour;
        private DevExpress.XtraEditors.ComboBoxEdit cbxEndDateTimeGubun;
        private DevExpress.XtraEditors.DateEdit dateEndDate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.RadioGroup rdoStartLiftType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbxRoundGubun;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.SimpleButton btnModify;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnHelpYou;
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public frmMain()
        {
            // Must run first so every designer control exists before the skin setup and any event
            // handler touches it.
            InitializeComponent();

            // Registers the extra skin set before Load selects a skin by name, so names from that
            // set can resolve.
            DevExpress.UserSkins.BonusSkins.Register();
        }
        #endregion

        #region frmMain_Load
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Clears the entry panel before anything else; it touches only controls, not m_pXml,
            // so it can run before the XmlDocument exists.
            SetInitOrderInfo();
            // Lets pending window messages run between the slower startup steps so the window
            // keeps painting.
            System.Windows.Forms.Application.DoEvents();
            // XML초기화
            m_pXml = new XmlDocument();
            // With no resolver, loading a response cannot fetch external DTDs or entities that the
            // response refers to.
            m_pXml.XmlResolver = null;
            System.Windows.Forms.Application.DoEvents();
            // Daum 주소 API 초기화
            InitDaumAPI();
            // Appends the signed-in company name in parentheses to the existing title.
            this.Text = this.Text + "(" + User.CompanyName + ")";
            // Grid 초기화
            GridColumnInfo.SetOrderListGrid(GridViewOrder.Columns);
            // 차량톤수 초기화
            cbxCarWeight.Properties.Items.Clear();
            // Takes only the code rows in the car-weight group and sorts them by CodeOrder, so the
            // combo lists weights in the configured order rather than in table order.
            var pCarWeightRows = CommonStatic.CodeDataTable.AsEnumerable().Where(tempDataRow => tempDataRow.Field<string>("GroupID") == "차량톤수").OrderBy(tempDataRow => tempDataRow.Field<int>("CodeOrder"));

            foreach (DataRow dr in pCarWeightRows)
            {
                // Adds only the display Value of each row; the combo keeps no link back to the
                // code row.
                cbxCarWeight.Properties.Items.Add(dr.Field<string>("Value"));
            }

            // Applied after the grid and combo setup; this works because the bonus skins were
            // registered in the constructor.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Caramel";
            // Runs last, so the date range and filters are set before the user can press Search.
            initSearch();
        }
        #endregion

        private void initSearch()
        {
            // Setting this period keyword first matters because SetSearchDatePeriod reads the same
            // text to fill both date boxes.
            cbxSearchDateGubun.Text = "금일";
            CommonStatic.SetSearchDatePeriod(dateSearchFrom, dateSearchTo, cbxSearchDateGubun.Text);
            cbxSearchOrderStatus.Text = "(전체)";
            txtSearchEndAddress.Text = string.Empty;
            txtSearchStartAddress.Text = string.Empty;
        }

        /// <summary>
        /// Resets the entry panel to a blank order: text and coordinate boxes emptied, charge set
        /// to zero, car defaults chosen, time boxes on the placeholder item, lift options on their
        /// first item and both dates on today. Used at load and by the New button.
        /// </summary>
        private void SetInitOrderInfo()
        {
            txtDistance.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtEndX.Text = string.Empty;
            txtEndY.Text = string.Empty;
            txtInputEndAddress.Text = string.Empty;
            txtInputStartAddress.Text = string.Empty;
            txtItem.Text = string.Empty;
            // Set through EditValue as a number rather than Text, so any numeric mask on the box
            // sees a real zero.
            txtPayChargePrice.EditValue = 0;
            txtPriceEndAddress.Text = string.Empty;
            txtPriceStartAddress.Text = string.Empty;
            txtStartX.Text = string.Empty;
            txtStartY.Text = string.Empty;
            cbxCarType.Text = "카고";
            cbxCarWeight.Text = "1톤";
            cbxConsolMeter.Text = "(선택)";
            cbxConsolTon.Text = "(선택)";
            cbxEndDateHour.Text = "(선택)";
            cbxEndDateMinute.Text = "(선택)";
            cbxEndDateTimeGubun.Text = "(선택)";
            rdoEndLiftType.SelectedIndex = 0;
            cbxStartDateHour.Text = "(선택)";
            cbxStartDateMinute.Text = "(선택)";
            cbxStartDateTimeGubun.Text = "(선택)";
            rdoStartLiftType.SelectedIndex = 0;
            dateStartDate.Text = DateTime.Today.ToShortDateString();
            dateEndDate.Text = DateTime.Today.ToShortDateString();
        }

        #region btnSearch_Click
        /// <summary>
        /// Builds the search SQL from the filter controls, runs it, binds the result to the grid
        /// and shows the row count on the tab. Any failure, including a date box that cannot be
        /// converted, is caught and reported, and the grid keeps whatever it showed before.
        /// </summary>
        public void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Every search is limited to the signed-in customer; single quotes are doubled so
                // a quote in the ID stays inside the SQL string literal.
                m_strQuery = "SELECT * FROM TBL_GLORY_TMS_Order WHERE Shipping_CustomerID = '" + User.CustomerID.Replace("'", "''") + "' ";

                // The status filter is added only when the combo text does not contain the "all"
                // marker, so "(전체)" returns every status.
                if (cbxSearchOrderStatus.Text.Contains("전체") == false)
                {
                    m_strQuery += "AND Order_Status = '" + cbxSearchOrderStatus.Text.Replace("'", "''") + "' ";
                }

                // Both address filters are always added; with an empty box the pattern becomes
                // '%%', which matches any non-null address.
                m_strQuery += "AND Order_StartAddress LIKE '%" + txtSearchStartAddress.Text.Trim().Replace("'", "''") + "%' ";
                m_strQuery += "AND Order_EndAddress LIKE '%" + txtSearchEndAddress.Text.Trim().Replace("'", "''") + "%' ";
                // The upper bound is the day after the To date and is exclusive, so the whole To
                // day is included; with From and To both on day D, rows from midnight of D up to,
                // but not including, midnight of D+1 match.
                m_strQuery += "AND Order_StartDate >= '" + Convert.ToDateTime(dateSearchFrom.Text).ToShortDateString() + "' AND Order_StartDate < '" + Convert.ToDateTime(dateSearchTo.Text).AddDays(1).ToShortDateString() + "' ";
                m_strQuery += "ORDER BY OrderID ASC";

                // Replaces the previous DataTable, so the grid and the count below always describe
                // the latest search.
                m_pDataTable = CommonStatic.DBManager.GetDataTable(m_strQuery);
                GridControlOrder.DataSource = m_pDataTable;

                // Rows.Count is read from the new table, so the tab reads, for example, "목록: 0건"
                // when nothing matched.
                xtraTabPage1.Text = "목록: " + m_pDataTable.Rows.Count + "건";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Select Order Error: " + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btnExcelSave_Click
        private void btnExcelSave_Click(object sender, EventArgs e)
        {
            // RowCount is the number of visible grid rows, so a search that returned nothing stops
            // here before a dialog opens.
            if (GridViewOrder.RowCount == 0)
            {
                MessageBox.Show("데이터가 없습니다.", "알림");
                return;
            }

            saveFileDialog1.InitialDirectory = "C:\\";
            saveFileDialog1.Title = "엑셀저장";
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.Filter = "XLS(*.xls)|*.xls";
            // Today's short date string follows the current culture, so the suggested file name
            // changes with the regional settings.
            saveFileDialog1.FileName = "오더내역_" + DateTime.Today.ToShortDateString();

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // With automatic width off, the exported columns keep their grid widths instead of
                // being squeezed to page width.
                GridViewOrder.OptionsPrint.AutoWidth = false;
                GridViewOrder.ExportToXls(saveFileDialog1.FileName);

                try
                {
                    // Opens the saved file with whatever program the system associates with .xls;
                    // a failure only shows its message, and the file stays saved.
                    System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region btnRegisterOrder_Click
        private void btnRegisterOrder_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region btnClose_Click
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this button also asks for confirmation.
            this.Close();
        }
        #endregion

        #region frmMain_FormClosing
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes cancels the close, and this covers every way of closing
            // the form.
            if (MessageBox.Show("프로그램을 종료하시겠습니까?", "알림", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region InitDaumAPI
        /// <summary>
        /// Sends one address query with a fixed sample address at startup and loads the reply into
        /// m_pXml; nothing reads the result here. A WebException is swallowed, so an unreachable
        /// service does not stop the form loading, but any other exception, such as an XML parse
        /// error, passes to the caller.
        /// </summary>
        private void InitDaumAPI()
        {
            try
            {
                Uri pUri;
                Application.DoEvents();
                pUri = new Uri(m_strBaseURL + "경기도 안양시");
                wReq = (HttpWebRequest)WebRequest.Create(pUri);
                wReq.Method = "GET";
                // The body is parsed as XML by m_pXml.Load below, so the service reply must be
                // well-formed XML whatever this header says.
                wReq.ContentType = "application/json";
                wReq.Headers.Add("Authorization", "KakaoAK " + m_strAppKEY);

                Application.DoEvents();

                using (wRes = (HttpWebResponse)wReq.GetResponse())
                {
                    Application.DoEvents();
                    Stream resStream = wRes.GetResponseStream();
                    Application.DoEvents();
                    StreamReader sr = new StreamReader(resStream, Encoding.GetEncoding("utf-8"), true);
                    Application.DoEvents();
                    // m_pXml was created in Load just before this call; calling InitDaumAPI any
                    // earlier would hit a null document.
                    m_pXml.Load(sr);
                    Application.DoEvents();
                }
            }
            catch (WebException)
            {
            }
        }
        #endregion

        #region txtInputStartAddress_KeyPress
        /// <summary>
        /// Only Enter starts a lookup. The reply must have a result root with documents children;
        /// their count picks the path: none shows a message, one fills the price address and
        /// coordinates directly, and more than one opens the selection dialog. Only the one-match
        /// and multi-match paths move focus on to the end address box.
        /// </summary>
        private void txtInputStartAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                if (txtInputStartAddress.Text.Length == 0)
                {
                    MessageBox.Show("상차지 주소를 입력해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // 주소정보
                    Uri pUri = new Uri(m_strBaseURL + txtInputStartAddress.Text.Trim());
                    wReq = (HttpWebRequest)WebRequest.Create(pUri);
                    wReq.Method = "GET";
                    wReq.ContentType = "application/json";
                    // Turning off Expect: 100-continue stops the request from waiting for a server
                    // go-ahead first.
                    wReq.ServicePoint.Expect100Continue = false;
                    wReq.CookieContainer = new CookieContainer();
                    wReq.Headers.Add("Authorization", "KakaoAK " + m_strAppKEY);

                    using (wRes = (HttpWebResponse)wReq.GetResponse())
                    {
                        Stream resStream = wRes.GetResponseStream();
                        StreamReader sr = new StreamReader(resStream, Encoding.GetEncoding("utf-8"), true);
                        // Replaces whatever document the previous lookup or price call left in
                        // m_pXml.
                        m_pXml.Load(sr);

                        XmlNodeList pList = m_pXml.SelectNodes("/result/documents");

                        if (pList.Count == 0)
                        {
                            MessageBox.Show("검색된 주소가 없습니다. 확인 후 다시 실행해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning inside the using block still disposes the response, and
                            // focus stays in the start box so the address can be corrected.
                            return;
                        }

                        if (pList.Count == 1)
                        {
                            XmlNode pNode = pList[0];
                            XmlNodeList pListElements = pNode.ChildNodes;

                            // Children are matched by name, so their order in the reply does not
                            // matter; a missing child leaves that box with its old value.
                            for (int i = 0; i < pListElements.Count; i++)
                            {
                                if (pListElements[i].Name == "address_name")
                                {
                                    txtPriceStartAddress.Text = pListElements[i].InnerText;
                                }

                                // x goes to the X box and y to the Y box; SetMyPrice later sends Y
                                // as latitude and X as longitude.
                                if (pListElements[i].Name == "x")
                                {
                                    txtStartX.Text = pListElements[i].InnerText;
                                }

                                if (pListElements[i].Name == "y")
                                {
                                    txtStartY.Text = pListElements[i].InnerText;
                                }
                            }
                        }
                        else if (pList.Count > 1)
                        {
                            // The dialog receives the three target boxes and the full node list,
                            // so any box filling happens inside frmSelectAddress.
                            m_pFormSelectAddress = new frmSelectAddress(txtPriceStartAddress, txtStartX, txtStartY, pList);
                            // Places the dialog to the right of the address box; with the form at
                            // X 100 and the box at X 300, the dialog opens at X 665, while its Y
                            // is fixed at 106 whatever the form's vertical position.
                            m_pPoint.X = this.Location.X + txtPriceStartAddress.Location.X + 265;
                            m_pPoint.Y = 106;
                            m_pFormSelectAddress.Location = m_pPoint;
                            // ShowDialog blocks until the user closes the dialog, so the focus
                            // move below waits for the choice.
                            m_pFormSelectAddress.ShowDialog();
                            m_pFormSelectAddress.Dispose();
                        }

                        txtInputEndAddress.Focus();
                    }
                }
                catch (WebException)
                {
                    // Only network and HTTP failures land here; a reply that is not valid XML
                    // raises a different exception that this handler does not catch.
                    MessageBox.Show("주소정보를 가져오지 못했습니다. 고객센터에 문의해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region txtInputEndAddress_KeyPress
        /// <summary>
        /// Same lookup as the start box, written into the end address and coordinate boxes. The end
        /// path then asks for a price once both sides are resolved.
        /// </summary>
        private void txtInputEndAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                if (txtInputEndAddress.Text.Length == 0)
                {
                    MessageBox.Show("하차지 주소를 입력해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    Uri pUri = new Uri(m_strBaseURL + txtInputEndAddress.Text.Trim());
                    wReq = (HttpWebRequest)WebRequest.Create(pUri);
                    wReq.Method = "GET";
                    wReq.ContentType = "application/json";
                    wReq.ServicePoint.Expect100Continue = false;
                    wReq.CookieContainer = new CookieContainer();
                    wReq.Headers.Add("Authorization", "KakaoAK " + m_strAppKEY);

                    using (wRes = (HttpWebResponse)wReq.GetResponse())
                    {
                        Stream resStream = wRes.GetResponseStream();
                        StreamReader sr = new StreamReader(resStream, Encoding.GetEncoding("utf-8"), true);
                        m_pXml.Load(sr);

                        XmlNodeList pList = m_pXml.SelectNodes("/result/documents");

                        if (pList.Count == 0)
                        {
                            MessageBox.Show("검색된 주소가 없습니다. 확인 후 다시 실행해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (pList.Count == 1)
                        {
                            XmlNode pNode = pList[0];
                            XmlNodeList pListElements = pNode.ChildNodes;

                            for (int i = 0; i < pListElements.Count; i++)
                            {
                                if (pListElements[i].Name == "address_name")
                                {
                                    txtPriceEndAddress.Text = pListElements[i].InnerText;
                                }

                                if (pListElements[i].Name == "x")
                                {
                                    txtEndX.Text = pListElements[i].InnerText;
                                }

                                if (pListElements[i].Name == "y")
                                {
                                    txtEndY.Text = pListElements[i].InnerText;
                                }
                            }
                        }
                        else if (pList.Count > 1)
                        {
                            // The same dialog is used for the end address, now given the end
                            // boxes.
                            m_pFormSelectAddress = new frmSelectAddress(txtPriceEndAddress, txtEndX, txtEndY, pList);
                            m_pPoint.X = this.Location.X + txtPriceEndAddress.Location.X + 265;
                            // Fixed Y of 140 puts this dialog lower than the start dialog's 106,
                            // roughly beside the end box.
                            m_pPoint.Y = 140;
                            m_pFormSelectAddress.Location = m_pPoint;
                            m_pFormSelectAddress.ShowDialog();
                            m_pFormSelectAddress.Dispose();
                        }

                        // A price is requested only when both resolved address boxes have text, so
                        // entering the end address before the start one skips pricing until a
                        // later trigger.
                        if (txtPriceStartAddress.Text.Length > 0 && txtPriceEndAddress.Text.Length > 0)
                        {
                            SetMyPrice();
                        }

                        // Moves focus into the weight box so its Leave handler can run a new price
                        // request when the weight is changed afterwards.
                        cbxCarWeight.Focus();
                    }
                }
                catch (WebException)
                {
                    MessageBox.Show("주소정보를 가져오지 못했습니다. 고객센터에 문의해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region SetMyPrice
        /// <summary>
        /// Asks the price service for distance and price for the current route and vehicle, and
        /// writes the answers into the distance and price boxes. It is called after the end address
        /// resolves and when the car weight or type changes, and it reuses m_pXml and the request
        /// fields, so it replaces the last address reply.
        /// </summary>
        private void SetMyPrice()
        {
            if (txtPriceStartAddress.Text.Length == 0 || txtPriceEndAddress.Text.Length == 0)
            {
                MessageBox.Show("상하차지 주소를 입력해 주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                string strParam;
                Uri pUri;

                // Values are joined into the query string as typed, without URL encoding; the
                // empty string fields are sent as present but blank.
                strParam = "strParamType=REQUEST_PC" +
                             "&strCustomerID=" + User.NORVITO_CustomerID +
                             "&strStartAddress1=" + txtPriceStartAddress.Text +
                             "&strStartAddress2=" + string.Empty +
                             "&strEndAddress1=" + txtPriceEndAddress.Text +
                             "&strEndAddress2=" + string.Empty +
                             "&strCarWeight=" + cbxCarWeight.Text +
                             "&strCarType=" + cbxCarType.Text +
                             "&strStartDate=" + string.Empty +
                             "&strStartTime=" + string.Empty +
                             "&strEndDate=" + string.Empty +
                             "&strEndTime=" + string.Empty +
                             "&strCustomerName=" + string.Empty +
                             "&strCustomerPhoneNumber=" + string.Empty +
                             "&strMemo=" + string.Empty +
                             "&strReqeustPrice=" + string.Empty +
                             "&strStartLat=" + txtStartY.Text +
                             "&strStartLng=" + txtStartX.Text +
                             "&strEndLat=" + txtEndY.Text +
                             "&strEndLng=" + txtEndX.Text;

                // The service URL comes from configuration at each call, so a changed setting
                // takes effect without reopening the form.
                pUri = new Uri(System.Configuration.ConfigurationManager.AppSettings["PriceServiceURL"] + "?" + strParam);
                wReq = (HttpWebRequest)WebRequest.Create(pUri);
                wReq.Method = "GET";
                wReq.ContentType = "application/xml";

                using (wRes = (HttpWebResponse)wReq.GetResponse())
                {
                    Stream resStream = wRes.GetResponseStream();
                    StreamReader sr = new StreamReader(resStream, Encoding.GetEncoding("utf-8"), true);
                    m_pXml.Load(sr);

                    XmlElement pXmlElement = m_pXml.DocumentElement;
                    XmlNodeList pList = pXmlElement.ChildNodes;

                    // The first child of the root element acts as the status; only the exact text
                    // "OK" counts as success.
                    if (pList[0].InnerText == "OK")
                    {
                        // The loop also passes over the status node, but the switch acts only on
                        // the Distance and Price nodes, wherever they fall.
                        for (int i = 0; i < pList.Count; i++)
                        {
                            switch (pList[i].Name)
                            {
                                case "Distance":
                                    // The service value gets a unit suffix, so a reply of 12.5
                                    // shows as "12.5Km"; the box then holds text, not a number.
                                    txtDistance.Text = pList[i].InnerText + "Km";
                                    break;

                                case "Price":
                                    // A Price of 85000 is shown as "85000원", with no thousands
                                    // separators added.
                                    txtPrice.Text = pList[i].InnerText + "원";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The (1) marks a reply that arrived but was not OK, so support can tell
                        // it apart from the network failure marked (2) below.
                        MessageBox.Show("운송료 정보를 가져오지 못했습니다. 고객센터에 문의해 주세요(1).", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (WebException)
            {
                MessageBox.Show("운송료 정보를 가져오지 못했습니다. 고객센터에 문의해 주세요(2).", "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cbxCarWeight_Leave
        private void cbxCarWeight_Leave(object sender, EventArgs e)
        {
            // Repricing happens only when the weight flag is set, so tabbing through the box
            // without a change sends no request.
            if(isCarWeightChanged == true)
            {
                if (txtPriceStartAddress.Text.Length > 0 && txtPriceEndAddress.Text.Length > 0)
                {
                    SetMyPrice();
                }
            }

            // Cleared even when no price was requested, so a later leave without a new change does
            // nothing.
            isCarWeightChanged = false;
        }
        #endregion

        #region cbxCarType_Leave
        private void cbxCarType_Leave(object sender, EventArgs e)
        {
            if (isCarTypeChanged == true)
            {
                // The same address check as SetMyPrice's own guard, repeated here so its warning
                // message never appears on a simple leave.
                if (txtPriceStartAddress.Text.Length > 0 && txtPriceEndAddress.Text.Length > 0)
                {
                    SetMyPrice();
                }
            }

            isCarTypeChanged = false;
        }
        #endregion

        #region cbxCarWeight_SelectedIndexChanged
        private void cbxCarWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Weight changes ask for a new price at once, unlike car type, which waits for the box
            // to lose focus.
            if (txtPriceStartAddress.Text.Length > 0 && txtPriceEndAddress.Text.Length > 0)
            {
                SetMyPrice();
            }
        }
        #endregion

        #region cbxCarType_SelectedIndexChanged
        private void cbxCarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets a flag only, so scrolling through several types triggers a single price request
            // when focus leaves.
            isCarTypeChanged = true;
        }
        #endregion


        #region rdoConsolType_SelectedIndexChanged
        private void rdoConsolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos return to their first item before being enabled or disabled, so a value
            // chosen under the other type is not carried over.
            cbxConsolMeter.SelectedIndex = 0;
            cbxConsolTon.SelectedIndex = 0;
            switch (rdoConsolType.SelectedIndex)
            {
                // Index 0 disables both consolidation combos and removes them from the tab order;
                // index 1 enables both.
                case 0:
                    cbxConsolMeter.Enabled = false;
                    cbxConsolMeter.TabStop = false;
                    cbxConsolTon.Enabled = false;
                    cbxConsolTon.TabStop = false;
                    break;

                // Any other index falls through the switch and leaves the enabled state as it was,
                // after the reset above.
                case 1:
                    cbxConsolMeter.Enabled = true;
                    cbxConsolMeter.TabStop = true;
                    cbxConsolTon.Enabled = true;
                    cbxConsolTon.TabStop = true;
                    break;
            }
        }
        #endregion

        #region btnNew_Click
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Reuses the load-time reset, then puts the cursor in the start address box, where the
            // entry flow begins.
            SetInitOrderInfo();
            txtInputStartAddress.Focus();
        }

        #endregion
    }
}
