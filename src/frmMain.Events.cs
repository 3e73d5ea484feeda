/*
 * Event handlers for the main form's search and order-entry panel, plus an order-status lookup.
 * GetOrderStatus queries the order table through CommonStatic.DBManager and leaves its query text
 * and result table in the form's shared m_strQuery and m_pDataTable fields, so code that reads
 * those fields later sees the last lookup. Enter in either address box runs the search, and Enter
 * in each order field moves focus to the next field, ending on the save button. Dispose releases
 * the designer's component container.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Diagnostics;

namespace EVLATEC
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the Order_Status of the single row matching strOrderID, or null when there are
        /// no matches, more than one match, or a query error; an error is also shown to the user in
        /// a message box.
        /// </summary>
        string GetOrderStatus(string strOrderID)
        {
            try
            {
                // A null ID is treated as empty, and each single quote is doubled so the value
                // stays inside the SQL string literal; for example O'1 becomes 'O''1'.
                m_strQuery = "SELECT * FROM TBL_GLORY_TMS_Order WHERE OrderID = '" + (strOrderID ?? "").Replace("'", "''") + "'";
                m_pDataTable = CommonStatic.DBManager.GetDataTable(m_strQuery);

                // Because exactly one row is required, a duplicated OrderID yields null rather
                // than one of the rows.
                if (m_pDataTable.Rows.Count == 1)
                {
                    return m_pDataTable.Rows[0]["Order_Status"].ToString();
                }
            }
            catch (Exception Excep)
            {
                MessageBox.Show("Select Order Status Error: " + Excep.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return null;
        }

        //------------------------------------------------------------------------------------------
        //
        //                이벤트 함수
        //
        //------------------------------------------------------------------------------------------

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh only re-runs the search setup in initSearch.
            initSearch();
        }
        
       
        private void cbxSearchDateGubun_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes the from and to date pickers from the selected period text each time the
            // period selection changes.
            CommonStatic.SetSearchDatePeriod(dateSearchFrom, dateSearchTo, cbxSearchDateGubun.Text);
        }

        private void txtSearchStartAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The search handler gets this form as sender and a null EventArgs.
            if( e.KeyChar == Convert.ToChar(Keys.Enter) )
            {
                btnSearch_Click(this, null);
            }
        }


        private void txtSearchEndAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                btnSearch_Click(this, null);
            }
        }


        /// <summary>
        /// Enter moves focus in a fixed order: car weight, car type, pay type, charge price, item,
        /// consol type, start lift type, start date, end lift type, end date, then the save button.
        /// e.Handled is never set, so the Enter key still reaches the current control.
        /// </summary>
        private void cbxCarWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                cbxCarType.Focus();
            }
        }

        private void cbxCarType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                rdoPayGubun.Focus();
            }
        }

        private void rdoPayGubun_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                txtPayChargePrice.Focus();
            }
        }

        private void txtPayChargePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                txtItem.Focus();
            }
        }

        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                rdoConsolType.Focus();
            }
        }

        private void rdoConsolType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                rdoStartLiftType.Focus();
            }
        }

        private void rdoStartLiftType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                dateStartDate.Focus();
            }
        }

        private void dateStartDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                rdoEndLiftType.Focus();
            }
        }

        private void rdoEndLiftType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                dateEndDate.Focus();
            }
        }

        private void dateEndDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                btnSave.Focus();
            }
        }


        private void btnHelpYou_Click(object sender, EventArgs e)
        {
            try
            {
                // If the process cannot be started, the catch shows a contact message so the
                // exception does not escape the click handler.
                System.Diagnostics.Process.Start("http://support.example");
            }
            catch
            {
                MessageBox.Show("고객센터에 문의하세요. 0000-0000");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not on the
            // finalizer path, and the base form is disposed afterwards in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
