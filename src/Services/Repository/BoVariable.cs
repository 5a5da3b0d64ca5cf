using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The variables of the data catalogue (str_datenkatalog) by field number, the tag of their controls, with their
    /// caption (str_label) in the language, else in German, else empty.
    /// </summary>
    public static class BoVariable
    {
        public static Dictionary<string, Variable> GetVariableList(CDbObjectFactory dbObjectFactory, int nSpracheId)
        {
            Dictionary<string, Variable> variableList = new Dictionary<string, Variable>();
            using (DbCommand command = DbCommandHelper.Command(dbObjectFactory, null, "SELECT k.feldnr, ISNULL(l.bezeichnung, ISNULL(d.bezeichnung, '')) FROM str_datenkatalog k"
                + " LEFT JOIN str_label d ON d.varno = k.feldnr AND d.sprache_id = 1 LEFT JOIN str_label l ON l.varno = k.feldnr AND l.sprache_id = @p0", nSpracheId))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    variableList[reader.GetString(0)] = new Variable { Bezeichnung = reader.GetString(1) };
                }
            }
            return variableList;
        }
    }
}
