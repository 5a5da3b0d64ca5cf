using System;
using Concevis.Data.Common;
using EVSARA.Entities.Locking;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Infrastructure
{
    public class LockingService
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public LockingService(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public LockingState GetLockState(out RecordLocking recordLocking, string sUser, string sTableName, Guid lockingGuid, int nId1, int nId2)
        {
            throw new NotImplementedException("LockingService.GetLockState");
        }

        public void Lock(string sUser, string sBenutzerBez, string sTableName, Guid lockingGuid, int nId1, int nId2)
        {
            throw new NotImplementedException("LockingService.Lock");
        }

        public void Unlock(string sUser, string sTableName, Guid lockingGuid, int nId1, int nId2)
        {
            throw new NotImplementedException("LockingService.Unlock");
        }

        public void Unlock(string sUser, string sTableName, params int[] ids)
        {
            throw new NotImplementedException("LockingService.Unlock");
        }
    }
}
