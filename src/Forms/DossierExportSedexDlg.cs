using System;
using System.Windows.Forms;

namespace EVSARA.Forms
{
    public class DossierExportSedexDlg : Form
    {
        private bool m_bInstitutionen;
        private bool m_bRekonstruktion;
        private Action m_onCompleted;

        public DossierExportSedexDlg(bool bInstitutionen, bool bRekonstruktion, Action onCompleted)
        {
            m_bInstitutionen = bInstitutionen;
            m_bRekonstruktion = bRekonstruktion;
            m_onCompleted = onCompleted;
        }
    }
}
