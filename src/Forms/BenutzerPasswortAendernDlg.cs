/*
 * Edits the password column of an already loaded benutzer row. InitEdit binds only the
 * new-password box to pwd and keeps the stored value. ValidateControls checks the old password
 * against that value and the new one for being set and confirmed. UpdateData then writes the new
 * password encrypted over pwd.
 */
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Services.Administration;
using EVSARA.Services.Utils;

namespace EVSARA.Forms
{
    /// <summary>
    /// The logged-in user changes the own password: the current password, the new one twice. The new password is
    /// stored AESHelper-encrypted in the user's row (benutzer.pwd). It may not be empty, as an empty password can't
    /// log in.
    /// </summary>
    public class BenutzerPasswortAendernDlg : CDbDialog
    {
        private Benutzer m_benutzer;
        private string m_sPasswortGespeichert;

        private Label labelPasswortAlt;
        private CDbTextBox textBoxPasswortAlt;
        private Label labelPasswort;
        private CDbTextBox textBoxPasswort;
        private Label labelPasswortBestaetigen;
        private CDbTextBox textBoxPasswortBestaetigen;

        public BenutzerPasswortAendernDlg(Benutzer benutzer)
        {
            m_benutzer = benutzer;
            Operation = DbOperation.Update;
            InitializeComponent();
        }

        /// <summary>
        /// The user's row is already read; the new-password box is bound to pwd.
        /// </summary>
        protected override bool InitEdit()
        {
            m_DbRow = m_benutzer.DbRow;
            m_DbRow.DbObjectFactory = DbObjectFactory;
            // Kept before anything can change pwd, so the old-password check compares with what
            // was stored when the dialog opened.
            m_sPasswortGespeichert = m_DbRow.GetDbValue("pwd").Value as string;

            AddControl(textBoxPasswort, m_DbRow.GetDbValue("pwd"));

            // These steps are done here rather than through base.InitEdit; UpdateControls then
            // blanks all three boxes, so the stored value never appears.
            bool bOk = OnAfterInitEdit();
            UpdateControls();
            EnableControls();

            return bOk;
        }

        // the stored (encrypted) password is not shown; the new one is typed
        protected override void UpdateControls()
        {
            base.UpdateControls();
            textBoxPasswortAlt.Text = string.Empty;
            textBoxPasswort.Text = string.Empty;
            textBoxPasswortBestaetigen.Text = string.Empty;
        }

        protected override bool ValidateControls()
        {
            bool bOk = base.ValidateControls();
            string sMsg = string.Empty;

            // the current password as the login checks it
            textBoxPasswortAlt.ErrorState = !UserProvider.CheckPasswort(m_sPasswortGespeichert, textBoxPasswortAlt.Text);
            // Only the first failing rule gets a message: a wrong old password skips the emptiness
            // and confirmation checks, so at most one MessageBox is shown.
            if (textBoxPasswortAlt.ErrorState)
            {
                sMsg = "Das bisherige Passwort ist nicht richtig.";
            }
            else if (textBoxPasswort.Text == string.Empty)
            {
                textBoxPasswort.ErrorState = true;
                sMsg = "Das neue Passwort darf nicht leer sein.";
            }
            else if (textBoxPasswort.Text != textBoxPasswortBestaetigen.Text)
            {
                textBoxPasswortBestaetigen.ErrorState = true;
                sMsg = "Die Bestätigung stimmt nicht mit dem neuen Passwort überein.";
            }
            else
            {
                textBoxPasswortBestaetigen.ErrorState = false;
            }

            // Any message turns the result to false, even when base validation passed.
            if (sMsg != string.Empty)
            {
                MessageBox.Show(sMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                bOk = false;
            }

            return bOk;
        }

        protected override bool UpdateData()
        {
            bool bOk = base.UpdateData();

            // Set after base.UpdateData, so whatever the base wrote into the bound pwd value is
            // replaced by the encrypted text of the box.
            m_DbRow.SetDbValue("pwd", AESHelper.EncryptString(textBoxPasswort.Text));

            return bOk;
        }

        private void InitializeComponent()
        {
            this.labelPasswortAlt = new System.Windows.Forms.Label();
            this.textBoxPasswortAlt = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelPasswort = new System.Windows.Forms.Label();
            this.textBoxPasswort = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelPasswortBestaetigen = new System.Windows.Forms.Label();
            this.textBoxPasswortBestaetigen = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOkCancel
            // 
            this.panelOkCancel.TabIndex = 3;
            // 
            // labelPasswortAlt
            // 
            this.labelPasswortAlt.AutoSize = true;
            this.labelPasswortAlt.Location = new System.Drawing.Point(12, 18);
            this.labelPasswortAlt.Name = "labelPasswortAlt";
            this.labelPasswortAlt.Text = "Bisheriges Passwort:";
            // 
            // textBoxPasswortAlt
            // 
            this.textBoxPasswortAlt.Location = new System.Drawing.Point(160, 15);
            this.textBoxPasswortAlt.Name = "textBoxPasswortAlt";
            this.textBoxPasswortAlt.PasswordChar = '*';
            this.textBoxPasswortAlt.Size = new System.Drawing.Size(220, 20);
            this.textBoxPasswortAlt.TabIndex = 0;
            // 
            // labelPasswort
            // 
            this.labelPasswort.AutoSize = true;
            this.labelPasswort.Location = new System.Drawing.Point(12, 48);
            this.labelPasswort.Name = "labelPasswort";
            this.labelPasswort.Text = "Neues Passwort:";
            // 
            // textBoxPasswort
            // 
            this.textBoxPasswort.Location = new System.Drawing.Point(160, 45);
            this.textBoxPasswort.Name = "textBoxPasswort";
            this.textBoxPasswort.PasswordChar = '*';
            this.textBoxPasswort.Size = new System.Drawing.Size(220, 20);
            this.textBoxPasswort.TabIndex = 1;
            // 
            // labelPasswortBestaetigen
            // 
            this.labelPasswortBestaetigen.AutoSize = true;
            this.labelPasswortBestaetigen.Location = new System.Drawing.Point(12, 78);
            this.labelPasswortBestaetigen.Name = "labelPasswortBestaetigen";
            this.labelPasswortBestaetigen.Text = "Passwort bestätigen:";
            // 
            // textBoxPasswortBestaetigen
            // 
            this.textBoxPasswortBestaetigen.Location = new System.Drawing.Point(160, 75);
            this.textBoxPasswortBestaetigen.Name = "textBoxPasswortBestaetigen";
            this.textBoxPasswortBestaetigen.PasswordChar = '*';
            this.textBoxPasswortBestaetigen.Size = new System.Drawing.Size(220, 20);
            this.textBoxPasswortBestaetigen.TabIndex = 2;
            // 
            // BenutzerPasswortAendernDlg
            // 
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(400, 155);
            this.Controls.Add(this.labelPasswortAlt);
            this.Controls.Add(this.textBoxPasswortAlt);
            this.Controls.Add(this.labelPasswort);
            this.Controls.Add(this.textBoxPasswort);
            this.Controls.Add(this.labelPasswortBestaetigen);
            this.Controls.Add(this.textBoxPasswortBestaetigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BenutzerPasswortAendernDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Passwort ändern";
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
