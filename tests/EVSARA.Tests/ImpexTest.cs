/*
 * Runs full round trips of backup, deletion and import, and of the year export, on dossiers that
 * the tests create themselves. The constructor creates a private temporary folder and points the
 * registry values for the program folder, the export file and the backup file at it. It records
 * each previous value in m_savedValues, and Dispose writes those values back, deletes the created
 * dossiers and removes the folder. CreateDossier adds every id to m_dossierIds, which
 * DeleteDossiers and Hashes both walk through, so each dossier a test makes is compared and
 * cleaned up. Import shows ImportProgressDlg modally and returns the closed dialog so that its
 * status and counters can be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Concevis.Windows;
using EVSARA.Forms;
using EVSARA.Services.Impex;
using EVSARA.Services.Impex.Transformation;
using EVSARA.Services.Infrastructure;
using EVSARA.Tests.Testfaelle;
using Xunit;

namespace EVSARA.Tests
{
    // Backup (ExportService as the test cases' SaveBackup runs it), import (ImportProgressDlg) and the statistics export
    // (ExportProgressDlg), with the program folder (specification, keys) and the files pointed at this test's folders.
    [Collection("db")]
    public class ImpexTest : IDisposable
    {
        /// <summary>
        /// The tables keyed by sh_dossier_id, with sh_dossier last; DeleteDossiers deletes in this
        /// order, and Hashes hashes each of them plus adresse.
        /// </summary>
        private static readonly string[] s_saDossierTables = { "notiz", "ue_person", "antragsteller", "sh_dossier_adresse", "sh_dossier" };
        /// <summary>
        /// A new GUID per instance keeps the folders of separate runs apart.
        /// </summary>
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "evsara-impex-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Triples of key name, value name and previous value, written back in Dispose.
        /// </summary>
        private readonly List<Tuple<string, string, string>> m_savedValues = new List<Tuple<string, string, string>>();
        /// <summary>
        /// Every dossier id created by CreateDossier, for hashing and deletion.
        /// </summary>
        private readonly List<int> m_dossierIds = new List<int>();

        public ImpexTest()
        {
            Program.s_dbObjectFactory = Db.Factory();
            Directory.CreateDirectory(m_sFolder);
            // The program folder is set to the test output folder, where the import and export
            // look for their specification and keys.
            SetRegistry(@"\allgemein", "PGM", AppDomain.CurrentDomain.BaseDirectory);
            SetRegistry(@"\user", "ExpFilePath", Path.Combine(m_sFolder, "export.exp"));
            // Both the backup and the import use this path, which is also the file the tests pass
            // to SaveBackup.
            SetRegistry(@"\user", "BkUpFilePath", Path.Combine(m_sFolder, "evsara.bk2up"));
        }

        public void Dispose()
        {
            foreach (Tuple<string, string, string> value in m_savedValues)
            {
                // Previous values are restored in the order they were saved.
                EVSARARegistryService.SetValue(value.Item1, value.Item2, value.Item3);
            }
            // Removes the dossiers in case a test failed before deleting or importing them.
            DeleteDossiers();
            Directory.Delete(m_sFolder, true);
        }

        // the dossiers, their rows and Dossiernummern are back after backup, deletion and import (same hashes through
        // dbo.sp_get_hash_value); a second import finds them all there and is refused, as is a file of an older version
        [Fact]
        public void BackupDeleteImportGivesBackTheDossiers()
        {
            // One dossier in version 0 only, and one in versions 0 and 132090.
            int nFirst = CreateDossier(2090, 0);
            int nSecond = CreateDossier(2090, 0, 132090);
            // Hashes also covers the missing version 132090 of the first dossier, so the import
            // must not create that version either.
            Dictionary<string, string> hashesBefore = Hashes();
            string sFile = Path.Combine(m_sFolder, "evsara.bk2up");
            // The backup is written through the test-case base to the path that the constructor
            // put in the registry.
            Assert.True(new BackupTestfall().SaveBackup(sFile, false, true));

            DeleteDossiers();
            // COUNT(*) comes back as a long, hence 0L.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier WHERE sh_dossier_id IN (@p0, @p1)", nFirst, nSecond));
            ImportProgressDlg importProgressDlg = Import();
            Assert.Equal(ImportStatus.IMPORT_SUCCESSFULLY, importProgressDlg.ImportStatus);
            Assert.Equal(2, importProgressDlg.DossierImportCount);
            Assert.Equal(hashesBefore, Hashes());
            // The import leaves no extracted XML files behind in the folder.
            Assert.Empty(Directory.GetFiles(m_sFolder, "*.xml"));

            // Both dossiers exist again, so a second import of the same file is refused, and the
            // data stay as they were.
            Assert.Equal(ImportStatus.ABORTED_INCONSISTENT_DATA, Import().ImportStatus);
            Assert.Equal(hashesBefore, Hashes());

            string sOldFile = Path.Combine(m_sFolder, "alt.bk2up");
            File.Copy(sFile, sOldFile);
            // A zip entry can't be rewritten in place, so the version entry is deleted and created
            // again with an older version.
            using (ZipArchive archive = new ZipArchive(File.Open(sOldFile, FileMode.Open), ZipArchiveMode.Update))
            {
                archive.GetEntry(ImpexArchive.VersionEntry).Delete();
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry(ImpexArchive.VersionEntry).Open()))
                {
                    writer.Write("<version exporttyp=\"TESTFALLANALYSE\" version=\"3.11.0.0\" />");
                }
            }
            ImportService importService = new ImportService(Program.s_dbObjectFactory, Program.s_sUserConfigKeyName);
            XmlNodeList aktionList;
            Assert.False(importService.Init(out aktionList, sOldFile));
            Assert.Equal(ImportStatus.ABORTED_BY_WRONG_EXPORTVERSION, importService.ImportStatus);
            Assert.Equal("3.11.0.0", importService.ImportVersion);
            Assert.Equal("3.12.0.0", importService.MinImportVersion);
        }

        // the export of a year writes the *.exp (with extension.xml and version.xml beside it) counting the year's
        // cut-off versions and the dossiers expected to have one; the import refuses it as a file of another type
        [Fact]
        public void ExportOfAYearWritesTheCountsAndIsNoBackup()
        {
            // In 2091 one of two dossiers has the cut-off version 132091, which gives the counts 1
            // and 2 below; the 2092 dossier falls outside the year.
            CreateDossier(2091, 0, 132091);
            CreateDossier(2091, 0);
            CreateDossier(2092, 0, 132092);

            ExportProgressDlg exportProgressDlg = new ExportProgressDlg(2091, -1);
            Assert.Equal(DialogResult.OK, exportProgressDlg.ShowDialog());
            string sFile = exportProgressDlg.GeneratedExportFileName;
            // The export file name comes from the ExpFilePath registry value set in the
            // constructor.
            Assert.Equal(Path.Combine(m_sFolder, "export.exp"), sFile);
            Assert.True(File.Exists(sFile));
            Assert.Equal(new[] { "TotalDossiers (1)", "ErwarteteStichtage (2)" }, exportProgressDlg.Extensions.Select(extension => extension.Name + " " + extension.Item));
            XmlDocument extensions = new XmlDocument();
            extensions.Load(Path.Combine(m_sFolder, "extension.xml"));
            Assert.Equal("(1)", extensions.SelectSingleNode("//extension[@name='TotalDossiers']/@item").Value);
            Assert.True(File.Exists(Path.Combine(m_sFolder, "version.xml")));

            ImportService importService = new ImportService(Program.s_dbObjectFactory, Program.s_sUserConfigKeyName);
            XmlNodeList aktionList;
            // The *.exp is of type GERICHTS_XML, so Init refuses it before any data is read.
            Assert.False(importService.Init(out aktionList, sFile));
            Assert.Equal(ImportStatus.ABORTED_BY_WRONG_EXPORTTYP, importService.ImportStatus);
            Assert.Equal("GERICHTS_XML", importService.ImportType);
        }

        // an address changed since the backup comes in again although its dossier is still there; the import's clean-up
        // ("Importoptimierung") removes it with the other orphaned data
        [Fact]
        public void ImportCleanUpRemovesTheAddressesNoDossierUses()
        {
            int nKept = CreateDossier(2090, 0);
            int nDeleted = CreateDossier(2090, 0);
            // Both dossiers are in the backup.
            Assert.True(new BackupTestfall().SaveBackup(Path.Combine(m_sFolder, "evsara.bk2up"), false, true));
            // Moving mut_dat on by one minute makes the kept dossier's address look changed since
            // the backup.
            Db.Execute("UPDATE adresse SET mut_dat = mut_dat + interval '1 minute' WHERE adresse_id IN (SELECT adresse_id FROM sh_dossier_adresse WHERE sh_dossier_id = @p0)", nKept);
            // The second dossier is removed with the program's own delete statement, so the import
            // has exactly one dossier to bring back.
            Db.Execute(Services.Repository.SqlStatementsDossier.DeleteShDossier(nDeleted));

            ImportProgressDlg importProgressDlg = Import();
            Assert.Equal(1, importProgressDlg.DossierImportCount);
            // The clean-up is given the version of the file just imported.
            Assert.True(new CleanUpDatabaseService(Program.s_dbObjectFactory, false).CleanUpData(true, importProgressDlg.ImportVersion));
            // Checked over the whole adresse table: no address may be left that no dossier link
            // uses.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM adresse WHERE NOT EXISTS (SELECT 1 FROM sh_dossier_adresse WHERE sh_dossier_adresse.adresse_id = adresse.adresse_id)"));
        }

        private ImportProgressDlg Import()
        {
            // The using block disposes the dialog on return, and callers only read its properties
            // afterwards.
            using (ImportProgressDlg importProgressDlg = new ImportProgressDlg())
            {
                Assert.Equal(DialogResult.OK, importProgressDlg.ShowDialog());
                return importProgressDlg;
            }
        }

        // a dossier with an address, applicant, person and note in each version
        private int CreateDossier(int nJahr, params int[] versions)
        {
            // Ids come from next_key, and the Dossiernummer comes from its sequence.
            int nId = Convert.ToInt32(Db.Scalar("SELECT next_key('sh_dossier')"));
            int nAdresseId = Convert.ToInt32(Db.Scalar("SELECT next_key('adresse')"));
            long nDossiernummer = Convert.ToInt64(Db.Scalar("SELECT nextval('sh_dossier_dossiernummer_seq')"));
            m_dossierIds.Add(nId);
            // A single address row is shared by every version of the dossier; the surname includes
            // the id.
            Db.Execute("INSERT INTO adresse (adresse_id, nachname, vorname, ort, mut_dat) VALUES (@p0, @p1, 'Anna', 'Zürich', localtimestamp)", nAdresseId, "Impex" + nId);
            foreach (int nVersion in versions)
            {
                Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, dossiernummer, jahr, betrag_zugesprochen, dat_aufnahme, mut_dat, mut_usr) " +
                    "VALUES (@p0, @p1, @p2, @p3, 1234.55, '2090-02-03 10:11:12', localtimestamp, 1)", nId, nVersion, (int)nDossiernummer, nJahr);
                Db.Execute("INSERT INTO sh_dossier_adresse (sh_dossier_id, version, adresse_id) VALUES (@p0, @p1, @p2)", nId, nVersion, nAdresseId);
                Db.Execute("INSERT INTO antragsteller (sh_dossier_id, version, zivilstand_id) VALUES (@p0, @p1, 1)", nId, nVersion);
                Db.Execute("INSERT INTO ue_person (sh_dossier_id, version, ue_person_id, vorname) VALUES (@p0, @p1, 1, 'Kind')", nId, nVersion);
                Db.Execute("INSERT INTO notiz (sh_dossier_id, version, notiz_id, notiztyp_id, betreff, mut_dat) VALUES (@p0, @p1, 1, 1, 'Notiz', localtimestamp)", nId, nVersion);
            }
            return nId;
        }

        private void DeleteDossiers()
        {
            int[] ids = m_dossierIds.ToArray();
            // The addresses are found through sh_dossier_adresse, so they must be deleted before
            // the loop removes those link rows.
            Db.Execute("DELETE FROM adresse WHERE adresse_id IN (SELECT adresse_id FROM sh_dossier_adresse WHERE sh_dossier_id = ANY(@p0))", ids);
            foreach (string sTable in s_saDossierTables)
            {
                Db.Execute("DELETE FROM " + sTable + " WHERE sh_dossier_id = ANY(@p0)", ids);
            }
        }

        // per dossier version and table: the hash of its rows (all columns, dbo.sp_get_hash_value as the test cases call
        // it) and the Dossiernummer
        private Dictionary<string, string> Hashes()
        {
            // Keys look like "17/0 notiz" for a table hash and "17/0" for the Dossiernummer of
            // dossier 17, version 0.
            Dictionary<string, string> hashes = new Dictionary<string, string>();
            foreach (int nId in m_dossierIds)
            {
                // Both versions are hashed for every dossier, including versions a dossier does
                // not have.
                foreach (int nVersion in new[] { 0, 132090 })
                {
                    foreach (string sTable in s_saDossierTables.Concat(new[] { "adresse" }))
                    {
                        // Addresses are hashed by adresse_id through the link row, and the other
                        // tables by sh_dossier_id and version.
                        hashes[nId + "/" + nVersion + " " + sTable] = Convert.ToString(sTable == "adresse"
                            ? Db.Scalar("SELECT dbo.sp_get_hash_value(adresse_id, 'adresse', 'adresse_id', '', '', '1', false, 0, ',') FROM sh_dossier_adresse WHERE sh_dossier_id = @p0 AND version = @p1", nId, nVersion)
                            : Db.Scalar("SELECT dbo.sp_get_hash_value(@p0, @p2, 'sh_dossier_id', '', '', '1', true, @p1, ',')", nId, nVersion, sTable));
                    }
                    hashes[nId + "/" + nVersion] = Convert.ToString(Db.Scalar("SELECT dossiernummer FROM sh_dossier WHERE sh_dossier_id = @p0 AND version = @p1", nId, nVersion));
                }
            }
            return hashes;
        }

        private void SetRegistry(string sKey, string sName, string sValue)
        {
            string sKeyName = Program.s_sUserConfigKeyName + sKey;
            // The old value is read before it is overwritten, so Dispose can restore it.
            m_savedValues.Add(Tuple.Create(sKeyName, sName, EVSARARegistryService.GetValue(sKeyName, sName)));
            EVSARARegistryService.SetValue(sKeyName, sName, sValue);
        }

        // the test cases' base, for its SaveBackup
        private class BackupTestfall : TestfallBase
        {
            public override EnumTestResult DoTest(TestfallSetting setting)
            {
                return EnumTestResult.OK;
            }

            public override TestfallSetting GetTestfallSettings()
            {
                return null;
            }

            public override string GetLogPath()
            {
                return null;
            }
        }
    }
}
