using EVSARA.Entities.Model;

namespace EVSARA.Forms.Administration
{
    /// <summary>
    /// Changes a user's names, telephone and e-mail (BenutzerErstellenDlg's fields); the login name is shown only,
    /// the password is changed with PasswortAendernDlg.
    /// </summary>
    public partial class BenutzerInfoAendernDlg : BenutzerErstellenDlg
    {
        private Benutzer m_benutzer;

        public BenutzerInfoAendernDlg(Benutzer benutzer)
        {
            m_benutzer = benutzer;
            InitializeComponent();
        }

        // the user's row is read again when the dialog opens
        protected override bool InitEdit()
        {
            m_DbRow = m_benutzer.DbRow;
            m_DbRow.DbObjectFactory = DbObjectFactory;
            AddControls();
            return base.InitEdit();
        }

        protected override void EnableControls()
        {
            base.EnableControls();
            textBoxBenutzerBez.NoUserInput = true;
            textBoxBenutzerBez.ReadOnly = true;
            labelPasswort.Visible = textBoxPasswort.Visible = false;
            labelPasswortBestaetigen.Visible = textBoxPasswortBestaetigen.Visible = false;
        }
    }
}
