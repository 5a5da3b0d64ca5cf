using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using EVSARA.Services.Infrastructure;
using EVSARA.Tests.Testfaelle;
using EVSARA.Tests.Utils;
using OfficeOpenXml;
using Xunit;

namespace EVSARA.Tests
{
    // The Tests topic's cases through TestFactory on the test data shipped with the program (Tests\Import\EVSARA3.bk2up),
    // with the data folder and the program folder pointed at this test's folders. The cases wipe the database's dossiers:
    // those there before are backed up first and read back after.
    [Collection("db")]
    public class TestsystemTest : IDisposable
    {
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "evsara-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<Tuple<string, string, string>> m_savedValues = new List<Tuple<string, string, string>>();
        private readonly Testfall4 m_Testfall = new Testfall4();
        private readonly string m_sVorher;

        public TestsystemTest()
        {
            Program.s_dbObjectFactory = Db.Factory();
            SetRegistry(@"\allgemein", "PGM", AppDomain.CurrentDomain.BaseDirectory);
            SetRegistry(@"\user", "Data", m_sFolder);
            Directory.CreateDirectory(Path.Combine(m_sFolder, "Tests", "Import"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests", "Import", "EVSARA3.bk2up"), Path.Combine(m_sFolder, "Tests", "Import", "EVSARA3.bk2up"));
            if (Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM sh_dossier")) > 0)
            {
                m_sVorher = Path.Combine(m_sFolder, "vorher.bk2up");
                Assert.True(m_Testfall.SaveBackup(m_sVorher, false, true));
            }
        }

        public void Dispose()
        {
            Assert.True(m_Testfall.CleanDatabase(false));
            if (m_sVorher != null)
            {
                Assert.True(m_Testfall.LoadBackup(m_sVorher, false));
            }
            foreach (Tuple<string, string, string> value in m_savedValues)
            {
                EVSARARegistryService.SetValue(value.Item1, value.Item2, value.Item3);
            }
            Directory.Delete(m_sFolder, true);
        }

        // case 4: dossiers 13/0 and 248/0 classified as opening state, cut-off and voluntary give the hashes of version 0
        [Fact]
        public void ClassificationOfTheTestDossiersKeepsTheirHashes()
        {
            AssertResult(EnumTestResult.OK, TestFactory.PerformTest(m_Testfall.GetTestfallSettings()), m_Testfall);
        }

        // case 15: the five stored dossier filters select the dossier numbers that the case expects
        [Fact]
        public void StoredFiltersSelectTheExpectedDossiers()
        {
            Testfall15 testfall = new Testfall15();
            AssertResult(EnumTestResult.OK, TestFactory.PerformTest(testfall.GetTestfallSettings()), testfall);
        }

        // a backup in which dossier 248 has lost its first payment: its opening state can't be classified, case 4 fails
        [Fact]
        public void ChangedDossierFailsClassificationCase()
        {
            TestfallSetting setting = m_Testfall.GetTestfallSettings();
            Assert.True(m_Testfall.CleanDatabase(false) && m_Testfall.LoadBackup(setting.ImportFilePath, false));
            foreach (string sTable in new[] { "sh_dossier", "ue_person_albv", "antragsteller_albv" })
            {
                Db.Execute("UPDATE " + sTable + " SET dat_erste_auszahlung = NULL WHERE sh_dossier_id = (SELECT sh_dossier_id FROM sh_dossier WHERE dossiernummer = 248 AND version = 0)");
            }
            setting.ImportFilePath = Path.Combine(m_sFolder, "geaendert.bk2up");
            Assert.True(m_Testfall.SaveBackup(setting.ImportFilePath, false, true));

            AssertResult(EnumTestResult.Fehler, TestFactory.PerformTest(setting), m_Testfall);
            Assert.Contains("Dossiernummer: 248 und Dossierversion: 0 konnten das Erhebungsjahr nicht ermittelt werden", File.ReadAllText(m_Testfall.GetLogPath()));
            Assert.DoesNotContain("NOK", File.ReadAllText(m_Testfall.GetLogPath()));
        }

        // case 3: a help text without a title is checked like the others (its two languages name different variables)
        // and the case isn't broken off
        [Fact]
        public void HelpTextWithoutTitleIsChecked()
        {
            Db.Execute("INSERT INTO str_help_text (help_id, sprache_id, help_text) VALUES (9901, 1, '<html><body>Var 1.1</body></html>'), (9901, 2, '<html><body>Var 1.2</body></html>')");
            try
            {
                Testfall3 testfall = new Testfall3();
                TestFactory.PerformTest(testfall.GetTestfallSettings());
                Assert.Contains("die Hilfe mit der ID 9901 wurden zwei unterschiedliche Variablennummer im 'Body' gefunden", File.ReadAllText(testfall.GetLogPath()));
            }
            finally
            {
                Db.Execute("DELETE FROM str_help_text WHERE help_id = 9901");
            }
        }

        // the plausi export: the overview's rows through ExcelExporter's Excel calls into a workbook, captions in bold
        [Fact]
        public void PlausiOverviewIsWrittenToExcel()
        {
            string sFile = Path.Combine(m_sFolder, "ExportPlausi.xls");
            DataTable table = TestSqlHelper.GetPlausiOverviewDataTable();
            ExcelExporter.ExportToExcel(table, "ExportPlausi", true, sFile);

            using (ExcelPackage package = new ExcelPackage(new FileInfo(sFile)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["ExportPlausi"];
                Assert.Equal("PlausimeldungId", sheet.Cells["A1"].Value);
                Assert.True(sheet.Cells["A1"].Style.Font.Bold);
                Assert.Equal(table.Rows.Count + 1, sheet.Dimension.Rows);
                Assert.Equal(table.Rows[0]["Plausimeldung Meldung"], sheet.Cells[2, table.Columns.IndexOf("Plausimeldung Meldung") + 1].Value);
                Assert.Equal(Convert.ToDouble(table.Rows[0]["PlausimeldungId"]), sheet.Cells["A2"].Value);
            }
        }

        private static void AssertResult(EnumTestResult expected, EnumTestResult result, TestfallBase testfall)
        {
            Assert.True(expected == result, result + ": " + File.ReadAllText(testfall.GetLogPath()));
        }

        private void SetRegistry(string sKey, string sName, string sValue)
        {
            string sKeyName = Program.s_sUserConfigKeyName + sKey;
            m_savedValues.Add(Tuple.Create(sKeyName, sName, EVSARARegistryService.GetValue(sKeyName, sName)));
            EVSARARegistryService.SetValue(sKeyName, sName, sValue);
        }
    }
}
