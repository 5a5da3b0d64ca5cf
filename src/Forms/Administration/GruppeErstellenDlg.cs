/*
 * Builds an in-memory row for the benutzergruppe table and binds the name box to gruppen_bez. It
 * refuses a name already stored and, after the insert, fills Group with the key and the name.
 */
using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Properties;
using EVSARA.Services.Repository;

namespace EVSARA.Forms.Administration
{
    /// <summary>
    /// A new group of users (benutzergruppe) with its name, which is unique. Group is the new group after OK.
    /// </summary>
    public partial class GruppeErstellenDlg : CDbDialog
    {
        public GruppeErstellenDlg()
        {
            InitializeComponent();
        }

        public Benutzergruppe Group { get; set; }

        protected override bool InitNew()
        {
            CDbKey dbKey = new CDbKey();
            dbKey.AddKeyElement("gruppen_nr", typeof(Int32));
            m_DbRow = new CDbRow("benutzergruppe", dbKey, DbObjectFactory);
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("gruppen_bez", typeof(string), false));
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("ins_dat", typeof(DateTime), true, DateTime.Now));
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("mut_dat", typeof(DateTime), true));
            // mut_usr takes the logged-in user's number when the row is built, and ins_dat the
            // time of that moment.
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("mut_usr", typeof(Int32), true, Program.s_dbConnectedBenutzerNr.Value));

            AddControl(textBoxGruppenBez, "gruppen_bez");
            return base.InitNew();
        }

        protected override bool ValidateControls()
        {
            bool bOk = base.ValidateControls();

            // Runs only when the base checks passed. Any row found for the trimmed name, passed as
            // parameter @p0, counts as taken, with no exception for an own key, as this dialog
            // only creates.
            if (bOk && DbCommandHelper.Scalar(DbObjectFactory, null, "SELECT gruppen_nr FROM benutzergruppe WHERE gruppen_bez = @p0", textBoxGruppenBez.Text.Trim()) != null)
            {
                textBoxGruppenBez.ErrorState = true;
                MessageBox.Show(Resources.IDS_GRUPPENAME_EXISTIERT_BEREITS, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                bOk = false;
            }

            return bOk;
        }

        protected override bool OnAfterInsertDb(System.Data.Common.DbTransaction dbTransaction)
        {
            // The key is read from the row after the insert, so Group holds the new number.
            Group = new Benutzergruppe { GruppenNr = (int)m_DbRow.DbKey.GetDbValue(0).Value, GruppenBez = textBoxGruppenBez.Text };
            return true;
        }
    }
}
