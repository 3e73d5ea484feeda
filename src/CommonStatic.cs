using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using DevExpress.XtraEditors;

namespace EVLATEC
{
    /// <summary>
    /// What the screens share: the code table, the search periods and the database.
    /// </summary>
    public static class CommonStatic
    {
        // Rows of GroupID, Value and CodeOrder, loaded once at start.
        public static DataTable CodeDataTable;

        /// <summary>
        /// Sets the from/to dates of a period that cbxSearchDateGubun offers. Other text leaves
        /// both dates as they are.
        /// </summary>
        public static void SetSearchDatePeriod(DateEdit dateFrom, DateEdit dateTo, string strGubun)
        {
            DateTime dtToday = DateTime.Today;
            // Weeks start on Monday.
            DateTime dtMonday = dtToday.AddDays(-(((int)dtToday.DayOfWeek + 6) % 7));
            DateTime dtMonth = new DateTime(dtToday.Year, dtToday.Month, 1);

            switch (strGubun)
            {
                case "금일":
                    dateFrom.DateTime = dtToday;
                    dateTo.DateTime = dtToday;
                    break;

                case "익일":
                    dateFrom.DateTime = dtToday.AddDays(1);
                    dateTo.DateTime = dtToday.AddDays(1);
                    break;

                case "전일":
                    dateFrom.DateTime = dtToday.AddDays(-1);
                    dateTo.DateTime = dtToday.AddDays(-1);
                    break;

                case "금주":
                    dateFrom.DateTime = dtMonday;
                    dateTo.DateTime = dtMonday.AddDays(6);
                    break;

                case "금월":
                    dateFrom.DateTime = dtMonth;
                    dateTo.DateTime = dtMonth.AddMonths(1).AddDays(-1);
                    break;

                case "전월":
                    dateFrom.DateTime = dtMonth.AddMonths(-1);
                    dateTo.DateTime = dtMonth.AddDays(-1);
                    break;
            }
        }

        /// <summary>
        /// Runs SQL on the database that the config's "EVLATEC" connection string names, through
        /// the ADO.NET provider of its providerName. Errors are thrown to the caller.
        /// </summary>
        public static class DBManager
        {
            public static DataTable GetDataTable(string strQuery)
            {
                using (DbConnection pConnection = Open())
                using (DbCommand pCommand = pConnection.CreateCommand())
                {
                    pCommand.CommandText = strQuery;
                    DataTable pDataTable = new DataTable();
                    using (DbDataReader pReader = pCommand.ExecuteReader())
                    {
                        pDataTable.Load(pReader);
                    }

                    return pDataTable;
                }
            }

            public static int ExecuteNonQuery(string strQuery)
            {
                using (DbConnection pConnection = Open())
                using (DbCommand pCommand = pConnection.CreateCommand())
                {
                    pCommand.CommandText = strQuery;
                    return pCommand.ExecuteNonQuery();
                }
            }

            internal static DbConnection Open()
            {
                ConnectionStringSettings pSettings = ConfigurationManager.ConnectionStrings["EVLATEC"];
                DbConnection pConnection = DbProviderFactories.GetFactory(pSettings.ProviderName).CreateConnection();
                pConnection.ConnectionString = pSettings.ConnectionString;
                pConnection.Open();
                return pConnection;
            }
        }
    }
}
