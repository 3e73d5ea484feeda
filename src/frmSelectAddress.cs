/*
 * Fills a grid from the address nodes of a search result, then on a double-click or Enter copies
 * the focused row's address, x and y into the three editors the caller passed in and closes with
 * OK. The editors are held by reference, so the caller reads the choice from its own boxes once
 * the dialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;

namespace EVLATEC
{
    /// <summary>
    /// Lists the addresses that a search found and writes the chosen one's address and x/y into
    /// the caller's three boxes. Closing without a choice leaves the boxes as they were.
    /// </summary>
    public class frmSelectAddress : DevExpress.XtraEditors.XtraForm
    {
        private TextEdit m_pAddress;
        private TextEdit m_pX;
        private TextEdit m_pY;
        private DevExpress.XtraGrid.GridControl GridControlAddress;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewAddress;

        /// <summary>
        /// Each node in pList becomes one row, in list order.
        /// </summary>
        public frmSelectAddress(TextEdit pAddress, TextEdit pX, TextEdit pY, XmlNodeList pList)
        {
            InitializeComponent();
            m_pAddress = pAddress;
            m_pX = pX;
            m_pY = pY;

            // The grid's only column, 주소, shows address_name; x and y ride along unseen.
            GridColumnInfo.SetSelectAddressTableGrid(GridViewAddress.Columns);
            // These column names are the field names that SelectAddress reads back, so renaming
            // one here means renaming it there too.
            DataTable pDataTable = new DataTable();
            pDataTable.Columns.Add("주소");
            pDataTable.Columns.Add("x");
            pDataTable.Columns.Add("y");

            foreach (XmlNode pNode in pList)
            {
                // The ?. gives null when a node lacks that child instead of throwing. Rows.Add
                // stores that null as the column default, DBNull, which later writes an empty
                // string.
                pDataTable.Rows.Add(pNode["address_name"]?.InnerText, pNode["x"]?.InnerText, pNode["y"]?.InnerText);
            }

            GridControlAddress.DataSource = pDataTable;
        }

        private void InitializeComponent()
        {
            this.GridControlAddress = new DevExpress.XtraGrid.GridControl();
            this.GridViewAddress = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            //
            // GridControlAddress
            //
            this.GridControlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlAddress.MainView = this.GridViewAddress;
            //
            // GridViewAddress
            //
            this.GridViewAddress.DoubleClick += new System.EventHandler(this.GridViewAddress_DoubleClick);
            //
            // frmSelectAddress
            //
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.GridControlAddress);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "주소 선택";
            this.ResumeLayout(false);
        }

        private void GridViewAddress_DoubleClick(object sender, EventArgs e)
        {
            SelectAddress();
        }

        // Enter chooses the focused row wherever the focus is in the window.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Enter as handled, so nothing else in the window gets it. With
            // no focused row the key is still swallowed, though SelectAddress does nothing.
            if (keyData == Keys.Enter)
            {
                SelectAddress();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SelectAddress()
        {
            // An empty list leaves no focused row, so the boxes stay untouched and the dialog
            // stays open.
            if (GridViewAddress.FocusedRowHandle < 0)
            {
                return;
            }

            // Values come from the bound data row, not the visible cells, so the unshown x and y
            // columns still give theirs.
            m_pAddress.Text = GridViewAddress.GetFocusedRowCellValue("주소").ToString();
            m_pX.Text = GridViewAddress.GetFocusedRowCellValue("x").ToString();
            m_pY.Text = GridViewAddress.GetFocusedRowCellValue("y").ToString();
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
