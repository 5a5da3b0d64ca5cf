using System.Linq;

namespace EVSARA.Services.Repository
{
    public static class SqlStatementsDossier
    {
        /// <summary>
        /// The tables that hold a dossier version's data (key sh_dossier_id + version), sh_dossier first: a
        /// classification copies them, a declassification puts them back into version 0.
        /// </summary>
        public static readonly string[] DossierTables =
        {
            "sh_dossier", "sh_dossier_adresse", "antragsteller", "antragsteller_albv", "antragsteller_bedarf", "antragsteller_einkommen",
            "antragsteller_erwerbsit", "sh_auszahlung_monat", "sh_ausgabe", "sh_bedarf", "sh_massnahme", "sh_merkmal",
            "sh_dossier_zusatzfeld", "sh_wbsl_einkommen", "sh_zusatzeinkommen", "ue_person", "ue_person_albv", "ue_person_bedarf",
            "ue_person_einkommen", "ue_person_erwerbsit", "hh_person"
        };

        // what else belongs to a dossier version: notes, corrections, change log, plausibility results, board entries
        private static readonly string[] s_VersionTables =
        {
            "notiz", "zzz_korr_nettobedarf", "sektion_mutation", "sh_dossier_plausi", "sh_dossier_plausi_lauf", "sh_dossier_plausi_plausex",
            "board_sh_dossier"
        };

        /// <summary>
        /// Deletes every version of the dossier with all its rows, its takeovers (sh_klientel), its record locks and
        /// the addresses that no other dossier uses.
        /// </summary>
        public static string DeleteShDossier(int nShDossierId)
        {
            string sDossier = string.Format("sh_dossier_id = {0}", nShDossierId);
            return Delete(sDossier) + string.Format("DELETE FROM sh_klientel WHERE {0};\nDELETE FROM record_locking WHERE table_name = 'sh_dossier' AND id1 = {1};\n", sDossier, nShDossierId);
        }

        /// <summary>
        /// Deletes one version of the dossier with its rows, its record lock and the addresses that nothing else uses.
        /// </summary>
        public static string DeleteShDossier(int nShDossierId, int nVersion)
        {
            return Delete(string.Format("sh_dossier_id = {0} AND version = {1}", nShDossierId, nVersion))
                + string.Format("DELETE FROM record_locking WHERE table_name = 'sh_dossier' AND id1 = {0} AND id2 = {1};\n", nShDossierId, nVersion);
        }

        // the statements for the rows that match sCondition (the ids are numbers, formatted into the text)
        private static string Delete(string sCondition)
        {
            string sSql = string.Format("DELETE FROM adresse WHERE adresse_id IN (SELECT adresse_id FROM sh_dossier_adresse WHERE {0}) " +
                "AND adresse_id NOT IN (SELECT adresse_id FROM sh_dossier_adresse WHERE NOT ({0}));\n", sCondition);
            foreach (string sTable in s_VersionTables.Concat(Enumerable.Reverse(DossierTables)))
            {
                sSql += string.Format("DELETE FROM {0} WHERE {1};\n", sTable, sCondition);
            }
            return sSql;
        }
    }
}
