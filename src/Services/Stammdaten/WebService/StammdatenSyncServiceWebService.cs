using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Concevis.Data.Common;
using EVSARA.Properties;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Stammdaten.WebService
{
    /// <summary>
    /// Master-data update from the master-data web service at sUrl (through the proxy, if one is given):
    /// GET sUrl + "Status?stand=" + the database's stand answers a line with the eStammdatenSyncServiceCanUpdateResult
    /// and a line of text; GET sUrl + "Stammdaten" answers the master data, which BoStammdaten writes. The update runs
    /// on the background worker, which reports each table.
    /// </summary>
    public class StammdatenSyncServiceWebService : IStammdatenSyncService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private CDbValueInt32 m_benutzerNr;
        private IWebProxy m_proxy;
        private BackgroundWorker m_backgroundWorker;
        private string m_sUrl;

        public StammdatenSyncServiceWebService(CDbObjectFactory dbObjectFactory, CDbValueInt32 benutzerNr, IWebProxy proxy, BackgroundWorker backgroundWorker, string sUrl)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_benutzerNr = benutzerNr;
            m_proxy = proxy;
            m_backgroundWorker = backgroundWorker;
            m_sUrl = sUrl;
            m_backgroundWorker.DoWork += BackgroundWorker_DoWork;
        }

        /// <summary>
        /// Asks the web service; a failure or an answer that can't be read gives Error and the reason in sError.
        /// </summary>
        public eStammdatenSyncServiceCanUpdateResult CanSynchronizeStammdaten(out string sError)
        {
            try
            {
                string[] saAnswer = Download("Status?stand=" + Uri.EscapeDataString(BoStammdaten.GetStammdatenStand(m_dbObjectFactory))).Split(new[] { '\n' }, 2);
                eStammdatenSyncServiceCanUpdateResult eResult;
                if (!Enum.TryParse(saAnswer[0].Trim(), out eResult))
                {
                    sError = string.Join("\n", saAnswer);
                    return eStammdatenSyncServiceCanUpdateResult.Error;
                }
                sError = saAnswer.Length > 1 ? saAnswer[1].Trim() : string.Empty;
                return eResult;
            }
            catch (Exception ex)
            {
                sError = m_sUrl + ": " + ex.Message;
                return eStammdatenSyncServiceCanUpdateResult.Error;
            }
        }

        /// <summary>
        /// Starts the update on the background worker; false if it is still busy with one.
        /// </summary>
        public bool SynchronizeStammdaten(out string sError)
        {
            sError = string.Empty;
            if (m_backgroundWorker.IsBusy)
            {
                sError = Resources.IDS_STAMMDATEN_UPDATE_CANOT_CANCEL;
                return false;
            }
            m_backgroundWorker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// The tables are written in one transaction, which is not interrupted.
        /// </summary>
        public bool CanCancelSynchronization()
        {
            return false;
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_backgroundWorker.ReportProgress(0, m_sUrl);
            XElement stammdaten = XElement.Parse(Download("Stammdaten"));
            int nChanged = BoStammdaten.UpdateStammdaten(m_dbObjectFactory, (int)m_benutzerNr.Value, stammdaten,
                (nPercent, sTabelle) => m_backgroundWorker.ReportProgress(nPercent, sTabelle));
            m_backgroundWorker.ReportProgress(100, string.Format(Resources.IDS_STAMMDATEN_UPDATE_DONE_FMT, (string)stammdaten.Attribute("Bezeichnung"), nChanged));
        }

        private string Download(string sRelativeUrl)
        {
            using (WebClient client = new WebClient())
            {
                client.Proxy = m_proxy;
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(new Uri(new Uri(m_sUrl), sRelativeUrl));
            }
        }
    }
}
