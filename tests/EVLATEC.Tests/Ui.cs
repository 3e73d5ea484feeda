using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVLATEC.Tests
{
    /// <summary>
    /// Drives the windows as a user would: reaches their controls, raises their events, and
    /// answers the message boxes and dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The main window, made and shown as Program makes it.</summary>
        public static frmMain Open()
        {
            Program.Start();
            frmMain pForm = new frmMain();
            Answer(() => { pForm.Show(); Application.DoEvents(); });
            return pForm;
        }

        /// <summary>Closes a window for good, confirming its prompt.</summary>
        public static void Close(Form pForm)
        {
            Answer(pForm.Close, Press(DialogResult.Yes));
            pForm.Dispose();
        }

        /// <summary>A field of the object, declared by its class or a base class.</summary>
        public static T Get<T>(object pOwner, string strField)
        {
            Type pType = pOwner.GetType();
            while (pType.GetField(strField, Any) == null)
            {
                pType = pType.BaseType;
            }

            return (T)pType.GetField(strField, Any).GetValue(pOwner);
        }

        /// <summary>Raises a control's event through its protected OnXxx method, as the control itself does.</summary>
        public static void Raise(object pControl, string strOnMethod, object pArgs)
        {
            pControl.GetType().GetMethod(strOnMethod, Any, null, new[] { pArgs.GetType() }, null).Invoke(pControl, new[] { pArgs });
            Application.DoEvents();
        }

        public static void Key(Control pControl, char cKey)
        {
            Raise(pControl, "OnKeyPress", new KeyPressEventArgs(cKey));
        }

        public static DataGridView Table(Control pGridControl)
        {
            return pGridControl.Controls.OfType<DataGridView>().Single();
        }

        /// <summary>Focuses a row of a grid and clicks it.</summary>
        public static void ClickRow(Control pGridControl, int nRow)
        {
            DataGridView pTable = Table(pGridControl);
            pTable.CurrentCell = pTable.Rows[nRow].Cells[0];
            Raise(pTable, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(0, nRow, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
        }

        /// <summary>
        /// Runs the action and answers each modal window it opens, in turn, with the replies (the
        /// last reply answers any beyond them). Returns each window's message, or its caption.
        /// </summary>
        public static List<string> Answer(Action pAction, params Action<Form>[] pReplies)
        {
            List<string> pSeen = new List<string>();
            HashSet<Form> pAnswered = new HashSet<Form>();
            using (Timer pTimer = new Timer { Interval = 50 })
            {
                pTimer.Tick += (sender, e) =>
                {
                    foreach (Form pForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !pAnswered.Contains(f)).ToList())
                    {
                        pAnswered.Add(pForm);
                        FieldInfo pText = pForm.GetType().GetField("msgbox_text", Any);
                        pSeen.Add(pText != null ? (string)pText.GetValue(pForm) : pForm.Text);
                        if (pReplies.Length == 0)
                        {
                            pForm.DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            pReplies[Math.Min(pSeen.Count, pReplies.Length) - 1](pForm);
                        }
                    }
                };
                pTimer.Start();
                pAction();
            }

            return pSeen;
        }

        public static Action<Form> Press(DialogResult eResult)
        {
            return pForm => pForm.DialogResult = eResult;
        }
    }

    /// <summary>The local database, reached with parameters, for setting up and checking rows.</summary>
    static class Db
    {
        public static DataTable Rows(string strQuery, params object[] pValues)
        {
            using (DbConnection pConnection = CommonStatic.DBManager.Open())
            using (DbCommand pCommand = pConnection.CreateCommand())
            {
                pCommand.CommandText = strQuery;
                for (int i = 0; i < pValues.Length; i++)
                {
                    DbParameter pParameter = pCommand.CreateParameter();
                    pParameter.ParameterName = "@p" + i;
                    pParameter.Value = pValues[i];
                    pCommand.Parameters.Add(pParameter);
                }

                DataTable pTable = new DataTable();
                using (DbDataReader pReader = pCommand.ExecuteReader())
                {
                    pTable.Load(pReader);
                }

                return pTable;
            }
        }

        public static void ClearOrders()
        {
            Rows("DELETE FROM TBL_GLORY_TMS_Order");
        }

        /// <summary>Adds an order as the office would have it, and returns its OrderID.</summary>
        public static int AddOrder(string strStatus, DateTime dtStart, int nCharge, int nCustomerID = 1001, string strStartAddress = "서울 중구 세종대로 110", string strItem = "파렛트 10개", string strConsolType = "독차", string strConsolMeter = "(선택)", string strConsolTon = "(선택)")
        {
            return Convert.ToInt32(Rows(
                "INSERT INTO TBL_GLORY_TMS_Order (Shipping_CustomerID, Order_Status, Order_StartAddress, Order_EndAddress, Order_StartDate, Order_EndDate, " +
                "Pay_ChargePrice, Order_Item, Order_CarWeight, Order_CarType, Order_ConsolType, Order_ConsolMeter, Order_ConsolTon, Order_StartDateTimeGubun, " +
                "Order_StartDateHour, Order_StartDateMinute, Order_EndDateTimeGubun, Order_EndDateHour, Order_EndDateMinute, Order_StartLiftType, Order_EndLiftType, Pay_Gubun, RegisterDate) " +
                "VALUES (@p0, @p1, @p2, '부산 중구 충장대로 20', @p3, @p3, @p4, @p5, '2.5톤', '윙바디', @p6, @p7, @p8, '오전', '9', '30', '오후', '3', '00', '수작업', '크레인', '선불', NOW()); " +
                "SELECT LAST_INSERT_ID()",
                nCustomerID, strStatus, strStartAddress, dtStart.Date, nCharge, strItem, strConsolType, strConsolMeter, strConsolTon).Rows[0][0]);
        }
    }
}
