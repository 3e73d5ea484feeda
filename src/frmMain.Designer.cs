namespace EVLATEC
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the window's controls, fills their lists and wires their events.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.GridControlOrder = new DevExpress.XtraGrid.GridControl();
            this.GridViewOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtSearchEndAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtSearchStartAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbxSearchOrderStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbxSearchDateGubun = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateSearchTo = new DevExpress.XtraEditors.DateEdit();
            this.dateSearchFrom = new DevExpress.XtraEditors.DateEdit();
            this.btnExcelSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.btnSetConfig = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxConsolTon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxConsolMeter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rdoConsolType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbxStartDateMinute = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxStartDateHour = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxStartDateTimeGubun = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoPayGubun = new DevExpress.XtraEditors.RadioGroup();
            this.txtPayChargePrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtEndY = new DevExpress.XtraEditors.TextEdit();
            this.txtEndX = new DevExpress.XtraEditors.TextEdit();
            this.txtStartY = new DevExpress.XtraEditors.TextEdit();
            this.txtStartX = new DevExpress.XtraEditors.TextEdit();
            this.txtPriceStartAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtPriceEndAddress = new DevExpress.XtraEditors.TextEdit();
            this.cbxCarWeight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtInputStartAddress = new DevExpress.XtraEditors.TextEdit();
            this.cbxCarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtInputEndAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtDistance = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.numOrderCount = new System.Windows.Forms.NumericUpDown();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtItem = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.rdoEndLiftType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbxEndDateMinute = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxEndDateHour = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxEndDateTimeGubun = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEndDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rdoStartLiftType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbxRoundGubun = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnModify = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnHelpYou = new System.Windows.Forms.ToolStripButton();
            this.panelControl2.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnSetConfig, this.btnHelpYou, this.toolStripLabel1, this.btnClose });
            this.btnSetConfig.Text = "설정";
            this.btnSetConfig.Click += new System.EventHandler(this.btnSetConfig_Click);
            this.btnHelpYou.Text = "고객센터";
            this.btnHelpYou.Click += new System.EventHandler(this.btnHelpYou_Click);
            this.toolStripLabel1.Text = "화물 오더 접수";
            this.btnClose.Text = "종료";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // panelControl2
            //
            this.panelControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl14, this.cbxSearchDateGubun, this.dateSearchFrom, this.dateSearchTo, this.labelControl10, this.cbxSearchOrderStatus, this.labelControl7, this.txtSearchStartAddress, this.txtSearchEndAddress, this.btnSearch, this.btnRefresh, this.btnExcelSave });
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Size = new System.Drawing.Size(1264, 44);
            //
            // panelControl1
            //
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBox2, this.groupBox1, this.btnNew, this.btnSave, this.btnModify, this.btnCopy, this.btnCancel });
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Size = new System.Drawing.Size(440, 600);
            //
            // groupBox2
            //
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl22, this.txtInputStartAddress, this.txtPriceStartAddress, this.txtStartX, this.txtStartY, this.labelControl16, this.txtInputEndAddress, this.txtPriceEndAddress, this.txtEndX, this.txtEndY, this.labelControl11, this.cbxCarWeight, this.cbxCarType, this.labelControl2, this.txtDistance, this.txtPrice, this.labelControl24, this.rdoPayGubun, this.labelControl23, this.txtPayChargePrice });
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Size = new System.Drawing.Size(424, 252);
            this.groupBox2.Text = "운송료 조회";
            //
            // groupBox1
            //
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl13, this.txtItem, this.labelControl6, this.rdoConsolType, this.cbxConsolMeter, this.cbxConsolTon, this.labelControl9, this.dateStartDate, this.cbxStartDateTimeGubun, this.cbxStartDateHour, this.cbxStartDateMinute, this.labelControl3, this.rdoStartLiftType, this.labelControl5, this.dateEndDate, this.cbxEndDateTimeGubun, this.cbxEndDateHour, this.cbxEndDateMinute, this.labelControl1, this.rdoEndLiftType, this.labelControl4, this.cbxRoundGubun, this.labelControl12, this.numOrderCount, this.labelControl15 });
            this.groupBox1.Location = new System.Drawing.Point(8, 264);
            this.groupBox1.Size = new System.Drawing.Size(424, 258);
            this.groupBox1.Text = "화물정보";
            //
            // labelControl14
            //
            this.labelControl14.Location = new System.Drawing.Point(10, 14);
            this.labelControl14.Text = "조회기간";
            //
            // cbxSearchDateGubun
            //
            this.cbxSearchDateGubun.Location = new System.Drawing.Point(70, 10);
            this.cbxSearchDateGubun.Size = new System.Drawing.Size(80, 21);
            this.cbxSearchDateGubun.Properties.Items.AddRange(new object[] {"금일", "익일", "전일", "금주", "금월", "전월"});
            this.cbxSearchDateGubun.SelectedIndexChanged += new System.EventHandler(this.cbxSearchDateGubun_SelectedIndexChanged);
            //
            // dateSearchFrom
            //
            this.dateSearchFrom.Location = new System.Drawing.Point(155, 10);
            this.dateSearchFrom.Size = new System.Drawing.Size(110, 21);
            //
            // dateSearchTo
            //
            this.dateSearchTo.Location = new System.Drawing.Point(270, 10);
            this.dateSearchTo.Size = new System.Drawing.Size(110, 21);
            //
            // labelControl10
            //
            this.labelControl10.Location = new System.Drawing.Point(395, 14);
            this.labelControl10.Text = "상태";
            //
            // cbxSearchOrderStatus
            //
            this.cbxSearchOrderStatus.Location = new System.Drawing.Point(430, 10);
            this.cbxSearchOrderStatus.Size = new System.Drawing.Size(90, 21);
            this.cbxSearchOrderStatus.Properties.Items.AddRange(new object[] {"(전체)", "등록", "접수", "대기", "완료", "취소"});
            //
            // labelControl7
            //
            this.labelControl7.Location = new System.Drawing.Point(535, 14);
            this.labelControl7.Text = "상차지/하차지";
            //
            // txtSearchStartAddress
            //
            this.txtSearchStartAddress.Location = new System.Drawing.Point(625, 10);
            this.txtSearchStartAddress.Size = new System.Drawing.Size(140, 21);
            this.txtSearchStartAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchStartAddress_KeyPress);
            //
            // txtSearchEndAddress
            //
            this.txtSearchEndAddress.Location = new System.Drawing.Point(770, 10);
            this.txtSearchEndAddress.Size = new System.Drawing.Size(140, 21);
            this.txtSearchEndAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchEndAddress_KeyPress);
            //
            // btnSearch
            //
            this.btnSearch.Location = new System.Drawing.Point(920, 8);
            this.btnSearch.Size = new System.Drawing.Size(70, 26);
            this.btnSearch.Text = "조회";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // btnRefresh
            //
            this.btnRefresh.Location = new System.Drawing.Point(995, 8);
            this.btnRefresh.Size = new System.Drawing.Size(70, 26);
            this.btnRefresh.Text = "초기화";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            //
            // btnExcelSave
            //
            this.btnExcelSave.Location = new System.Drawing.Point(1070, 8);
            this.btnExcelSave.Size = new System.Drawing.Size(80, 26);
            this.btnExcelSave.Text = "엑셀저장";
            this.btnExcelSave.Click += new System.EventHandler(this.btnExcelSave_Click);
            //
            // labelControl22
            //
            this.labelControl22.Location = new System.Drawing.Point(10, 26);
            this.labelControl22.Text = "상차지";
            //
            // txtInputStartAddress
            //
            this.txtInputStartAddress.Location = new System.Drawing.Point(70, 22);
            this.txtInputStartAddress.Size = new System.Drawing.Size(160, 21);
            this.txtInputStartAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputStartAddress_KeyPress);
            //
            // txtPriceStartAddress
            //
            this.txtPriceStartAddress.Location = new System.Drawing.Point(235, 22);
            this.txtPriceStartAddress.Size = new System.Drawing.Size(180, 21);
            //
            // txtStartX
            //
            this.txtStartX.Location = new System.Drawing.Point(235, 50);
            this.txtStartX.Size = new System.Drawing.Size(88, 21);
            //
            // txtStartY
            //
            this.txtStartY.Location = new System.Drawing.Point(327, 50);
            this.txtStartY.Size = new System.Drawing.Size(88, 21);
            //
            // labelControl16
            //
            this.labelControl16.Location = new System.Drawing.Point(10, 82);
            this.labelControl16.Text = "하차지";
            //
            // txtInputEndAddress
            //
            this.txtInputEndAddress.Location = new System.Drawing.Point(70, 78);
            this.txtInputEndAddress.Size = new System.Drawing.Size(160, 21);
            this.txtInputEndAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputEndAddress_KeyPress);
            //
            // txtPriceEndAddress
            //
            this.txtPriceEndAddress.Location = new System.Drawing.Point(235, 78);
            this.txtPriceEndAddress.Size = new System.Drawing.Size(180, 21);
            //
            // txtEndX
            //
            this.txtEndX.Location = new System.Drawing.Point(235, 106);
            this.txtEndX.Size = new System.Drawing.Size(88, 21);
            //
            // txtEndY
            //
            this.txtEndY.Location = new System.Drawing.Point(327, 106);
            this.txtEndY.Size = new System.Drawing.Size(88, 21);
            //
            // labelControl11
            //
            this.labelControl11.Location = new System.Drawing.Point(10, 138);
            this.labelControl11.Text = "차량";
            //
            // cbxCarWeight
            //
            this.cbxCarWeight.Location = new System.Drawing.Point(70, 134);
            this.cbxCarWeight.Size = new System.Drawing.Size(80, 21);
            this.cbxCarWeight.SelectedIndexChanged += new System.EventHandler(this.cbxCarWeight_SelectedIndexChanged);
            this.cbxCarWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxCarWeight_KeyPress);
            this.cbxCarWeight.Leave += new System.EventHandler(this.cbxCarWeight_Leave);
            //
            // cbxCarType
            //
            this.cbxCarType.Location = new System.Drawing.Point(155, 134);
            this.cbxCarType.Size = new System.Drawing.Size(90, 21);
            this.cbxCarType.Properties.Items.AddRange(new object[] {"카고", "윙바디", "탑차", "냉동탑"});
            this.cbxCarType.SelectedIndexChanged += new System.EventHandler(this.cbxCarType_SelectedIndexChanged);
            this.cbxCarType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxCarType_KeyPress);
            this.cbxCarType.Leave += new System.EventHandler(this.cbxCarType_Leave);
            //
            // labelControl2
            //
            this.labelControl2.Location = new System.Drawing.Point(10, 166);
            this.labelControl2.Text = "거리/운임";
            //
            // txtDistance
            //
            this.txtDistance.Location = new System.Drawing.Point(70, 162);
            this.txtDistance.Size = new System.Drawing.Size(80, 21);
            //
            // txtPrice
            //
            this.txtPrice.Location = new System.Drawing.Point(155, 162);
            this.txtPrice.Size = new System.Drawing.Size(90, 21);
            //
            // labelControl24
            //
            this.labelControl24.Location = new System.Drawing.Point(10, 194);
            this.labelControl24.Text = "결제";
            //
            // rdoPayGubun
            //
            this.rdoPayGubun.Location = new System.Drawing.Point(70, 186);
            this.rdoPayGubun.Size = new System.Drawing.Size(345, 28);
            this.rdoPayGubun.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "인수증"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "선불"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "착불")});
            this.rdoPayGubun.SelectedIndex = 0;
            this.rdoPayGubun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rdoPayGubun_KeyPress);
            //
            // labelControl23
            //
            this.labelControl23.Location = new System.Drawing.Point(10, 224);
            this.labelControl23.Text = "운송료";
            //
            // txtPayChargePrice
            //
            this.txtPayChargePrice.Location = new System.Drawing.Point(70, 220);
            this.txtPayChargePrice.Size = new System.Drawing.Size(120, 21);
            this.txtPayChargePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayChargePrice_KeyPress);
            //
            // labelControl13
            //
            this.labelControl13.Location = new System.Drawing.Point(10, 26);
            this.labelControl13.Text = "화물";
            //
            // txtItem
            //
            this.txtItem.Location = new System.Drawing.Point(70, 22);
            this.txtItem.Size = new System.Drawing.Size(345, 21);
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            //
            // labelControl6
            //
            this.labelControl6.Location = new System.Drawing.Point(10, 54);
            this.labelControl6.Text = "혼적";
            //
            // rdoConsolType
            //
            this.rdoConsolType.Location = new System.Drawing.Point(70, 46);
            this.rdoConsolType.Size = new System.Drawing.Size(130, 28);
            this.rdoConsolType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "독차"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "혼적")});
            this.rdoConsolType.SelectedIndex = 0;
            this.rdoConsolType.SelectedIndexChanged += new System.EventHandler(this.rdoConsolType_SelectedIndexChanged);
            this.rdoConsolType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rdoConsolType_KeyPress);
            //
            // cbxConsolMeter
            //
            this.cbxConsolMeter.Location = new System.Drawing.Point(205, 50);
            this.cbxConsolMeter.Size = new System.Drawing.Size(100, 21);
            this.cbxConsolMeter.Properties.Items.AddRange(new object[] {"(선택)", "1m", "2m", "3m", "4m", "5m", "6m"});
            this.cbxConsolMeter.Enabled = false;
            this.cbxConsolMeter.TabStop = false;
            //
            // cbxConsolTon
            //
            this.cbxConsolTon.Location = new System.Drawing.Point(310, 50);
            this.cbxConsolTon.Size = new System.Drawing.Size(105, 21);
            this.cbxConsolTon.Properties.Items.AddRange(new object[] {"(선택)", "0.5톤", "1톤", "2톤", "3톤", "5톤"});
            this.cbxConsolTon.Enabled = false;
            this.cbxConsolTon.TabStop = false;
            //
            // labelControl9
            //
            this.labelControl9.Location = new System.Drawing.Point(10, 84);
            this.labelControl9.Text = "상차일시";
            //
            // dateStartDate
            //
            this.dateStartDate.Location = new System.Drawing.Point(70, 80);
            this.dateStartDate.Size = new System.Drawing.Size(110, 21);
            this.dateStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dateStartDate_KeyPress);
            //
            // cbxStartDateTimeGubun
            //
            this.cbxStartDateTimeGubun.Location = new System.Drawing.Point(185, 80);
            this.cbxStartDateTimeGubun.Size = new System.Drawing.Size(70, 21);
            this.cbxStartDateTimeGubun.Properties.Items.AddRange(new object[] {"(선택)", "오전", "오후"});
            //
            // cbxStartDateHour
            //
            this.cbxStartDateHour.Location = new System.Drawing.Point(260, 80);
            this.cbxStartDateHour.Size = new System.Drawing.Size(75, 21);
            this.cbxStartDateHour.Properties.Items.AddRange(new object[] {"(선택)", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
            //
            // cbxStartDateMinute
            //
            this.cbxStartDateMinute.Location = new System.Drawing.Point(340, 80);
            this.cbxStartDateMinute.Size = new System.Drawing.Size(75, 21);
            this.cbxStartDateMinute.Properties.Items.AddRange(new object[] {"(선택)", "00", "10", "20", "30", "40", "50"});
            //
            // labelControl3
            //
            this.labelControl3.Location = new System.Drawing.Point(10, 112);
            this.labelControl3.Text = "상차방법";
            //
            // rdoStartLiftType
            //
            this.rdoStartLiftType.Location = new System.Drawing.Point(70, 104);
            this.rdoStartLiftType.Size = new System.Drawing.Size(345, 28);
            this.rdoStartLiftType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "지게차"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "수작업"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "크레인")});
            this.rdoStartLiftType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rdoStartLiftType_KeyPress);
            //
            // labelControl5
            //
            this.labelControl5.Location = new System.Drawing.Point(10, 142);
            this.labelControl5.Text = "하차일시";
            //
            // dateEndDate
            //
            this.dateEndDate.Location = new System.Drawing.Point(70, 138);
            this.dateEndDate.Size = new System.Drawing.Size(110, 21);
            this.dateEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dateEndDate_KeyPress);
            //
            // cbxEndDateTimeGubun
            //
            this.cbxEndDateTimeGubun.Location = new System.Drawing.Point(185, 138);
            this.cbxEndDateTimeGubun.Size = new System.Drawing.Size(70, 21);
            this.cbxEndDateTimeGubun.Properties.Items.AddRange(new object[] {"(선택)", "오전", "오후"});
            //
            // cbxEndDateHour
            //
            this.cbxEndDateHour.Location = new System.Drawing.Point(260, 138);
            this.cbxEndDateHour.Size = new System.Drawing.Size(75, 21);
            this.cbxEndDateHour.Properties.Items.AddRange(new object[] {"(선택)", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
            //
            // cbxEndDateMinute
            //
            this.cbxEndDateMinute.Location = new System.Drawing.Point(340, 138);
            this.cbxEndDateMinute.Size = new System.Drawing.Size(75, 21);
            this.cbxEndDateMinute.Properties.Items.AddRange(new object[] {"(선택)", "00", "10", "20", "30", "40", "50"});
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(10, 170);
            this.labelControl1.Text = "하차방법";
            //
            // rdoEndLiftType
            //
            this.rdoEndLiftType.Location = new System.Drawing.Point(70, 162);
            this.rdoEndLiftType.Size = new System.Drawing.Size(345, 28);
            this.rdoEndLiftType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "지게차"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "수작업"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "크레인")});
            this.rdoEndLiftType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rdoEndLiftType_KeyPress);
            //
            // labelControl4
            //
            this.labelControl4.Location = new System.Drawing.Point(10, 200);
            this.labelControl4.Text = "왕복구분";
            //
            // cbxRoundGubun
            //
            this.cbxRoundGubun.Location = new System.Drawing.Point(70, 196);
            this.cbxRoundGubun.Size = new System.Drawing.Size(100, 21);
            this.cbxRoundGubun.Text = "편도";
            this.cbxRoundGubun.Properties.Items.AddRange(new object[] {"편도", "왕복"});
            //
            // labelControl12
            //
            this.labelControl12.Location = new System.Drawing.Point(10, 228);
            this.labelControl12.Text = "오더수";
            //
            // numOrderCount
            //
            this.numOrderCount.Location = new System.Drawing.Point(70, 224);
            this.numOrderCount.Size = new System.Drawing.Size(60, 21);
            this.numOrderCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // labelControl15
            //
            this.labelControl15.Location = new System.Drawing.Point(135, 228);
            this.labelControl15.Text = "건";
            //
            // btnNew
            //
            this.btnNew.Location = new System.Drawing.Point(8, 530);
            this.btnNew.Size = new System.Drawing.Size(80, 30);
            this.btnNew.Text = "신규";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(92, 530);
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.Text = "접수";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnModify
            //
            this.btnModify.Location = new System.Drawing.Point(176, 530);
            this.btnModify.Size = new System.Drawing.Size(80, 30);
            this.btnModify.Text = "수정";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            //
            // btnCopy
            //
            this.btnCopy.Location = new System.Drawing.Point(260, 530);
            this.btnCopy.Size = new System.Drawing.Size(80, 30);
            this.btnCopy.Text = "복사";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(344, 530);
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // xtraTabControl1
            //
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.xtraTabPage1 });
            //
            // xtraTabPage1
            //
            this.xtraTabPage1.Controls.Add(this.GridControlOrder);
            this.xtraTabPage1.Text = "목록";
            //
            // GridControlOrder
            //
            this.GridControlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlOrder.MainView = this.GridViewOrder;
            //
            // GridViewOrder
            //
            this.GridViewOrder.OptionsView.ShowFooter = true;
            this.GridViewOrder.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewOrder_RowCellStyle);
            this.GridViewOrder.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GridViewOrder_RowClick);
            //
            // frmMain
            //
            this.ClientSize = new System.Drawing.Size(1264, 700);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Text = "화물 오더 관리";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
