using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Utils
{
    /// <summary>
    /// Code and label of one row of a code table v_x (x_id, code, dat_von, dat_bis) with its labels v_x_bez, and the
    /// id of a code. With a year, only rows valid in that year count.
    /// </summary>
    public static class LabelQueryHelper
    {
        private const string c_sGueltig = " AND (@jahr IS NULL OR ((t.dat_von IS NULL OR year(t.dat_von) <= @jahr) AND (t.dat_bis IS NULL OR year(t.dat_bis) >= @jahr)))";

        public static string GetBezeichnung(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(sView, dbValue, spracheId, dbObjectFactory, null);
        }

        // the label in the language; empty if there is none (or the row is not valid in the year)
        public static string GetBezeichnung(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory, int? nJahr)
        {
            string sId = sView.Substring(2) + "_id";
            object value = Scalar(dbObjectFactory, "SELECT b.bezeichnung FROM " + sView + " t JOIN " + sView + "_bez b ON b." + sId + " = t." + sId
                + " WHERE t." + sId + " = @id AND b.sprache_id = @sprache" + c_sGueltig, "id", dbValue.Value, "sprache", spracheId.Value, "jahr", nJahr);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        // the code of the row; empty if there is none
        public static string GetCode(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            object value = Scalar(dbObjectFactory, "SELECT t.code FROM " + sView + " t WHERE t." + sView.Substring(2) + "_id = @id", "id", dbValue.Value);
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
            object value = Scalar(dbObjectFactory, "SELECT t." + sId + " FROM " + sView + " t WHERE t.code = @code" + c_sGueltig
                + " ORDER BY CASE WHEN t." + sId + " = @aktuell THEN 0 ELSE 1 END, t." + sId, "code", sCode, "aktuell", nCurrentId, "jahr", nJahr);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        // first column of the first row; null for no row or NULL. Parameters as name, value, name, value, ...
        private static object Scalar(CDbObjectFactory dbObjectFactory, string sSql, params object[] parameters)
        {
            using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
            using (command.Connection)
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = (string)parameters[i];
                    parameter.Value = parameters[i + 1] ?? DBNull.Value;
                    if (parameter.ParameterName == "jahr")
                    {
                        // the year may be NULL, and is compared as a number
                        parameter.DbType = System.Data.DbType.Int32;
                    }
                    command.Parameters.Add(parameter);
                }
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }
    }
}
