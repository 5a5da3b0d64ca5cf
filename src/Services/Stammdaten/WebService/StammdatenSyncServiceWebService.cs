using System;
using System.ComponentModel;
using System.Net;
using Concevis.Data.Common;

namespace EVSARA.Services.Stammdaten.WebService
{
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
        }

        public eStammdatenSyncServiceCanUpdateResult CanSynchronizeStammdaten(out string sError)
        {
            throw new NotImplementedException("StammdatenSyncServiceWebService.CanSynchronizeStammdaten");
        }

        public bool SynchronizeStammdaten(out string sError)
        {
            throw new NotImplementedException("StammdatenSyncServiceWebService.SynchronizeStammdaten");
        }

        public bool CanCancelSynchronization()
        {
            throw new NotImplementedException("StammdatenSyncServiceWebService.CanCancelSynchronization");
        }
    }
}
