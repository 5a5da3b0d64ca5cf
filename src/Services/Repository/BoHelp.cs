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
            return GetHelpText("@p0", nHelpId, spracheId, dbObjectFactory);
        }

        // the help of the field number, or of the first field whose tag begins with it and ';'
        public static string GetHelpText(string sFeldNr, int? nLeistungsfilterId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetHelpText("(SELECT TOP 1 help_id FROM str_datenkatalog WHERE (feldnr = @p0 OR feldnr LIKE @p0 + ';%') AND help_id IS NOT NULL ORDER BY feldnr)",
                sFeldNr, spracheId, dbObjectFactory);
        }

        private static string GetHelpText(string sHelpId, object helpId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            object helpText = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT help_text FROM str_help_text WHERE help_id = " + sHelpId
                + " AND sprache_id IN (1, @p1) ORDER BY CASE WHEN sprache_id = @p1 THEN 0 ELSE 1 END", helpId, spracheId.Value);
            return helpText == null ? string.Empty : (string)helpText;
        }
    }
}
