/*
 * An entity over one member row of ue_person, keyed by dossier, version and person id. Each
 * property reads and writes one column through RowBase's Get and Set. Set raises PropertyChanged
 * under the property's name only when the value really changes.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class UePerson : RowBase
    {
        public UePerson()
            : base("ue_person", "sh_dossier_id", "version", "ue_person_id")
        {
        }

        /// <summary>
        /// The three key properties return 0 while their column is still null, as in a freshly
        /// created row.
        /// </summary>
        public int UePersonId { get { return Get<int?>("ue_person_id") ?? 0; } set { Set("ue_person_id", value); } }
        public int ShDossierId { get { return Get<int?>("sh_dossier_id") ?? 0; } set { Set("sh_dossier_id", value); } }
        public int Version { get { return Get<int?>("version") ?? 0; } set { Set("version", value); } }
        public string Nachname { get { return Get<string>("nachname"); } set { Set("nachname", value); } }
        public string Vorname { get { return Get<string>("vorname"); } set { Set("vorname", value); } }
        public string FruehererName { get { return Get<string>("frueherer_name"); } set { Set("frueherer_name", value); } }
        public string Versichertennummer { get { return Get<string>("versichertennummer"); } set { Set("versichertennummer", value); } }
        /// <summary>
        /// The _id and year columns stay nullable ints, so an unanswered field reads as null and
        /// not as 0.
        /// </summary>
        public int? VerwandtschaftsgradId { get { return Get<int?>("verwandtschaftsgrad_id"); } set { Set("verwandtschaftsgrad_id", value); } }
        public int? GeschlechtId { get { return Get<int?>("geschlecht_id"); } set { Set("geschlecht_id", value); } }
        public int? Geburtsjahr { get { return Get<int?>("geburtsjahr"); } set { Set("geburtsjahr", value); } }
        /// <summary>
        /// The birth year is held as a number, while tagmonat is held as text.
        /// </summary>
        public string Tagmonat { get { return Get<string>("tagmonat"); } set { Set("tagmonat", value); } }
        public int? InChSeitJahr { get { return Get<int?>("in_ch_seit_jahr"); } set { Set("in_ch_seit_jahr", value); } }
        public string Geburtsort { get { return Get<string>("geburtsort"); } set { Set("geburtsort", value); } }
        public int? NationalitaetLandId { get { return Get<int?>("nationalitaet_land_id"); } set { Set("nationalitaet_land_id", value); } }
        public int? GeburtsortLandId { get { return Get<int?>("geburtsort_land_id"); } set { Set("geburtsort_land_id", value); } }
        public int? HilflosigkeitsgradId { get { return Get<int?>("hilflosigkeitsgrad_id"); } set { Set("hilflosigkeitsgrad_id", value); } }
        public int? InvaliditaetsgradId { get { return Get<int?>("invaliditaetsgrad_id"); } set { Set("invaliditaetsgrad_id", value); } }
    }
}
