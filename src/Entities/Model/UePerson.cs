using System;

namespace EVSARA.Entities.Model
{
    public class UePerson : RowBase
    {
        public int UePersonId { get; set; }
        public int ShDossierId { get; set; }
        public int Version { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string FruehererName { get; set; }
        public string Versichertennummer { get; set; }
        public int? VerwandtschaftsgradId { get; set; }
        public int? GeschlechtId { get; set; }
        public int? Geburtsjahr { get; set; }
        public string Tagmonat { get; set; }
        public int? InChSeitJahr { get; set; }
        public string Geburtsort { get; set; }
        public int? NationalitaetLandId { get; set; }
        public int? GeburtsortLandId { get; set; }
        public int? HilflosigkeitsgradId { get; set; }
        public int? InvaliditaetsgradId { get; set; }
    }
}
