using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The help texts (str_help_text, HTML documents) of the sections (sektion.help_id) and fields (help_id of their
    /// field number in str_datenkatalog), in the language, else in German; empty where there is none. The texts are
    /// the same for every Leistungsfilter.
    /// </summary>
    public static class BoHelp
    {
        public static string GetHelpText(int nHelpId, int? nLeistungsfilterId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetHelpText("@help_id", nHelpId, spracheId, dbObjectFactory);
        }

        // the help of the field number, or of the first field whose tag begins with it and ';'
        public static string GetHelpText(string sFeldNr, int? nLeistungsfilterId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetHelpText("(SELECT TOP 1 help_id FROM str_datenkatalog WHERE (feldnr = @help_id OR feldnr LIKE @help_id + ';%') AND help_id IS NOT NULL ORDER BY feldnr)",
                sFeldNr, spracheId, dbObjectFactory);
        }

        private static string GetHelpText(string sHelpId, object helpId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            using (DbCommand command = dbObjectFactory.CreateCommand("SELECT help_text FROM str_help_text WHERE help_id = " + sHelpId
                + " AND sprache_id IN (1, @sprache) ORDER BY CASE WHEN sprache_id = @sprache THEN 0 ELSE 1 END"))
            using (command.Connection)
            {
                foreach (Tuple<string, object> value in new[] { Tuple.Create("help_id", helpId), Tuple.Create("sprache", spracheId.Value) })
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = value.Item1;
                    parameter.Value = value.Item2;
                    command.Parameters.Add(parameter);
                }
                object helpText = command.ExecuteScalar();
                return helpText == null || helpText is DBNull ? string.Empty : (string)helpText;
            }
        }
    }
}
