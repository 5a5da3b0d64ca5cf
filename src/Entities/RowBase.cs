using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using EVSARA.Services.Repository;

namespace EVSARA.Entities
{
    /// <summary>
    /// An entity that holds one row of its table: DbRow carries every column of the table (read once from the
    /// database), DbKey the integer key columns. The properties of the entities read and write the row's values.
    /// </summary>
    public class RowBase : CEntityBase
    {
        public const string DBC_MUT_DAT = "mut_dat";

        private static readonly Dictionary<string, List<KeyValuePair<string, Type>>> s_TableColumns = new Dictionary<string, List<KeyValuePair<string, Type>>>();
        // table.column of the columns NOT NULL without a default, read with the table's columns
        private static readonly HashSet<string> s_RequiredColumns = new HashSet<string>();

        public RowBase()
        {
        }

        protected RowBase(string sTableName, params string[] saKeyColumns)
        {
            DbKey = new CDbKey();
            foreach (string sKeyColumn in saKeyColumns)
            {
                DbKey.AddKeyElement(sKeyColumn, typeof(int));
            }
            DbRow = CreateRow(sTableName, DbKey);
            IsNew = true;
        }

        /// <summary>
        /// A row of the table with all its non-key columns (empty values) and the given key; a value is required
        /// (not nullable) where its column is NOT NULL without a default.
        /// </summary>
        public static CDbRow CreateRow(string sTableName, CDbKey dbKey)
        {
            CDbRow dbRow = new CDbRow(sTableName, dbKey, Program.s_dbObjectFactory);
            foreach (KeyValuePair<string, Type> column in GetColumns(sTableName))
            {
                if (dbKey.GetDbValue(column.Key) == null)
                {
                    dbRow.AddDbValue(CDbValueFactory.CreateDbValue(column.Key, column.Value, !s_RequiredColumns.Contains(sTableName + "." + column.Key)));
                }
            }
            return dbRow;
        }

        private static List<KeyValuePair<string, Type>> GetColumns(string sTableName)
        {
            lock (s_TableColumns)
            {
                List<KeyValuePair<string, Type>> columns;
                if (!s_TableColumns.TryGetValue(sTableName, out columns))
                {
                    columns = new List<KeyValuePair<string, Type>>();
                    using (DbCommand command = DbCommandHelper.Command(Program.s_dbObjectFactory, null, "SELECT column_name FROM information_schema.columns WHERE table_name = @p0 AND is_nullable = 'NO' AND column_default IS NULL", sTableName))
                    using (command.Connection)
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            s_RequiredColumns.Add(sTableName + "." + reader.GetString(0));
                        }
                    }
                    using (DbCommand command = Program.s_dbObjectFactory.CreateCommand("SELECT * FROM " + sTableName + " WHERE 1 = 0"))
                    using (command.Connection)
                    {
                        using (DbDataReader reader = command.ExecuteReader())
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                columns.Add(new KeyValuePair<string, Type>(reader.GetName(i), reader.GetFieldType(i)));
                            }
                        }
                    }
                    s_TableColumns.Add(sTableName, columns);
                }
                return columns;
            }
        }

        protected T Get<T>(string sColumn)
        {
            return (T)DbRow.GetDbValue(sColumn).Value;
        }

        // a changed value is announced under the name of the property that sets it
        protected void Set(string sColumn, object value, [CallerMemberName] string sPropertyName = null)
        {
            CDbValueBase dbValue = DbRow.GetDbValue(sColumn);
            object oldValue = dbValue.Value;
            dbValue.Value = value;
            if (!Equals(oldValue, dbValue.Value))
            {
                OnPropertyChanged(sPropertyName);
            }
        }

        public bool QueryNewKey()
        {
            return DbKey.QueryNewKey(DbRow.TableName, Program.s_dbObjectFactory);
        }

        /// <summary>
        /// CDbRow refuses an update of a row with a mut_dat column whose mut_dat changed meanwhile; nothing to switch on.
        /// </summary>
        public void EnableOptimisticLocking(string sTableName, string sColumnName)
        {
        }
    }
}
