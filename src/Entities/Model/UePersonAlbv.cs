/*
 * An entity over a member's ue_person_albv row, keyed like ue_person. StaticTableName lets callers
 * compare table names.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class UePersonAlbv : RowBase
    {
        public UePersonAlbv()
            : base("ue_person_albv", "sh_dossier_id", "version", "ue_person_id")
        {
        }

        public static string StaticTableName = "ue_person_albv";

        public DateTime? DatErsteAuszahlung { get { return Get<DateTime?>("dat_erste_auszahlung"); } set { Set("dat_erste_auszahlung", value); } }
    }
}
