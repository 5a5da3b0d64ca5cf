/*
 * Sets a new password on a Benutzer through the CDbDialog edit cycle. The password box is bound to
 * the row's pwd value, and validation requires the confirmation box to match. The text is stored
 * AES-encrypted, and saving an empty password asks for confirmation first.
 */
using System.Windows.Forms;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Controls;
using UPIQuery;

using EVSARA.Services.Utils;
using EVSARA.Properties;
using EVSARA.Entities.Model;

namespace EVSARA.Forms.Administration
{
    public partial class PasswortAendernDlg : CDbDialog
    {
        private Benutzer m_benutzer;

        public PasswortAendernDlg(Benutzer benutzer)
        {
            m_benutzer = benutzer;
            InitializeComponent();
        }

        protected override bool InitEdit()
        {
            InitDialog();

            bool bOk = OnAfterInitEdit();
            UpdateControls();
            EnableControls();

            return bOk;
        }

        protected void InitDialog()
        {
            // The dialog edits the Benutzer's own DbRow directly. The dialog's factory is attached
            // before the password box is bound to the pwd value.
            m_DbRow = m_benutzer.DbRow;
            m_DbRow.DbObjectFactory = DbObjectFactory;

            AddControl(textBoxPasswort, m_DbRow.GetDbValue("pwd"));
        }

        protected override bool ValidateControls()
        {
            bool bOk = base.ValidateControls();

            // Ist das Passwort korrekt wiederholt?
            if (textBoxPasswort.Text != textBoxPasswortBestaetigen.Text)
            {
                textBoxPasswortBestaetigen.ErrorState = true;
                bOk = false;
            }
            else
            {
                textBoxPasswortBestaetigen.ErrorState = false;
            }

            return bOk;
        }

        protected override bool UpdateData()
        {
            bool retval = base.UpdateData();

            // Runs after the base update, so this encrypted value replaces whatever the base wrote
            // for pwd.
            m_DbRow.SetDbValue("pwd", (AESHelper.EncryptString(textBoxPasswort.Text)));

            return retval;
        }

        protected override bool SaveDb()
        {
            bool rc = true;

            // An empty password is confirmed first. A No answer makes the method return false
            // without calling the base save.
            if (textBoxPasswort.Text == string.Empty)
            {
                var result = MessageBox.Show(Resources.IDS_PASSWORD_LOESCHEN, Resources.IDS_BESTAETIGUNG, MessageBoxButtons.YesNo);

                rc = result == DialogResult.Yes;
            }

            rc = rc && base.SaveDb();

            return rc;
        }
    }
}
