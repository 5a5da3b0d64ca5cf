using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class Benutzer : RowBase
    {
        public int BenutzerNr { get; set; }
        public string BenutzerBez { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string Email { get; set; }
        public string UserInfo { get; set; }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("Benutzer.Delete");
        }

        public bool Delete(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("Benutzer.Delete");
        }
    }
}
