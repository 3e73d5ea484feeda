using System;
using System.Windows.Forms;

namespace EVLATEC
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(new frmMain());
        }

        /// <summary>
        /// What the main window needs before it opens: the signed-in customer and the code table.
        /// </summary>
        public static void Start()
        {
            SignIn.FillUser();
            CommonStatic.CodeDataTable = CommonStatic.DBManager.GetDataTable("SELECT GroupID, Value, CodeOrder FROM TBL_GLORY_TMS_Code");
        }
    }
}
