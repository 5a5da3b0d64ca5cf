using System.Collections.Generic;
using System.IO;
using System.Linq;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// A message sent through the sedex adapter for a test of the asynchronous way (the service is made with bTest, so
    /// the message is a test message, which the central service answers as a test), and the steps it has reached:
    /// 2 in the outbox, 3 taken by the adapter, 4 its receipt says delivered, 5 the answer is in the inbox.
    /// </summary>
    public class PlausexCentralExportAsynchronTest
    {
        private SedexSettings m_sedexSettings;
        private PlausexCentralService m_plausexCentralService;

        public PlausexCentralExportAsynchronTest(SedexSettings sedexSettings, PlausexCentralService plausexCentralService)
        {
            m_sedexSettings = sedexSettings;
            m_plausexCentralService = plausexCentralService;
        }

        /// <summary>
        /// Puts the message into the outbox; its id.
        /// </summary>
        public string Send(List<ShDossierEx> dossiers, int nJahr)
        {
            PlausexMessage message = m_plausexCentralService.CreateMessage(m_sedexSettings.Async.MessageType, dossiers);
            message.Erhebungsjahr = nJahr;
            m_plausexCentralService.WriteOutbox(message);
            return message.MessageId;
        }

        /// <summary>
        /// The step the message has reached; sError is the receipt's text if it was not delivered.
        /// </summary>
        public int GetStep(string sMessageId, out string sError)
        {
            sError = null;
            if (File.Exists(Path.Combine(m_sedexSettings.Async.Outbox, PlausexMessage.EnvelopeFileName(sMessageId))))
            {
                return 2;
            }
            string sReceiptFile = Path.Combine(m_sedexSettings.Async.Receipt, SedexReceipt.FileName(sMessageId));
            if (!File.Exists(sReceiptFile))
            {
                return 3;
            }
            SedexReceipt receipt = SedexFile.Load<SedexReceipt>(sReceiptFile);
            if (receipt.StatusCode != SedexReceipt.StatusDelivered)
            {
                sError = receipt.StatusInfo;
                return 3;
            }
            return FindAnswer(sMessageId) == null ? 4 : 5;
        }

        /// <summary>
        /// Deletes what is left of the message: still in the outbox (not taken), its receipt and its answer.
        /// </summary>
        public void Finish(string sMessageId)
        {
            foreach (string sFile in new[] { Path.Combine(m_sedexSettings.Async.Outbox, PlausexMessage.EnvelopeFileName(sMessageId)),
                Path.Combine(m_sedexSettings.Async.Receipt, SedexReceipt.FileName(sMessageId)), FindAnswer(sMessageId) })
            {
                if (sFile != null && File.Exists(sFile))
                {
                    File.Delete(sFile);
                }
            }
        }

        private string FindAnswer(string sMessageId)
        {
            return !Directory.Exists(m_sedexSettings.Async.Inbox) ? null : Directory.GetFiles(m_sedexSettings.Async.Inbox, PlausexMessage.EnvelopePrefix + "*.xml")
                .FirstOrDefault(f => SedexFile.Load<PlausexMessage>(f).ReferenceMessageId == sMessageId);
        }
    }
}
