/*
 * Adds filter colours to the variables of the given dictionary: each row of str_filterfarbe gives
 * a field number, a Leistungsfilter id and a colour, and the colour is stored on the matching
 * variable under that id. The dictionary is changed in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The filter colours of the variables per Leistungsfilter (str_filterfarbe); rows of other variables are skipped.
    /// </summary>
    public static class BoFilter
    {
        public static Dictionary<string, Variable> GetFilterfarben(Dictionary<string, Variable> variableList, CDbObjectFactory dbObjectFactory)
        {
            using (DbCommand command = dbObjectFactory.CreateCommand("SELECT feldnr, leistungsfilter_id, filterfarbe FROM str_filterfarbe"))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    Variable variable;
                    Variable.FilterValue filterValue;
                    // The colour must match a Variable.FilterValue name, ignoring case; a later
                    // row for the same variable and filter overwrites an earlier one.
                    if (variableList.TryGetValue(reader.GetString(0), out variable) && Enum.TryParse(reader.GetString(2), true, out filterValue))
                    {
                        variable.FilterValues[reader.GetInt32(1)] = filterValue;
                    }
                }
            }
            return variableList;
        }
    }
}
