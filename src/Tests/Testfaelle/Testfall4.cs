/*
 * Runs test case 4, which checks that reclassifying dossiers leaves their table data unchanged, by
 * comparing per-table hash values before and after classification. DoTest empties the database,
 * loads a backup, then for each configured dossier records a baseline hash per table. It then runs
 * up to three classifications (Anfangszustand, Stichtagzustand, Freiwillig) on the same dossier
 * object and compares each table's new hash with its baseline. GetTestfallSettings supplies the
 * dossiers, per-dossier check flags, table list, import and export paths that DoTest consumes.
 * Every mismatch, missing input or exception sets the result to Fehler, and the final result is
 * always written to the log.
 */
using EVSARA.Entities.Model;
using EVSARA.Services;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Utils;
using EVSARA.Tests.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVSARA.Tests.Testfaelle
{
    /// <summary>
    /// Test case number 4, run through the TestfallBase contract: the runner obtains settings from
    /// GetTestfallSettings, passes them to DoTest and writes log output under the path from
    /// GetLogPath.
    /// </summary>
    public class Testfall4 :TestfallBase
    {
        /// <summary>
        /// Bare file name of the log; GetLogPath combines it with the user test settings folder.
        /// </summary>
        private static string m_sLogFile = "Testfall4.log";

        /// <summary>
        /// Returns OK only if setup succeeds and every dossier passes all three checks; any single
        /// failure leaves the result at Fehler for the remainder of the run, because no later step
        /// sets it back to OK.
        /// </summary>
        public override EnumTestResult DoTest(TestfallSetting setting)
        {
            // Overwritten at the start of the try block; this initial OK would only be returned if
            // an exception occurred before that assignment.
            EnumTestResult result = EnumTestResult.OK;
            WriteToLog("Starte Testfall4");

            try
            {
                // Fehler is the default until setup has succeeded, so a failed CleanDatabase or
                // LoadBackup returns Fehler without logging anything beyond the final result line.
                result = EnumTestResult.Fehler;

                // Short-circuit: the backup is loaded only after the database has been emptied, so
                // the baseline hashes come from the backup alone and not from data left by earlier
                // tests.
                if (CleanDatabase() && LoadBackup(setting.ImportFilePath))
                {
                    // Setup succeeded, so the result starts as OK and each later failure
                    // downgrades it to Fehler.
                    result = EnumTestResult.OK;
                    
                    // One service instance is created before the loop and reused for every dossier
                    // and for all three classification checks.
                    EVSARA.Services.Interfaces.IDossierClassify classify_service = new DossierClassifyService(Program.s_dbObjectFactory);

                    foreach (DossierIdentifier testee in setting.DossiersToTest)
                    {
                        // Resolves the database id from dossier number and version; null means the
                        // dossier is not in the loaded backup and sends it to the else branch,
                        // which fails the test.
                        int? iDossierId = TestSqlHelper.GetDossierId(testee.DossierNummer, testee.DossierVersion);

                        if (iDossierId != null)
                        {                            
                            // Baseline hashes keyed by table name, captured before any
                            // classification, so all three checks compare against the same
                            // unmodified state.
                            Dictionary<string, string> hashResults = new Dictionary<string, string>();

                            foreach (TestDefaultForTable tdft in setting.DefaultValues)
                            {
                                // The baseline hash is read using the dossier version as the third
                                // argument; the checks below pass the classification value in this
                                // position instead.
                                string sHashValue = TestSqlHelper.GetHashValueForTable(tdft, iDossierId.Value, testee.DossierVersion);

                                // A blank hash means the table has no data for this dossier; such
                                // tables are left out of the baseline, skipped by all comparisons,
                                // and only reported in the loop after the checks.
                                if(!string.IsNullOrWhiteSpace(sHashValue))
                                {                                    
                                    // Dictionary.Add throws on a duplicate key, so two
                                    // DefaultValues entries with the same table name end the whole
                                    // test through the catch block with Fehler.
                                    hashResults.Add(tdft.Tablename, sHashValue);
                                }
                            }

                            // The same dossier object, identified by id and version, is passed to
                            // all three Classify calls below.
                            ShDossierEx dossier = new ShDossierEx(false); 
                            dossier.ShDossierId = iDossierId.Value;
                            dossier.Version = testee.DossierVersion;

                            DateTime? dateAnfangszustand = null;
                            int? iErsteZahlung = null;
                            // Captured once per dossier so that the Freiwillig check and its log
                            // messages use the same moment.
                            DateTime heute = DateTime.Now;

                            // Fills both ref values from the database; if this returns false, none
                            // of the three checks runs and the dossier fails with a single
                            // message.
                            if (TestSqlHelper.GetKlassierenTestDaten(iDossierId.Value, testee.DossierVersion, ref dateAnfangszustand, ref iErsteZahlung))
                            {                                
                                // Holds the value passed to Classify and to the hash lookup; each
                                // check overwrites it before use.
                                int iKlassierungsdatum = 0;

                                WriteNewLineToLog();
                                WriteNewLineToLog("**********************************************************************************************************************");
                                WriteNewLineToLog("***************************************** Check mittels Anfangszustand ***********************************************");
                                WriteNewLineToLog("**********************************************************************************************************************");
                                WriteNewLineToLog();

                                // Requires exactly one option entry for this number and version
                                // and its Anfangszustand flag set to true; zero entries,
                                // duplicates or a false flag all fall into the else branch and set
                                // Fehler, so a check cannot be switched off without failing the
                                // test.
                                if (setting.DossiersClassifyTestOptions != null && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Count() == 1 
                                    && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion)
                                                                          .Select(x => x.Anfangszustand).FirstOrDefault() == true)
                                {
                                    //Check anhand des Anfangszustand
                                    if (dateAnfangszustand != null)
                                    {
                                        // Takes the four-digit year of the start-state date as an
                                        // integer, so any date within a given year yields that
                                        // year's number.
                                        iKlassierungsdatum = int.Parse(dateAnfangszustand.Value.ToString("yyyy"));

                                        // A false return counts as a failure for this check; the
                                        // hash comparison runs only after a successful
                                        // classification.
                                        if (classify_service.Classify(dossier, iKlassierungsdatum, true))
                                        {
                                            foreach (TestDefaultForTable tdft in setting.DefaultValues)
                                            {
                                                // Passes the classification value rather than the
                                                // dossier version as the third argument, so the new
                                                // hash is read for that value and compared with the
                                                // baseline captured before classification.
                                                string sHashNeu = TestSqlHelper.GetHashValueForTable(tdft, iDossierId.Value, iKlassierungsdatum);

                                                // Tables without a baseline hash are skipped here
                                                // without any effect on the result.
                                                if (hashResults.ContainsKey(tdft.Tablename))
                                                {
                                                    if (sHashNeu == hashResults[tdft.Tablename])
                                                    {
                                                        WriteToLog(string.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall 'Anfangszustand' mit Datum {2} und Tabelle '{3}' OK.", testee.DossierNummer, testee.DossierVersion, dateAnfangszustand.Value.ToString("dd.MM.yyyy"), tdft.Tablename));
                                                    }
                                                    else
                                                    {
                                                        // Failure sticks for the whole run, even if later
                                                        // tables or dossiers match.
                                                        result = EnumTestResult.Fehler;
                                                        WriteToLog(string.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall 'Anfangszustand' mit Datum {2} und Tabelle '{5}' NOK. Sollwert: {3} Istwert: {4}", testee.DossierNummer, testee.DossierVersion, dateAnfangszustand.Value.ToString("dd.MM.yyyy"), hashResults[tdft.Tablename], sHashNeu, tdft.Tablename));
                                                    }
                                                }                                                                                                                         
                                            }
                                        }
                                        else
                                        {
                                            result = EnumTestResult.Fehler;
                                            WriteToLog(string.Format("Das Dossier mit den Parametern Dossiernummer: {0} und Dossierversion: {1} konnte nicht im Testfall 'Anfangszustand' klassifiziert werden.", testee.DossierNummer, testee.DossierVersion));
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the Anfangszustand option is set but
                                        // GetKlassierenTestDaten returned no start-state date.
                                        result = EnumTestResult.Fehler;
                                        WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten das Erhebungsjahr nicht ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                                    }
                                }
                                else
                                {
                                    result = EnumTestResult.Fehler;
                                    WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten keine eindeutigen Testoptionen für den Testfall 'Anfangszustand' im Abschnitt 'DossiersClassifyTestOptions' gefunden werden, bitte überprüfen Sie die Testkonfiguration.", testee.DossierNummer, testee.DossierVersion));
                                }

                                WriteNewLineToLog();
                                WriteNewLineToLog("**********************************************************************************************************************");
                                WriteNewLineToLog("**************************************** Check mittels Stichtagzustand ***********************************************");
                                WriteNewLineToLog("**********************************************************************************************************************");
                                WriteNewLineToLog();

                                // Same uniqueness and flag rule as the Anfangszustand check, here
                                // applied to the Stichtagzustand flag.
                                if (setting.DossiersClassifyTestOptions != null && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Count() == 1 
                                    && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Select(x => x.Stichtagzustand).FirstOrDefault() == true)
                                {
                                    // Check anhand des Stichtagzustand
                                    if (iErsteZahlung != null)
                                    {
                                        // Builds the value by prefixing the text "13" to the first
                                        // payment value and parsing the result; for an
                                        // iErsteZahlung of 7 this gives "137" and thus 137. A long
                                        // enough iErsteZahlung would overflow int and throw, which
                                        // the catch block turns into Fehler.
                                        iKlassierungsdatum = int.Parse("13" + iErsteZahlung.ToString());

                                        if (classify_service.Classify(dossier, iKlassierungsdatum, true))
                                        {
                                            foreach (TestDefaultForTable tdft in setting.DefaultValues)
                                            {
                                                // Same comparison as in the Anfangszustand check,
                                                // but the hash is read with the Stichtag value, so
                                                // each check compares its own classification result
                                                // with the common baseline.
                                                string sHashNeu = TestSqlHelper.GetHashValueForTable(tdft, iDossierId.Value, iKlassierungsdatum);

                                                if (hashResults.ContainsKey(tdft.Tablename))
                                                {
                                                    if (sHashNeu == hashResults[tdft.Tablename])
                                                    {
                                                        WriteToLog(string.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall 'Stichtagzustand' mit Jahr {2} und Tabelle '{3}' OK.", testee.DossierNummer, testee.DossierVersion, iErsteZahlung, tdft.Tablename));
                                                    }
                                                    else
                                                    {
                                                        result = EnumTestResult.Fehler;
                                                        WriteToLog(string.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall 'Stichtagzustand' mit Jahr {2} und Tabelle '{5}' NOK. Sollwert: {3} Istwert: {4}", testee.DossierNummer, testee.DossierVersion, iErsteZahlung, hashResults[tdft.Tablename], sHashNeu, tdft.Tablename));
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            result = EnumTestResult.Fehler;
                                            WriteToLog(string.Format("Das Dossier mit den Parametern Dossiernummer: {0} und Dossierversion: {1} konnte nicht im Testfall 'Stichtagszustand' klassifiziert werden.", testee.DossierNummer, testee.DossierVersion));
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the Stichtagzustand option is set but no
                                        // first-payment value was found.
                                        result = EnumTestResult.Fehler;
                                        WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten der Stichtagzustand nicht ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                                    }
                                }
                                else
                                {
                                    result = EnumTestResult.Fehler;
                                    WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten keine eindeutigen Testoptionen für den Testfall 'Stichtagszustand' im Abschnitt 'DossiersClassifyTestOptions' gefunden werden, bitte überprüfen Sie die Testkonfiguration.", testee.DossierNummer, testee.DossierVersion));
                                }

                                WriteNewLineToLog();
                                WriteNewLineToLog("**********************************************************************************************************************");
                                WriteNewLineToLog("****************************************** Check mittels Freiwillig **************************************************");
                                WriteNewLineToLog("**********************************************************************************************************************");
                                WriteNewLineToLog();

                                // Same uniqueness and flag rule, applied to the Freiwillig flag;
                                // this check needs neither of the values from
                                // GetKlassierenTestDaten.
                                if (setting.DossiersClassifyTestOptions != null && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Count() == 1 
                                    && setting.DossiersClassifyTestOptions.Where(x => x.DossierNummer == testee.DossierNummer && x.DossierVersion == testee.DossierVersion).Select(x => x.Freiwillig).FirstOrDefault() == true)
                                {
                                    //Check mit freiwilligem Datum
                                    iKlassierungsdatum = int.Parse(heute.ToString("MM.yyyy").Replace(".", ""));

                                    if (classify_service.Classify(dossier, iKlassierungsdatum, true))
                                    {
                                        foreach (TestDefaultForTable tdft in setting.DefaultValues)
                                        {
                                            // Unlike the two checks above, the new hash is fetched
                                            // only for tables that have a baseline, which avoids
                                            // unneeded queries but gives the same outcome.
                                            if (hashResults.ContainsKey(tdft.Tablename))
                                            {
                                                string sHashNeu = TestSqlHelper.GetHashValueForTable(tdft, iDossierId.Value, iKlassierungsdatum);

                                                if (sHashNeu == hashResults[tdft.Tablename])
                                                {
                                                    WriteToLog(string.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall 'Aktuell / Anderes Datum' mit datum {2} und Tabelle '{3}' OK.", testee.DossierNummer, testee.DossierVersion, heute.ToString("dd.MM.yyyy"), tdft.Tablename));
                                                }
                                                else
                                                {
                                                    result = EnumTestResult.Fehler;
                                                    // The log text says "Jahr" but passes the full date
                                                    // formatted as dd.MM.yyyy.
                                                    WriteToLog(string.Format("Ergebniss für Dossiernummer: {0} und Dossierversion: {1} und Testfall 'Aktuell / Anderes Datum' mit Jahr {2} und Tabelle '{5}' NOK. Sollwert: {3} Istwert: {4}", testee.DossierNummer, testee.DossierVersion, heute.ToString("dd.MM.yyyy"), hashResults[tdft.Tablename], sHashNeu, tdft.Tablename));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        result = EnumTestResult.Fehler;
                                        WriteToLog(string.Format("Das Dossier mit den Parametern Dossiernummer: {0} und Dossierversion: {1} konnte nicht im Testfall 'Freiwillig' klassifiziert werden.", testee.DossierNummer, testee.DossierVersion));
                                    }
                                }
                                else
                                {
                                    result = EnumTestResult.Fehler;
                                    WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten keine eindeutigen Testoptionen für den Testfall 'Freiwillig' im Abschnitt 'DossiersClassifyTestOptions' gefunden werden, bitte überprüfen Sie die Testkonfiguration.", testee.DossierNummer, testee.DossierVersion));
                                }
                            }
                            else
                            {
                                result = EnumTestResult.Fehler;
                                WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten keine Testdaten (Erhebungsjahr und ErsteZahlung) ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                            }

                            // Reports tables that had no baseline data for this dossier; this is
                            // informational only and does not change the result.
                            foreach (TestDefaultForTable tdft in setting.DefaultValues)
                            {
                                if (!hashResults.ContainsKey(tdft.Tablename))
                                {
                                    WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnten in der Tabelle '{2}' keine Daten gefunden werden.", testee.DossierNummer, testee.DossierVersion, tdft.Tablename));
                                }
                            }
                        }
                        else
                        {
                            // A dossier missing from the backup fails the test, and the loop
                            // carries on with the next dossier.
                            result = EnumTestResult.Fehler;
                            WriteToLog(string.Format("Für die Parameter Dossiernummer: {0} und Dossierversion: {1} konnte kein Dossier ermittelt werden.", testee.DossierNummer, testee.DossierVersion));
                        }                        
                    }

                    //Nach Abschluss des Tests, Backup erstellen
                    if (setting.BackupNachTest)
                    {
                        // Runs only when setup succeeded and the dossier loop ended without an
                        // exception, since an exception jumps past this to the catch block.
                        SaveBackup(setting.ExportDirectoryPath);
                    }
                }
            }

            catch (Exception ex)
            {
                // Catches every exception from setup, hash lookups, classification or parsing and
                // logs only its message; the remaining dossiers are not processed.
                WriteToLog(string.Format("Testfall4 mit Fehler: {0} beendet.", ex.Message));
                result = EnumTestResult.Fehler;
            }
            finally
            {
                // Runs after the catch block as well, so the logged result is always the value
                // that DoTest returns.
                WriteNewLineToLog();
                WriteNewLineToLog("**********************************************************************************************************************");
                WriteToLog(string.Format("Ende Testfall4 - Result: {0}", result.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Builds a fresh settings object on each call; DoTest reads DossiersToTest,
        /// DossiersClassifyTestOptions, DefaultValues, ImportFilePath, ExportDirectoryPath and
        /// BackupNachTest from it.
        /// </summary>
        public override TestfallSetting GetTestfallSettings()
        {
            //Custom test settings
            TestfallSetting settings = new TestfallSetting(4);
            // The lists are created empty here and filled below; DoTest iterates DefaultValues and
            // DossiersToTest directly.
            settings.Aktiv = true;
            settings.DefaultValues = new List<TestDefaultForTable>();
            settings.DossiersToTest = new List<DossierIdentifier>();
            settings.DossiersClassifyTestOptions = new List<DossierClassifyTestOption>();

            // The relative part uses a backslash separator, so the combined path has the Windows
            // layout.
            settings.ImportFilePath = System.IO.Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Import\\EVSARA3.bk2up");

            // The trailing separator marks a directory, and SaveBackup writes its output there
            // after the test when BackupNachTest is set.
            settings.ExportDirectoryPath = System.IO.Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Export\\Testfall4\\");

            //Dossiers
            settings.DossiersToTest.Add(new DossierIdentifier(13, 0));
            // Each dossier listed here needs exactly one matching entry in
            // DossiersClassifyTestOptions, otherwise DoTest logs a configuration error and fails.
            settings.DossiersToTest.Add(new DossierIdentifier(248, 0));

            // The three booleans enable the Anfangszustand, Stichtagzustand and Freiwillig checks;
            // DoTest treats a false value as a failure, not as a skipped check.
            settings.DossiersClassifyTestOptions.Add(new DossierClassifyTestOption(13, 0, true, true, true)); //Dossier 13/0 -> AZ, SZ, FWD Test durchführen
            settings.DossiersClassifyTestOptions.Add(new DossierClassifyTestOption(248, 0, true, true, true)); //Dossier 248/0 -> AZ, SZ, FWD Test durchführen

            //Felder die keinen Vergleich unterzogen werden sollen (Werden als Hashwerte der einzelnen Spalten ermittelt)
            List<TestValues> TestExceptionAttributes = new List<TestValues>();
            // One list instance is shared by every table entry below, so adding or removing an
            // exception here affects all tables at once.
            TestExceptionAttributes.Add(new TestValues("ins_dat", DateTime.MinValue));
            TestExceptionAttributes.Add(new TestValues("mut_dat", DateTime.MinValue));
            TestExceptionAttributes.Add(new TestValues("mut_usr", "test"));
            TestExceptionAttributes.Add(new TestValues("sh_dossier_id", 0));
            TestExceptionAttributes.Add(new TestValues("version", 0));
            TestExceptionAttributes.Add(new TestValues("adresse_id", 0));
            TestExceptionAttributes.Add(new TestValues("termin_id", 0));
            TestExceptionAttributes.Add(new TestValues("b_neubezuegerrecord", 0));

            // The table name is also the key in DoTest's baseline dictionary, so each name may
            // appear only once in DefaultValues; the second argument is a comma-separated column
            // list.
            settings.DefaultValues.Add(new TestDefaultForTable("antragsteller", "sh_dossier_id, version", TestExceptionAttributes));            
            // Only this entry passes a fourth argument, "adresse_id"; its column list uses
            // adresse_id and adressgruppe_id instead of the dossier id and version.
            settings.DefaultValues.Add(new TestDefaultForTable("adresse", "adresse_id, adressgruppe_id", TestExceptionAttributes, "adresse_id"));
            settings.DefaultValues.Add(new TestDefaultForTable("sh_dossier_adresse", "sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("antragsteller_albv", "sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("antragsteller_bedarf", "bedarfsart_id ,sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("antragsteller_einkommen", "einkommensart_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("antragsteller_erwerbsit", "erwerbsituation_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_auszahlung_monat", "monat_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("hh_person", "hh_person_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_ausgabe", "ausgabeart_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_bedarf", "bedarfsart_id, sh_dossier_id, version", TestExceptionAttributes));
            // Its column list is longer than the others and also contains jahr, gemeinde_id,
            // sozialleistungstraeger_id and sh_leistungstyp_id.
            settings.DefaultValues.Add(new TestDefaultForTable("sh_dossier", "sh_dossier_id, version, jahr, gemeinde_id, sozialleistungstraeger_id, sh_leistungstyp_id", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_massnahme", "massnahme_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_merkmal", "sh_merkmal_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_wbsl_einkommen", "sh_einkommensart_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_zusatzeinkommen", "sh_einkommensart_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("ue_person", "ue_person_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("ue_person_albv", "ue_person_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("ue_person_bedarf", "ue_person_id, bedarfsart_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("ue_person_einkommen", "ue_person_id, einkommensart_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("ue_person_erwerbsit", "ue_person_id, erwerbsituation_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_dossier_plausi", "plausimeldung_id, sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("sh_dossier_zusatzfeld", "sh_dossier_id, version", TestExceptionAttributes));            
            settings.DefaultValues.Add(new TestDefaultForTable("notiz", "sh_dossier_id, version, notiz_id", TestExceptionAttributes));            
            // Last table in the list; DoTest checks tables in this order, so log lines for each
            // dossier follow it.
            settings.DefaultValues.Add(new TestDefaultForTable("zzz_korr_nettobedarf", "korr_id, sh_dossier_id, version", TestExceptionAttributes));            
            
            return settings;
        }

        /// <summary>
        /// Combines the user test settings folder with the fixed file name, so each run writes to
        /// the same file in the same place.
        /// </summary>
        public override string GetLogPath()
        {
            return System.IO.Path.Combine(TestSettings.GetUserTestSettingsFolder(), m_sLogFile);
        }
    }
}
