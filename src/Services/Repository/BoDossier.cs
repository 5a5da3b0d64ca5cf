using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    public static class BoDossier
    {
        public static bool DeleteDossier(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.DeleteDossier");
        }

        public static bool DossierVersionExists(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.DossierVersionExists");
        }

        /// <summary>
        /// The number of dossiers (of any version).
        /// </summary>
        public static int GetDossierCount(CDbObjectFactory dbObjectFactory)
        {
            return Convert.ToInt32(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT COUNT(DISTINCT sh_dossier_id) FROM sh_dossier"));
        }

        public static int GetDossiernummerByDossierId(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("BoDossier.GetDossiernummerByDossierId");
        }

        /// <summary>
        /// The next Dossiernummer from the database's number sequence.
        /// </summary>
        public static long GetDossiernummerBySequence(CDbObjectFactory dbObjectFactory)
        {
            return Convert.ToInt64(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT nextval('sh_dossier_dossiernummer_seq')"));
        }

        public static List<ShDossierEx> GetDossiersForTransfer(int nBenutzerNr, int nJahr, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossiersForTransfer");
        }

        public static List<int> GetDossierVersions(int nShDossierId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossierVersions");
        }

        /// <summary>
        /// The value of a responsibility (municipality and institution) in the Zustaendigkeit list: "gemeinde.traeger".
        /// </summary>
        public static string GetGemeindecodeInstitutionscode(int nGemeindeId, int nSozialleistungstraegerId)
        {
            return nGemeindeId + "." + nSozialleistungstraegerId;
        }

        public static int? GetMutUser(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetMutUser");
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

        public static bool IsWbsl(int? nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            // the same check as BoShLeistungsart.IsWbsl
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

        public static void SetBearbeitetFlag(List<int> shDossierIds, int nVersion, int nBearbeitet, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.SetBearbeitetFlag");
        }
    }
}
