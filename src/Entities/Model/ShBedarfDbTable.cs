/*
 * Holds the betrag column of ShBedarfIdField as a DbTableField.
 */
namespace EVSARA.Entities.Model
{
    public class ShBedarfDbTable
    {
        public static class ShBedarfIdField
        {
            public static readonly DbTableField Betrag = new DbTableField("betrag");
        }
    }
}
