using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class Sozialleistungstraeger : RowBase
    {
        public int SozialleistungstraegerId { get; set; }
        public string Name1 { get; set; }
        public DateTime? DatBis { get; set; }

        public bool Save(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, bool bNew)
        {
            throw new NotImplementedException("Sozialleistungstraeger.Save");
        }
    }
}
