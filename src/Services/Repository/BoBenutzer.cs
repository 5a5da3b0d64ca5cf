using System;
using System.Data.Common;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Entities.Model;
using EVSARA.Services.Administration;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// Reads the users (table benutzer): number, name (benutzer_bez, the login name), password (pwd).
    /// </summary>
    public static class BoBenutzer
    {
        /// <summary>
        /// The user with this login name, its row loaded (all columns of benutzer); null if there is none.
        /// </summary>
        public static Benutzer GetBenutzer(string sBenutzerBez, CDbObjectFactory dbObjectFactory)
        {
            Benutzer benutzer = null;

            int nBenutzerNr = GetBenutzerNr(sBenutzerBez, dbObjectFactory);
            if (nBenutzerNr != 0)
            {
                CDbKey dbKey = new CDbKey();
                dbKey.AddKeyElement("benutzer_nr", typeof(Int32));
                dbKey.GetDbValue(0).Value = nBenutzerNr;

                CDbRow dbRow = new CDbRow("benutzer", dbKey, dbObjectFactory);
                if (dbRow.SelectDb())
                {
                    benutzer = new Benutzer();
                    benutzer.DbRow = dbRow;
                    benutzer.DbKey = dbKey;
                    ((Concevis.Data.Common.Entities.CEntityBase)benutzer).DbKey = dbKey;
                    benutzer.BenutzerNr = nBenutzerNr;
                    benutzer.BenutzerBez = dbRow.GetDbValue("benutzer_bez").Value as string;
                    benutzer.Nachname = dbRow.GetDbValue("nachname").Value as string;
                    benutzer.Vorname = dbRow.GetDbValue("vorname").Value as string;
                    benutzer.Email = dbRow.GetDbValue("email").Value as string;
                    // the user as the choice of the dossier's user shows him: "Nachname Vorname (benutzer_bez)"
                    benutzer.UserInfo = (benutzer.Nachname == null ? "" : benutzer.Nachname + " ") + (benutzer.Vorname == null ? "" : benutzer.Vorname + " ") + "(" + benutzer.BenutzerBez + ")";
                }
                else
                {
                    CTrace.TraceError(dbRow.LastErrorMessage);
                }
            }

            return benutzer;
        }

        /// <summary>
        /// The login name of the user; empty if there is no such user.
        /// </summary>
        public static string GetBenutzerBez(int nBenutzerNr, CDbObjectFactory dbObjectFactory)
        {
            object value = QueryScalar(dbObjectFactory, "SELECT benutzer_bez FROM benutzer WHERE benutzer_nr = @benutzer_nr", "benutzer_nr", nBenutzerNr);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        /// <summary>
        /// The number of the user with this login name; 0 if there is none (numbers start at 1).
        /// </summary>
        public static int GetBenutzerNr(string sBenutzerBez, CDbObjectFactory dbObjectFactory)
        {
            object value = QueryScalar(dbObjectFactory, "SELECT benutzer_nr FROM benutzer WHERE benutzer_bez = @benutzer_bez", "benutzer_bez", sBenutzerBez ?? string.Empty);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The stored password (AESHelper text, or plain text); null if the user has none or does not exist.
        /// </summary>
        public static string GetBenutzerPwd(string sBenutzerBez, CDbObjectFactory dbObjectFactory)
        {
            object value = QueryScalar(dbObjectFactory, "SELECT pwd FROM benutzer WHERE benutzer_bez = @benutzer_bez", "benutzer_bez", sBenutzerBez ?? string.Empty);
            return value == null ? null : Convert.ToString(value);
        }

        /// <summary>
        /// True if the user holds the administrator right (IsAdmin) through one of its groups.
        /// </summary>
        public static bool IsAdmin(int nBenutzerNr, CDbObjectFactory dbObjectFactory)
        {
            return new UserPermissionService(nBenutzerNr, false, dbObjectFactory).HasPermission(Permission.IsAdmin);
        }

        // first column of the first row; null for no row or NULL
        private static object QueryScalar(CDbObjectFactory dbObjectFactory, string sSql, string sParameterName, object parameterValue)
        {
            using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
            using (command.Connection)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = sParameterName;
                parameter.Value = parameterValue;
                command.Parameters.Add(parameter);

                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }
    }
}
