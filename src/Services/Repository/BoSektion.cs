using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The categories (ids of CategoryID) and sections (ids of SectionID) of the dossier editor (table sektion):
    /// title in the language, else in German, and help id.
    /// </summary>
    public static class BoSektion
    {
        public static Dictionary<int, Sektion> GetSektionList(CDbObjectFactory dbObjectFactory, int nSpracheId)
        {
            Dictionary<int, Sektion> sektionList = new Dictionary<int, Sektion>();
            using (DbCommand command = DbCommandHelper.Command(dbObjectFactory, null, "SELECT s.sektion_id, ISNULL(b.bezeichnung, d.bezeichnung), s.help_id FROM sektion s"
                + " LEFT JOIN sektion_bez b ON b.sektion_id = s.sektion_id AND b.sprache_id = @p0 LEFT JOIN sektion_bez d ON d.sektion_id = s.sektion_id AND d.sprache_id = 1", nSpracheId))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    sektionList.Add(reader.GetInt32(0), new Sektion
                    {
                        Bezeichnung = reader.IsDBNull(1) ? string.Empty : reader.GetString(1),
                        HelpId = reader.IsDBNull(2) ? 0 : reader.GetInt32(2)
                    });
                }
            }
            return sektionList;
        }
    }
}
