namespace EVSARA.Entities.Model
{
    public class UePersonBedarf : RowBase
    {
        public UePersonBedarf()
            : base("ue_person_bedarf", "sh_dossier_id", "version", "ue_person_id", "bedarfsart_id")
        {
        }

        public static string StaticTableName = "ue_person_bedarf";
    }
}
