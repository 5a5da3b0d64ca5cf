/*
 * Holds the pendenztyp_id column name, matching Pendenz.ColNames.PendenztypId.
 */
namespace EVSARA.Entities.CodeTable
{
    public class PendenztypSchema
    {
        public static class ColNames
        {
            public const string PendenztypId = "pendenztyp_id";
        }
    }
}
