/*
 * Checks, for each configured dossier, that classifying it into a derived test version and then
 * declassifying it leaves the per-table hash values of its data unchanged. DoTest empties the
 * database and restores the import backup. For each dossier found it runs up to three checks, each
 * computing a different test version number and passing it to TestDeklassierung. TestDeklassierung
 * classifies into that version if it is missing, records one hash per configured table,
 * declassifies, and compares against the hashes read for version 0. GetTestfallSettings supplies
 * the dossiers, the per-dossier check switches and the tables with their column lists and default
 * values used for hashing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVSARA.Tests.Utils;
using EVSARA.Entities.Model;
using System.IO;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Klassieren;

namespace EVSARA.Tests.Testfaelle
{
    public class Testfall5 : TestfallBase
    {
        /// <summary>
        /// Log file name; GetLogPath combines it with the user test settings folder.
        /// </summary>
        private static String m_sLogFile = "Testfall5.log";

        /// <summary>
        /// Returns the combined result for all dossiers. It is Fehler if cleaning the database or
        /// restoring the backup fails; otherwise it starts as OK and the per-dossier checks may
        /// raise it to Warnung or Fehler. Any exception on the way is logged and turns the result
        /// into Fehler.
        /// </summary>
        public override EnumTestResult DoTest(TestfallSetting setting)
        {
            EnumTestResult nResult = EnumTestResult.OK;

            WriteToLog("Starte Testfall5", true);

            try
            {
                // Preset to Fehler so that a failed CleanDatabase or LoadBackup, which both skip
                // the inner block, is reported as a failure. It is reset to OK only once the
                // backup has been restored.
                nResult = EnumTestResult.Fehler;
                if (CleanDatabase(true))
                {
                    if (LoadBackup(setting.ImportFilePath))
                    {
                        nResult = EnumTestResult.OK;

                        // One classify service is shared by every dossier and every check below.
                        IDossierClassify classifyService = new DossierClassifyService(Program.s_dbObjectFactory);

                        foreach (DossierIdentifier testee in setting.DossiersToTest)
                        {
                            // Resolves the database id from dossier number and version. A dossier
                            // that is not found is skipped without a log entry and without
                            // changing the result.
                            int? nDossierId = TestSqlHelper.GetDossierId(testee.DossierNummer, testee.DossierVersion);
                            if (nDossierId.HasValue)
                            {
                                // Source dossier passed to Classify. Only id and version are set
                                // before InitDependentEntities; nothing is loaded from the
                                // database here.
                                ShDossierEx ausgangsDossier = new ShDossierEx(false);
                                ausgangsDossier.ShDossierId = nDossierId.Value;
                                ausgangsDossier.Version = testee.DossierVersion;

                                ausgangsDossier.InitDependentEntities();

                                // Both values are filled through the ref parameters below and may
                                // stay null; each check that needs one handles the null case on
                                // its own.
                                DateTime? refAnfangszustandDateTime = null;
                                int? currentYear = null;

                                // Reads the reference date for the Anfangszustand check and the
                                // year for the Stichtagzustand check. A false return skips all
                                // three checks and fails the dossier.
                                var worked = TestSqlHelper.GetKlassierenTestDaten(nDossierId.Value,
                                                                                                        testee.DossierVersion,
                                                                                                        ref refAnfangszustandDateTime, ref currentYear);


                                // Captured once so the Freiwillig check derives its version number
                                // and its log text from the same moment.
                                var dt = DateTime.Now;

                                // Check dossier

                                if (worked)
                                {
                                    // Reused by all three checks; each assigns its own value
                                    // before calling TestDeklassierung.
                                    int testVersion = 0;
                                    // Each check starts as OK, so a check that is switched off or
                                    // has no matching option entry does not affect the result.
                                    EnumTestResult anfangsTestResult = EnumTestResult.OK;
                                    EnumTestResult stichtagsTestResult = EnumTestResult.OK;
                                    EnumTestResult aktuellTestResult = EnumTestResult.OK;



                                    // Header
                                    WriteNewLineToLog(null);
                                    WriteNewLineToLog("**********************************************************************************************************************");
                                    WriteNewLineToLog("***************************************** Check mittels Anfangszustand ***********************************************");
                                    WriteNewLineToLog("**********************************************************************************************************************");
                                    WriteNewLineToLog(null);

                                    // Runs only when exactly one option entry matches both number
                                    // and version of the dossier. With no entry or several entries
                                    // the check is skipped and stays OK. The same filter is
                                    // repeated for each of the three checks.
                                    if (setting.DossiersClassifyTestOptions != null && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Count() == 1)
                                    {
                                        if (setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Select(x => x.Anfangszustand).FirstOrDefault())
                                        {
                                            if (refAnfangszustandDateTime.HasValue)
                                            {
                                                // The test version is the four-digit year of the
                                                // reference date; for example, 15.03.2021 gives
                                                // 2021.
                                                testVersion = int.Parse(refAnfangszustandDateTime.Value.ToString("yyyy"));

                                                // The date text is used only in the log lines
                                                // written by TestDeklassierung.
                                                anfangsTestResult = this.TestDeklassierung(nDossierId.Value, testVersion, ausgangsDossier, classifyService, testee, setting, "Anfangszustand", "mit Datum " + refAnfangszustandDateTime.Value.ToString("dd.MM.yyyy"));
                                            }
                                            else
                                            {
                                                // A missing reference date counts as a failed
                                                // Anfangszustand check.
                                                anfangsTestResult = EnumTestResult.Fehler;
                                                WriteToLog(String.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten das Erhebungsjahr nicht ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                                            }
                                        }
                                    }

                                    WriteNewLineToLog(null);
                                    WriteNewLineToLog("**********************************************************************************************************************");
                                    WriteNewLineToLog("**************************************** Check mittels Stichtagzustand ***********************************************");
                                    WriteNewLineToLog("**********************************************************************************************************************");
                                    WriteNewLineToLog(null);

                                    if (setting.DossiersClassifyTestOptions != null && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Count() == 1)
                                    {
                                        if (setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Select(x => x.Stichtagzustand).FirstOrDefault())
                                        {
                                            if (currentYear.HasValue)
                                            {
                                                // The test version is the digits 13 followed by the
                                                // year. For example, currentYear 2023 gives the
                                                // string 132023, which parses to 132023.
                                                testVersion = int.Parse("13" + currentYear.ToString());

                                                stichtagsTestResult = this.TestDeklassierung(nDossierId.Value, testVersion, ausgangsDossier, classifyService, testee, setting, "Stichtagzustand", "mit Jahr " + currentYear);
                                            }
                                            else
                                            {
                                                nResult = EnumTestResult.Fehler;
                                                WriteToLog(String.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten der Stichtagzustand nicht ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                                            }
                                        }
                                    }


                                    WriteNewLineToLog(null);
                                    WriteNewLineToLog("**********************************************************************************************************************");
                                    WriteNewLineToLog("****************************************** Check mittels Freiwillig **************************************************");
                                    WriteNewLineToLog("**********************************************************************************************************************");
                                    WriteNewLineToLog(null);


                                    if (setting.DossiersClassifyTestOptions != null && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Count() == 1)
                                    {
                                        // The test version is month and year with the dot removed.
                                        // For example, 07.2024 becomes 072024, which parses to
                                        // 72024. TryParse runs only when the Freiwillig switch is
                                        // true, because && stops early, and it writes its value
                                        // into testVersion before TestDeklassierung is called.
                                        if (setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Select(x => x.Freiwillig).FirstOrDefault() && int.TryParse(dt.ToString("MM.yyyy").Replace(".", ""), out testVersion))
                                        {
                                            aktuellTestResult = this.TestDeklassierung(nDossierId.Value, testVersion, ausgangsDossier, classifyService, testee, setting, "Aktuell / Anderes Datum", "mit datum " + dt.ToString("dd.MM.yyyy"));
                                        }
                                    }

                                    // The three checks are merged only while the overall result is
                                    // still OK, so a Warnung or Fehler already set by an earlier
                                    // dossier or branch is kept. Fehler is tested last, so it wins
                                    // over Warnung.
                                    if (nResult == EnumTestResult.OK)
                                    {
                                        if (anfangsTestResult == EnumTestResult.Warnung || stichtagsTestResult == EnumTestResult.Warnung || aktuellTestResult == EnumTestResult.Warnung)
                                            nResult = EnumTestResult.Warnung;
                                        if (anfangsTestResult == EnumTestResult.Fehler || stichtagsTestResult == EnumTestResult.Fehler || aktuellTestResult == EnumTestResult.Fehler)
                                            nResult = EnumTestResult.Fehler;
                                    }
                                }
                                else
                                {
                                    // No test data was found for this dossier; this is logged and
                                    // counted as a failure.
                                    nResult = EnumTestResult.Fehler;
                                    WriteToLog(String.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnte kein Dossier ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                                }



                            }



                        }

                        // Optional export of the database state after all dossiers have been
                        // processed; its return value does not affect the result.
                        if (setting.BackupNachTest)
                        {
                            SaveBackup(setting.ExportDirectoryPath, true, true);
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, not the stack trace.
                WriteToLog(String.Format("Testfall5 mit Fehler: {0} beendet.", exc.Message));
                nResult = EnumTestResult.Fehler;
            }
            finally
            {
                // The closing log entry is written on every path, including after an exception.
                WriteNewLineToLog(null);
                WriteNewLineToLog("**********************************************************************************************************************");
                WriteToLog(String.Format("Ende Testfall5 - Result: {0}", nResult.ToString()));
            }
            return nResult;
        }

        /// <summary>
        /// Returns OK when every table that had a hash at nTestVersion has the same hash at version
        /// 0 after declassifying. Returns Fehler when classifying, declassifying or any comparison
        /// fails. Tables without data at nTestVersion are logged and then left out of the
        /// comparison. The database is changed: the test version may be created and the dossier
        /// declassified.
        /// </summary>
        private EnumTestResult TestDeklassierung(int nDossierId, int nTestVersion, ShDossierEx ausgangsDossier, IDossierClassify classifyService, DossierIdentifier testee, TestfallSetting setting, string sTestName, string sRefDate)
        {
            // Despite its name, this holds the result for whichever check called the method.
            EnumTestResult anfangsTestResult = EnumTestResult.OK;

            // prüfen, ob Anfangszustand bereits vorhanden
            // WENN NEIN: Anfangszustand klassifizieren
            bool bOk = true;

            // An existing test version is reused as it is, so a repeated run with the same version
            // number compares against the data already stored there instead of classifying again.
            if (!BoDossier.DossierVersionExists(nDossierId, nTestVersion, Program.s_dbObjectFactory))
            {
                // Anfangszustand klassifizieren      
                bOk = classifyService.Classify(ausgangsDossier, nTestVersion, true);
            }

            // sofern Anfangszustand erfolgreich klassifiziert, Daten in Referenzobjekt speichern
            if (bOk)
            {
                // Zeitpunkt des Anfangszustands grundlegende Daten auslesen (Referenzobjekt)

                Dictionary<string, string> dictReferenzobjekt = new Dictionary<string, string>();

                // Reference hashes are keyed by table name. A table listed twice in DefaultValues
                // would make Dictionary.Add throw, and DoTest would catch that as Fehler.
                foreach (TestDefaultForTable testDefaultForTable in setting.DefaultValues)
                {
                    // A null, empty or whitespace hash is treated as no data for that table at the
                    // test version.
                    string sHashValue = TestSqlHelper.GetHashValueForTable(testDefaultForTable, nDossierId, nTestVersion);
                    if (!string.IsNullOrWhiteSpace(sHashValue))
                    {
                        dictReferenzobjekt.Add(testDefaultForTable.Tablename, sHashValue);
                    }
                    else
                    {
                        WriteToLog(String.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten in der Tabelle '{2}' keine Daten gefunden werden.", testee.DossierNummer, testee.DossierVersion, testDefaultForTable.Tablename));
                    }
                }

                // Dossier laden

                ShDossierEx dossier = new ShDossierEx(false);
                // A new instance is loaded for the test version because Declassify works on this
                // fully loaded dossier, not on the source dossier passed to Classify.
                dossier.ShDossierId = nDossierId;
                dossier.Version = nTestVersion;
                // Loads the dossier with all dependent data before declassifying.
                dossier.LoadAll(Program.s_dbObjectFactory, true);

                // Dossier aus Testversion deklassifizieren
                if (classifyService.Declassify(dossier))
                {
                    // Grunlegende Daten des deklassifizierten Dossiers auslesen
                    foreach (TestDefaultForTable testDefaultForTable in setting.DefaultValues)
                    {
                        // After declassifying, each table is read again at version 0, and that
                        // hash is compared against the reference from the test version.
                        string sHashValue = TestSqlHelper.GetHashValueForTable(testDefaultForTable, nDossierId, 0);

                        // Tables missing from the reference are skipped here without a log entry;
                        // they were already logged while the reference was built.
                        if (dictReferenzobjekt.ContainsKey(testDefaultForTable.Tablename))
                        {
                            // mit Referenzobjekt vergleichen
                            if (sHashValue == dictReferenzobjekt[testDefaultForTable.Tablename])
                            {
                                WriteToLog(String.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} Im Testfall '{2}' und Tabelle {4} {3} OK.", testee.DossierNummer, testee.DossierVersion, sTestName, sRefDate, testDefaultForTable.Tablename));
                            }
                            else
                            {
                                // Any mismatching table fails the check, but the loop continues so
                                // that every table gets its own log line with expected and actual
                                // hash.
                                anfangsTestResult = EnumTestResult.Fehler;
                                WriteToLog(String.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall '{2}' und Tabelle {4} {3} NOK. Sollwert: {5} Istwert: {6}"
                                                                            , testee.DossierNummer
                                                                            , testee.DossierVersion
                                                                            , sTestName
                                                                            , sRefDate
                                                                            , testDefaultForTable.Tablename
                                                                            , dictReferenzobjekt[testDefaultForTable.Tablename]
                                                                            , sHashValue));
                            }


                        }
                    }
                }
                else
                {
                    // Failure to declassify skips all table comparisons.
                    WriteToLog(String.Format("Das Dossier mit der Dossiernummer: {0} und Dossierversion: {1} konnte nicht deklassifiziert werden.", testee.DossierNummer, testee.DossierVersion));
                    anfangsTestResult = EnumTestResult.Fehler;
                }
            }
            else
            {
                // Failure to classify skips both reading the reference and declassifying.
                WriteToLog(String.Format("Das Dossier mit der Dossiernummer: {0} und Dossierversion: {1} konnte im Testfall '{2}' nicht klassifiziert werden.", testee.DossierNummer, testee.DossierVersion, sTestName));
                anfangsTestResult = EnumTestResult.Fehler;
            }

            return anfangsTestResult;
        }

        /// <summary>
        /// Builds the configuration for test case 5: the import backup, the export folder, two
        /// dossiers each with an option entry whose three switches are all true, and the tables to
        /// hash.
        /// </summary>
        public override TestfallSetting GetTestfallSettings()
        {
            TestfallSetting testfallSetting = new TestfallSetting(5);

            testfallSetting.Aktiv = true;
            // Starts empty; each table to hash is appended below, and TestDeklassierung walks this
            // list in this order for both reference and comparison.
            testfallSetting.DefaultValues = new List<TestDefaultForTable>();
            testfallSetting.DossiersToTest = new List<DossierIdentifier>();
            // The import backup is read from the Import subfolder of the user test settings
            // folder.
            testfallSetting.ImportFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Import\\EVSARA3.bk2up");
            testfallSetting.ExportDirectoryPath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Export\\Testfall5\\");

            // Each dossier listed here needs exactly one matching option entry below; otherwise
            // DoTest skips all three checks for it.
            testfallSetting.DossiersToTest.Add(new DossierIdentifier(13, 0));
            testfallSetting.DossiersToTest.Add(new DossierIdentifier(248, 0));

            testfallSetting.DossiersClassifyTestOptions.Add(new DossierClassifyTestOption(13, 0, true, true, true));
            testfallSetting.DossiersClassifyTestOptions.Add(new DossierClassifyTestOption(248, 0, true, true, true));

            // One list instance is passed to every table entry below.
            List<TestValues> defautValues = new List<TestValues>();

            // Default Werte, werden bei jeder Tabelle verwendet.
            defautValues.Add(new TestValues("ins_dat", DateTime.MinValue));
            defautValues.Add(new TestValues("mut_dat", DateTime.MinValue));
            defautValues.Add(new TestValues("mut_usr", "test"));
            defautValues.Add(new TestValues("sh_dossier_id", 0));
            defautValues.Add(new TestValues("version", 0));
            defautValues.Add(new TestValues("adresse_id", 0));
            defautValues.Add(new TestValues("termin_id", 0));


            // The second argument names columns of the table as a comma-separated string; the
            // adresse entry also passes adresse_id as a fourth argument.
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("antragsteller", "sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("adresse", "adresse_id, adressgruppe_id", defautValues, "adresse_id"));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_dossier_adresse", "sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("antragsteller_albv", "sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("antragsteller_bedarf", "bedarfsart_id ,sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("antragsteller_einkommen", "einkommensart_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("antragsteller_erwerbsit", "erwerbsituation_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_auszahlung_monat", "monat_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("hh_person", "hh_person_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_ausgabe", "ausgabeart_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_bedarf", "bedarfsart_id, sh_dossier_id, version", defautValues));
            // The sh_dossier entry lists more columns than the other tables.
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_dossier", "sh_dossier_id, version, jahr, gemeinde_id, sozialleistungstraeger_id, sh_leistungstyp_id", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_massnahme", "massnahme_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_merkmal", "sh_merkmal_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_wbsl_einkommen", "sh_einkommensart_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_zusatzeinkommen", "sh_einkommensart_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("ue_person", "ue_person_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("ue_person_albv", "ue_person_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("ue_person_bedarf", "ue_person_id, bedarfsart_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("ue_person_einkommen", "ue_person_id, einkommensart_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("ue_person_erwerbsit", "ue_person_id, erwerbsituation_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_dossier_plausi", "plausimeldung_id, sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("sh_dossier_zusatzfeld", "sh_dossier_id, version", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("notiz", "sh_dossier_id, version, notiz_id", defautValues));
            testfallSetting.DefaultValues.Add(new TestDefaultForTable("zzz_korr_nettobedarf", "korr_id, sh_dossier_id, version", defautValues));



            // DossiersClassifyTestOptions is not assigned here; the entries above are added to the
            // list the setting already holds.
            return testfallSetting;
        }
        /// <summary>
        /// The folder comes from TestSettings; only the file name is specific to this test case.
        /// </summary>
        public override String GetLogPath() // muss public sein , weil base klasse  public ist.
        {
            return Path.Combine(TestSettings.GetUserTestSettingsFolder(), m_sLogFile);
        }

    }
}
