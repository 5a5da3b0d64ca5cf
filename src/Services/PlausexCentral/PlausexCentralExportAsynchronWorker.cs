using System.Collections.Generic;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    public class PlausexCentralExportAsynchronWorker
    {
        private int m_nSpracheId;
        private CDbObjectFactory m_dbObjectFactory;
        private string m_sVersion;
        private SedexSettings m_sedexSettings;
        private PlausexCentralExportAsynchronTest m_exportAsynchron;
        private Dictionary<int, string> m_dictStepLabels;
        private List<ShDossierEx> m_dossiers;
        private int m_nJahr;
        private bool m_bTest;

        public PlausexCentralExportAsynchronWorker(int nSpracheId, CDbObjectFactory dbObjectFactory, string sVersion, SedexSettings sedexSettings,
            PlausexCentralExportAsynchronTest exportAsynchron, Dictionary<int, string> dictStepLabels, List<ShDossierEx> dossiers, int nJahr, bool bTest)
        {
            m_nSpracheId = nSpracheId;
            m_dbObjectFactory = dbObjectFactory;
            m_sVersion = sVersion;
            m_sedexSettings = sedexSettings;
            m_exportAsynchron = exportAsynchron;
            m_dictStepLabels = dictStepLabels;
            m_dossiers = dossiers;
            m_nJahr = nJahr;
            m_bTest = bTest;
        }

        public string MessageId { get; set; }
    }
}
