using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    public static class BoDossier
    {
        /// <summary>
        /// Deletes one version of a dossier with its dependent rows (SqlStatementsDossier.DeleteShDossier) in the
        /// given transaction, or without one in a transaction of its own; false if that failed (nothing deleted).
        /// </summary>
        public static bool DeleteDossier(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction = null)
        {
            if (dbTransaction != null)
            {
                int nRows = 0;
                return CDbHelper.ExecuteNonQuery(dbTransaction, SqlStatementsDossier.DeleteShDossier(nShDossierId, nVersion), ref nRows);
            }
            using (DbConnection connection = dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    int nRowsAffected = 0;
                    if (!CDbHelper.ExecuteNonQuery(transaction, SqlStatementsDossier.DeleteShDossier(nShDossierId, nVersion), ref nRowsAffected))
                    {
                        transaction.Rollback();
                        return false;
                    }
                    transaction.Commit();
                    return true;
                }
            }
        }

        public static bool DossierVersionExists(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            return DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT 1 FROM sh_dossier WHERE sh_dossier_id = @p0 AND version = @p1", nShDossierId, nVersion) != null;
        }

        /// <summary>
        /// The number of dossiers (of any version).
        /// </summary>
        public static int GetDossierCount(CDbObjectFactory dbObjectFactory)
        {
            return Convert.ToInt32(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT COUNT(DISTINCT sh_dossier_id) FROM sh_dossier"));
        }

        /// <summary>
        /// The Dossiernummer of that dossier version, read within the transaction if one is given; -1 if there
        /// is no such version (or it has no number).
        /// </summary>
        public static int GetDossiernummerByDossierId(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            object value = DbCommandHelper.Scalar(dbObjectFactory, dbTransaction, "SELECT dossiernummer FROM sh_dossier WHERE sh_dossier_id = @p0 AND version = @p1", nShDossierId, nVersion);
            return value == null ? -1 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The next Dossiernummer from the database's number sequence.
        /// </summary>
        public static long GetDossiernummerBySequence(CDbObjectFactory dbObjectFactory)
        {
            return Convert.ToInt64(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT nextval('sh_dossier_dossiernummer_seq')"));
        }

        /// <summary>
        /// The user's current dossiers (version 0, last changed by that user) of the survey year, with the values
        /// that a takeover into sh_klientel carries.
        /// </summary>
        public static List<ShDossierEx> GetDossiersForTransfer(int nBenutzerNr, int nJahr, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            List<ShDossierEx> dossiers = new List<ShDossierEx>();
            string sSql = "SELECT sh_dossier_id, version, dossiernummer, jahr, sozialleistungstraeger_id, gemeinde_id, sh_leistungsart_id, " +
                "dat_erste_auszahlung, dat_letzte_zahlung, dat_abgeschlossen, betrag_zugesprochen, mut_usr FROM sh_dossier " +
                "WHERE version = 0 AND mut_usr = @p0 AND jahr = @p1 ORDER BY dossiernummer";
            using (DbCommand command = DbCommandHelper.Command(dbObjectFactory, null, sSql, nBenutzerNr, nJahr))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    dossiers.Add(new ShDossierEx(bIsDalrivikVersion)
                    {
                        ShDossierId = reader.GetInt32(0),
                        Version = reader.GetInt32(1),
                        Dossiernummer = Read<int>(reader, 2),
                        Jahr = Read<int>(reader, 3),
                        SozialleistungstraegerId = Read<int>(reader, 4),
                        GemeindeId = Read<int>(reader, 5),
                        ShLeistungsartId = Read<int>(reader, 6),
                        DatErsteAuszahlung = Read<DateTime>(reader, 7),
                        DatLetzteZahlung = Read<DateTime>(reader, 8),
                        DatAbgeschlossen = Read<DateTime>(reader, 9),
                        BetragZugesprochen = reader.IsDBNull(10) ? (double?)null : Convert.ToDouble(reader.GetValue(10)),
                        MutUsr = Read<int>(reader, 11)
                    });
                }
            }
            return dossiers;
        }

        /// <summary>
        /// The stored versions of the dossier, ascending.
        /// </summary>
        public static List<int> GetDossierVersions(int nShDossierId, CDbObjectFactory dbObjectFactory)
        {
            List<int> versions = new List<int>();
            using (DbCommand command = DbCommandHelper.Command(dbObjectFactory, null, "SELECT version FROM sh_dossier WHERE sh_dossier_id = @p0 ORDER BY version", nShDossierId))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    versions.Add(reader.GetInt32(0));
                }
            }
            return versions;
        }

        /// <summary>
        /// The value of a responsibility (municipality and institution) in the Zustaendigkeit list: "gemeinde.traeger".
        /// </summary>
        public static string GetGemeindecodeInstitutionscode(int nGemeindeId, int nSozialleistungstraegerId)
        {
            return nGemeindeId + "." + nSozialleistungstraegerId;
        }

        /// <summary>
        /// The user who last changed that dossier version; null if none is recorded or there is no such version.
        /// </summary>
        public static int? GetMutUser(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT mut_usr FROM sh_dossier WHERE sh_dossier_id = @p0 AND version = @p1", nShDossierId, nVersion);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        /// <summary>
        /// True if the dossier has an initial state: a version numbered with a year (the cut-off versions are 13YYYY).
        /// </summary>
        public static bool HasAnfangszustand(int nShDossierId, CDbObjectFactory dbObjectFactory)
        {
            return DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT 1 FROM sh_dossier WHERE sh_dossier_id = @p0 AND version BETWEEN 1000 AND 9999", nShDossierId) != null;
        }

        /// <summary>
        /// True if the open dossier version of a benefit type 1-6, first paid more than six weeks ago (after 2003),
        /// has no initial state (no version numbered with the year of its first payment); the rule of the Dossiers
        /// filter "Fehlende Anfangszustaende".
        /// </summary>
        public static bool IsAnfangszustandMissing(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            return DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT 1 FROM sh_dossier WHERE sh_dossier_id = @p0 AND version = @p1 " +
                "AND (beendigungsgrund_id < 0 OR beendigungsgrund_id IS NULL OR DATEPART(yyyy, dat_abgeschlossen) >= 9998 OR dat_abgeschlossen IS NULL) " +
                "AND sh_leistungsart_id >= 1 AND sh_leistungsart_id <= 6 AND dat_erste_auszahlung > CONVERT(datetime, '1.1.2004', 104) " +
                "AND DATEDIFF(dy, dat_erste_auszahlung, GETDATE()) > 42 AND DATEPART(yyyy, dat_erste_auszahlung) < 9998 " +
                "AND sh_dossier_id NOT IN (SELECT s.sh_dossier_id FROM sh_dossier s WHERE s.version = DATEPART(yyyy, s.dat_erste_auszahlung))",
                nShDossierId, nVersion) != null;
        }

        /// <summary>
        /// True if the open dossier version was last paid more than 180 days ago, no later than half a year before
        /// the end of its survey year, and has no closing date: benefit types of an active class, or of a class with
        /// WBSL other than 25; the rule of the Dossiers filter "Fehlender Abschluss".
        /// </summary>
        public static bool IsStichtagMissing(int nShDossierId, int nVersion, int? nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            return DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT 1 FROM sh_dossier " +
                "JOIN sh_leistungsart ON sh_leistungsart.sh_leistungsart_id = @p2 " +
                "JOIN sh_leistungsklasse ON sh_leistungsklasse.sh_leistungsklasse_id = sh_leistungsart.sh_leistungsklasse_id " +
                "WHERE sh_dossier_id = @p0 AND version = @p1 " +
                "AND DATEDIFF(dy, dat_letzte_zahlung, GETDATE()) > 180 AND DATEPART(yyyy, dat_letzte_zahlung + 184) <= jahr " +
                "AND ((sh_leistungsklasse.b_aktiv = 1 AND (beendigungsgrund_id < 0 OR beendigungsgrund_id IS NULL OR DATEPART(yyyy, dat_abgeschlossen) >= 9997 OR dat_abgeschlossen IS NULL)) " +
                "OR (sh_leistungsklasse.b_aktiv_wbsl = 1 AND sh_leistungsart.sh_leistungsart_id <> 25 AND (DATEPART(yyyy, dat_abgeschlossen) >= 9997 OR dat_abgeschlossen IS NULL)))",
                nShDossierId, nVersion, nShLeistungsartId) != null;
        }

        /// <summary>
        /// The same question as BoShLeistungsart.IsWbsl.
        /// </summary>
        public static bool IsWbsl(int? nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            return BoShLeistungsart.IsWbsl(nShLeistungsartId);
        }

        /// <summary>
        /// Clears the processed flag of every dossier version that has it; answers how many.
        /// </summary>
        public static int ResetBearbeitetFlagForAllDossiers(CDbObjectFactory dbObjectFactory)
        {
            return DbCommandHelper.Execute(dbObjectFactory, null, "UPDATE sh_dossier SET b_bearbeitet = 0 WHERE b_bearbeitet <> 0");
        }

        /// <summary>
        /// The next new dossier gets number 1 again (the dossier number sequence restarts).
        /// </summary>
        public static bool ResetIdentityValueDossiernummer(CDbObjectFactory dbObjectFactory)
        {
            return BoAdmin.TryExecute(dbObjectFactory, null, "ALTER SEQUENCE sh_dossier_dossiernummer_seq RESTART").HasValue;
        }

        /// <summary>
        /// Sets the processed flag (b_bearbeitet, 1 or 0) of that version of the dossiers.
        /// </summary>
        public static void SetBearbeitetFlag(List<int> shDossierIds, int nVersion, int nBearbeitet, CDbObjectFactory dbObjectFactory)
        {
            List<object> values = new List<object> { nBearbeitet, nVersion };
            values.AddRange(shDossierIds.Cast<object>());
            string sIds = string.Join(", ", shDossierIds.Select((id, i) => "@p" + (i + 2)));
            DbCommandHelper.Execute(dbObjectFactory, null, "UPDATE sh_dossier SET b_bearbeitet = @p0 WHERE version = @p1 AND sh_dossier_id IN (" + sIds + ")", values.ToArray());
        }

        private static T? Read<T>(DbDataReader reader, int nOrdinal) where T : struct
        {
            return reader.IsDBNull(nOrdinal) ? (T?)null : (T)Convert.ChangeType(reader.GetValue(nOrdinal), typeof(T));
        }
    }
}
