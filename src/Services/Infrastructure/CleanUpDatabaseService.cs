using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Xml;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Services.Impex;
using EVSARA.Services.Interfaces;
using EVSARA.UIHelpers;

namespace EVSARA.Services.Infrastructure
{
    /// <summary>
    /// Tidies the database after an import (DossierImportDlg) or on demand (Options, tab Backup, "Datenbank bereinigen").
    /// </summary>
    public class CleanUpDatabaseService : ICleanUpDatabaseService
    {
        private readonly CDbObjectFactory m_dbObjectFactory;
        private readonly bool m_bManual;

        public CleanUpDatabaseService(CDbObjectFactory dbObjectFactory, bool bManual)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_bManual = bManual;
        }

        /// <summary>
        /// After an import (bImport) removes the dossier versions that an import brought in twice (same Dossiernummer,
        /// version, year and last change as a version of a lower id); then the rows of the dossier tables whose dossier
        /// version is gone, the addresses that no dossier version uses, and CleanUpDossiernummern.
        /// </summary>
        public bool CleanUpData(bool bImport, string sDbVersion)
        {
            List<string> statements = new List<string>();
            if (bImport)
            {
                statements.Add("DELETE FROM sh_dossier WHERE EXISTS (SELECT 1 FROM sh_dossier d WHERE d.dossiernummer = sh_dossier.dossiernummer " +
                    "AND d.version = sh_dossier.version AND d.jahr = sh_dossier.jahr AND d.mut_dat = sh_dossier.mut_dat AND d.sh_dossier_id < sh_dossier.sh_dossier_id)");
            }
            // the dossier tables: those whose rows the backup specification imports with their dossier
            XmlDocument specification = new XmlDocument();
            specification.Load(Path.Combine(RegistryHelper.ReadProgramPath(), "Impex", "Spec", eExportTyp.TESTFALLANALYSE + ".xml"));
            foreach (XmlElement aktion in specification.SelectNodes("/spezifikation/aktion[@owner]"))
            {
                string sTable = aktion.GetAttribute("tablename");
                statements.Add("DELETE FROM " + sTable + " WHERE NOT EXISTS (SELECT 1 FROM sh_dossier WHERE sh_dossier.sh_dossier_id = " + sTable +
                    ".sh_dossier_id AND sh_dossier.version = " + sTable + ".version)");
            }
            // an address that no dossier version uses (e.g. imported while its dossier was there already)
            statements.Add("DELETE FROM adresse WHERE NOT EXISTS (SELECT 1 FROM sh_dossier_adresse WHERE sh_dossier_adresse.adresse_id = adresse.adresse_id)");
            return Execute(statements) && CleanUpDossiernummern(bImport);
        }

        /// <summary>
        /// Sets the counter of the Dossiernummern to the highest one in use, so that new dossiers don't take an imported
        /// one.
        /// </summary>
        public bool CleanUpDossiernummern(bool bImport)
        {
            return Execute(new List<string> { "SELECT setval('sh_dossier_dossiernummer_seq', MAX(dossiernummer)) FROM sh_dossier " +
                "HAVING MAX(dossiernummer) >= (SELECT last_value FROM sh_dossier_dossiernummer_seq)" });
        }

        /// <summary>
        /// Runs the statements in one transaction; false (traced) if one fails.
        /// </summary>
        private bool Execute(List<string> statements)
        {
            using (DbConnection connection = m_dbObjectFactory.CreateConnection())
            {
                connection.Open();
                DbTransaction transaction = connection.BeginTransaction();
                int nRowsAffected = 0;
                foreach (string sSql in statements)
                {
                    if (!CDbHelper.ExecuteNonQuery(transaction, sSql, ref nRowsAffected))
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
                transaction.Commit();
                return true;
            }
        }
    }
}
