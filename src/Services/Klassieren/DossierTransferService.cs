using System;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Klassieren
{
    public class DossierTransferService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private DbTransaction m_dbTransaction;

        public DossierTransferService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_dbTransaction = dbTransaction;
        }

        public bool Transfer(ShDossierEx dossier, int nJahr, bool bUebernehmen, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("DossierTransferService.Transfer");
        }
    }
}
