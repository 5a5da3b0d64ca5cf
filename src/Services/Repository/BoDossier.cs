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
        /// Deletes one version of a dossier with its dependent rows (SqlStatementsDossier.DeleteShDossier) in a
        /// transaction of its own; false if that failed (nothing deleted).
        /// </summary>
        public static bool DeleteDossier(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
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

        public static int GetDossierCount(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossierCount");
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

        public static long GetDossiernummerBySequence(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossiernummerBySequence");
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

        public static string GetGemeindecodeInstitutionscode(int nGemeindeId, int nSozialleistungstraegerId)
        {
            throw new NotImplementedException("BoDossier.GetGemeindecodeInstitutionscode");
        }

        /// <summary>
        /// The user who last changed that dossier version; null if none is recorded or there is no such version.
        /// </summary>
        public static int? GetMutUser(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT mut_usr FROM sh_dossier WHERE sh_dossier_id = @p0 AND version = @p1", nShDossierId, nVersion);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        public static bool HasAnfangszustand(int nShDossierId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.HasAnfangszustand");
        }

        public static bool IsAnfangszustandMissing(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.IsAnfangszustandMissing");
        }

        public static bool IsStichtagMissing(int nShDossierId, int nVersion, int? nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.IsStichtagMissing");
        }

        /// <summary>
        /// The same question as BoShLeistungsart.IsWbsl.
        /// </summary>
        public static bool IsWbsl(int? nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            return BoShLeistungsart.IsWbsl(nShLeistungsartId);
        }

        public static int ResetBearbeitetFlagForAllDossiers(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.ResetBearbeitetFlagForAllDossiers");
        }

        public static bool ResetIdentityValueDossiernummer(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.ResetIdentityValueDossiernummer");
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
