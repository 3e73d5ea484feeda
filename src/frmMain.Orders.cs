/*
 * Runs the order screen of the main form: it colours grid rows by order status, copies a clicked
 * row into the editor controls, and turns those controls into hand-built SQL that inserts,
 * updates, copies or cancels rows in TBL_GLORY_TMS_Order. Every write handler first checks that
 * both address boxes are filled. It then asks for confirmation, builds its statement in the shared
 * m_strQuery field, and runs it through DBManager. On success it calls btnSearch_Click. Modify and
 * cancel first ask GetOrderStatus for the focused order and proceed only when it returns "접수".
 * Text values go through SqlText and numbers through SqlNumber before they are placed in the SQL.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using static EVLATEC.CommonStatic;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.XtraEditors.Controls;
#endregion

namespace EVLATEC
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        #region GridView RowCellStyle, RowClick
        /// <summary>
        /// Sets per-cell styling while the grid paints: each unselected row gets a fore colour
        /// chosen from its Order_Status text. Selected rows are left alone so the grid's selection
        /// colours still show.
        /// </summary>
        private void GridViewOrder_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            //선택된 Row가 아닌 경우 색 변경
            if (View.IsRowSelected(e.RowHandle) == false)
            {
                // "등록" is tested on its own. It matches none of the values in the chain below, so
                // a "등록" row ends up green. A status that matches no branch keeps the default
                // colour.
                if (View.GetRowCellValue(e.RowHandle, "Order_Status").ToString() == "등록")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
                // "접수", "대기", "완료" and "취소" map to blue, orange, black and red. Only one of these
                // branches can apply to a row.
                if (View.GetRowCellValue(e.RowHandle, "Order_Status").ToString() == "접수")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
                else if (View.GetRowCellValue(e.RowHandle, "Order_Status").ToString() == "대기")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Orange;
                }
                else if (View.GetRowCellValue(e.RowHandle, "Order_Status").ToString() == "완료")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else if (View.GetRowCellValue(e.RowHandle, "Order_Status").ToString() == "취소")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Loads the focused order into the editor controls so the same order can be edited, copied
        /// or cancelled. The selected-row count gates the load, but the values are read from the
        /// focused row, which the grid reports separately.
        /// </summary>
        private void GridViewOrder_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            //Row개수는 선택된 Row개수 0개 이상만
            if(GridViewOrder.SelectedRowsCount>0)
            {
                // The coordinate boxes and the free-input address boxes are cleared rather than
                // filled. Only the txtPrice address boxes carry the row's addresses, and those are
                // the boxes the save, modify and copy handlers check and write.
                txtEndX.Text = string.Empty;
                txtEndY.Text = string.Empty;
                txtInputEndAddress.Text = string.Empty;
                txtInputStartAddress.Text = string.Empty;
                txtItem.Text = GridViewOrder.GetFocusedRowCellValue("Order_Item").ToString();
                txtPayChargePrice.Text = GridViewOrder.GetFocusedRowCellValue("Pay_ChargePrice").ToString();
                txtPriceStartAddress.Text = GridViewOrder.GetFocusedRowCellValue("Order_StartAddress").ToString();
                txtPriceEndAddress.Text = GridViewOrder.GetFocusedRowCellValue("Order_EndAddress").ToString();
                txtStartX.Text = string.Empty;
                txtStartY.Text = string.Empty;
                cbxCarType.Text = GridViewOrder.GetFocusedRowCellValue("Order_CarType").ToString();
                cbxCarWeight.Text = GridViewOrder.GetFocusedRowCellValue("Order_CarWeight").ToString();
                // The radio group is set by index, not by text: "독차" selects index 0 and any other
                // stored value selects index 1.
                rdoConsolType.SelectedIndex = GridViewOrder.GetFocusedRowCellValue("Order_ConsolType").ToString() == "독차" ? 0 : 1;
                cbxConsolMeter.Text = GridViewOrder.GetFocusedRowCellValue("Order_ConsolMeter").ToString();
                cbxConsolTon.Text = GridViewOrder.GetFocusedRowCellValue("Order_ConsolTon").ToString();
                cbxEndDateHour.Text = GridViewOrder.GetFocusedRowCellValue("Order_EndDateHour").ToString();                
                cbxEndDateMinute.Text = GridViewOrder.GetFocusedRowCellValue("Order_EndDateMinute").ToString();
                cbxEndDateTimeGubun.Text = GridViewOrder.GetFocusedRowCellValue("Order_EndDateTimeGubun").ToString();
                rdoEndLiftType.Text = GridViewOrder.GetFocusedRowCellValue("Order_EndLiftType").ToString();
                cbxStartDateHour.Text = GridViewOrder.GetFocusedRowCellValue("Order_StartDateHour").ToString();
                cbxStartDateMinute.Text = GridViewOrder.GetFocusedRowCellValue("Order_StartDateMinute").ToString();
                cbxStartDateTimeGubun.Text = GridViewOrder.GetFocusedRowCellValue("Order_StartDateTimeGubun").ToString();
                rdoStartLiftType.Text = GridViewOrder.GetFocusedRowCellValue("Order_StartLiftType").ToString();
                // The stored dates are parsed and then re-rendered as current-culture short dates.
                // The write handlers later send dateStartDate.Text and dateEndDate.Text to the
                // database as quoted strings in that same format.
                dateStartDate.Text = Convert.ToDateTime(GridViewOrder.GetFocusedRowCellValue("Order_StartDate")).ToShortDateString();
                dateEndDate.Text = Convert.ToDateTime(GridViewOrder.GetFocusedRowCellValue("Order_EndDate")).ToShortDateString();
                // Resets the repeat count so a following save inserts one order unless the user
                // raises it again.
                numOrderCount.Value = 1;
            }
        }
        #endregion

        #region Config Button Click
        /// <summary>
        /// Opens the manager configuration form modally and blocks until it closes. Dispose is
        /// called explicitly because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void btnSetConfig_Click(object sender, EventArgs e)
        {
            frmManagerConfig Config = new frmManagerConfig();
            Config.ShowDialog();
            Config.Dispose();
        }
        #endregion

        #region SetCompanyMan
        /// <summary>
        /// Loads the contacts stored for a customer and copies the main contact's name and phone
        /// number into User, where the save and modify handlers read them.
        /// </summary>
        public void SetCompanyMan(string strCustomerID)
        {
            try
            {
                // The customer ID is quoted and escaped here. The INSERT and UPDATE statements, by
                // contrast, place User.CustomerID in the SQL without quotes.
                m_strQuery = "SELECT * FROM TBL_GLORY_TMS_CustomerMan ";
                m_strQuery = m_strQuery + "WHERE CustomerID = '" + SqlText(strCustomerID) + "' ";
                m_strQuery = m_strQuery + "ORDER BY CustomerID DESC";
                DataTable dtManager = DBManager.GetDataTable(m_strQuery);

                // Every row is scanned and nothing stops the loop early. If several rows have
                // IsMain = "Y", the last one in the returned order wins. If none does, the User
                // officer fields keep whatever they held before.
                for (int i = 0; i < dtManager.Rows.Count; i++)
                {
                    if (dtManager.Rows[i]["IsMain"].ToString() == "Y")
                    {
                        User.CompanyOfficerName = dtManager.Rows[i]["ManName"].ToString();
                        User.CompanyOfficerPhoneNumber = dtManager.Rows[i]["ManPhoneNumber"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is reported but not rethrown, so btnSave_Click goes on with the
                // officer values User already holds.
                MessageBox.Show("Select CustomerMan Error: " + ex.Message, "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Insert,Update,Delete Click
        /// <summary>
        /// Inserts new orders from the editor controls, numOrderCount times, each with status "접수".
        /// An empty start or end address aborts before any prompt appears.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtPriceStartAddress.Text.Length == 0)
            {
                MessageBox.Show("상차지정보가 없습니다.\n확인 후 다시 실행해주세요!", "입력오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (txtPriceEndAddress.Text.Length == 0)
            {
                MessageBox.Show("하차지정보가 없습니다.\n확인 후 다시 실행해주세요!", "입력오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }


            // Nothing is written unless the user confirms. Answering No leaves the form and the
            // database unchanged.
            if (MessageBox.Show("화물정보를 접수시키겠습니까?", "알림", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // This must run before the statement is built, because the officer name and phone
                // in the VALUES list are read from User, which this call refreshes.
                SetCompanyMan(User.CustomerID);

                try
                {
                    // Each pass rebuilds the full statement and runs it separately, so a count of
                    // 3 runs three INSERTs with identical values. The first exception jumps to the
                    // catch, so later passes are not attempted.
                    for (int i = 0; i < Convert.ToInt32(numOrderCount.Value); i++)
                    {
                        // The VALUES list below is positional. Adding, removing or reordering a
                        // column here means editing the value lines in the same order, or values
                        // land in the wrong columns.
                        m_strQuery = "INSERT INTO TBL_GLORY_TMS_Order ";
                        m_strQuery = m_strQuery + "(Shipping_CustomerID,Shipping_BizCompanyName,Shipping_PhoneNumber,Shipping_OfficerName,Shipping_OfficerPhoneNumber,Order_StartAddress,Order_StartAddressFull,Order_EndAddress,Order_EndAddressFull,Order_Status,Order_RegisterGubun,Order_ConsolType,";
                        m_strQuery = m_strQuery + "Order_ConsolMeter,Order_ConsolTon,Order_RoundGubun,Order_Item,Order_Memo,Order_CarWeight,Order_CarType,Order_StartDate,Order_StartDateTimeGubun,Order_StartDateHour,Order_StartDateMinute,";
                        m_strQuery = m_strQuery + "Order_EndDate,Order_EndDateTimeGubun,Order_EndDateHour,Order_EndDateMinute,Order_StartLiftType,Order_EndLiftType,Pay_Gubun,Pay_ChargePrice,Pay_CarryingPrice,Pay_CommissionPrice,";
                        m_strQuery = m_strQuery + "Allocation_DriverID,Allocation_DriverCarNumber,Allocation_DriverName,Allocation_DriverCarWeight,Allocation_DriverCarType,Allocation_DriverPhoneNumber,Allocation_CustomerID,Allocation_CustomerCompanyName,";
                        m_strQuery = m_strQuery + "Allocation_CustomerPhoneNumber,Allocation_CustomerCarNumber,Allocation_Memo,RegisterDepartment,OperateName,RegisterDate,RegisterName) ";
                        m_strQuery = m_strQuery + "VALUES ";
                        m_strQuery = m_strQuery + "(";
                        // The customer ID goes in without quotes, so the column receives a numeric
                        // literal. This only works while the value is numeric text.
                        m_strQuery = m_strQuery + User.CustomerID + ",";
                        m_strQuery = m_strQuery + "'" + SqlText(User.CompanyName) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(User.CompanyPhoneNumber) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(User.CompanyOfficerName) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(User.CompanyOfficerPhoneNumber) + "',";
                        // The same start address text fills both Order_StartAddress and
                        // Order_StartAddressFull. The end address below is written twice in the
                        // same way.
                        m_strQuery = m_strQuery + "'" + SqlText(txtPriceStartAddress.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(txtPriceStartAddress.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(txtPriceEndAddress.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(txtPriceEndAddress.Text) + "',";
                        // New rows always start with status "접수" and register type "OMS". "접수" is
                        // the only status that btnModify_Click and btnCancel_Click accept later.
                        m_strQuery = m_strQuery + "'접수',";
                        m_strQuery = m_strQuery + "'OMS',";
                        m_strQuery = m_strQuery + "'" + SqlText(rdoConsolType.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxConsolMeter.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxConsolTon.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxRoundGubun.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(txtItem.Text.Trim()) + "',";
                        // Order_Memo is always written as an empty string. The form has no memo
                        // input on this path.
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxCarWeight.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxCarType.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(dateStartDate.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxStartDateTimeGubun.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxStartDateHour.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxStartDateMinute.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(dateEndDate.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxEndDateTimeGubun.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxEndDateHour.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(cbxEndDateMinute.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(rdoStartLiftType.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(rdoEndLiftType.Text) + "',";
                        m_strQuery = m_strQuery + "'" + SqlText(rdoPayGubun.Text) + "',";
                        // The charge is formatted by SqlNumber. An empty or non-numeric box throws
                        // inside the try, which shows the insert error instead of running the
                        // statement.
                        m_strQuery = m_strQuery + SqlNumber(txtPayChargePrice.EditValue) + ",";
                        // Pay_CarryingPrice and Pay_CommissionPrice start at 0.
                        m_strQuery = m_strQuery + "0,";
                        m_strQuery = m_strQuery + "0,";
                        // Allocation_DriverID is written as SQL null and the five driver text
                        // columns after it as empty strings. The customer allocation columns are
                        // filled the same way a few lines below.
                        m_strQuery = m_strQuery + "null,";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "null,";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        m_strQuery = m_strQuery + "'" + string.Empty + "',";
                        // The sales-man value fills RegisterDepartment, and OperateName gets an
                        // empty string just before it.
                        m_strQuery = m_strQuery + "'" + SqlText(User.NORVITO_SalesMan) + "',";
                        // RegisterDate comes from the database server's clock, not from the client
                        // machine.
                        m_strQuery = m_strQuery + "GETDATE(),";
                        m_strQuery = m_strQuery + "'" + SqlText(User.Name) + "')";
                        DBManager.ExecuteNonQuery(m_strQuery);
                    }
                }

                catch (Exception ex)
                {
                    // Reaching this message and returning skips the refresh below. Rows from
                    // passes that succeeded before the failure have already been sent.
                    MessageBox.Show("Insert Order Error: " + ex.Message, "알림", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // The search handler is called directly with null EventArgs, so that handler must
                // not read its e argument.
                btnSearch_Click(this, null);                
            }
        }
        /// <summary>
        /// Overwrites the focused order with the editor values, but only while the order's status
        /// is still "접수". The address checks happen before the confirmation prompt.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (txtPriceStartAddress.Text.Length == 0)
            {
                MessageBox.Show("상차지정보가 없습니다.\n확인 후 다시 실행해주세요!", "입력오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (txtPriceEndAddress.Text.Length == 0)
            {
                MessageBox.Show("하차지정보가 없습니다.\n확인 후 다시 실행해주세요!", "입력오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("화물정보를 수정하시겠습니까?", "알림", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The ?. operator passes null to GetOrderStatus when no row is focused, instead of
                // throwing here. That lookup runs after confirmation, so the status is checked as
                // late as possible before the update.
                string strOrderStatus = GetOrderStatus(GridViewOrder.GetFocusedRowCellValue("OrderID")?.ToString());

                // Any status other than "접수", including whatever GetOrderStatus returns for a
                // missing order, blocks the update.
                if (strOrderStatus != "접수")
                {
                    MessageBox.Show("접수상태 오더만 수정할 수 있습니다.\n확인 후 다시 실행해주세요!", "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    m_strQuery = "UPDATE TBL_GLORY_TMS_Order ";
                    m_strQuery = m_strQuery + "SET ";
                    // Unlike save, this path does not call SetCompanyMan, so the shipper and
                    // officer columns take whatever User holds at the moment.
                    m_strQuery = m_strQuery + "Shipping_CustomerID = " + User.CustomerID;
                    m_strQuery = m_strQuery + ",Shipping_BizCompanyName = '" + SqlText(User.CompanyName) + "'";
                    m_strQuery = m_strQuery + ",Shipping_PhoneNumber = '" + SqlText(User.CompanyPhoneNumber) + "'";
                    m_strQuery = m_strQuery + ",Shipping_OfficerName = '" + SqlText(User.CompanyOfficerName) + "'";
                    m_strQuery = m_strQuery + ",Shipping_OfficerPhoneNumber = '" + SqlText(User.CompanyOfficerPhoneNumber) + "'";
                    m_strQuery = m_strQuery + ",Order_StartAddress = '" + SqlText(txtPriceStartAddress.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_StartAddressFull = '" + SqlText(txtPriceStartAddress.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndAddress = '" + SqlText(txtPriceEndAddress.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndAddressFull = '" + SqlText(txtPriceEndAddress.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_ConsolType = '" + SqlText(rdoConsolType.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_ConsolMeter = '" + SqlText(cbxConsolMeter.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_ConsolTon = '" + SqlText(cbxConsolTon.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_RoundGubun = '" + SqlText(cbxRoundGubun.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_Item = '" + SqlText(txtItem.Text.Trim()) + "'";
                    m_strQuery = m_strQuery + ",Order_Memo = '" + string.Empty + "'";
                    m_strQuery = m_strQuery + ",Order_CarWeight = '" + SqlText(cbxCarWeight.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_CarType = '" + SqlText(cbxCarType.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_StartDate = '" + SqlText(dateStartDate.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_StartDateTimeGubun = '" + SqlText(cbxStartDateTimeGubun.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_StartDateHour = '" + SqlText(cbxStartDateHour.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_StartDateMinute = '" + SqlText(cbxStartDateMinute.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndDate = '" + SqlText(dateEndDate.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndDateTimeGubun = '" + SqlText(cbxEndDateTimeGubun.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndDateHour = '" + SqlText(cbxEndDateHour.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndDateMinute = '" + SqlText(cbxEndDateMinute.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_StartLiftType = '" + SqlText(rdoStartLiftType.Text) + "'";
                    m_strQuery = m_strQuery + ",Order_EndLiftType = '" + SqlText(rdoEndLiftType.Text) + "'";
                    m_strQuery = m_strQuery + ",Pay_Gubun = '" + SqlText(rdoPayGubun.Text) + "'";
                    m_strQuery = m_strQuery + ",Pay_ChargePrice = " + SqlNumber(txtPayChargePrice.EditValue);
                    // The key comes from the focused row and is run through SqlNumber, so it
                    // reaches the SQL as an invariant-culture number. Exactly one order is
                    // targeted.
                    m_strQuery = m_strQuery + " WHERE OrderID = " + SqlNumber(GridViewOrder.GetFocusedRowCellValue("OrderID").ToString());

                    // The status columns, allocation columns and RegisterDate are not in the SET
                    // list, so they keep their stored values.
                    DBManager.ExecuteNonQuery(m_strQuery);
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Update Order Error: " + ex.Message, "알림", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                btnSearch_Click(this, null);
            }
        }
        /// <summary>
        /// Inserts one new "접수" order from the current editor values. It does not change the row it
        /// came from and has no status check.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (txtPriceStartAddress.Text.Length == 0)
            {
                MessageBox.Show("상차지정보가 없습니다.\n확인 후 다시 실행해주세요!", "입력오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (txtPriceEndAddress.Text.Length == 0)
            {
                MessageBox.Show("하차지정보가 없습니다.\n확인 후 다시 실행해주세요!", "입력오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }


            // Copy neither calls SetCompanyMan nor uses numOrderCount, so exactly one row is
            // inserted each time.
            if (MessageBox.Show("화물정보를 복사하시겠습니까?", "알림", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    m_strQuery = "INSERT INTO TBL_GLORY_TMS_Order ";
                    m_strQuery = m_strQuery + "(Shipping_CustomerID,Shipping_BizCompanyName,Shipping_PhoneNumber,Shipping_OfficerName,Shipping_OfficerPhoneNumber,Order_StartAddress,Order_StartAddressFull,Order_EndAddress,Order_EndAddressFull,Order_Status,Order_RegisterGubun,Order_ConsolType,";
                    m_strQuery = m_strQuery + "Order_ConsolMeter,Order_ConsolTon,Order_RoundGubun,Order_Item,Order_Memo,Order_CarWeight,Order_CarType,Order_StartDate,Order_StartDateTimeGubun,Order_StartDateHour,Order_StartDateMinute,";
                    m_strQuery = m_strQuery + "Order_EndDate,Order_EndDateTimeGubun,Order_EndDateHour,Order_EndDateMinute,Order_StartLiftType,Order_EndLiftType,Pay_Gubun,Pay_ChargePrice,Pay_CarryingPrice,Pay_CommissionPrice,";
                    m_strQuery = m_strQuery + "Allocation_DriverID,Allocation_DriverCarNumber,Allocation_DriverName,Allocation_DriverCarWeight,Allocation_DriverCarType,Allocation_DriverPhoneNumber,Allocation_CustomerID,Allocation_CustomerCompanyName,";
                    m_strQuery = m_strQuery + "Allocation_CustomerPhoneNumber,Allocation_CustomerCarNumber,Allocation_Memo,RegisterDepartment,OperateName,RegisterDate,RegisterName) ";
                    m_strQuery = m_strQuery + "VALUES ";
                    m_strQuery = m_strQuery + "(";
                    m_strQuery = m_strQuery + User.CustomerID + ",";
                    m_strQuery = m_strQuery + "'" + SqlText(User.CompanyName) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(User.CompanyPhoneNumber) + "',";
                    // Here Shipping_OfficerName takes the company boss name and
                    // Shipping_OfficerPhoneNumber is left empty, where save uses the main
                    // contact's name and phone.
                    m_strQuery = m_strQuery + "'" + SqlText(User.CompanyBossName) + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(txtPriceStartAddress.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(txtPriceStartAddress.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(txtPriceEndAddress.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(txtPriceEndAddress.Text) + "',";
                    m_strQuery = m_strQuery + "'접수',";
                    m_strQuery = m_strQuery + "'OMS',";
                    m_strQuery = m_strQuery + "'" + SqlText(rdoConsolType.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxConsolMeter.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxConsolTon.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxRoundGubun.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(txtItem.Text.Trim()) + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxCarWeight.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxCarType.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(dateStartDate.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxStartDateTimeGubun.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxStartDateHour.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxStartDateMinute.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(dateEndDate.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxEndDateTimeGubun.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxEndDateHour.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(cbxEndDateMinute.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(rdoStartLiftType.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(rdoEndLiftType.Text) + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(rdoPayGubun.Text) + "',";
                    m_strQuery = m_strQuery + SqlNumber(txtPayChargePrice.EditValue) + ",";
                    m_strQuery = m_strQuery + "0,";
                    m_strQuery = m_strQuery + "0,";
                    m_strQuery = m_strQuery + "null,";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "null,";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + string.Empty + "',";
                    m_strQuery = m_strQuery + "'" + SqlText(User.NORVITO_SalesMan) + "',";
                    m_strQuery = m_strQuery + "GETDATE(),";
                    m_strQuery = m_strQuery + "'" + SqlText(User.Name) + "')";

                    DBManager.ExecuteNonQuery(m_strQuery);
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Copy Order Error: " + ex.Message, "알림", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                btnSearch_Click(this, null);
            }
        }
        /// <summary>
        /// Marks the focused order "취소" after confirmation, and only while its status is "접수". No
        /// address validation is done here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("선택한 화물을 취소하시겠습니까?", "알림", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The status is read after the user answers Yes, so a change made in the meantime
                // is still seen.
                string strOrderStatus = GetOrderStatus(GridViewOrder.GetFocusedRowCellValue("OrderID")?.ToString());

                if (strOrderStatus != "접수")
                {
                    MessageBox.Show("접수상태의 오더만 시스템으로 취소할 수 있습니다.\n확인 후 다시 실행해주세요!", "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    m_strQuery = "UPDATE TBL_GLORY_TMS_Order ";
                    m_strQuery = m_strQuery + "SET ";
                    // Only the status and Allocation_Memo are written. Every other column of the
                    // order keeps its value.
                    m_strQuery = m_strQuery + "Order_Status = '취소'";
                    // Any existing Allocation_Memo text is replaced, not appended to. The
                    // timestamp uses the client's current culture and local clock, and it is not
                    // passed through SqlText.
                    m_strQuery = m_strQuery + ",Allocation_Memo = '고객취소 : " + DateTime.Now.ToString() + "'";
                    m_strQuery = m_strQuery + " WHERE OrderID = " + SqlNumber(GridViewOrder.GetFocusedRowCellValue("OrderID").ToString());
                    DBManager.ExecuteNonQuery(m_strQuery);
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Cancel Order Error: " + ex.Message, "알림", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                btnSearch_Click(this, null);
            }
        }
        #endregion

        #region SqlText
        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling each quote: O'Neil becomes
        /// O''Neil. Callers add the surrounding quotes themselves.
        /// </summary>
        private static string SqlText(string strValue)
        {
            // Null stays null. Once concatenated between the two quotes it becomes '' in the SQL,
            // because C# treats a null string as empty when concatenating.
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        /// <summary>
        /// Turns a numeric value or text into a plain number literal for the SQL. The input is read
        /// with the current culture and written with the invariant culture.
        /// </summary>
        private static string SqlNumber(object value)
        {
            // Under a culture whose group separator is a comma, "1,234" parses to 1234 and is
            // written as "1234". Under a culture with a decimal comma, "12,5" becomes "12.5". A
            // null value converts to an empty string, which Convert.ToDecimal rejects with a
            // FormatException that the calling handler catches.
            return Convert.ToDecimal(Convert.ToString(value), CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
