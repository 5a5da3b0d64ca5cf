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
            return Convert.ToInt32(BoAdmin.QueryScalar(dbObjectFactory, "SELECT COUNT(DISTINCT sh_dossier_id) FROM sh_dossier"));
        }

        public static int GetDossiernummerByDossierId(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("BoDossier.GetDossiernummerByDossierId");
        }

        public static long GetDossiernummerBySequence(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossiernummerBySequence");
        }

        public static List<ShDossierEx> GetDossiersForTransfer(int nBenutzerNr, int nJahr, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossiersForTransfer");
        }

        public static List<int> GetDossierVersions(int nShDossierId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossierVersions");
        }

        public static string GetGemeindecodeInstitutionscode(int nGemeindeId, int nSozialleistungstraegerId)
        {
            throw new NotImplementedException("BoDossier.GetGemeindecodeInstitutionscode");
        }

        public static int? GetMutUser(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetMutUser");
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

        public static bool IsWbsl(int? nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.IsWbsl");
        }

        /// <summary>
        /// Clears the processed flag of every dossier version that has it; answers how many.
        /// </summary>
        public static int ResetBearbeitetFlagForAllDossiers(CDbObjectFactory dbObjectFactory)
        {
            return BoAdmin.Execute(dbObjectFactory, null, "UPDATE sh_dossier SET b_bearbeitet = 0 WHERE b_bearbeitet <> 0");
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
