// Stand-in for the vendor framework Concevis (WinFrame shell): CSelectionManager, a set of selected rows kept in the
// selektion table (selektion_id, id0, id1, id2: the key values of each row), so that SQL can join selektion on
// #selektion_id#; its factory CSelectionManagerFactory.
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CSelectionManager
    {
        private const string c_sTableName = "selektion";
        private const int c_nMaxKeyElements = 3;
        private readonly CDbObjectFactory m_DbObjectFactory;
        private int? m_nSelectionId;

        public CSelectionManager(CDbObjectFactory dbObjectFactory)
        {
            m_DbObjectFactory = dbObjectFactory;
        }

        public CDbObjectFactory DbObjectFactory
        {
            get { return m_DbObjectFactory; }
        }

        // the selektion_id of the stored rows; null while nothing was stored
        public int? GetSelectionId()
        {
            return m_nSelectionId;
        }

        // replaces the stored rows by the given keys (their first three values as id0, id1, id2)
        public void SetSelection(IEnumerable<CDbKey> dbKeys)
        {
            using (DbConnection connection = m_DbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    if (m_nSelectionId == null)
                    {
                        CDbKey selectionKey = new CDbKey();
                        selectionKey.AddKeyElement("selektion_id", typeof(int));
                        selectionKey.QueryNewKey(c_sTableName, m_DbObjectFactory);
                        m_nSelectionId = (int)selectionKey.GetDbValue(0).Value;
                    }
                    else
                    {
                        Execute(transaction, "DELETE FROM selektion WHERE selektion_id = @selektion_id", null);
                    }
                    foreach (CDbKey dbKey in dbKeys)
                    {
                        Execute(transaction, "INSERT INTO selektion (selektion_id, id0, id1, id2) VALUES (@selektion_id, @id0, @id1, @id2)", dbKey);
                    }
                    transaction.Commit();
                }
            }
        }

        // removes the stored rows
        public void Delete()
        {
            if (m_nSelectionId == null)
            {
                return;
            }
            using (DbConnection connection = m_DbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    Execute(transaction, "DELETE FROM selektion WHERE selektion_id = @selektion_id", null);
                    transaction.Commit();
                }
            }
            m_nSelectionId = null;
        }

        private void Execute(DbTransaction transaction, string sSql, CDbKey dbKey)
        {
            using (DbCommand command = transaction.Connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = sSql;
                AddParameter(command, "selektion_id", m_nSelectionId.Value);
                if (dbKey != null)
                {
                    for (int i = 0; i < c_nMaxKeyElements; i++)
                    {
                        object value = i < dbKey.DbValues.Count ? dbKey.GetDbValue(i).Value : null;
                        AddParameter(command, "id" + i, value == null ? (object)DBNull.Value : Convert.ToInt32(value));
                    }
                }
                command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(DbCommand command, string sName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = sName;
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }

    public static class CSelectionManagerFactory
    {
        public static CSelectionManager CreateSelectionManager(CDbObjectFactory dbObjectFactory)
        {
            return new CSelectionManager(dbObjectFactory);
        }
    }
}
