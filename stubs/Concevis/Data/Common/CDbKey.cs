// Stand-in for the vendor framework Concevis (data layer): CDbKey, the key values of a row; QueryNewKey draws a
// new key for a table from the database's key generator.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace Concevis.Data.Common
{
    public class CDbKey
    {
        public List<CDbValueBase> DbValues { get; set; } = new List<CDbValueBase>();

        public void AddKeyElement(CDbValueBase dbValue)
        {
            DbValues.Add(dbValue);
        }

        public void AddKeyElement(string sAttributeName, Type type)
        {
            DbValues.Add(CDbValueFactory.CreateDbValue(sAttributeName, type, false));
        }

        public CDbValueBase GetDbValue(int nIndex)
        {
            return DbValues[nIndex];
        }

        public CDbValueBase GetDbValue(string sAttributeName)
        {
            return DbValues.FirstOrDefault(v => CDbRow.ColumnName(v.AttributeName) == CDbRow.ColumnName(sAttributeName));
        }

        // the first empty key element (the first element if none is empty) gets the table's next key; the others
        // (e.g. the dossier of a note) are given
        public bool QueryNewKey(string sTableName, CDbObjectFactory dbObjectFactory)
        {
            CDbValueBase newKey = DbValues.FirstOrDefault(v => v.IsNull) ?? DbValues[0];
            using (DbCommand command = dbObjectFactory.CreateCommand("SELECT next_key(@table_name)"))
            using (command.Connection)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "table_name";
                parameter.Value = sTableName;
                command.Parameters.Add(parameter);
                newKey.Value = command.ExecuteScalar();
                return !newKey.IsNull;
            }
        }

        public override string ToString()
        {
            return string.Join(",", DbValues.Select(v => v.ToString()));
        }
    }
}
