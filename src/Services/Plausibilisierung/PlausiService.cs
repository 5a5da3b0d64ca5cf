using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Plausibilisierung
{
    public class PlausiService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private DbTransaction m_dbTransaction;

        public PlausiService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_dbTransaction = dbTransaction;
        }

        public bool ExecutePlausis(int nMutUser, int nShDossierId, int nVersion)
        {
            throw new NotImplementedException("PlausiService.ExecutePlausis");
        }
    }
}
