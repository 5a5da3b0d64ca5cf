using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Services.Plausibilisierung;

namespace EVSARA.Services.Repository
{
    public static class BoPlausi
    {
        public enum ePlausiSource
        {
            EVSARA = 1,
            eEVSARA = EVSARA,
            UEbergreifend = EVSARA,
            PLAUSEX = 2,
            ePlausex = PLAUSEX,
            IntraBetriebsrechnung = PLAUSEX
        }

        /// <summary>
        /// The local plausibility check of one dossier version (PlausiService) in a transaction of its own; the
        /// editor passes no variable (sVariableNr empty): all rules run.
        /// </summary>
        public static bool ExecutePlausis(int nMutUsr, int nShDossierId, int nVersion, string sVariableNr, CDbObjectFactory dbObjectFactory)
        {
            using (DbConnection connection = dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    if (!new PlausiService(dbObjectFactory, transaction).ExecutePlausis(nMutUsr, nShDossierId, nVersion))
                    {
                        transaction.Rollback();
                        return false;
                    }
                    transaction.Commit();
                    return true;
                }
            }
        }

        public static ePlausiSource GetLatestPlausiSource(CDbObjectFactory dbObjectFactory, int nShDossierId, int nVersion)
        {
            // the later of the last local run (sh_dossier_plausi_lauf, with or without messages; the messages date a run
            // that came without it, e.g. by an import) and the last central run (board entry of the dossier whose reply
            // came, with or without messages: the reply sets its plausiversion)
            string sSql = "SELECT CASE WHEN central.dat IS NOT NULL AND (local.dat IS NULL OR central.dat > local.dat) THEN @plausex ELSE @evsara END " +
                "FROM (SELECT MAX(ins_dat) AS dat FROM (SELECT ins_dat FROM sh_dossier_plausi WHERE sh_dossier_id = @id AND version = @version " +
                "UNION ALL SELECT ins_dat FROM sh_dossier_plausi_lauf WHERE sh_dossier_id = @id AND version = @version) runs) local, " +
                "(SELECT MAX(board.export_date_time) AS dat FROM board_sh_dossier JOIN board ON board.board_id = board_sh_dossier.board_id " +
                "WHERE board_sh_dossier.sh_dossier_id = @id AND board_sh_dossier.version = @version AND board.plausiversion IS NOT NULL) central";
            using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
            using (command.Connection)
            {
                AddParameter(command, "plausex", (int)ePlausiSource.PLAUSEX);
                AddParameter(command, "evsara", (int)ePlausiSource.EVSARA);
                AddParameter(command, "id", nShDossierId);
                AddParameter(command, "version", nVersion);
                return (ePlausiSource)Convert.ToInt32(command.ExecuteScalar());
            }
        }

        private static void AddParameter(DbCommand command, string sName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = sName;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Keys (sh_dossier_id, version) of the current dossiers (version 0) of the survey year, of one institution or of
        /// all (-1): those that the statistics export checks and classifies.
        /// </summary>
        public static List<CDbKey> GetPlausiDossiersKeys(CDbObjectFactory dbObjectFactory, int nJahr, int nInstitutionId)
        {
            List<CDbKey> keys = new List<CDbKey>();
            string sSql = "SELECT sh_dossier_id, version FROM sh_dossier WHERE version = 0 AND jahr = @jahr " +
                "AND (@institution_id = -1 OR sozialleistungstraeger_id = @institution_id) ORDER BY sh_dossier_id";
            using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
            using (command.Connection)
            {
                AddParameter(command, "jahr", nJahr);
                AddParameter(command, "institution_id", nInstitutionId);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CDbKey key = new CDbKey();
                        key.AddKeyElement("sh_dossier.sh_dossier_id", typeof(int));
                        key.AddKeyElement("sh_dossier.version", typeof(int));
                        key.GetDbValue(0).Value = reader.GetInt32(0);
                        key.GetDbValue(1).Value = reader.GetInt32(1);
                        keys.Add(key);
                    }
                }
            }
            return keys;
        }
    }
}
