using System;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;

namespace EVSARA.Entities
{
    public class RowBase : CEntityBase
    {
        public const string DBC_MUT_DAT = "mut_dat";

        public CDbKey DbKey { get; set; }

        public bool QueryNewKey()
        {
            throw new NotImplementedException("RowBase.QueryNewKey");
        }

        public void EnableOptimisticLocking(string sTableName, string sColumnName)
        {
            throw new NotImplementedException("RowBase.EnableOptimisticLocking");
        }
    }
}
