using System;

namespace EVSARA.Entities.Model
{
    public class Adresse : RowBase
    {
        public int AdresseId { get; set; }
        public int? AdressgruppeId { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string FruehererName { get; set; }
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public DateTime? InsDat { get; set; }
    }
}
