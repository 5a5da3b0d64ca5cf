using System;

namespace EVSARA.Forms
{
    /// <summary>
    /// The statistics export (DossierExportDlg) as the Board's Export and the Administration's FS-Export start it: when
    /// the export is written, onCompleted runs (the caller refreshes the Board).
    /// </summary>
    public class DossierExportSedexDlg : DossierExportDlg
    {
        private Action m_onCompleted;

        public DossierExportSedexDlg(bool bInstitutionen, bool bRekonstruktion, Action onCompleted)
            : base(bInstitutionen, bRekonstruktion)
        {
            m_onCompleted = onCompleted;
        }

        protected override void OnExportCompleted(string sExportFileName)
        {
            m_onCompleted();
        }
    }
}
