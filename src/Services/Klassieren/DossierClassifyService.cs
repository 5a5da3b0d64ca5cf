using System;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Model;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Klassieren
{
    public class DossierClassifyService : IDossierClassify
    {
        private CDbObjectFactory m_dbObjectFactory;
        private DbTransaction m_dbTransaction;

        public DossierClassifyService(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public DossierClassifyService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_dbTransaction = dbTransaction;
        }

        public bool Classify(ShDossierEx dossier, int nVersion, bool bAskForOverwrite)
        {
            throw new NotImplementedException("DossierClassifyService.Classify");
        }

        public bool Declassify(ShDossierEx dossier)
        {
            throw new NotImplementedException("DossierClassifyService.Declassify");
        }

        public bool Delete(ShDossierEx dossier)
        {
            throw new NotImplementedException("DossierClassifyService.Delete");
        }
    }
}
