using System;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;

namespace EVSARA.Entities
{
    public class RowBase : CEntityBase
    {
        public const string DBC_MUT_DAT = "mut_dat";

        public CDbKey DbKey { get; set; }

        // the row's new key from its table's key generator (CDbKey.QueryNewKey)
        public bool QueryNewKey()
        {
            return DbKey.QueryNewKey(DbRow.TableName, DbRow.DbObjectFactory);
        }

        public void EnableOptimisticLocking(string sTableName, string sColumnName)
        {
            throw new NotImplementedException("RowBase.EnableOptimisticLocking");
        }
    }
}
