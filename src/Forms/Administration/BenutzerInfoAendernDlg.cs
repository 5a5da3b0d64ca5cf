using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;

namespace EVSARA.Forms.Administration
{
    public class BenutzerInfoAendernDlg : CDbDialog
    {
        private Benutzer m_benutzer;

        public BenutzerInfoAendernDlg(Benutzer benutzer)
        {
            m_benutzer = benutzer;
        }
    }
}
