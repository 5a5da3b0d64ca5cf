/*
 * Runs the configured plausibility rules against one dossier version, inside a transaction that
 * the caller owns. ExecutePlausis first resets that version's results and run record. It then
 * loads every active message together with its SQL condition and tests each condition against the
 * dossier, inserting one result row for each condition that matches. Database errors are traced
 * and answered with false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Plausibilisierung
{
    /// <summary>
    /// The local plausibility check: every active message (v_plausimeldung) whose rule (plausi.bedingung, SQL over
    /// sh_dossier and antragsteller) holds for the dossier version is written to sh_dossier_plausi, under the
    /// plausibility version in force; the results of the previous run are replaced, and the run's time is kept
    /// (sh_dossier_plausi_lauf), also for a run without messages. Runs in the given transaction.
    /// </summary>
    public class PlausiService
    {
        private DbTransaction m_dbTransaction;

        public PlausiService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            m_dbTransaction = dbTransaction;
        }

        public bool ExecutePlausis(int nMutUser, int nShDossierId, int nVersion)
        {
            try
            {
                // Takes the highest id among the plausibility versions whose validity window
                // covers the current time; an empty dat_bis counts as still valid. This id is
                // stored on every result row of the run.
                object plausiversionId = DbCommandHelper.Scalar(null, m_dbTransaction, "SELECT MAX(plausiversion_id) FROM v_plausiversion WHERE dat_von <= GETDATE() AND (dat_bis IS NULL OR dat_bis >= GETDATE())");
                // The old results and the old run row are deleted before the new run row is
                // inserted, so a run leaves a single run record even when no rule matches.
                DbCommandHelper.Execute(null, m_dbTransaction, "DELETE FROM sh_dossier_plausi WHERE sh_dossier_id = @p0 AND version = @p1", nShDossierId, nVersion);
                DbCommandHelper.Execute(null, m_dbTransaction, "DELETE FROM sh_dossier_plausi_lauf WHERE sh_dossier_id = @p0 AND version = @p1", nShDossierId, nVersion);
                DbCommandHelper.Execute(null, m_dbTransaction, "INSERT INTO sh_dossier_plausi_lauf (sh_dossier_id, version, ins_dat) VALUES (@p0, @p1, GETDATE())", nShDossierId, nVersion);

                // All rules are read into memory first, so the reader is closed before the
                // per-rule commands run on the same transaction's connection.
                List<KeyValuePair<int, string>> rules = new List<KeyValuePair<int, string>>();
                using (DbCommand command = DbCommandHelper.Command(null, m_dbTransaction, "SELECT v_plausimeldung.plausimeldung_id, plausi.bedingung FROM v_plausimeldung " +
                    "JOIN plausi ON plausi.plausi_id = v_plausimeldung.plausi_id WHERE v_plausimeldung.b_aktiv = 1 ORDER BY v_plausimeldung.plausimeldung_id"))
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rules.Add(new KeyValuePair<int, string>(reader.GetInt32(0), reader.GetString(1)));
                    }
                }

                foreach (KeyValuePair<int, string> rule in rules)
                {
                    // The rule text is spliced into the WHERE clause as raw SQL. The LEFT JOIN
                    // lets a dossier without an applicant be tested too, with the applicant
                    // columns NULL. If two applicants both match, SELECT 1 still yields one value,
                    // so each rule gives at most one result row.
                    object broken = DbCommandHelper.Scalar(null, m_dbTransaction, "SELECT 1 FROM sh_dossier LEFT JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id AND antragsteller.version = sh_dossier.version " +
                        "WHERE sh_dossier.sh_dossier_id = @p0 AND sh_dossier.version = @p1 AND (" + rule.Value + ")", nShDossierId, nVersion);
                    if (broken != null)
                    {
                        DbCommandHelper.Execute(null, m_dbTransaction, "INSERT INTO sh_dossier_plausi (sh_dossier_id, version, plausimeldung_id, plausiversion_id, ins_dat, mut_dat, mut_usr) VALUES (@p0, @p1, @p2, @p3, GETDATE(), GETDATE(), @p4)",
                            nShDossierId, nVersion, rule.Key, plausiversionId, nMutUser);
                    }
                }
                return true;
            }
            catch (DbException ex)
            {
                // Only a DbException is caught here. The statements already run stay in the
                // caller's transaction, and its owner decides whether to roll them back.
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                return false;
            }
        }
    }
}
