using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The captions of the editor's labels, tab pages and buttons by their tag (str_label): in the language, else in
    /// German.
    /// </summary>
    public static class BoLabel
    {
        public static Dictionary<string, string> GetLabelList(CDbObjectFactory dbObjectFactory, int nSpracheId)
        {
            Dictionary<string, string> labelList = new Dictionary<string, string>();
            using (DbCommand command = DbCommandHelper.Command(dbObjectFactory, null, "SELECT d.varno, ISNULL(l.bezeichnung, d.bezeichnung) FROM str_label d"
                + " LEFT JOIN str_label l ON l.varno = d.varno AND l.sprache_id = @p0 WHERE d.sprache_id = 1", nSpracheId))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    labelList[reader.GetString(0)] = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
                }
            }
            return labelList;
        }
    }
}
