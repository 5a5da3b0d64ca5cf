/*
 * Maps one antragsteller row, keyed by sh_dossier_id and version, onto typed properties that read
 * through RowBase's Get and write through Set with the column name. Nullable types let a column
 * stay empty: int? for ids and b_-prefixed flags, double? for amounts and hours, DateTime? for
 * dates, string for text and for the two beruf ids. Three bool properties are plain
 * auto-properties, so their values are never passed to Set.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class Antragsteller : RowBase
    {
        /// <summary>
        /// Gives RowBase the table name antragsteller and the two key columns; every Get-backed
        /// property below addresses a column of that row by name.
        /// </summary>
        public Antragsteller()
            : base("antragsteller", "sh_dossier_id", "version")
        {
        }

        /// <summary>
        /// The versichertennummer, ahv_nr8 and ahv_nr3 columns are separate strings; nothing here
        /// derives one from another or checks their format.
        /// </summary>
        public string Versichertennummer { get { return Get<string>("versichertennummer"); } set { Set("versichertennummer", value); } }
        public string AhvNr8 { get { return Get<string>("ahv_nr8"); } set { Set("ahv_nr8", value); } }
        public string AhvNr3 { get { return Get<string>("ahv_nr3"); } set { Set("ahv_nr3", value); } }
        /// <summary>
        /// The zvr_ group has four text columns and a gemeinde id; the ust_ and auf_ groups below
        /// repeat only the plz, ort and gemeinde id columns.
        /// </summary>
        public string ZvrStrasse { get { return Get<string>("zvr_strasse"); } set { Set("zvr_strasse", value); } }
        public string ZvrHausNr { get { return Get<string>("zvr_haus_nr"); } set { Set("zvr_haus_nr", value); } }
        public string ZvrPlz { get { return Get<string>("zvr_plz"); } set { Set("zvr_plz", value); } }
        public string ZvrOrt { get { return Get<string>("zvr_ort"); } set { Set("zvr_ort", value); } }
        public int? ZvrGemeindeId { get { return Get<int?>("zvr_gemeinde_id"); } set { Set("zvr_gemeinde_id", value); } }
        public string UstPlz { get { return Get<string>("ust_plz"); } set { Set("ust_plz", value); } }
        public string UstOrt { get { return Get<string>("ust_ort"); } set { Set("ust_ort", value); } }
        public int? UstGemeindeId { get { return Get<int?>("ust_gemeinde_id"); } set { Set("ust_gemeinde_id", value); } }
        public string AufPlz { get { return Get<string>("auf_plz"); } set { Set("auf_plz", value); } }
        public string AufOrt { get { return Get<string>("auf_ort"); } set { Set("auf_ort", value); } }
        public int? AufGemeindeId { get { return Get<int?>("auf_gemeinde_id"); } set { Set("auf_gemeinde_id", value); } }
        /// <summary>
        /// The buerger gemeinde is stored as two ids, a gemeinde id and a gemeinde plz id, which
        /// the setters write independently.
        /// </summary>
        public int? BuergerGemeindeId { get { return Get<int?>("buerger_gemeinde_id"); } set { Set("buerger_gemeinde_id", value); } }
        public int? BuergerGemeindePlzId { get { return Get<int?>("buerger_gemeinde_plz_id"); } set { Set("buerger_gemeinde_plz_id", value); } }
        /// <summary>
        /// Unlike its neighbours it goes through neither Get nor Set, so it keeps whatever was
        /// assigned to this object, false by default.
        /// </summary>
        public bool BuergerGemeindeAusland { get; set; }
        /// <summary>
        /// Dates read back as null when Get yields null, so callers must handle a missing date.
        /// </summary>
        public DateTime? DatInGemeindeSeit { get { return Get<DateTime?>("dat_in_gemeinde_seit"); } set { Set("dat_in_gemeinde_seit", value); } }
        public int? ZuzugGemGemeindeId { get { return Get<int?>("zuzug_gem_gemeinde_id"); } set { Set("zuzug_gem_gemeinde_id", value); } }
        public int? ZuzugGemGemeindePlzId { get { return Get<int?>("zuzug_gem_gemeinde_plz_id"); } set { Set("zuzug_gem_gemeinde_plz_id", value); } }
        /// <summary>
        /// Same as BuergerGemeindeAusland: an auto-property with no column, false until assigned.
        /// </summary>
        public bool ZuzugGemeindeAusland { get; set; }
        /// <summary>
        /// The zuzug_gem group holds a gemeinde id, a gemeinde plz id and a land id.
        /// </summary>
        public int? ZuzugGemLandId { get { return Get<int?>("zuzug_gem_land_id"); } set { Set("zuzug_gem_land_id", value); } }
        /// <summary>
        /// The zuzug_kant pair stores a kanton id and a land id next to this date.
        /// </summary>
        public DateTime? DatImKantonSeit { get { return Get<DateTime?>("dat_im_kanton_seit"); } set { Set("dat_im_kanton_seit", value); } }
        public int? ZuzugKantKantonId { get { return Get<int?>("zuzug_kant_kanton_id"); } set { Set("zuzug_kant_kanton_id", value); } }
        public int? ZuzugKantLandId { get { return Get<int?>("zuzug_kant_land_id"); } set { Set("zuzug_kant_land_id", value); } }
        public int? GeschlechtId { get { return Get<int?>("geschlecht_id"); } set { Set("geschlecht_id", value); } }
        public int? AufenthaltsstatusId { get { return Get<int?>("aufenthaltsstatus_id"); } set { Set("aufenthaltsstatus_id", value); } }
        /// <summary>
        /// b_ columns are exposed as int? rather than bool, so a caller sees whatever number is
        /// stored, or null when empty.
        /// </summary>
        public int? AlleinImHh { get { return Get<int?>("b_allein_im_hh"); } set { Set("b_allein_im_hh", value); } }
        public DateTime? DatGeburt { get { return Get<DateTime?>("dat_geburt"); } set { Set("dat_geburt", value); } }
        /// <summary>
        /// A year as int?, kept apart from InChSeitGeburt, which has no column.
        /// </summary>
        public int? InChSeitJahr { get { return Get<int?>("in_ch_seit_jahr"); } set { Set("in_ch_seit_jahr", value); } }
        /// <summary>
        /// Auto-property like BuergerGemeindeAusland; setting it changes no column, not even
        /// in_ch_seit_jahr.
        /// </summary>
        public bool InChSeitGeburt { get; set; }
        public string Geburtsort { get { return Get<string>("geburtsort"); } set { Set("geburtsort", value); } }
        public int? NationalitaetLandId { get { return Get<int?>("nationalitaet_land_id"); } set { Set("nationalitaet_land_id", value); } }
        public int? GeburtsortLandId { get { return Get<int?>("geburtsort_land_id"); } set { Set("geburtsort_land_id", value); } }
        /// <summary>
        /// Amounts and weekly hours are double?, so fractional values are kept and null marks an
        /// empty column.
        /// </summary>
        public double? BetragMietanteil { get { return Get<double?>("betrag_mietanteil"); } set { Set("betrag_mietanteil", value); } }
        public double? ArbeitszeitWoche { get { return Get<double?>("arbeitszeit_woche"); } set { Set("arbeitszeit_woche", value); } }
        public int? ArbeitUnregelmaessig { get { return Get<int?>("b_arbeit_unregelmaessig"); } set { Set("b_arbeit_unregelmaessig", value); } }
        public int? BeschaeftigungsgradId { get { return Get<int?>("beschaeftigungsgrad_id"); } set { Set("beschaeftigungsgrad_id", value); } }
        /// <summary>
        /// Two separate teilzeit grund ids, written independently; nothing here orders them or
        /// forbids the same id twice.
        /// </summary>
        public int? TeilzeitGrund1Id { get { return Get<int?>("teilzeit_grund1_id"); } set { Set("teilzeit_grund1_id", value); } }
        public int? TeilzeitGrund2Id { get { return Get<int?>("teilzeit_grund2_id"); } set { Set("teilzeit_grund2_id", value); } }
        public DateTime? DatStempelbeginn { get { return Get<DateTime?>("dat_stempelbeginn"); } set { Set("dat_stempelbeginn", value); } }
        public int? Ausgesteuert { get { return Get<int?>("b_ausgesteuert"); } set { Set("b_ausgesteuert", value); } }
        public DateTime? DatAusgesteuert { get { return Get<DateTime?>("dat_ausgesteuert"); } set { Set("dat_ausgesteuert", value); } }
        /// <summary>
        /// The two beruf ids are strings, unlike the int? id columns around them.
        /// </summary>
        public string ErlernterBerufId { get { return Get<string>("erlernter_beruf_id"); } set { Set("erlernter_beruf_id", value); } }
        public string AktuellerBerufId { get { return Get<string>("aktueller_beruf_id"); } set { Set("aktueller_beruf_id", value); } }
        public int? BrancheId { get { return Get<int?>("branche_id"); } set { Set("branche_id", value); } }
        public int? AnzArbeitslos3J { get { return Get<int?>("anz_arbeitslos_3j"); } set { Set("anz_arbeitslos_3j", value); } }
        public int? AusbildungId { get { return Get<int?>("ausbildung_id"); } set { Set("ausbildung_id", value); } }
        /// <summary>
        /// b_ausb_abgebrochen and abgebr_ausbildung_id are set separately; no rule here ties one to
        /// the other.
        /// </summary>
        public int? AusbAbgebrochen { get { return Get<int?>("b_ausb_abgebrochen"); } set { Set("b_ausb_abgebrochen", value); } }
        public int? AbgebrAusbildungId { get { return Get<int?>("abgebr_ausbildung_id"); } set { Set("abgebr_ausbildung_id", value); } }
        public int? IvEingliederung { get { return Get<int?>("b_iv_eingliederung"); } set { Set("b_iv_eingliederung", value); } }
        public int? HilflosigkeitsgradId { get { return Get<int?>("hilflosigkeitsgrad_id"); } set { Set("hilflosigkeitsgrad_id", value); } }
        public int? InvaliditaetsgradId { get { return Get<int?>("invaliditaetsgrad_id"); } set { Set("invaliditaetsgrad_id", value); } }
        /// <summary>
        /// The kk_ block mixes int? flags, a name string and double? amounts, each read and written
        /// on its own column.
        /// </summary>
        public int? KkGrundversicherung { get { return Get<int?>("b_kk_grundversicherung"); } set { Set("b_kk_grundversicherung", value); } }
        public int? KkZusatzversicherung { get { return Get<int?>("b_kk_zusatzversicherung"); } set { Set("b_kk_zusatzversicherung", value); } }
        public string KkName { get { return Get<string>("kk_name"); } set { Set("kk_name", value); } }
        public double? KkPraemieMt { get { return Get<double?>("kk_praemie_mt"); } set { Set("kk_praemie_mt", value); } }
        public int? KkPraemienzuschuss { get { return Get<int?>("b_kk_praemienzuschuss"); } set { Set("b_kk_praemienzuschuss", value); } }
        /// <summary>
        /// Last kk_ amount; like every Get-backed property, assigning null simply passes null to
        /// Set.
        /// </summary>
        public double? KkZuschussBetrag { get { return Get<double?>("kk_zuschuss_betrag"); } set { Set("kk_zuschuss_betrag", value); } }
    }
}
