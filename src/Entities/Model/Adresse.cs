using System;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// An address (table adresse, key adresse_id); its properties are the values of its row.
    /// </summary>
    public class Adresse : RowBase
    {
        public Adresse()
        {
            DbKey = new CDbKey();
            DbKey.AddKeyElement("adresse_id", typeof(int));
            DbRow = new CDbRow("adresse", DbKey, Program.s_dbObjectFactory);
        }

        public int AdresseId { get { return (int?)DbKey.GetDbValue(0).Value ?? 0; } set { DbKey.GetDbValue(0).Value = value; } }
        public int? AdressgruppeId { get { return (int?)GetDbValue("adressgruppe_id").Value; } set { GetDbValue("adressgruppe_id").Value = value; } }
        public string Nachname { get { return (string)GetDbValue("nachname").Value; } set { Set("nachname", value); } }
        public string Vorname { get { return (string)GetDbValue("vorname").Value; } set { Set("vorname", value); } }
        public string FruehererName { get { return (string)GetDbValue("frueherer_name").Value; } set { Set("frueherer_name", value); } }
        public string Adresse1 { get { return (string)GetDbValue("adresse1").Value; } set { GetDbValue("adresse1").Value = value; } }
        public string Adresse2 { get { return (string)GetDbValue("adresse2").Value; } set { GetDbValue("adresse2").Value = value; } }
        public string Plz { get { return (string)GetDbValue("plz").Value; } set { GetDbValue("plz").Value = value; } }
        public string Ort { get { return (string)GetDbValue("ort").Value; } set { GetDbValue("ort").Value = value; } }
        public DateTime? InsDat { get { return (DateTime?)GetDbValue("ins_dat").Value; } set { GetDbValue("ins_dat").Value = value; } }
    }
}
