using System;

namespace EVSARA.Entities.Model
{
    public class ShDossier : RowBase
    {
        public const string DBV_VERSION = "version";

        public static string StaticTableName = "sh_dossier";

        public static class StaticColumns
        {
            public const string ShDossierId = "sh_dossier_id";
            public const string Version = "version";
        }

        public event EventHandler LeistungsartChanged;

        public int ShDossierId { get; set; }
        public int Version { get; set; }
        public int? Dossiernummer { get; set; }
        public int? Jahr { get; set; }
        public int? ShLeistungsartId { get; set; }
        public int? GemeindeId { get; set; }
        public int? SozialleistungstraegerId { get; set; }
        public int? MutUsr { get; set; }
        public int? Neubezuegerrecord { get; set; }
        public DateTime? DatAufnahme { get; set; }
        public DateTime? DatBeginnAnspruch { get; set; }
        public int? AnzPersonenHh { get; set; }
        public int? AnzPersonenUe { get; set; }
        public int? ShWohnsituationId { get; set; }
        public int? WohnungsgroesseId { get; set; }
        public double? WohnkostenInklNk { get; set; }
        public int? AnzPflegefaelleHh { get; set; }
        public int? PflegerId { get; set; }
        public int? WeitereUeEinkommen { get; set; }
        public int? BerSkos2005 { get; set; }
        public double? BetragBruttobedarf { get; set; }
        public double? BetragNettobedarfSkos { get; set; }
        public double? BetragZugesprochen { get; set; }
        public int? AntragsartId { get; set; }
        public int? FrueherUnterstuetzt { get; set; }
        public int? BezugStichtag { get; set; }
        public int? Ueberbrueckung { get; set; }
        public int? BeendigungsgrundId { get; set; }
        public int? DauerUnterstuetzungMt { get; set; }
        public DateTime? DatErsteAuszahlung { get; set; }
        public double? BetragTotAuszahlungen { get; set; }
        public double? BetragTotAuszKrankheit { get; set; }
        public DateTime? DatLetzteZahlung { get; set; }
        public DateTime? DatAbgeschlossen { get; set; }
        public double? Vermoegensfreibetrag { get; set; }
        public double? GuthabenPensionskasse { get; set; }
        public int? Wohneigentum { get; set; }
        public int? ErgaenzungBund { get; set; }
        public double? BetragZugesprochenElBund { get; set; }
        public double? BetragAusbezahltElBund { get; set; }
        public int? BeihilfeKanton { get; set; }
        public double? BetragZugesprBeihilfeKanton { get; set; }
        public double? BetragAusbezBeihilfeKanton { get; set; }
        public int? ZuschussGemeinde { get; set; }
        public double? BetragZugesprZuschussGem { get; set; }
        public double? BetragAusbezZuschussGem { get; set; }
        public double? UeMonatseinkommen { get; set; }
        public double? UeMonatserwerbseinkommen { get; set; }
        public double? UeMonatssozialversleistungen { get; set; }
        public double? UeMonatsleistungenBedarf { get; set; }
        public double? UeMonatsZusatzeinkommen { get; set; }
    }
}
