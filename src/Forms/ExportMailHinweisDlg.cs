using System.Windows.Forms;

namespace EVSARA.Forms
{
    public class ExportMailHinweisDlg : Form
    {
        public ExportMailHinweisDlg()
        {
        }
    }
}
