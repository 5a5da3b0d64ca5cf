using System.Windows.Forms;

namespace EVSARA.Forms
{
    public class DossierBackupDlg : Form
    {
        private bool m_bIsReminder;

        public DossierBackupDlg(bool isReminder)
        {
            m_bIsReminder = isReminder;
        }
    }
}
