using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class Benutzergruppe : RowBase
    {
        public int GruppenNr { get; set; }
        public string GruppenBez { get; set; }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("Benutzergruppe.Delete");
        }

        public bool Delete(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("Benutzergruppe.Delete");
        }
    }
}
