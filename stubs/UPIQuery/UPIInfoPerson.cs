// Stand-in for the UPI person-register client library UPIQuery: a person of the register, and the answer to a
// lookup by social-insurance number (the person if accepted, else the register's reason).
using System;

namespace UPIQuery
{
    public class UPIPerson : IUPIPerson
    {
        public string Versichertennummer { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string FruehererName { get; set; }
        public string Geschlecht { get; set; }
        public DateTime? Geburtsdatum { get; set; }
        public string Geburtsort { get; set; }
        public string GeburtslandCode { get; set; }
        public string NationalitaetCode { get; set; }
    }

    public class UPIInfoPerson : UPIPerson
    {
        public bool Accepted { get; set; }
        public string RefusedReason { get; set; }
    }
}
