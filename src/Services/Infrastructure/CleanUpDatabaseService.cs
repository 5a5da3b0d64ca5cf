using System;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Infrastructure
{
    public class CleanUpDatabaseService : ICleanUpDatabaseService
    {
        private readonly CDbObjectFactory m_dbObjectFactory;
        private readonly bool m_bManual;

        public CleanUpDatabaseService(CDbObjectFactory dbObjectFactory, bool bManual)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_bManual = bManual;
        }

        public bool CleanUpData(bool bImport, string sDbVersion)
        {
            throw new NotImplementedException("CleanUpDatabaseService.CleanUpData");
        }

        public bool CleanUpDossiernummern(bool bImport)
        {
            throw new NotImplementedException("CleanUpDatabaseService.CleanUpDossiernummern");
        }
    }
}
