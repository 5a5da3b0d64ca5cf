using System;
using System.Linq;
using EVSARA.Services;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Repository;

namespace EVSARA.Forms
{
    /// <summary>
    /// The statistics export (DossierExportDlg) as the Board's Export and the Administration's FS-Export start it: when
    /// the export is written and the asynchronous sedex way is active, it is handed over to the central service through the
    /// sedex outbox with the year's dossiers (a new board entry); then onCompleted runs (the caller refreshes the Board).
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
            if (Program.s_SedexProfile.CurrentSedexProfile.Async.Active == 1)
            {
                HandOver(sExportFileName);
            }
            m_onCompleted();
        }

        private void HandOver(string sExportFileName)
        {
            var dossiers = BoPlausi.GetPlausiDossiersKeys(Program.s_dbObjectFactory, m_nExportjahr, m_nInstitutionId).Select(key =>
            {
                ShDossierEx dossier = new ShDossierEx(Program.s_bIsDalrivikVersion) { ShDossierId = (int)key.GetDbValue(0).Value, Version = (int)key.GetDbValue(1).Value };
                dossier.LoadAll(Program.s_dbObjectFactory, true);
                return dossier;
            }).ToList();
            new PlausexCentralService((int)Program.s_SpracheId.Value, Program.s_dbObjectFactory, Program.s_sFFSVersion, Program.s_SedexProfile.CurrentSedexProfile, false)
                .SendExport(sExportFileName, dossiers, m_nExportjahr);
        }
    }
}
