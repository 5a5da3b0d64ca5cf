using System;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class RechtBenutzergruppe : RowBase
    {
        public int RechtId { get; set; }
        public int GruppenNr { get; set; }

        public bool Save(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("RechtBenutzergruppe.Save");
        }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("RechtBenutzergruppe.Delete");
        }
    }
}
