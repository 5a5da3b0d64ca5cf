using System;

namespace EVSARA.Entities.Model
{
    public class Antragsteller : RowBase
    {
        public string Versichertennummer { get; set; }
        public string AhvNr8 { get; set; }
        public string AhvNr3 { get; set; }
        public string ZvrStrasse { get; set; }
        public string ZvrHausNr { get; set; }
        public string ZvrPlz { get; set; }
        public string ZvrOrt { get; set; }
        public int? ZvrGemeindeId { get; set; }
        public string UstPlz { get; set; }
        public string UstOrt { get; set; }
        public int? UstGemeindeId { get; set; }
        public string AufPlz { get; set; }
        public string AufOrt { get; set; }
        public int? AufGemeindeId { get; set; }
        public int? BuergerGemeindeId { get; set; }
        public int? BuergerGemeindePlzId { get; set; }
        public bool BuergerGemeindeAusland { get; set; }
        public DateTime? DatInGemeindeSeit { get; set; }
        public int? ZuzugGemGemeindeId { get; set; }
        public int? ZuzugGemGemeindePlzId { get; set; }
        public bool ZuzugGemeindeAusland { get; set; }
        public int? ZuzugGemLandId { get; set; }
        public DateTime? DatImKantonSeit { get; set; }
        public int? ZuzugKantKantonId { get; set; }
        public int? ZuzugKantLandId { get; set; }
        public int? GeschlechtId { get; set; }
        public int? AufenthaltsstatusId { get; set; }
        public int? AlleinImHh { get; set; }
        public DateTime? DatGeburt { get; set; }
        public int? InChSeitJahr { get; set; }
        public bool InChSeitGeburt { get; set; }
        public string Geburtsort { get; set; }
        public int? NationalitaetLandId { get; set; }
        public int? GeburtsortLandId { get; set; }
        public double? BetragMietanteil { get; set; }
        public double? ArbeitszeitWoche { get; set; }
        public int? ArbeitUnregelmaessig { get; set; }
        public int? BeschaeftigungsgradId { get; set; }
        public int? TeilzeitGrund1Id { get; set; }
        public int? TeilzeitGrund2Id { get; set; }
        public DateTime? DatStempelbeginn { get; set; }
        public int? Ausgesteuert { get; set; }
        public DateTime? DatAusgesteuert { get; set; }
        public string ErlernterBerufId { get; set; }
        public string AktuellerBerufId { get; set; }
        public int? BrancheId { get; set; }
        public int? AnzArbeitslos3J { get; set; }
        public int? AusbildungId { get; set; }
        public int? AusbAbgebrochen { get; set; }
        public int? AbgebrAusbildungId { get; set; }
        public int? IvEingliederung { get; set; }
        public int? HilflosigkeitsgradId { get; set; }
        public int? InvaliditaetsgradId { get; set; }
        public int? KkGrundversicherung { get; set; }
        public int? KkZusatzversicherung { get; set; }
        public string KkName { get; set; }
        public double? KkPraemieMt { get; set; }
        public int? KkPraemienzuschuss { get; set; }
        public double? KkZuschussBetrag { get; set; }
    }
}
