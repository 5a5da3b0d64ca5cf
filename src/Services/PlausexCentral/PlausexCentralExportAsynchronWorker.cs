using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// Sends the dossiers of a year (none for a test) through the sedex adapter and follows the message through the
    /// steps of the asynchronous way (labels by step number, SedexRepository.GetSedexStepsLabels): 1 message made,
    /// 2 in the outbox, 3 taken by the adapter, 4 receipt, 5 answer received, 6 answer read. It waits at most
    /// Async.ResponseTimeoutTest seconds for a test, else Async.ResponseTimeout.
    /// </summary>
    public class PlausexCentralExportAsynchronWorker
    {
        public const int StepCount = 6;
        private const int c_nPollInterval = 500;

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

        public string ErrorMessage { get; private set; }

        public string GetStepLabel(int nStep)
        {
            string sLabel;
            return m_dictStepLabels.TryGetValue(nStep, out sLabel) ? sLabel : nStep.ToString();
        }

        /// <summary>
        /// Reports each step reached; Erfolgreich when the answer is read, Fehler_aufgetreten (ErrorMessage) when the
        /// message is not delivered or not answered in time, Canceled when the token is cancelled.
        /// </summary>
        public async Task<eResult> Run(IProgress<int> progress, CancellationToken token)
        {
            int nTimeout = m_bTest ? m_sedexSettings.Async.ResponseTimeoutTest : m_sedexSettings.Async.ResponseTimeout;
            DateTime dtEnd = DateTime.Now.AddSeconds(nTimeout);
            try
            {
                progress.Report(1);
                MessageId = m_exportAsynchron.Send(m_dossiers, m_nJahr);
                int nStep = 2;
                progress.Report(nStep);
                while (nStep < 5)
                {
                    await Task.Delay(c_nPollInterval, token);
                    string sError;
                    int nReached = m_exportAsynchron.GetStep(MessageId, out sError);
                    for (; nStep < nReached; nStep++)
                    {
                        progress.Report(nStep + 1);
                    }
                    if (sError != null)
                    {
                        ErrorMessage = sError;
                        return eResult.Fehler_aufgetreten;
                    }
                    if (nStep < 5 && DateTime.Now > dtEnd)
                    {
                        ErrorMessage = string.Format("Keine Antwort innerhalb von {0} Sekunden.", nTimeout);
                        return eResult.Fehler_aufgetreten;
                    }
                }
                progress.Report(StepCount);
                return eResult.Erfolgreich;
            }
            catch (OperationCanceledException)
            {
                return eResult.Canceled;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return eResult.Fehler_aufgetreten;
            }
            finally
            {
                if (MessageId != null)
                {
                    m_exportAsynchron.Finish(MessageId);
                }
            }
        }
    }
}
