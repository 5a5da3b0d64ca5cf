/*
 * Keeps two id sets under the same names: CONST_EINKOMMENSFUER_BEDARF is 23 in
 * AntragstellerBedarfId but 17 in ShBedarfId, so pick the class that matches the table.
 */
namespace EVSARA.Entities.Model
{
    public class ShBedarfeDbTable
    {
        public static class AntragstellerBedarfId
        {
            public const int CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS = 21;
            public const int CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS = 22;
            public const int CONST_EINKOMMENSFUER_BEDARF = 23;
        }

        public static class ShBedarfId
        {
            public const int CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS = 15;
            public const int CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS = 16;
            public const int CONST_EINKOMMENSFUER_BEDARF = 17;
        }
    }
}
