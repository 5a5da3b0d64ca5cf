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

        // true if the dossier has this version (a row in sh_dossier)
        public static bool DossierVersionExists(int nShDossierId, int nVersion, CDbObjectFactory dbObjectFactory)
        {
            using (DbCommand command = dbObjectFactory.CreateCommand("SELECT COUNT(*) FROM sh_dossier WHERE sh_dossier_id = @sh_dossier_id AND version = @version"))
            using (command.Connection)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "sh_dossier_id";
                parameter.Value = nShDossierId;
                command.Parameters.Add(parameter);
                parameter = command.CreateParameter();
                parameter.ParameterName = "version";
                parameter.Value = nVersion;
                command.Parameters.Add(parameter);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        public static int GetDossierCount(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.GetDossierCount");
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

        public static int ResetBearbeitetFlagForAllDossiers(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.ResetBearbeitetFlagForAllDossiers");
        }

        public static bool ResetIdentityValueDossiernummer(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.ResetIdentityValueDossiernummer");
        }

        public static void SetBearbeitetFlag(List<int> shDossierIds, int nVersion, int nBearbeitet, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoDossier.SetBearbeitetFlag");
        }
    }
}
