// Stand-in for the UPI person-register client library UPIQuery: a person as the register holds it (the values that
// the program compares with a dossier's person).
using System;

namespace UPIQuery
{
    public interface IUPIPerson
    {
        string Versichertennummer { get; }
        string Nachname { get; }
        string Vorname { get; }
        string FruehererName { get; }
        // M or F
        string Geschlecht { get; }
        DateTime? Geburtsdatum { get; }
        string Geburtsort { get; }
        // country codes (v_land.code)
        string GeburtslandCode { get; }
        string NationalitaetCode { get; }
    }
}
