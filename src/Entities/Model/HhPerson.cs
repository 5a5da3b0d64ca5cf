using System;

namespace EVSARA.Entities.Model
{
    public class HhPerson : RowBase
    {
        public int HhPersonId { get; set; }
        public int ShDossierId { get; set; }
        public int Version { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string FruehererName { get; set; }
        public int? VerwandtschaftsgradId { get; set; }
        public string Versichertennummer { get; set; }
        public string AhvNr8 { get; set; }
        public string AhvNr3 { get; set; }
        public string Geburtsort { get; set; }
        public int? NationalitaetLandId { get; set; }
        public int? GeburtsortLandId { get; set; }
    }
}
