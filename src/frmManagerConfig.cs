/*
 * Builds one labelled text box per appSettings entry, then one for the connection string, stacking
 * them down the form. Edits stay in the boxes until Save copies every box back into the opened
 * configuration and writes the file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EVLATEC
{
    /// <summary>
    /// The settings of the program's config file, one box each: every appSettings entry (the
    /// service addresses and the signed-in customer) and the database connection. Save writes
    /// them back to the file, for the program's next start; Cancel closes with no change.
    /// </summary>
    public class frmManagerConfig : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opened once in the constructor; the layout reads from it and Save writes to the same
        /// object.
        /// </summary>
        private Configuration m_pConfig;
        /// <summary>
        /// Keyed by setting name, so Save writes each box back to the entry it was filled from.
        /// </summary>
        private Dictionary<string, TextEdit> m_pSettingBoxes = new Dictionary<string, TextEdit>();
        private TextEdit txtConnectionString;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public frmManagerConfig()
        {
            // The file that this program reads its settings from.
            ExeConfigurationFileMap pMap = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            m_pConfig = ConfigurationManager.OpenMappedExeConfiguration(pMap, ConfigurationUserLevel.None);
            // Must follow opening the configuration, because the layout reads it.
            InitializeComponent();
        }

        /// <summary>
        /// Rows sit 28 pixels apart: with three settings the connection string row is at 96, the
        /// buttons at 132 and the client height is 172.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            int nTop = 12;

            foreach (KeyValueConfigurationElement pSetting in m_pConfig.AppSettings.Settings)
            {
                m_pSettingBoxes[pSetting.Key] = AddRow(pSetting.Key, pSetting.Value, nTop);
                nTop += 28;
            }

            this.txtConnectionString = AddRow("ConnectionString", m_pConfig.ConnectionStrings.ConnectionStrings["EVLATEC"].ConnectionString, nTop);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(440, nTop + 36);
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.Text = "저장";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(526, nTop + 36);
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "취소";
            //
            // frmManagerConfig
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, nTop + 76);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "환경설정";
            this.ResumeLayout(false);
        }

        private TextEdit AddRow(string strName, string strValue, int nTop)
        {
            this.Controls.Add(new LabelControl { Location = new System.Drawing.Point(12, nTop + 4), Text = strName });
            TextEdit pBox = new TextEdit { Location = new System.Drawing.Point(200, nTop), Size = new System.Drawing.Size(406, 21), Text = strValue };
            this.Controls.Add(pBox);
            return pBox;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, TextEdit> pBox in m_pSettingBoxes)
            {
                m_pConfig.AppSettings.Settings[pBox.Key].Value = pBox.Value.Text;
            }

            m_pConfig.ConnectionStrings.ConnectionStrings["EVLATEC"].ConnectionString = txtConnectionString.Text;
            // Modified mode writes only changed entries; setting DialogResult then closes a
            // modally shown form with OK.
            m_pConfig.Save(ConfigurationSaveMode.Modified);
            this.DialogResult = DialogResult.OK;
        }
    }
}
