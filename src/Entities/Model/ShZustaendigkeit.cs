using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class ShZustaendigkeit : RowBase
    {
        public int SozialleistungstraegerId { get; set; }
        public int GemeindeId { get; set; }

        public bool Save(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, bool bNew)
        {
            throw new NotImplementedException("ShZustaendigkeit.Save");
        }
    }
}
