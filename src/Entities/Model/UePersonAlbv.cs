using System;

namespace EVSARA.Entities.Model
{
    public class UePersonAlbv : RowBase
    {
        public static string StaticTableName = "ue_person_albv";

        public DateTime? DatErsteAuszahlung { get; set; }
    }
}
