/*
 * Builds and configures DevExpress XtraGrid columns for the program's grids. Each Set...Grid
 * method appends a fixed list of columns to a caller's GridColumnCollection. It gets them from the
 * factory methods, which create a GridColumn with caption, bound field, visibility, VisibleIndex,
 * width, header and cell alignment and display format. GetNonVisibleColumn adds a hidden bound
 * column, and GetVisibleColumnWithSummary adds a Sum summary. SetGridColumnConfigure only changes
 * columns already in a collection, so it has an effect only after columns have been added. The
 * class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.Data;

namespace EVLATEC
{
    /// <summary>
    /// Static helper with no fields, so each call works only on the values and collection passed to
    /// it.
    /// </summary>
    static class GridColumnInfo
    {
        /// <summary>
        /// Applies saved column positions and widths. For each column in the grid, it scans the
        /// config entries in order and copies VisibleIndex and Width from the first entry whose
        /// first part equals the column's FieldName. For example, "OrderStatus,2,60|CarWeight,3,80"
        /// sets OrderStatus to index 2 and width 60, and CarWeight to index 3 and width 80. All
        /// other columns are left as they were. A null strConfig throws NullReferenceException at
        /// the Split call.
        /// </summary>
        public static void SetGridColumnConfigure(GridColumnCollection pGridColumnCollection, string strConfig)
        {
            // Each '|'-separated entry is read as FieldName,VisibleIndex,Width. A trailing '|'
            // yields an empty last entry, which matches no column that has a non-empty FieldName.
            string[] columnArray = strConfig.Split('|');

            // The outer loop runs over the grid's columns, so entries naming fields the grid does
            // not have are never applied.
            foreach (GridColumn fieldColumn in pGridColumnCollection)
            {
                for (int i = 0; i < columnArray.Length; i++)
                {
                    // There is no length check. An entry whose name matches but which has fewer
                    // than three parts throws IndexOutOfRangeException when property[1] or
                    // property[2] is read.
                    string[] property = columnArray[i].Split(',');

                    // The comparison is ordinal and case-sensitive. The search restarts for every
                    // column, so two columns bound to the same field both take the first matching
                    // entry and end up with the same VisibleIndex and Width. SetOrderGrid and
                    // SetOrderHistoryGrid each have two RegisterDate columns.
                    if (property[0] == fieldColumn.FieldName)
                    {
                        // Convert.ToInt32 throws FormatException for non-numeric text and
                        // OverflowException outside the Int32 range; spaces around the number are
                        // accepted. A stored -1 is the same index GetNonVisibleColumn gives hidden
                        // columns.
                        fieldColumn.VisibleIndex = System.Convert.ToInt32(property[1]);
                        fieldColumn.Width = System.Convert.ToInt32(property[2]);
                        // Stops at the first match, so a later entry for the same field name is
                        // never read.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a shown column with a centered header and a caller-chosen cell alignment. It is
        /// not added to any collection; the caller adds the returned column. Callers in this class
        /// pair FormatType.None with an empty FormatString, and DateTime or Numeric with a pattern.
        /// </summary>
        public static GridColumn GetVisibleColumn(int VisibleIndex, int Width, string Caption, string FieldName, DevExpress.Utils.HorzAlignment TextHAlignment, FormatType pFormatType, string FormatString)
        {
            GridColumn pColumn = new GridColumn();
            pColumn.Caption = Caption;
            pColumn.FieldName = FieldName;
            pColumn.Visible = true;
            pColumn.VisibleIndex = VisibleIndex;
            pColumn.Width = Width;

            // UseTextOptions must be on for the appearance to use its TextOptions. Without it, the
            // HAlignment set on the next line would not be applied and the default alignment would
            // show.
            pColumn.AppearanceHeader.Options.UseTextOptions = true;
            pColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            pColumn.AppearanceCell.Options.UseTextOptions = true;
            pColumn.AppearanceCell.TextOptions.HAlignment = TextHAlignment;

            // FormatType decides how FormatString is read. With DateTime and "MM-dd", a timestamp
            // on 15 March shows as 03-15. With Numeric and "N0", 12345.6 shows as 12,346 in a
            // culture that groups with commas.
            pColumn.DisplayFormat.FormatType = pFormatType;
            pColumn.DisplayFormat.FormatString = FormatString;

            return pColumn;
        }

        /// <summary>
        /// Same as the seven-argument overload, except the header alignment comes from the caller
        /// instead of being fixed to Center. The two overloads are told apart by their parameter
        /// count, seven against eight.
        /// </summary>
        public static GridColumn GetVisibleColumn(int VisibleIndex, int Width, string Caption, string FieldName, DevExpress.Utils.HorzAlignment HeaderHAlignment, DevExpress.Utils.HorzAlignment TextHAlignment, FormatType pFormatType, string FormatString)
        {
            GridColumn pColumn = new GridColumn();
            pColumn.Caption = Caption;
            pColumn.FieldName = FieldName;
            pColumn.Visible = true;
            pColumn.VisibleIndex = VisibleIndex;
            pColumn.Width = Width;

            pColumn.AppearanceHeader.Options.UseTextOptions = true;
            pColumn.AppearanceHeader.TextOptions.HAlignment = HeaderHAlignment;

            pColumn.AppearanceCell.Options.UseTextOptions = true;
            pColumn.AppearanceCell.TextOptions.HAlignment = TextHAlignment;

            pColumn.DisplayFormat.FormatType = pFormatType;
            pColumn.DisplayFormat.FormatString = FormatString;

            return pColumn;
        }

        /// <summary>
        /// Creates a column bound to FieldName but hidden: Visible is false and VisibleIndex is -1.
        /// It has no caption, width, alignment or format, since none is shown.
        /// </summary>
        public static GridColumn GetNonVisibleColumn(string FieldName)
        {
            GridColumn pColumn = new GridColumn();
            pColumn.FieldName = FieldName;
            pColumn.Visible = false;
            pColumn.VisibleIndex = -1;

            return pColumn;
        }

        /// <summary>
        /// Builds the same column as the seven-argument GetVisibleColumn, then attaches a Sum
        /// summary over the same FieldName.
        /// </summary>
        public static GridColumn GetVisibleColumnWithSummary(int VisibleIndex, int Width, string Caption, string FieldName, DevExpress.Utils.HorzAlignment TextHAlignment, FormatType pFormatType, string FormatString)
        {
            GridColumn pColumn = new GridColumn();
            pColumn.Caption = Caption;
            pColumn.FieldName = FieldName;
            pColumn.Visible = true;
            pColumn.VisibleIndex = VisibleIndex;
            pColumn.Width = Width;

            pColumn.AppearanceHeader.Options.UseTextOptions = true;
            pColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            pColumn.AppearanceCell.Options.UseTextOptions = true;
            pColumn.AppearanceCell.TextOptions.HAlignment = TextHAlignment;

            pColumn.DisplayFormat.FormatType = pFormatType;
            pColumn.DisplayFormat.FormatString = FormatString;

            // The summary has its own format, separate from the cell DisplayFormat. "{0:#,#}"
            // groups thousands with no decimals, so 1234567 shows as 1,234,567; with these custom
            // '#' digits, a total of 0 renders as empty text.
            pColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
               {    new DevExpress.XtraGrid.GridColumnSummaryItem(
                        SummaryItemType.Sum,
                        FieldName,
                        "{0:#,#}")
               });

            return pColumn;
        }

        /// <summary>
        /// Appends eight columns to whatever the collection already holds; nothing is cleared, so a
        /// second call adds a second set. Index 4 is not used, so CarWeight at 3 is followed
        /// directly by StartSido at 5 in display order.
        /// </summary>
        public static void SetOrderGrid(GridColumnCollection pGridColumns)
        {
            // Both this column and the next bind RegisterDate and differ only in format string, so
            // one value is shown twice, as a date (MM-dd) and as a time (HH:mm).
            pGridColumns.Add(GetVisibleColumn(0, 48, "등록일", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "MM-dd"));
            pGridColumns.Add(GetVisibleColumn(1, 48, "시간", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "HH:mm"));
            pGridColumns.Add(GetVisibleColumn(2, 48, "상태", "OrderStatus", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 48, "톤수", "CarWeight", HorzAlignment.Center, FormatType.None, ""));

            // The route columns are left-aligned text with no format, while AutoPrice below is
            // right-aligned and rounded to whole numbers by N0.
            pGridColumns.Add(GetVisibleColumn(5, 98, "출발", "StartSido", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 98, "도착", "EndSido", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(7, 58, "권장운임", "AutoPrice", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(8, 100, "접수경로", "CustomerDomain", HorzAlignment.Near, FormatType.None, ""));
        }

        /// <summary>
        /// Sixteen columns with consecutive indexes 0 to 15. RegisterDate again appears twice, here
        /// as a full yyyy-MM-dd date beside HH:mm.
        /// </summary>
        public static void SetOrderHistoryGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 100, "등록일", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "yyyy-MM-dd"));
            pGridColumns.Add(GetVisibleColumn(1, 80, "등록시간", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "HH:mm"));
            pGridColumns.Add(GetVisibleColumn(2, 80, "상태", "OrderStatus", HorzAlignment.Center, FormatType.None, ""));

            // StartDate and EndDate use FormatType.None, so they display however the bound value
            // converts to text rather than through a date pattern.
            pGridColumns.Add(GetVisibleColumn(3, 150, "상차일시", "StartDate", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(4, 150, "하차일시", "EndDate", HorzAlignment.Center, FormatType.None, ""));
            
            pGridColumns.Add(GetVisibleColumn(5, 120, "고객명", "CustomerName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 120, "연락처", "CustomerPhoneNumber", HorzAlignment.Center, FormatType.None, ""));


            pGridColumns.Add(GetVisibleColumn(7, 180, "상차주소", "StartAddress", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(8, 180, "하차주소", "EndAddress", HorzAlignment.Near, FormatType.None, ""));

            // Distance is right-aligned like the price columns but has no format, so no digit
            // grouping or rounding is applied.
            pGridColumns.Add(GetVisibleColumn(9, 80, "거리(Km)", "Distance", HorzAlignment.Far, FormatType.None, ""));


            pGridColumns.Add(GetVisibleColumn(10, 100, "톤수", "CarWeight", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(11, 100, "차종", "CarType", HorzAlignment.Center, FormatType.None, ""));
            // Both price columns use N0, so amounts show as whole numbers with group separators.
            pGridColumns.Add(GetVisibleColumn(12, 100, "권장운임(원)", "AutoPrice", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(13, 100, "희망운임(원)", "RequestPrice", HorzAlignment.Far, FormatType.Numeric, "N0"));


            pGridColumns.Add(GetVisibleColumn(14, 150, "접수경로", "CustomerDomain", HorzAlignment.Near, FormatType.None, ""));

            pGridColumns.Add(GetVisibleColumn(15, 200, "배송메모", "Memo", HorzAlignment.Near, FormatType.None, ""));
        }

        /// <summary>
        /// Each column's FieldName is the same text as its caption, so the bound data source must
        /// expose columns with exactly these Korean names for the cells to show data. All fourteen
        /// columns are right-aligned and formatted N0.
        /// </summary>
        public static void SetDistancePriceTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 85, "운송거리", "운송거리", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(1, 82, "오토바이", "오토바이", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(2, 82, "다마스", "다마스", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(3, 82, "라보", "라보", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(4, 82, "1톤", "1톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(5, 82, "1.4톤", "1.4톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(6, 82, "2.5톤", "2.5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(7, 82, "3.5톤", "3.5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(8, 82, "5톤", "5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(9, 82, "5톤축", "5톤축", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(10, 82, "11톤", "11톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(11, 82, "18톤", "18톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(12, 82, "25톤", "25톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(13, 90, "츄레라", "츄레라", HorzAlignment.Far, FormatType.Numeric, "N0"));
        }

        /// <summary>
        /// Uses the same vehicle columns, widths and formats as SetDistancePriceTableGrid. Only the
        /// first column differs: it is a centered text key with no format instead of a numeric N0
        /// column.
        /// </summary>
        public static void SetCarTypePriceTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 85, "차종", "차종", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 82, "오토바이", "오토바이", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(2, 82, "다마스", "다마스", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(3, 82, "라보", "라보", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(4, 82, "1톤", "1톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(5, 82, "1.4톤", "1.4톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(6, 82, "2.5톤", "2.5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(7, 82, "3.5톤", "3.5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(8, 82, "5톤", "5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(9, 82, "5톤축", "5톤축", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(10, 82, "11톤", "11톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(11, 82, "18톤", "18톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(12, 82, "25톤", "25톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(13, 90, "츄레라", "츄레라", HorzAlignment.Far, FormatType.Numeric, "N0"));
        }

        /// <summary>
        /// Two left-aligned text key columns, then thirteen right-aligned N0 price columns at the
        /// narrower width 70, for fifteen columns at indexes 0 to 14.
        /// </summary>
        public static void SetAddressPriceTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 125, "상차지", "상차지", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 125, "하차지", "하차지", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 70, "오토바이", "오토바이", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(3, 70, "다마스", "다마스", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(4, 70, "라보", "라보", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(5, 70, "1톤", "1톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(6, 70, "1.4톤", "1.4톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(7, 70, "2.5톤", "2.5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(8, 70, "3.5톤", "3.5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));          
            pGridColumns.Add(GetVisibleColumn(9, 70, "5톤", "5톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(10, 70, "5톤축", "5톤축", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(11, 70, "11톤", "11톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(12, 70, "18톤", "18톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(13, 70, "25톤", "25톤", HorzAlignment.Far, FormatType.Numeric, "N0"));
            pGridColumns.Add(GetVisibleColumn(14, 70, "츄레라", "츄레라", HorzAlignment.Far, FormatType.Numeric, "N0"));     
        }

        /// <summary>
        /// A single 420-wide, left-aligned column whose caption and field share the same name.
        /// </summary>
        public static void SetSelectAddressTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 420, "주소", "주소", HorzAlignment.Near, FormatType.None, ""));
        }

        /// <summary>
        /// The ratio column uses N0, so a fractional ratio is rounded on display, for example 12.6
        /// shows as 13; the bound value itself is unchanged.
        /// </summary>
        public static void SetLocationDistanceTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 125, "상차지", "상차지", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 125, "하차지", "하차지", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 125, "조정비율", "조정비율", HorzAlignment.Far, FormatType.Numeric, "N0"));         
        }

        /// <summary>
        /// Eleven columns, all 150 wide and all FormatType.None, so the numeric columns display
        /// without N0 grouping or rounding. It has fewer vehicle columns than the other price
        /// grids.
        /// </summary>
        public static void SetNationalPriceTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 150, "지역", "지역", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 150, "도착지", "도착지", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 150, "거리", "거리", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 150, "1톤", "1톤", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(4, 150, "2.5톤", "2.5톤", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(5, 150, "5톤", "5톤", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 150, "5톤축", "5톤축", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(7, 150, "11톤", "11톤", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(8, 150, "18톤", "18톤", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(9, 150, "25톤", "25톤", HorzAlignment.Far, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(10, 150, "츄레라", "츄레라", HorzAlignment.Far, FormatType.None, ""));
        }

        /// <summary>
        /// Two centered columns; RowID is displayed under a caption rather than hidden.
        /// </summary>
        public static void SetDepartmentTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 100, "관리번호", "RowID", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 200, "부서명", "Name", HorzAlignment.Center, FormatType.None, ""));
        }

        /// <summary>
        /// LoginPW goes through GetNonVisibleColumn, so it belongs to the column set but is not
        /// shown. Index 7 is left free between LoginID at 6 and PhoneNumber at 8.
        /// </summary>
        public static void SetUserTableGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 80, "관리번호", "RowID", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 80, "상태", "Status", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 100, "부서", "Department", HorzAlignment.Center, FormatType.None, ""));            
            pGridColumns.Add(GetVisibleColumn(3, 100, "직급", "Position", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(4, 100, "이름", "Name", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(5, 100, "권한", "UserLevel", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 100, "아이디", "LoginID", HorzAlignment.Center, FormatType.None, ""));
            // GetNonVisibleColumn sets VisibleIndex -1, so this column keeps no slot in the
            // displayed order.
            pGridColumns.Add(GetNonVisibleColumn("LoginPW"));
            pGridColumns.Add(GetVisibleColumn(8, 150, "연락처", "PhoneNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(9, 200, "이메일", "Email", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(10, 250, "메모", "UserMemo", HorzAlignment.Near, FormatType.None, ""));
        }

        /// <summary>
        /// Seventeen columns with consecutive indexes 0 to 16: contact fields, then business
        /// registration fields, bank account fields, and registration info last.
        /// </summary>
        public static void SetCustomerListGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 70, "관리번호", "CustomerID", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 150, "상호명", "BizCompanyName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 120, "전화번호", "CustomerPhoneNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 120, "팩스", "Fax", HorzAlignment.Center, FormatType.None, ""));            
            pGridColumns.Add(GetVisibleColumn(4, 150, "이메일", "Email", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(5, 200, "주소", "CompanyAddress", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 150, "메모", "Memo", HorzAlignment.Near, FormatType.None, ""));

            pGridColumns.Add(GetVisibleColumn(7, 90, "대표자", "BizBossName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(8, 110, "사업자등록번호", "BizRegNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(9, 100, "업태", "BizType", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(10, 100, "종목", "BizCondition", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(11, 200, "사업장주소", "BizAddress", HorzAlignment.Near, FormatType.None, ""));

            pGridColumns.Add(GetVisibleColumn(12, 100, "은행명", "BankName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(13, 100, "예금주", "AccountOwner", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(14, 150, "계좌번호", "AccountNumber", HorzAlignment.Center, FormatType.None, ""));

            // Only RegisterDate gets a date pattern in this grid; every other column displays its
            // value's default text.
            pGridColumns.Add(GetVisibleColumn(15, 100, "등록일", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "yyyy-MM-dd"));
            pGridColumns.Add(GetVisibleColumn(16, 100, "등록자", "RegisterName", HorzAlignment.Center, FormatType.None, ""));
        }

        /// <summary>
        /// Indexes run from 1 to 5 rather than from 0, but the five columns keep that relative
        /// order on screen.
        /// </summary>
        public static void SetCustomerManListGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(1, 80, "담당자명", "ManName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 120, "전화번호", "ManPhoneNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 50, "메인", "IsMain", HorzAlignment.Center, FormatType.None, ""));            
            pGridColumns.Add(GetVisibleColumn(4, 85, "등록일", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "yyyy-MM-dd"));
            pGridColumns.Add(GetVisibleColumn(5, 70, "등록자", "RegisterName", HorzAlignment.Center, FormatType.None, ""));
        }

        /// <summary>
        /// Index 1 is not assigned, so DriverID at 0 is followed directly by CarNumber at 2 in
        /// display order. Every column is centered, including the free-text Memo and BizAddress.
        /// </summary>
        public static void SetDriverListGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 80, "괸리번호", "DriverID", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 100, "차량번호", "CarNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 80, "톤급", "CarWeight", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(4, 100, "차종", "CarType", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(5, 80, "기사명", "DriverName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 120, "연락처", "DriverPhoneNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(7, 150, "메모", "Memo", HorzAlignment.Center, FormatType.None, ""));

            pGridColumns.Add(GetVisibleColumn(8, 120, "사업자명", "BizCompanyName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(9, 120, "사업자번호", "BizRegNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(10, 100, "대표자", "BizBossName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(11, 100, "업태", "BizType", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(12, 100, "업종", "BizCondition", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(13, 150, "사업장주소", "BizAddress", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(14, 100, "은행명", "BankName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(15, 100, "예금주", "AccountOwner", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(16, 150, "계좌번호", "AccountNumber", HorzAlignment.Center, FormatType.None, ""));
            
            pGridColumns.Add(GetVisibleColumn(17, 120, "등록일", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "yyyy-MM-dd"));
            pGridColumns.Add(GetVisibleColumn(18, 120, "등록자", "RegisterName", HorzAlignment.Center, FormatType.None, ""));
        }

        /// <summary>
        /// Columns follow the field prefixes: Order_ fields, then Pay_ fields, then Allocation_
        /// driver fields, and registration info last. Index 11 is skipped between Pay_ChargePrice
        /// at 10 and Allocation_DriverCarNumber at 12.
        /// </summary>
        public static void SetOrderListGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 80, "오더번호", "OrderID", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 100, "상차일", "Order_StartDate", HorzAlignment.Center, FormatType.DateTime, "yyyy-MM-dd"));
            pGridColumns.Add(GetVisibleColumn(2, 60, "상태", "Order_Status", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 150, "상차지", "Order_StartAddress", HorzAlignment.Near, FormatType.None, ""));
            // Order_EndDate has no date format, unlike Order_StartDate above, so it shows its
            // value's default text.
            pGridColumns.Add(GetVisibleColumn(4, 100, "하차일", "Order_EndDate", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(5, 150, "하차지", "Order_EndAddress", HorzAlignment.Near, FormatType.None, ""));

            pGridColumns.Add(GetVisibleColumn(6, 80, "톤수", "Order_CarWeight", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(7, 80, "차종", "Order_CarType", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(8, 150, "화물정보", "Order_Item", HorzAlignment.Near, FormatType.None, ""));

            pGridColumns.Add(GetVisibleColumn(9, 80, "결제구분", "Pay_Gubun", HorzAlignment.Center, FormatType.None, ""));
            // The only column in this class built with a summary: cells show Pay_ChargePrice as
            // N0, and its Sum summary uses the separate {0:#,#} format.
            pGridColumns.Add(GetVisibleColumnWithSummary(10, 80, "운송료", "Pay_ChargePrice", HorzAlignment.Far, FormatType.Numeric, "N0"));

            pGridColumns.Add(GetVisibleColumn(12, 120, "차량번호", "Allocation_DriverCarNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(13, 100, "기사명", "Allocation_DriverName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(14, 80, "차량톤수", "Allocation_DriverCarWeight", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(15, 80, "차량종류", "Allocation_DriverCarType", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(16, 120, "기사연락처", "Allocation_DriverPhoneNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(17, 100, "등록자", "RegisterName", HorzAlignment.Center, FormatType.None, ""));
            // RegisterDate comes after RegisterName here, the reverse of SetCustomerListGrid and
            // SetDriverListGrid.
            pGridColumns.Add(GetVisibleColumn(18, 100, "등록일", "RegisterDate", HorzAlignment.Center, FormatType.DateTime, "yyyy-MM-dd"));            
        }

        /// <summary>
        /// Four columns for a selection list. BizRegNumber jumps from index 2 to 6 with nothing
        /// between, so it is displayed last.
        /// </summary>
        public static void SetSelectCustomerListGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 120, "회사명", "BizCompanyName", HorzAlignment.Near, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 90, "대표자", "BizBossName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 100, "전화번호", "CustomerPhoneNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(6, 110, "사업자등록번호", "BizRegNumber", HorzAlignment.Center, FormatType.None, ""));
        }

        /// <summary>
        /// Four columns at consecutive indexes 0 to 3. Their field names are a subset of those
        /// bound in SetDriverListGrid, with narrower widths.
        /// </summary>
        public static void SetSelectDriverListGrid(GridColumnCollection pGridColumns)
        {
            pGridColumns.Add(GetVisibleColumn(0, 100, "차량번호", "CarNumber", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(1, 60, "톤급", "CarWeight", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(2, 60, "기사명", "DriverName", HorzAlignment.Center, FormatType.None, ""));
            pGridColumns.Add(GetVisibleColumn(3, 100, "연락처", "DriverPhoneNumber", HorzAlignment.Center, FormatType.None, ""));
        }
    }
}
