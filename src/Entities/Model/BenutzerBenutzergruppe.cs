using System;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class BenutzerBenutzergruppe : RowBase
    {
        public int BenutzerNr { get; set; }
        public int GruppenNr { get; set; }

        public bool Save(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BenutzerBenutzergruppe.Save");
        }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BenutzerBenutzergruppe.Delete");
        }
    }
}
