/*
 * Holds b_in_abklaerung and betrag as static read-only DbTableField objects, each created once.
 */
namespace EVSARA.Entities.Model
{
    public class AntragstellerBedarfDbTable
    {
        public static class AntragstellerBedarfIdField
        {
            public static readonly DbTableField BInAbklaerung = new DbTableField("b_in_abklaerung");
            public static readonly DbTableField Betrag = new DbTableField("betrag");
        }
    }
}
