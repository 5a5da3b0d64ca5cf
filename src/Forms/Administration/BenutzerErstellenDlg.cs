using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;

namespace EVSARA.Forms.Administration
{
    public class BenutzerErstellenDlg : CDbDialog
    {
        public BenutzerErstellenDlg()
        {
        }

        public Benutzer User { get; set; }
    }
}
