using System;
using System.Collections.Generic;
using System.IO;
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

        private const string c_sEnvelopePattern = "envelope_*.xml";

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

        /// <summary>
        /// Imports the answers of PlausexCentral that the sedex adapter has put into the inbox
        /// folder, one envelope file (envelope_*.xml) per message. Without an inbox folder there
        /// is nothing to import.
        /// </summary>
        public void ImportInboxFiles()
        {
            string sInbox = m_sedexSettings.Async.Inbox;
            if (string.IsNullOrWhiteSpace(sInbox) || !Directory.Exists(sInbox))
            {
                return;
            }

            foreach (string sEnvelopeFile in Directory.GetFiles(sInbox, c_sEnvelopePattern))
            {
                ImportInboxFile(sEnvelopeFile);
            }
        }

        /// <summary>
        /// Looks at the messages that are still in the outbox folder, one envelope file
        /// (envelope_*.xml) per message not yet taken by the sedex adapter. Without an outbox
        /// folder there is nothing to look at.
        /// </summary>
        public void CheckOutbox()
        {
            string sOutbox = m_sedexSettings.Async.Outbox;
            if (string.IsNullOrWhiteSpace(sOutbox) || !Directory.Exists(sOutbox))
            {
                return;
            }

            foreach (string sEnvelopeFile in Directory.GetFiles(sOutbox, c_sEnvelopePattern))
            {
                CheckOutboxFile(sEnvelopeFile);
            }
        }

        private void ImportInboxFile(string sEnvelopeFile)
        {
            throw new NotImplementedException("PlausexCentralService.ImportInboxFile");
        }

        private void CheckOutboxFile(string sEnvelopeFile)
        {
            throw new NotImplementedException("PlausexCentralService.CheckOutboxFile");
        }
    }
}
