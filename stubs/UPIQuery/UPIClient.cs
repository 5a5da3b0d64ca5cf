// Stand-in for the UPI person-register client library UPIQuery: the connection to the register under a user and
// password, with the register's three services (sign-in check, person search, lookup by social-insurance number).
// Here it asks the stand-in register (UPIRegister) instead of the web service.
using System;

namespace UPIQuery
{
    public class UPISearchCriteria
    {
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        // the full birth date, or only the year where that is all that is known
        public DateTime? Geburtsdatum { get; set; }
        public int? Geburtsjahr { get; set; }
        // M or F
        public string Geschlecht { get; set; }
        public string NationalitaetCode { get; set; }
    }

    public class UPIClient
    {
        private readonly string m_sUser;
        private readonly string m_sPassword;

        public UPIClient(string sUser, string sPassword)
        {
            m_sUser = sUser;
            m_sPassword = sPassword;
        }

        public bool Authenticate()
        {
            return UPIRegister.Load().Accepts(m_sUser, m_sPassword);
        }

        public ISearchPersonResult SearchPerson(UPISearchCriteria criteria)
        {
            UPIRegister register = UPIRegister.Load();
            if (!register.Accepts(m_sUser, m_sPassword))
            {
                return new SearchPersonResult(UPISearchPersonResponseType.Refused) { RefusedReason = UPIRegister.c_sAnmeldungAbgelehnt };
            }
            return register.Search(criteria);
        }

        public UPIInfoPerson GetInfoPerson(string sVersichertennummer)
        {
            UPIRegister register = UPIRegister.Load();
            if (!register.Accepts(m_sUser, m_sPassword))
            {
                return new UPIInfoPerson { RefusedReason = UPIRegister.c_sAnmeldungAbgelehnt };
            }
            return register.GetInfoPerson(sVersichertennummer);
        }
    }
}
