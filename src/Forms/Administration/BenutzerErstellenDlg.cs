/*
 * Builds an in-memory row for the benutzer table, binds five text boxes to its columns and adds
 * its own checks to the CDbDialog save steps. ValidateControls rejects a login name held by
 * another user and differing password boxes. UpdateData stamps mut_usr and stores a typed password
 * encrypted. SaveDb asks before saving a new user without a password. OnAfterInsertDb fills User
 * from the row's key.
 */
using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Properties;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Forms.Administration
{
    /// <summary>
    /// A new user (benutzer): login name, names, telephone, e-mail and the password, typed twice and stored as
    /// AESHelper text; without a password the user is created after a confirmation. User is the new user after OK.
    /// BenutzerInfoAendernDlg edits the same fields of an existing user, without the password.
    /// </summary>
    public partial class BenutzerErstellenDlg : CDbDialog
    {
        public BenutzerErstellenDlg()
        {
            InitializeComponent();
        }

        public Benutzer User { get; set; }

        protected override bool InitNew()
        {
            CDbKey dbKey = new CDbKey();
            dbKey.AddKeyElement("benutzer_nr", typeof(Int32));
            m_DbRow = new CDbRow("benutzer", dbKey, DbObjectFactory);
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("benutzer_bez", typeof(string), false));
            // pwd is declared but bound to no box, so its value comes only from UpdateData; the
            // password boxes stay unbound, which lets BenutzerInfoAendernDlg hide them.
            foreach (string sColumn in new[] { "nachname", "vorname", "telefon", "email", "pwd" })
            {
                m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue(sColumn, typeof(string), true));
            }
            // b_aktiv starts at 1, and ins_dat takes the time when the dialog builds the row, not
            // the time of the save.
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("b_aktiv", typeof(Int32), false, 1));
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("ins_dat", typeof(DateTime), true, DateTime.Now));
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("mut_dat", typeof(DateTime), true));
            m_DbRow.AddDbValue(CDbValueFactory.CreateDbValue("mut_usr", typeof(Int32), true));

            AddControls();
            return base.InitNew();
        }

        protected void AddControls()
        {
            AddControl(textBoxBenutzerBez, "benutzer_bez");
            AddControl(textBoxNachname, "nachname");
            AddControl(textBoxVorname, "vorname");
            AddControl(textBoxTelefon, "telefon");
            AddControl(textBoxEmail, "email");
        }

        protected override bool ValidateControls()
        {
            bool bOk = base.ValidateControls();

            // the login name is unique: the login looks the user up by it
            int nBenutzerNr = BoBenutzer.GetBenutzerNr(textBoxBenutzerBez.Text.Trim(), DbObjectFactory);
            // A returned 0 is treated as an unused name. The own key is excluded so that an edited
            // user keeps the name: editing user 7 and finding 7 passes, while a new row, whose key
            // is not 7, fails on a name held by user 7.
            if (bOk && nBenutzerNr != 0 && !Equals(nBenutzerNr, m_DbRow.DbKey.GetDbValue(0).Value))
            {
                textBoxBenutzerBez.ErrorState = true;
                MessageBox.Show(Resources.IDS_BENUTZERNAME_EXISTIERT_BEREITS, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                bOk = false;
            }

            // Checked even when an earlier check failed, so both marks can show at once; with both
            // boxes hidden and empty the texts match and nothing is marked.
            textBoxPasswortBestaetigen.ErrorState = textBoxPasswort.Text != textBoxPasswortBestaetigen.Text;
            return bOk && !textBoxPasswortBestaetigen.ErrorState;
        }

        protected override bool UpdateData()
        {
            bool bOk = base.UpdateData();

            m_DbRow.SetDbValue("mut_usr", Program.s_dbConnectedBenutzerNr.Value);
            // Only a new user with a typed password gets pwd set here; otherwise pwd is left as it
            // was.
            if (Operation == DbOperation.New && textBoxPasswort.Text != string.Empty)
            {
                m_DbRow.SetDbValue("pwd", AESHelper.EncryptString(textBoxPasswort.Text));
            }

            return bOk;
        }

        protected override bool SaveDb()
        {
            // Short-circuits: an update, or a new user with a password, saves at once; only a new
            // user with an empty password sees the question, and Cancel returns false without
            // calling base.SaveDb.
            bool bOk = Operation != DbOperation.New || textBoxPasswort.Text != string.Empty ||
                MessageBox.Show(Resources.IDS_BENUTZER_OHNE_PASSWORT_ANLEGEN, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;

            return bOk && base.SaveDb();
        }

        protected override bool OnAfterInsertDb(System.Data.Common.DbTransaction dbTransaction)
        {
            User = new Benutzer { BenutzerNr = (int)m_DbRow.DbKey.GetDbValue(0).Value, BenutzerBez = textBoxBenutzerBez.Text };
            return true;
        }
    }
}
