using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    public class PlausexCentralService : IPlausexCentralSynchronStrategy, IPlausexCentralAsynchronStrategy
    {
        private int m_nSpracheId;
        private CDbObjectFactory m_dbObjectFactory;
        private string m_sVersion;
        private SedexSettings m_sedexSettings;
        private bool m_bTest;

        public PlausexCentralService(int nSpracheId, CDbObjectFactory dbObjectFactory, string sVersion, SedexSettings sedexSettings, bool bTest)
        {
            m_nSpracheId = nSpracheId;
            m_dbObjectFactory = dbObjectFactory;
            m_sVersion = sVersion;
            m_sedexSettings = sedexSettings;
            m_bTest = bTest;
        }

        public Task<eResult> ExecutePlausis(List<ShDossierEx> dossiers)
        {
            throw new NotImplementedException("PlausexCentralService.ExecutePlausis");
        }

        public void StopTimers()
        {
            throw new NotImplementedException("PlausexCentralService.StopTimers");
        }

        public void ImportInboxFiles()
        {
            throw new NotImplementedException("PlausexCentralService.ImportInboxFiles");
        }

        public void CheckOutbox()
        {
            throw new NotImplementedException("PlausexCentralService.CheckOutbox");
        }
    }
}
