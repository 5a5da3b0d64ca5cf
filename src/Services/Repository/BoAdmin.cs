/*
 * Loads user-administration lists from the database into ArrayLists of entity objects, and offers
 * two small helpers that run single statements. Each public getter combines one of three base
 * SELECTs with a join, a filter and a sort order, then hands the query to Read. Read runs the
 * query without a transaction and turns each row into an object through a per-type factory
 * delegate. Users get a full CDbRow built column by column from the reader, while groups and
 * rights carry only a number and a label.
 */
using System;
using System.Collections;
using System.Data.Common;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// Reads the users (benutzer), groups (benutzergruppe), their memberships (benutzer_benutzergruppe) and the rights
    /// (recht with its label recht_bez, granted to groups by recht_benutzergruppe). Users come with their whole row
    /// loaded (DbRow), so that the dialogs can edit them.
    /// </summary>
    public static class BoAdmin
    {
        private const string c_sBenutzerSelect = "SELECT benutzer.* FROM benutzer ";
        private const string c_sGruppeSelect = "SELECT benutzergruppe.* FROM benutzergruppe ";
        private const string c_sRechtSelect = "SELECT recht.recht_id, recht_bez.bezeichnung FROM recht JOIN recht_bez ON recht_bez.recht_id = recht.recht_id AND recht_bez.sprache_id = @p0 ";

        public static ArrayList GetBenutzer(CDbObjectFactory dbObjectFactory)
        {
            return Read(dbObjectFactory, c_sBenutzerSelect + "ORDER BY benutzer_bez", NewBenutzer);
        }

        public static ArrayList GetGroups(CDbObjectFactory dbObjectFactory)
        {
            return Read(dbObjectFactory, c_sGruppeSelect + "ORDER BY gruppen_bez", NewGruppe);
        }

        public static ArrayList GetGroupsByUser(int nBenutzerNr, CDbObjectFactory dbObjectFactory)
        {
            // Gets the groups of one user through the membership table, sorted by group name.
            return Read(dbObjectFactory, c_sGruppeSelect + "JOIN benutzer_benutzergruppe bb ON bb.gruppen_nr = benutzergruppe.gruppen_nr WHERE bb.benutzer_nr = @p0 ORDER BY gruppen_bez", NewGruppe, nBenutzerNr);
        }

        public static ArrayList GetUsersByGroup(int nGruppenNr, CDbObjectFactory dbObjectFactory)
        {
            return Read(dbObjectFactory, c_sBenutzerSelect + "JOIN benutzer_benutzergruppe bb ON bb.benutzer_nr = benutzer.benutzer_nr WHERE bb.gruppen_nr = @p0 ORDER BY benutzer_bez", NewBenutzer, nGruppenNr);
        }

        /// <summary>
        /// All rights in the language; the rights of the Dalrivik variant (recht.b_dalrivik) only there.
        /// </summary>
        public static ArrayList GetRights(int nSpracheId, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            // With the flag set to 1, "@p1 = 1" holds and every labelled right is listed; with 0,
            // only rights whose b_dalrivik is 0 are listed.
            return Read(dbObjectFactory, c_sRechtSelect + "WHERE recht.b_dalrivik = 0 OR @p1 = 1 ORDER BY recht.recht_id", NewRecht, nSpracheId, bIsDalrivikVersion ? 1 : 0);
        }

        public static ArrayList GetRightsByGroup(int nGruppenNr, int nSpracheId, CDbObjectFactory dbObjectFactory)
        {
            return Read(dbObjectFactory, c_sRechtSelect + "JOIN recht_benutzergruppe rb ON rb.recht_id = recht.recht_id WHERE rb.gruppen_nr = @p1 ORDER BY recht.recht_id", NewRecht, nSpracheId, nGruppenNr);
        }

        /// <summary>
        /// Runs one statement as DbCommandHelper.Execute does; true when it touched exactly one row.
        /// </summary>
        internal static bool ExecuteOne(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sSql, params object[] values)
        {
            // A failure (null) counts as false, and so do 0 or 2 affected rows.
            return TryExecute(dbObjectFactory, dbTransaction, sSql, values) == 1;
        }

        /// <summary>
        /// Runs one statement as DbCommandHelper.Execute does; a failure is traced and answered with null.
        /// </summary>
        internal static int? TryExecute(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sSql, params object[] values)
        {
            try
            {
                return DbCommandHelper.Execute(dbObjectFactory, dbTransaction, sSql, values);
            }
            catch (Exception ex)
            {
                // Any exception is caught, not only database ones, and it is traced with the SQL
                // text so the failing statement can be found.
                CTrace.TraceException(ex.StackTrace, ex.Message, sSql);
                return null;
            }
        }

        private static ArrayList Read(CDbObjectFactory dbObjectFactory, string sSql, Func<DbDataReader, CDbObjectFactory, object> create, params object[] values)
        {
            ArrayList list = new ArrayList();
            // No transaction is passed. The using on command.Connection disposes the command's
            // connection once the reader is done, so the caller never holds that connection.
            using (DbCommand command = DbCommandHelper.Command(dbObjectFactory, null, sSql, values))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The factory receives the reader positioned on the current row and must read
                    // what it needs before the next Read call.
                    list.Add(create(reader, dbObjectFactory));
                }
            }
            return list;
        }

        // the current reader row as the user's row, with all its columns
        private static CDbRow ReadRow(DbDataReader reader, CDbObjectFactory dbObjectFactory)
        {
            // The key declares benutzer_nr, so that column is not added as a value. Every column,
            // the key included, is then filled from the reader by name.
            CDbKey dbKey = new CDbKey();
            dbKey.AddKeyElement("benutzer_nr", typeof(int));
            CDbRow dbRow = new CDbRow("benutzer", dbKey, dbObjectFactory);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string sColumn = reader.GetName(i);
                if (sColumn != "benutzer_nr")
                {
                    dbRow.AddDbValue(CDbValueFactory.CreateDbValue(sColumn, reader.GetFieldType(i), true));
                }
                dbRow.GetDbValue(sColumn).Value = reader.GetValue(i);
            }
            return dbRow;
        }

        private static object NewBenutzer(DbDataReader reader, CDbObjectFactory dbObjectFactory)
        {
            Benutzer benutzer = new Benutzer();
            benutzer.DbRow = ReadRow(reader, dbObjectFactory);
            // benutzer_nr must not be NULL, or Convert.ToInt32 throws. The text columns use "as
            // string", so a NULL column becomes null instead of throwing.
            benutzer.BenutzerNr = Convert.ToInt32(reader["benutzer_nr"]);
            benutzer.BenutzerBez = reader["benutzer_bez"] as string;
            benutzer.Nachname = reader["nachname"] as string;
            benutzer.Vorname = reader["vorname"] as string;
            benutzer.Email = reader["email"] as string;
            return benutzer;
        }

        private static object NewGruppe(DbDataReader reader, CDbObjectFactory dbObjectFactory)
        {
            // Follows the same pattern: the number must not be NULL, and a NULL name becomes null.
            return new Benutzergruppe { GruppenNr = Convert.ToInt32(reader["gruppen_nr"]), GruppenBez = reader["gruppen_bez"] as string };
        }

        private static object NewRecht(DbDataReader reader, CDbObjectFactory dbObjectFactory)
        {
            return new Recht { RechtId = Convert.ToInt32(reader["recht_id"]), Bezeichnung = reader["bezeichnung"] as string };
        }
    }
}
