using System.Windows.Forms;

namespace EVSARA.Forms
{
    public class AenderungLeistungstypDlg : Form
    {
        private int m_nOldShLeistungsartId;

        public AenderungLeistungstypDlg(int nOldShLeistungsartId)
        {
            m_nOldShLeistungsartId = nOldShLeistungsartId;
        }
    }
}
