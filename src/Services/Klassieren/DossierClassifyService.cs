using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Entities.Model;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Klassieren
{
    /// <summary>
    /// Classification: a dossier version's stored rows (SqlStatementsDossier.DossierTables) copied under another
    /// version number (YYYY opening state, MMYYYY month, 13YYYY cut-off); declassification puts a classified
    /// version back as the current version 0. Without a transaction of the caller each call runs in its own.
    /// </summary>
    public class DossierClassifyService : IDossierClassify
    {
        private static readonly Dictionary<string, string[]> s_Columns = new Dictionary<string, string[]>();

        private CDbObjectFactory m_dbObjectFactory;
        private DbTransaction m_dbTransaction;

        public DossierClassifyService(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public DossierClassifyService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_dbTransaction = dbTransaction;
        }

        /// <summary>
        /// Writes the stored dossier version as version nVersion. If that version exists it is replaced, after a
        /// question when bAskForOverwrite (No: false, nothing written).
        /// </summary>
        public bool Classify(ShDossierEx dossier, int nVersion, bool bAskForOverwrite)
        {
            if (BoDossier.DossierVersionExists(dossier.ShDossierId, nVersion, m_dbObjectFactory) && bAskForOverwrite &&
                MessageBox.Show(string.Format(Resources.IDS_KLASSIERUNG_VERSION_UEBERSCHREIBEN, nVersion), Resources.IDS_KLASSIEREN, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            return Run(transaction =>
            {
                DbCommandHelper.Execute(null, transaction, SqlStatementsDossier.DeleteShDossier(dossier.ShDossierId, nVersion));
                Copy(transaction, dossier.ShDossierId, dossier.Version, nVersion);
            });
        }

        /// <summary>
        /// The classified version replaces version 0 (notes and plausibility results of version 0 stay) and is
        /// then removed.
        /// </summary>
        public bool Declassify(ShDossierEx dossier)
        {
            return dossier.Version != 0 && Run(transaction =>
            {
                foreach (string sTable in Enumerable.Reverse(SqlStatementsDossier.DossierTables))
                {
                    DbCommandHelper.Execute(null, transaction, "DELETE FROM " + sTable + " WHERE sh_dossier_id = @p0 AND version = 0", dossier.ShDossierId);
                }
                Copy(transaction, dossier.ShDossierId, dossier.Version, 0);
                DbCommandHelper.Execute(null, transaction, SqlStatementsDossier.DeleteShDossier(dossier.ShDossierId, dossier.Version));
            });
        }

        /// <summary>
        /// Deletes that version of the dossier.
        /// </summary>
        public bool Delete(ShDossierEx dossier)
        {
            return Run(transaction => DbCommandHelper.Execute(null, transaction, SqlStatementsDossier.DeleteShDossier(dossier.ShDossierId, dossier.Version)));
        }

        // the work in the caller's transaction, else in a new one: committed, or rolled back on a database error (false)
        private bool Run(Action<DbTransaction> work)
        {
            if (m_dbTransaction != null)
            {
                work(m_dbTransaction);
                return true;
            }
            try
            {
                using (DbConnection connection = m_dbObjectFactory.CreateConnection())
                {
                    connection.Open();
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        work(transaction);
                        transaction.Commit();
                        return true;
                    }
                }
            }
            catch (DbException ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                return false;
            }
        }

        private void Copy(DbTransaction transaction, int nShDossierId, int nFromVersion, int nToVersion)
        {
            foreach (string sTable in SqlStatementsDossier.DossierTables)
            {
                string[] saColumns = Columns(transaction, sTable);
                DbCommandHelper.Execute(null, transaction, string.Format("INSERT INTO {0} ({1}) SELECT {2} FROM {0} WHERE sh_dossier_id = @p0 AND version = @p1",
                    sTable, string.Join(", ", saColumns), string.Join(", ", saColumns.Select(c => c == "version" ? "@p2" : c))),
                    nShDossierId, nFromVersion, nToVersion);
            }
        }

        // the table's columns, read once
        private static string[] Columns(DbTransaction transaction, string sTable)
        {
            lock (s_Columns)
            {
                string[] saColumns;
                if (!s_Columns.TryGetValue(sTable, out saColumns))
                {
                    List<string> columns = new List<string>();
                    using (DbCommand command = DbCommandHelper.Command(null, transaction, "SELECT column_name FROM information_schema.columns WHERE table_name = @p0 ORDER BY ordinal_position", sTable))
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            columns.Add(reader.GetString(0));
                        }
                    }
                    saColumns = columns.ToArray();
                    s_Columns[sTable] = saColumns;
                }
                return saColumns;
            }
        }
    }
}
