/*
 * Holds two DbTableField objects, created once as static readonly fields, for the columns
 * ue_monatserwerbseinkommen and ue_monatseinkommen.
 */
namespace EVSARA.Entities.Model
{
    public class ShDossierDbTable
    {
        public static class ShDossierIdField
        {
            public static readonly DbTableField UeMonatserwerbseinkommen = new DbTableField("ue_monatserwerbseinkommen");
            public static readonly DbTableField UeMonatseinkommen = new DbTableField("ue_monatseinkommen");
        }
    }
}
