// Stand-in for the vendor framework Concevis (data layer): CDbRow, one row of a table addressed by its key:
// select, insert, update and delete, inside the caller's transaction where one is given. A row with a mut_dat
// column is locked optimistically: an update or delete whose mut_dat no longer matches is refused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Concevis.Data.Common
{
    public class CDbRow
    {
        public const string c_sMutDat = "mut_dat";
        private readonly List<CDbValueBase> m_DbValues = new List<CDbValueBase>();
        private bool m_bColumnsRead;

        public CDbRow()
        {
        }

        public CDbRow(string sTableName, CDbKey dbKey, CDbObjectFactory dbObjectFactory)
        {
            TableName = sTableName;
            DbKey = dbKey;
            DbObjectFactory = dbObjectFactory;
        }

        public CDbObjectFactory DbObjectFactory { get; set; }

        public string TableName { get; set; }

        public CDbKey DbKey { get; set; }

        public string LastErrorMessage { get; private set; }

        public IEnumerable<CDbValueBase> DbValues
        {
            get { return m_DbValues; }
        }

        internal static string ColumnName(string sAttributeName)
        {
            return sAttributeName == null ? null : sAttributeName.Substring(sAttributeName.LastIndexOf('.') + 1).ToLowerInvariant();
        }

        public CDbValueBase GetDbValue(string sAttributeName)
        {
            string sColumn = ColumnName(sAttributeName);
            CDbValueBase dbValue = m_DbValues.FirstOrDefault(v => ColumnName(v.AttributeName) == sColumn);
            if (dbValue == null && DbKey != null)
            {
                dbValue = DbKey.GetDbValue(sColumn);
            }
            if (dbValue == null && !m_bColumnsRead && DbObjectFactory != null && TableName != null)
            {
                ReadColumns();
                return GetDbValue(sAttributeName);
            }
            if (dbValue == null)
            {
                throw new ArgumentException("Column " + sAttributeName + " is not in table " + TableName);
            }
            return dbValue;
        }

        // a row that was not read yet (a new row) gets its table's columns, empty
        private void ReadColumns()
        {
            m_bColumnsRead = true;
            Run(null, "SELECT * FROM " + TableName + " WHERE 1 = 0", command =>
            {
                using (DbDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (!HasDbValue(reader.GetName(i)))
                        {
                            m_DbValues.Add(CDbValueFactory.CreateDbValue(reader.GetName(i), reader.GetFieldType(i), true));
                        }
                    }
                }
                return true;
            });
        }

        public void AddDbValue(CDbValueBase dbValue)
        {
            m_DbValues.Add(dbValue);
        }

        public void SetDbValue(string sAttributeName, object value)
        {
            GetDbValue(sAttributeName).Value = value;
        }

        public bool HasDbValue(string sAttributeName)
        {
            string sColumn = ColumnName(sAttributeName);
            return m_DbValues.Any(v => ColumnName(v.AttributeName) == sColumn) || (DbKey != null && DbKey.GetDbValue(sColumn) != null);
        }

        // reads the row by its key; the columns are created from the table's columns at the first read
        public bool SelectDb()
        {
            return SelectDb(null);
        }

        public bool SelectDb(DbTransaction transaction)
        {
            return Run(transaction, "SELECT * FROM " + TableName + KeyWhere(), command =>
            {
                using (DbDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        LastErrorMessage = "Kein Datensatz in " + TableName + " mit dem Schlüssel " + DbKey + ".";
                        return false;
                    }
                    m_bColumnsRead = true;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string sColumn = reader.GetName(i);
                        if (!HasDbValue(sColumn))
                        {
                            m_DbValues.Add(CDbValueFactory.CreateDbValue(sColumn, reader.GetFieldType(i), true));
                        }
                        GetDbValue(sColumn).Value = reader.GetValue(i);
                    }
                    return true;
                }
            });
        }

        public bool InsertDb(DbTransaction transaction)
        {
            if (HasDbValue(c_sMutDat))
            {
                SetDbValue(c_sMutDat, Now());
            }
            // a NULL value is left out, so that the column gets its default
            List<CDbValueBase> values = KeyValues().Concat(m_DbValues.Where(v => !v.IsNull && (DbKey == null || DbKey.GetDbValue(ColumnName(v.AttributeName)) == null))).ToList();
            string sSql = "INSERT INTO " + TableName + " (" + string.Join(", ", values.Select(v => ColumnName(v.AttributeName))) + ") VALUES (" +
                string.Join(", ", values.Select((v, i) => "@v" + i)) + ")";
            return Run(transaction, sSql, command =>
            {
                for (int i = 0; i < values.Count; i++)
                {
                    AddParameter(command, "v" + i, values[i]);
                }
                return command.ExecuteNonQuery() == 1;
            });
        }

        public bool UpdateDb(DbTransaction transaction)
        {
            List<CDbValueBase> values = m_DbValues.Where(v => DbKey == null || DbKey.GetDbValue(ColumnName(v.AttributeName)) == null).ToList();
            CDbValueBase mutDat = values.FirstOrDefault(v => ColumnName(v.AttributeName) == c_sMutDat);
            object oldMutDat = mutDat == null ? null : mutDat.Value;
            DateTime newMutDat = Now();
            string sSql = "UPDATE " + TableName + " SET " + string.Join(", ", values.Select((v, i) => ColumnName(v.AttributeName) + " = @v" + i)) + KeyWhere() + MutDatWhere(mutDat);
            bool bResult = Run(transaction, sSql, command =>
            {
                for (int i = 0; i < values.Count; i++)
                {
                    AddParameter(command, "v" + i, values[i], values[i] == mutDat ? newMutDat : values[i].Value);
                }
                AddMutDatParameter(command, mutDat, oldMutDat);
                return Affected(command);
            });
            if (bResult && mutDat != null)
            {
                mutDat.Value = newMutDat;
            }
            return bResult;
        }

        public bool DeleteDb(DbTransaction transaction)
        {
            CDbValueBase mutDat = m_DbValues.FirstOrDefault(v => ColumnName(v.AttributeName) == c_sMutDat);
            return Run(transaction, "DELETE FROM " + TableName + KeyWhere() + MutDatWhere(mutDat), command =>
            {
                AddMutDatParameter(command, mutDat, mutDat == null ? null : mutDat.Value);
                return Affected(command);
            });
        }

        private bool Affected(DbCommand command)
        {
            if (command.ExecuteNonQuery() == 1)
            {
                return true;
            }
            LastErrorMessage = "Der Datensatz (" + TableName + ", " + DbKey + ") wurde inzwischen von einem anderen Benutzer geändert oder gelöscht.";
            return false;
        }

        private static DateTime Now()
        {
            DateTime now = DateTime.Now;
            return now.AddTicks(-(now.Ticks % 10));
        }

        private IEnumerable<CDbValueBase> KeyValues()
        {
            return DbKey == null ? Enumerable.Empty<CDbValueBase>() : DbKey.DbValues;
        }

        private string KeyWhere()
        {
            return " WHERE " + string.Join(" AND ", KeyValues().Select((v, i) => ColumnName(v.AttributeName) + " = @k" + i));
        }

        private static string MutDatWhere(CDbValueBase mutDat)
        {
            return mutDat == null ? string.Empty : " AND " + c_sMutDat + (mutDat.IsNull ? " IS NULL" : " = @old_mut_dat");
        }

        private static void AddMutDatParameter(DbCommand command, CDbValueBase mutDat, object oldMutDat)
        {
            if (mutDat != null && oldMutDat != null)
            {
                AddParameter(command, "old_mut_dat", mutDat, oldMutDat);
            }
        }

        private static void AddParameter(DbCommand command, string sName, CDbValueBase dbValue)
        {
            AddParameter(command, sName, dbValue, dbValue.Value);
        }

        private static void AddParameter(DbCommand command, string sName, CDbValueBase dbValue, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = sName;
            parameter.Value = value == null ? DBNull.Value : value is bool ? ((bool)value ? 1 : 0) : value;
            if (value == null)
            {
                parameter.DbType = dbValue is CDbValueString ? DbType.String : dbValue is CDbValueDateTime ? DbType.DateTime : dbValue is CDbValueDouble ? DbType.Double : DbType.Int32;
            }
            command.Parameters.Add(parameter);
        }

        // runs the statement with the key parameters, on the caller's transaction or on a connection of its own
        private bool Run(DbTransaction transaction, string sSql, Func<DbCommand, bool> work)
        {
            LastErrorMessage = string.Empty;
            DbConnection connection = transaction != null ? transaction.Connection : DbObjectFactory.CreateConnection();
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    command.CommandText = sSql;
                    int i = 0;
                    foreach (CDbValueBase keyValue in KeyValues())
                    {
                        AddParameter(command, "k" + i++, keyValue);
                    }
                    return work(command);
                }
            }
            finally
            {
                if (transaction == null)
                {
                    connection.Dispose();
                }
            }
        }
    }
}
