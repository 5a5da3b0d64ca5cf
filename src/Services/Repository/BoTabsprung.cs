/*
 * Loads every row of str_tabsprung into a dictionary that maps a source field (Leistungsfilter,
 * variable number, optional section) to the field the cursor jumps to. TabsprungKey compares by
 * value, so a key built fresh for a lookup finds the stored entry. With bForward false the same
 * rows are read with the from and to columns swapped, so the dictionary answers Shift+Tab.
 */
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The tab-jump rules per Leistungsfilter (str_tabsprung): Tab in the field von_variable (of the section
    /// von_sektion_id, or of every section where it is NULL) goes to the field nach_variable_nr (in nach_sektion_id);
    /// Shift+Tab in the target field goes back.
    /// </summary>
    public static class BoTabsprung
    {
        public class TabsprungKey
        {
            public TabsprungKey(int nLeistungsfilterId, string sVonVariableNr, int? nVonSektionId)
            {
                LeistungsfilterId = nLeistungsfilterId;
                VonVariableNr = sVonVariableNr;
                VonSektionId = nVonSektionId;
            }

            public int LeistungsfilterId { get; set; }

            public string VonVariableNr { get; set; }

            public int? VonSektionId { get; set; }

            public override bool Equals(object obj)
            {
                TabsprungKey key = obj as TabsprungKey;
                // All three parts must match, and a null section only equals null, so a lookup
                // with a concrete section does not find a rule stored for every section.
                return key != null && key.LeistungsfilterId == LeistungsfilterId && key.VonVariableNr == VonVariableNr && key.VonSektionId == VonSektionId;
            }

            public override int GetHashCode()
            {
                // A null variable number hashes like an empty string and a null section hashes to
                // 0; keys that are equal always get equal hashes.
                return LeistungsfilterId ^ (VonVariableNr ?? string.Empty).GetHashCode() ^ VonSektionId.GetHashCode();
            }
        }

        public class TabsprungValue
        {
            public string NachVariableNr { get; set; }

            public int? NachSektionId { get; set; }
        }

        public static Dictionary<TabsprungKey, TabsprungValue> GetTabsprungList(CDbObjectFactory dbObjectFactory, bool bForward)
        {
            Dictionary<TabsprungKey, TabsprungValue> tabsprungList = new Dictionary<TabsprungKey, TabsprungValue>();
            // Backward, columns 1 and 2 hold the target field, so the target becomes the key and
            // the source the value; the reader indexes below serve both directions.
            string sSql = bForward
                ? "SELECT leistungsfilter_id, von_variable, von_sektion_id, nach_variable_nr, nach_sektion_id FROM str_tabsprung"
                : "SELECT leistungsfilter_id, nach_variable_nr, nach_sektion_id, von_variable, von_sektion_id FROM str_tabsprung";
            using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TabsprungKey key = new TabsprungKey(reader.GetInt32(0), reader.GetString(1), reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2));
                    // If two rows give the same key, the row read later replaces the earlier one
                    // without an error.
                    tabsprungList[key] = new TabsprungValue { NachVariableNr = reader.GetString(3), NachSektionId = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4) };
                }
            }
            return tabsprungList;
        }
    }
}
