using System;
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Utils
{
    /// <summary>
    /// Code and label of one row of a code table v_x (x_id, code, dat_von, dat_bis) with its labels v_x_bez, and the
    /// id of a code. With a year (@p2), only rows valid in that year count.
    /// </summary>
    public static class LabelQueryHelper
    {
        private const string c_sGueltig = " AND (CAST(@p2 AS INT) IS NULL OR ((t.dat_von IS NULL OR year(t.dat_von) <= @p2) AND (t.dat_bis IS NULL OR year(t.dat_bis) >= @p2)))";

        public static string GetBezeichnung(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(sView, dbValue, spracheId, dbObjectFactory, null);
        }

        // the label in the language; empty if there is none (or the row is not valid in the year)
        public static string GetBezeichnung(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory, int? nJahr)
        {
            string sId = sView.Substring(2) + "_id";
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT b.bezeichnung FROM " + sView + " t JOIN " + sView + "_bez b ON b." + sId + " = t." + sId
                + " WHERE t." + sId + " = @p0 AND b.sprache_id = @p1" + c_sGueltig, dbValue.Value, spracheId.Value, nJahr);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        // the code of the row; empty if there is none
        public static string GetCode(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT t.code FROM " + sView + " t WHERE t." + sView.Substring(2) + "_id = @p0", dbValue.Value);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        public static int? GetIdByCode(string sView, string sCode, CDbObjectFactory dbObjectFactory, int? nCurrentId)
        {
            return GetIdByCode(sView, sCode, dbObjectFactory, nCurrentId, null);
        }

        // the id of the code; of several rows with the code the current id if it is one of them; null if there is none
        public static int? GetIdByCode(string sView, string sCode, CDbObjectFactory dbObjectFactory, int? nCurrentId, int? nJahr)
        {
            string sId = sView.Substring(2) + "_id";
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT t." + sId + " FROM " + sView + " t WHERE t.code = @p0" + c_sGueltig
                + " ORDER BY CASE WHEN t." + sId + " = @p1 THEN 0 ELSE 1 END, t." + sId, sCode, nCurrentId, nJahr);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }
    }
}
