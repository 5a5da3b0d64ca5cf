/*
 * Maps an antragsteller_albv row, keyed like Antragsteller by sh_dossier_id and version, with a b_
 * flag as int? and a nullable dat_erste_auszahlung date.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class AntragstellerAlbv : RowBase
    {
        public AntragstellerAlbv()
            : base("antragsteller_albv", "sh_dossier_id", "version")
        {
        }

        public int? KeineLeistung { get { return Get<int?>("b_keine_leistung"); } set { Set("b_keine_leistung", value); } }
        public DateTime? DatErsteAuszahlung { get { return Get<DateTime?>("dat_erste_auszahlung"); } set { Set("dat_erste_auszahlung", value); } }
    }
}
