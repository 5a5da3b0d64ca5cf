using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;

namespace EVSARA.Forms
{
    public class BenutzerPasswortAendernDlg : CDbDialog
    {
        private Benutzer m_benutzer;

        public BenutzerPasswortAendernDlg(Benutzer benutzer)
        {
            m_benutzer = benutzer;
        }
    }
}
