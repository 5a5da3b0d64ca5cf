using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class SqlStatements
    {
        /// <summary>
        /// The database's version text ("3.12.0.0"), one value from db_option.
        /// </summary>
        public static string GetDbVersion()
        {
            return "SELECT option_value FROM db_option WHERE option_name = 'version'";
        }

        /// <summary>
        /// The base URL of the GED document search (Dalrivik), one value from db_option; the cantonal number and the
        /// search's filters are appended to it.
        /// </summary>
        public static string GetGEDURLSelectStatement()
        {
            return "SELECT option_value FROM db_option WHERE option_name = 'ged_url'";
        }

        /// <summary>
        /// Postcode, place and postcode id of the places with this postcode valid in the year, and for "-1" the
        /// place "weiss nicht" (named like the unknown country 8999 in the language). Lookup runs the text without
        /// parameters, so the values stand in it as literals.
        /// </summary>
        public static string GetPlz2SelectCommand(string sPlz, int? nErhebungsjahr, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetPlzSelectCommand(sPlz, nErhebungsjahr, dbObjectFactory).Replace(" ORDER BY", " UNION ALL SELECT '-1', bezeichnung, -1 FROM land_bez WHERE land_id = 8999 AND sprache_id = "
                + Convert.ToInt32(spracheId.Value) + " AND " + Quote(sPlz) + " = '-1' ORDER BY");
        }

        /// <summary>
        /// Postcode, place and postcode id of the places with this postcode valid in the year (every year for null).
        /// </summary>
        public static string GetPlzSelectCommand(string sPlz, int? nErhebungsjahr, CDbObjectFactory dbObjectFactory)
        {
            string sSql = "SELECT plz, ort, plz_id FROM plz WHERE plz = " + Quote(sPlz);
            if (nErhebungsjahr.HasValue)
            {
                sSql += " AND (dat_von IS NULL OR YEAR(dat_von) <= " + nErhebungsjahr.Value + ") AND (dat_bis IS NULL OR YEAR(dat_bis) >= " + nErhebungsjahr.Value + ")";
            }
            return sSql + " ORDER BY 1, 2";
        }

        // true if the number is a valid AHV number (756, nine digits, EAN-13 check digit)
        public static string GetVersicherungsnummerValidateCommand(CDbObjectFactory dbObjectFactory, string sVersicherungsnummer)
        {
            return "SELECT dbo.fc_versichertennummer_gueltig(" + Quote(sVersicherungsnummer) + ")";
        }

        // a text as a quoted SQL literal
        private static string Quote(string sText)
        {
            return "'" + sText.Replace("'", "''") + "'";
        }
    }
}
