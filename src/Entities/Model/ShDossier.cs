/*
 * Maps an sh_dossier row, keyed by sh_dossier_id and version, onto typed properties that read
 * through RowBase's Get and write through Set. Two setters differ: jahr and sh_leistungsart_id go
 * through SetAndNotify, which writes the column and raises ErhebungsjahrChanged or
 * LeistungsartChanged only when the value actually changes. Static name constants let other code
 * address the table and key columns without an instance.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class ShDossier : RowBase
    {
        /// <summary>
        /// Same text as StaticColumns.Version; both name the version key column.
        /// </summary>
        public const string DBV_VERSION = "version";

        /// <summary>
        /// A static field, not const, holding the same table name the constructor passes; the
        /// constructor uses its own literal, so changing this field does not change it.
        /// </summary>
        public static string StaticTableName = "sh_dossier";

        public static class StaticColumns
        {
            public const string ShDossierId = "sh_dossier_id";
            public const string Version = "version";
        }

        /// <summary>
        /// Raised by the ShLeistungsartId setter on a real change and by OnLeistungsartChanged on
        /// every call.
        /// </summary>
        public event EventHandler LeistungsartChanged;
        /// <summary>
        /// Raised by the Jahr setter, only when the new year differs from the stored one.
        /// </summary>
        public event EventHandler ErhebungsjahrChanged;

        public ShDossier()
            : base("sh_dossier", "sh_dossier_id", "version")
        {
        }

        /// <summary>
        /// The key columns read as 0 when Get returns null, so an unset id reads 0, not null.
        /// </summary>
        public int ShDossierId { get { return Get<int?>("sh_dossier_id") ?? 0; } set { Set("sh_dossier_id", value); } }
        public int Version { get { return Get<int?>("version") ?? 0; } set { Set("version", value); } }
        public int? Dossiernummer { get { return Get<int?>("dossiernummer"); } set { Set("dossiernummer", value); } }
        /// <summary>
        /// Example: Jahr holds 2020; assigning 2020 writes nothing and raises nothing, assigning
        /// 2021 stores 2021 and then raises ErhebungsjahrChanged.
        /// </summary>
        public int? Jahr { get { return Get<int?>("jahr"); } set { SetAndNotify("jahr", value, ErhebungsjahrChanged); } }
        /// <summary>
        /// Works like Jahr but raises LeistungsartChanged; assigning null to an empty value raises
        /// nothing, assigning null over 3 raises it.
        /// </summary>
        public int? ShLeistungsartId { get { return Get<int?>("sh_leistungsart_id"); } set { SetAndNotify("sh_leistungsart_id", value, LeistungsartChanged); } }
        public int? GemeindeId { get { return Get<int?>("gemeinde_id"); } set { Set("gemeinde_id", value); } }
        public int? SozialleistungstraegerId { get { return Get<int?>("sozialleistungstraeger_id"); } set { Set("sozialleistungstraeger_id", value); } }
        public int? MutUsr { get { return Get<int?>("mut_usr"); } set { Set("mut_usr", value); } }
        /// <summary>
        /// b_ flag columns are int?, not bool, so they carry the stored number or null.
        /// </summary>
        public int? Neubezuegerrecord { get { return Get<int?>("b_neubezuegerrecord"); } set { Set("b_neubezuegerrecord", value); } }
        public DateTime? DatAufnahme { get { return Get<DateTime?>("dat_aufnahme"); } set { Set("dat_aufnahme", value); } }
        public DateTime? DatBeginnAnspruch { get { return Get<DateTime?>("dat_beginn_anspruch"); } set { Set("dat_beginn_anspruch", value); } }
        /// <summary>
        /// Person counts and housing values are plain row values; none of them are checked or
        /// derived here.
        /// </summary>
        public int? AnzPersonenHh { get { return Get<int?>("anz_personen_hh"); } set { Set("anz_personen_hh", value); } }
        public int? AnzPersonenUe { get { return Get<int?>("anz_personen_ue"); } set { Set("anz_personen_ue", value); } }
        public int? ShWohnsituationId { get { return Get<int?>("sh_wohnsituation_id"); } set { Set("sh_wohnsituation_id", value); } }
        public int? WohnungsgroesseId { get { return Get<int?>("wohnungsgroesse_id"); } set { Set("wohnungsgroesse_id", value); } }
        public double? WohnkostenInklNk { get { return Get<double?>("wohnkosten_inkl_nk"); } set { Set("wohnkosten_inkl_nk", value); } }
        public int? AnzPflegefaelleHh { get { return Get<int?>("anz_pflegefaelle_hh"); } set { Set("anz_pflegefaelle_hh", value); } }
        public int? PflegerId { get { return Get<int?>("pfleger_id"); } set { Set("pfleger_id", value); } }
        public int? WeitereUeEinkommen { get { return Get<int?>("b_weitere_ue_einkommen"); } set { Set("b_weitere_ue_einkommen", value); } }
        public int? BerSkos2005 { get { return Get<int?>("b_ber_skos_2005"); } set { Set("b_ber_skos_2005", value); } }
        /// <summary>
        /// The bruttobedarf, nettobedarf_skos and zugesprochen amounts are separate double?
        /// columns; nothing here computes one from another.
        /// </summary>
        public double? BetragBruttobedarf { get { return Get<double?>("betrag_bruttobedarf"); } set { Set("betrag_bruttobedarf", value); } }
        public double? BetragNettobedarfSkos { get { return Get<double?>("betrag_nettobedarf_skos"); } set { Set("betrag_nettobedarf_skos", value); } }
        public double? BetragZugesprochen { get { return Get<double?>("betrag_zugesprochen"); } set { Set("betrag_zugesprochen", value); } }
        public int? AntragsartId { get { return Get<int?>("antragsart_id"); } set { Set("antragsart_id", value); } }
        public int? FrueherUnterstuetzt { get { return Get<int?>("b_frueher_unterstuetzt"); } set { Set("b_frueher_unterstuetzt", value); } }
        public int? BezugStichtag { get { return Get<int?>("b_bezug_stichtag"); } set { Set("b_bezug_stichtag", value); } }
        public int? Ueberbrueckung { get { return Get<int?>("b_ueberbrueckung"); } set { Set("b_ueberbrueckung", value); } }
        public int? BeendigungsgrundId { get { return Get<int?>("beendigungsgrund_id"); } set { Set("beendigungsgrund_id", value); } }
        public int? DauerUnterstuetzungMt { get { return Get<int?>("dauer_unterstuetzung_mt"); } set { Set("dauer_unterstuetzung_mt", value); } }
        public DateTime? DatErsteAuszahlung { get { return Get<DateTime?>("dat_erste_auszahlung"); } set { Set("dat_erste_auszahlung", value); } }
        public double? BetragTotAuszahlungen { get { return Get<double?>("betrag_tot_auszahlungen"); } set { Set("betrag_tot_auszahlungen", value); } }
        public double? BetragTotAuszKrankheit { get { return Get<double?>("betrag_tot_ausz_krankheit"); } set { Set("betrag_tot_ausz_krankheit", value); } }
        public DateTime? DatLetzteZahlung { get { return Get<DateTime?>("dat_letzte_zahlung"); } set { Set("dat_letzte_zahlung", value); } }
        public DateTime? DatAbgeschlossen { get { return Get<DateTime?>("dat_abgeschlossen"); } set { Set("dat_abgeschlossen", value); } }
        public double? Vermoegensfreibetrag { get { return Get<double?>("vermoegensfreibetrag"); } set { Set("vermoegensfreibetrag", value); } }
        public double? GuthabenPensionskasse { get { return Get<double?>("guthaben_pensionskasse"); } set { Set("guthaben_pensionskasse", value); } }
        public int? Wohneigentum { get { return Get<int?>("b_wohneigentum"); } set { Set("b_wohneigentum", value); } }
        /// <summary>
        /// Bund, Kanton and Gemeinde each follow one pattern: a b_ flag, a zugesprochen amount and
        /// an ausbezahlt amount; the setters do not clear the amounts when the flag is reset.
        /// </summary>
        public int? ErgaenzungBund { get { return Get<int?>("b_ergaenzung_bund"); } set { Set("b_ergaenzung_bund", value); } }
        public double? BetragZugesprochenElBund { get { return Get<double?>("betrag_zugesprochen_el_bund"); } set { Set("betrag_zugesprochen_el_bund", value); } }
        public double? BetragAusbezahltElBund { get { return Get<double?>("betrag_ausbezahlt_el_bund"); } set { Set("betrag_ausbezahlt_el_bund", value); } }
        public int? BeihilfeKanton { get { return Get<int?>("b_beihilfe_kanton"); } set { Set("b_beihilfe_kanton", value); } }
        public double? BetragZugesprBeihilfeKanton { get { return Get<double?>("betrag_zugespr_beihilfe_kanton"); } set { Set("betrag_zugespr_beihilfe_kanton", value); } }
        public double? BetragAusbezBeihilfeKanton { get { return Get<double?>("betrag_ausbez_beihilfe_kanton"); } set { Set("betrag_ausbez_beihilfe_kanton", value); } }
        public int? ZuschussGemeinde { get { return Get<int?>("b_zuschuss_gemeinde"); } set { Set("b_zuschuss_gemeinde", value); } }
        public double? BetragZugesprZuschussGem { get { return Get<double?>("betrag_zugespr_zuschuss_gem"); } set { Set("betrag_zugespr_zuschuss_gem", value); } }
        public double? BetragAusbezZuschussGem { get { return Get<double?>("betrag_ausbez_zuschuss_gem"); } set { Set("betrag_ausbez_zuschuss_gem", value); } }
        /// <summary>
        /// The ue_ columns are independent double? values; the class does not sum them into
        /// ue_monatseinkommen.
        /// </summary>
        public double? UeMonatseinkommen { get { return Get<double?>("ue_monatseinkommen"); } set { Set("ue_monatseinkommen", value); } }
        public double? UeMonatserwerbseinkommen { get { return Get<double?>("ue_monatserwerbseinkommen"); } set { Set("ue_monatserwerbseinkommen", value); } }
        public double? UeMonatssozialversleistungen { get { return Get<double?>("ue_monatssozialversleistungen"); } set { Set("ue_monatssozialversleistungen", value); } }
        public double? UeMonatsleistungenBedarf { get { return Get<double?>("ue_monatsleistungen_bedarf"); } set { Set("ue_monatsleistungen_bedarf", value); } }
        public double? UeMonatsZusatzeinkommen { get { return Get<double?>("ue_monats_zusatzeinkommen"); } set { Set("ue_monats_zusatzeinkommen", value); } }
    
        /// <summary>
        /// Raises LeistungsartChanged with the given args without comparing values, and subclasses
        /// can call it; there is no such method for ErhebungsjahrChanged.
        /// </summary>
        protected void OnLeistungsartChanged(EventArgs e)
        {
            // The null-conditional call skips the raise when nobody has subscribed.
            LeistungsartChanged?.Invoke(this, e);
        }

        // a changed value is announced to the listeners
        private void SetAndNotify(string sColumn, int? nValue, EventHandler handler)
        {
            // Lifted int? comparison: null equals null, and null differs from any number, so
            // clearing an empty column raises nothing.
            if (Get<int?>(sColumn) != nValue)
            {
                // Writing before invoking lets handlers read the new value through the property.
                Set(sColumn, nValue);
                // EventArgs.Empty is passed, so handlers must read the new value from the sender.
                handler?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
