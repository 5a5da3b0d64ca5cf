/*
 * Maps one hh_person row, keyed by sh_dossier_id, version and hh_person_id, onto typed properties
 * that read through Get and write through Set; it uses the same personal column names as
 * Antragsteller.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class HhPerson : RowBase
    {
        /// <summary>
        /// The third key, hh_person_id, lets one sh_dossier_id and version hold several rows.
        /// </summary>
        public HhPerson()
            : base("hh_person", "sh_dossier_id", "version", "hh_person_id")
        {
        }

        /// <summary>
        /// The three key properties read 0 when Get returns null; example: an unset hh_person_id
        /// yields HhPersonId 0.
        /// </summary>
        public int HhPersonId { get { return Get<int?>("hh_person_id") ?? 0; } set { Set("hh_person_id", value); } }
        public int ShDossierId { get { return Get<int?>("sh_dossier_id") ?? 0; } set { Set("sh_dossier_id", value); } }
        public int Version { get { return Get<int?>("version") ?? 0; } set { Set("version", value); } }
        public string Nachname { get { return Get<string>("nachname"); } set { Set("nachname", value); } }
        public string Vorname { get { return Get<string>("vorname"); } set { Set("vorname", value); } }
        public string FruehererName { get { return Get<string>("frueherer_name"); } set { Set("frueherer_name", value); } }
        /// <summary>
        /// All other columns stay nullable, so an empty value reads null rather than a default.
        /// </summary>
        public int? VerwandtschaftsgradId { get { return Get<int?>("verwandtschaftsgrad_id"); } set { Set("verwandtschaftsgrad_id", value); } }
        public string Versichertennummer { get { return Get<string>("versichertennummer"); } set { Set("versichertennummer", value); } }
        /// <summary>
        /// ahv_nr8 and ahv_nr3 are separate strings with no format check here.
        /// </summary>
        public string AhvNr8 { get { return Get<string>("ahv_nr8"); } set { Set("ahv_nr8", value); } }
        public string AhvNr3 { get { return Get<string>("ahv_nr3"); } set { Set("ahv_nr3", value); } }
        public int? GeschlechtId { get { return Get<int?>("geschlecht_id"); } set { Set("geschlecht_id", value); } }
        public DateTime? DatGeburt { get { return Get<DateTime?>("dat_geburt"); } set { Set("dat_geburt", value); } }
        public string Geburtsort { get { return Get<string>("geburtsort"); } set { Set("geburtsort", value); } }
        public int? NationalitaetLandId { get { return Get<int?>("nationalitaet_land_id"); } set { Set("nationalitaet_land_id", value); } }
        public int? GeburtsortLandId { get { return Get<int?>("geburtsort_land_id"); } set { Set("geburtsort_land_id", value); } }
    }
}
