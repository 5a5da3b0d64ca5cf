/*
 * Each property passes its column name to RowBase's Get or Set; System is imported only for the
 * DateTime of ins_dat.
 */
using System;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// An address (table adresse, key adresse_id); its properties are the values of its row.
    /// </summary>
    public class Adresse : RowBase
    {
        /// <summary>
        /// Gives RowBase the table adresse and the key column adresse_id, which AdresseId also
        /// reads.
        /// </summary>
        public Adresse()
            : base("adresse", "adresse_id")
        {
        }

        /// <summary>
        /// Non-nullable int: when Get returns null the property reads 0, so an unset id shows as 0,
        /// not null.
        /// </summary>
        public int AdresseId { get { return Get<int?>("adresse_id") ?? 0; } set { Set("adresse_id", value); } }
        public int? AdressgruppeId { get { return Get<int?>("adressgruppe_id"); } set { Set("adressgruppe_id", value); } }
        public string Nachname { get { return Get<string>("nachname"); } set { Set("nachname", value); } }
        public string Vorname { get { return Get<string>("vorname"); } set { Set("vorname", value); } }
        public string FruehererName { get { return Get<string>("frueherer_name"); } set { Set("frueherer_name", value); } }
        public string Adresse1 { get { return Get<string>("adresse1"); } set { Set("adresse1", value); } }
        public string Adresse2 { get { return Get<string>("adresse2"); } set { Set("adresse2", value); } }
        public string Plz { get { return Get<string>("plz"); } set { Set("plz", value); } }
        public string Ort { get { return Get<string>("ort"); } set { Set("ort", value); } }
        /// <summary>
        /// ins_dat is nullable, so an empty column reads null.
        /// </summary>
        public DateTime? InsDat { get { return Get<DateTime?>("ins_dat"); } set { Set("ins_dat", value); } }
    }
}
