// Stand-in for the DevExpress grid (DevExpress.XtraGrid and the DevExpress.Utils and DevExpress.Data
// types it uses): a GridControl that shows its GridView in a Windows Forms DataGridView, with
// column formats and alignment, row colours from RowCellStyle, a footer of column summaries, and
// ExportToXls handed on to NPOI.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }

        public Color ForeColor { get; set; }

        internal DataGridViewContentAlignment Alignment
        {
            get
            {
                switch (Options.UseTextOptions ? TextOptions.HAlignment : HorzAlignment.Default)
                {
                    case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                    case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                    default: return DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class FormatInfo
    {
        public FormatInfo()
        {
            FormatString = string.Empty;
        }

        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        /// <summary>The value as the cell shows it: without a format, through its type's converter, as the DataGridView does (a date at midnight is its short date alone).</summary>
        public string GetDisplayText(object value)
        {
            IFormattable pFormattable = value as IFormattable;
            return FormatType != FormatType.None && pFormattable != null ? pFormattable.ToString(FormatString, null) : value == null ? string.Empty : TypeDescriptor.GetConverter(value).ConvertToString(value);
        }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum }
}

namespace DevExpress.XtraGrid
{
    /// <summary>Shows its main view's rows in a grid, with the view's footer under it.</summary>
    public class GridControl : UserControl
    {
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            MultiSelect = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
        };
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        private GridView m_pMainView;
        private object m_pDataSource;

        public GridControl()
        {
            Controls.Add(Table);
            Controls.Add(Footer);
            Footer.Paint += Footer_Paint;
            Table.ColumnWidthChanged += (sender, e) => Footer.Invalidate();
            Table.Scroll += (sender, e) => Footer.Invalidate();
        }

        public GridView MainView
        {
            get { return m_pMainView; }
            set
            {
                m_pMainView = value;
                m_pMainView.GridControl = this;
                m_pMainView.Populate();
            }
        }

        /// <summary>A DataTable or DataView.</summary>
        public object DataSource
        {
            get { return m_pDataSource; }
            set
            {
                m_pDataSource = value;
                m_pMainView?.Populate();
            }
        }

        private void Footer_Paint(object sender, PaintEventArgs e)
        {
            foreach (DataGridViewColumn pTableColumn in Table.Columns)
            {
                Rectangle pBounds = Table.GetColumnDisplayRectangle(pTableColumn.Index, false);
                if (pBounds.Width > 0)
                {
                    TextRenderer.DrawText(e.Graphics, ((GridColumn)pTableColumn.Tag).SummaryText, Footer.Font, new Rectangle(pBounds.X, 0, pBounds.Width - 4, Footer.Height), Footer.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }

        public string FieldName { get; set; }

        public string DisplayFormat { get; set; }

        /// <summary>The summary over the rows, written with DisplayFormat.</summary>
        public string GetDisplayText(DataView pData)
        {
            decimal dSum = 0;
            foreach (DataRowView pRow in pData)
            {
                if (pRow[FieldName] != DBNull.Value)
                {
                    dSum += Convert.ToDecimal(pRow[FieldName]);
                }
            }

            return string.Format(DisplayFormat, dSum);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public GridColumn()
        {
            Caption = string.Empty;
            FieldName = string.Empty;
            Width = 75;
            AppearanceHeader = new AppearanceObject();
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            Summary = new List<GridSummaryItem>();
        }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public bool Visible { get; set; }

        /// <summary>The place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex { get; set; }

        public int Width { get; set; }

        public AppearanceObject AppearanceHeader { get; private set; }

        public AppearanceObject AppearanceCell { get; private set; }

        public FormatInfo DisplayFormat { get; private set; }

        public List<GridSummaryItem> Summary { get; private set; }

        /// <summary>The text of the column's summaries over the view's rows, as the footer shows it.</summary>
        public string SummaryText
        {
            get { return View == null ? string.Empty : string.Join(" ", Summary.Select(pItem => pItem.GetDisplayText(View.Data))); }
        }

        internal ColumnView View;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView m_pView;

        internal GridColumnCollection(ColumnView pView)
        {
            m_pView = pView;
        }

        /// <summary>The shown columns, in their VisibleIndex order.</summary>
        internal List<GridColumn> Shown
        {
            // A column shows only when Visible is true and VisibleIndex is not negative, and each
            // must be set. In DevExpress the two are tied: setting one updates the other, and a
            // new column starts at -1 rather than 0.
            get { return this.Where(pColumn => pColumn.Visible && pColumn.VisibleIndex >= 0).OrderBy(pColumn => pColumn.VisibleIndex).ToList(); }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = m_pView;
            m_pView.Populate();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The rows of the grid's data source, read by row handle (the row's place) and field name.</summary>
    public abstract class ColumnView : System.ComponentModel.Component
    {
        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }

        public GridControl GridControl { get; set; }

        public int RowCount
        {
            get { return Data.Count; }
        }

        internal DataView Data
        {
            get
            {
                object pSource = GridControl == null ? null : GridControl.DataSource;
                return pSource is DataTable ? ((DataTable)pSource).DefaultView : pSource as DataView ?? new DataView(new DataTable());
            }
        }

        /// <summary>The value of a field of the row, whether a column shows it or not; null for no row.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return rowHandle >= 0 && rowHandle < RowCount ? Data[rowHandle][fieldName] : null;
        }

        /// <summary>Writes the shown columns, captions first, then every row, to an Excel 97 workbook.</summary>
        public void ExportToXls(string filePath)
        {
            List<GridColumn> pColumns = Columns.Shown;
            HSSFWorkbook pBook = new HSSFWorkbook();
            ISheet pSheet = pBook.CreateSheet("Sheet1");
            IRow pHeader = pSheet.CreateRow(0);

            for (int j = 0; j < pColumns.Count; j++)
            {
                pHeader.CreateCell(j).SetCellValue(pColumns[j].Caption);
                if (!AutoWidthExport)
                {
                    pSheet.SetColumnWidth(j, Math.Min(255, pColumns[j].Width / 7 + 1) * 256);
                }
            }

            for (int i = 0; i < RowCount; i++)
            {
                IRow pRow = pSheet.CreateRow(i + 1);
                for (int j = 0; j < pColumns.Count; j++)
                {
                    object pValue = GetRowCellValue(i, pColumns[j].FieldName);
                    if (pValue is int || pValue is long || pValue is decimal || pValue is double)
                    {
                        pRow.CreateCell(j).SetCellValue(Convert.ToDouble(pValue));
                    }
                    else
                    {
                        pRow.CreateCell(j).SetCellValue(pColumns[j].DisplayFormat.GetDisplayText(pValue));
                    }
                }
            }

            using (FileStream pStream = File.Create(filePath))
            {
                pBook.Write(pStream);
            }
        }

        protected abstract bool AutoWidthExport { get; }

        internal abstract void Populate();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public class GridOptionsPrint
    {
        public GridOptionsPrint()
        {
            AutoWidth = true;
        }

        public bool AutoWidth { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
    }

    public class GridView : ColumnView
    {
        private DataGridView m_pTable;

        public GridView()
        {
            OptionsPrint = new GridOptionsPrint();
            OptionsView = new GridOptionsView();
        }

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowClickEventHandler RowClick;

        public event EventHandler DoubleClick;

        public GridOptionsPrint OptionsPrint { get; private set; }

        public GridOptionsView OptionsView { get; private set; }

        /// <summary>The row that has the grid's current cell, or -1.</summary>
        public int FocusedRowHandle
        {
            // With no current cell this stub gives -1, while DevExpress gives
            // GridControl.InvalidRowHandle. Both are negative, so a test for < 0 works against
            // either.
            get { return m_pTable != null && m_pTable.CurrentCell != null ? m_pTable.CurrentCell.RowIndex : -1; }
        }

        public int SelectedRowsCount
        {
            get { return m_pTable == null ? 0 : m_pTable.SelectedRows.Count; }
        }

        public bool IsRowSelected(int rowHandle)
        {
            return m_pTable != null && rowHandle >= 0 && rowHandle < m_pTable.Rows.Count && m_pTable.Rows[rowHandle].Selected;
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        protected override bool AutoWidthExport
        {
            get { return OptionsPrint.AutoWidth; }
        }

        /// <summary>Shows the data source's rows in the shown columns, in their order, formats and alignment.</summary>
        internal override void Populate()
        {
            if (GridControl == null)
            {
                return;
            }

            if (m_pTable != GridControl.Table)
            {
                m_pTable = GridControl.Table;
                m_pTable.CellFormatting += Table_CellFormatting;
                m_pTable.CellMouseClick += (sender, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
                // DoubleClick fires here only for a double-click on a data row. The DevExpress
                // GridView event fires for a double-click anywhere on the view, headers and empty
                // space included.
                m_pTable.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) DoubleClick?.Invoke(this, EventArgs.Empty); };
            }

            m_pTable.DataSource = null;
            m_pTable.Columns.Clear();
            foreach (GridColumn pColumn in Columns.Shown)
            {
                // Columns are made unsortable here, whereas a DevExpress grid sorts on a header
                // click by default. So in this stub a row handle is always the row's index in the
                // bound DataView.
                DataGridViewTextBoxColumn pTableColumn = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = pColumn.FieldName,
                    HeaderText = pColumn.Caption,
                    Width = pColumn.Width,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    Tag = pColumn,
                };
                pTableColumn.HeaderCell.Style.Alignment = pColumn.AppearanceHeader.Alignment;
                pTableColumn.DefaultCellStyle.Alignment = pColumn.AppearanceCell.Alignment;
                if (pColumn.DisplayFormat.FormatType != FormatType.None)
                {
                    pTableColumn.DefaultCellStyle.Format = pColumn.DisplayFormat.FormatString;
                }

                m_pTable.Columns.Add(pTableColumn);
            }

            m_pTable.DataSource = Data;
            GridControl.Footer.Visible = OptionsView.ShowFooter;
            GridControl.Footer.Invalidate();
        }

        private void Table_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || RowCellStyle == null)
            {
                return;
            }

            // The handler gets a fresh, blank appearance, and only its ForeColor is applied. In
            // DevExpress, e.Appearance carries the cell's current appearance.
            RowCellStyleEventArgs pArgs = new RowCellStyleEventArgs(e.RowIndex, (GridColumn)m_pTable.Columns[e.ColumnIndex].Tag, new AppearanceObject());
            RowCellStyle(this, pArgs);
            if (!pArgs.Appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = pArgs.Appearance.ForeColor;
            }
        }
    }
}
