/*
 * Names the ue_person_bedarf table for name comparisons and declares no columns of its own.
 */
namespace EVSARA.Entities.Model
{
    public class UePersonBedarf : RowBase
    {
        public static string StaticTableName = "ue_person_bedarf";
    }
}
