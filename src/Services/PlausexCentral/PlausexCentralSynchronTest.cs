/*
 * Checks that the synchronous web service answers: a test message without dossiers goes through
 * PlausexCentralService.SendSynchron, and the result is Erfolgreich only when the reply is marked
 * as a test, with the reason for any failure left in ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// The test of the synchronous way: a test message to the web service at Sync.UrlBase, answered within
    /// Sync.ResponseTimeoutTest seconds as a test.
    /// </summary>
    public class PlausexCentralSynchronTest : IPlausexCentralSynchronTest
    {
        private SedexSettings m_sedexSettings;

        public PlausexCentralSynchronTest(SedexSettings sedexSettings)
        {
            m_sedexSettings = sedexSettings;
        }

        public string ErrorMessage { get; set; }

        public async Task<eResult> ExecuteTest()
        {
            // Only CreateMessage and SendSynchron are used, which need no database, language or
            // version; true marks the message as a test.
            PlausexCentralService service = new PlausexCentralService(0, null, null, m_sedexSettings, true);
            try
            {
                // Timeouts are also retried Common.RetryLimit times before they reach the handlers
                // below.
                PlausexMessage reply = await service.SendSynchron(service.CreateMessage(m_sedexSettings.Sync.MessageType, new List<ShDossierEx>()), m_sedexSettings.Sync.ResponseTimeoutTest);
                ErrorMessage = reply.Test ? string.Empty : "Die Antwort ist keine Testantwort.";
            }
            catch (TaskCanceledException)
            {
                ErrorMessage = string.Format("Keine Antwort innerhalb von {0} Sekunden.", m_sedexSettings.Sync.ResponseTimeoutTest);
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }
            return ErrorMessage == string.Empty ? eResult.Erfolgreich : eResult.Fehler_aufgetreten;
        }
    }
}
