using System;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Locking;
using EVSARA.Entities.Model;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Infrastructure
{
    public class LockingService
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public LockingService(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        /// <summary>
        /// NotLocked without a lock on the record, Self if this user's session holds it, else Locked (recordLocking:
        /// the holder; null without a lock).
        /// </summary>
        public LockingState GetLockState(out RecordLocking recordLocking, string sUser, string sTableName, Guid lockingGuid, int nId1, int nId2)
        {
            recordLocking = null;
            using (DbCommand command = DbCommandHelper.Command(m_dbObjectFactory, null, "SELECT username, db_username, session_guid FROM record_locking WHERE table_name = @p0 AND id1 = @p1 AND id2 = @p2", sTableName, nId1, nId2))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return LockingState.NotLocked;
                }
                recordLocking = new RecordLocking { Username = reader.IsDBNull(0) ? null : reader.GetString(0), DbUsername = reader.IsDBNull(1) ? null : reader.GetString(1) };
                return recordLocking.Username == sUser && !reader.IsDBNull(2) && reader.GetString(2) == lockingGuid.ToString() ? LockingState.Self : LockingState.Locked;
            }
        }

        /// <summary>
        /// Locks the record for this user's session (username: the workstation user, db_username: the EVSARA user).
        /// </summary>
        public void Lock(string sUser, string sBenutzerBez, string sTableName, Guid lockingGuid, int nId1, int nId2)
        {
            DbCommandHelper.Execute(m_dbObjectFactory, null, "INSERT INTO record_locking (table_name, id1, id2, username, db_username, session_guid) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                sTableName, nId1, nId2, sUser, sBenutzerBez, lockingGuid.ToString());
        }

        /// <summary>
        /// Releases the record if this user's session holds it.
        /// </summary>
        public void Unlock(string sUser, string sTableName, Guid lockingGuid, int nId1, int nId2)
        {
            DbCommandHelper.Execute(m_dbObjectFactory, null, "DELETE FROM record_locking WHERE table_name = @p0 AND id1 = @p1 AND id2 = @p2 AND username = @p3 AND session_guid = @p4",
                sTableName, nId1, nId2, sUser, lockingGuid.ToString());
        }

        /// <summary>
        /// Releases the record whoever holds it (ids: id1, id2).
        /// </summary>
        public void Unlock(string sUser, string sTableName, params int[] ids)
        {
            DbCommandHelper.Execute(m_dbObjectFactory, null, "DELETE FROM record_locking WHERE table_name = @p0 AND id1 = @p1 AND id2 = @p2", sTableName, ids[0], ids[1]);
        }
    }
}
