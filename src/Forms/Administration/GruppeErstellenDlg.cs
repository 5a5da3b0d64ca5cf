using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;

namespace EVSARA.Forms.Administration
{
    public class GruppeErstellenDlg : CDbDialog
    {
        public GruppeErstellenDlg()
        {
        }

        public Benutzergruppe Group { get; set; }
    }
}
