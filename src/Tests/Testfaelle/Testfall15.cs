/*
 * Runs an end-to-end check of stored search filters against a restored database. DoTest empties
 * the database, restores a backup file, then passes each configured TestSearchMethod to Search.
 * Search builds a SQL query from the filter's stored FROM and WHERE parts, runs it and compares
 * the returned dossier numbers with an expected list. GetTestfallSettings supplies the default
 * configuration: the import and export paths and five filters with their expected numbers. The run
 * reports OK only when every filter reports OK, and all logging goes to the file named by
 * GetLogPath.
 */
using EVSARA.Tests.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace EVSARA.Tests.Testfaelle
{
    public class Testfall15 : TestfallBase
    {
        #region Konstanten

        /// <summary>
        /// Holds only the log file name; GetLogPath places it in the user test settings folder.
        /// </summary>
        private static string m_sLogFile = "Testfall15.log";

        #endregion

        #region Overrides

        /// <summary>
        /// Startet den konkreten testfall
        /// </summary>
        /// <param name="setting">Konfiguration des Testfalles</param>
        public override EnumTestResult DoTest(TestfallSetting setting)
        {
            // Starts as a failure so that every early return below reports Fehler; only the final
            // comparison of search results sets OK.
            EnumTestResult nResult = EnumTestResult.Fehler;

            WriteToLog("Starte Testfall15");

            try
            {
                // The database is emptied before the restore so the search results depend only on
                // the backup's data. Returning here still runs the finally block, which logs the
                // failure result.
                if(!CleanDatabase(true))
                {
                    return nResult;
                }

                if(!LoadBackup(setting.ImportFilePath, true))
                {
                    return nResult;
                }

                List<EnumTestResult> lSearchTestResult = new List<EnumTestResult>();

                // Every filter runs even if an earlier one fails, so the log lists all mismatches
                // of a run; results are kept in configuration order.
                foreach(TestSearchMethod testSearchMethod in setting.SearchTestParameter)
                {
                    WriteNewLineToLog(null);
                    WriteNewLineToLog("**********************************************************************************************************************");

                    lSearchTestResult.Add(Search(testSearchMethod));

                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog(null);
                }

                // Success needs as many OK entries as there are configured filters. For example, 5
                // filters with one Fehler give 4 of 5, and the test fails. A filter that Search
                // skips for lack of a single expected entry counts as OK here.
                if(lSearchTestResult.Where(x => x == EnumTestResult.OK).Count() == setting.SearchTestParameter.Count)
                {
                    nResult = EnumTestResult.OK;
                }

                // The backup is written only when no exception occurred before this point, and
                // regardless of whether the searches passed.
                if(setting.BackupNachTest)
                {
                    SaveBackup(setting.ExportDirectoryPath, true, true);
                }
            }
            catch(Exception e)
            {
                WriteToLog(string.Format("Testfall15 mit Fehler: {0} beendet.", e.Message));
                // Any exception, whether from the restore, a search or the backup, ends the run as
                // Fehler with only its message logged.
                nResult = EnumTestResult.Fehler;
            }
            finally
            {
                WriteNewLineToLog(null);
                WriteNewLineToLog("**********************************************************************************************************************");
                // Runs on every path, including the early returns, so each run's log ends with its
                // final result.
                WriteToLog(string.Format("Ende Testfall15 - Result: {0}", nResult.ToString()));
            }

            return nResult;
        }

        /// <summary>
        /// Gibt den Pfad für die Log-Datei des konkreten testfalles zurück
        /// </summary>
        public override string GetLogPath()
        {
            return Path.Combine(TestSettings.GetUserTestSettingsFolder(), m_sLogFile);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Standard Konfiguration des Testfalles
        /// </summary>
        public override TestfallSetting GetTestfallSettings()
        {
            // Number 15 identifies this test case. The paths are relative to the user test
            // settings folder, and the export path ends with a separator so it names a directory.
            TestfallSetting testfallSetting = new TestfallSetting(15)
            {
                Aktiv = true,
                ImportFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), @"Import\EVSARA3.bk2up"),
                ExportDirectoryPath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), @"Export\Testfall15\"),
            };

            // Each filter is looked up by SearchMethodName and SpracheId, so the name must match
            // the stored filter exactly. The expected entry holds the SELECT column as Attribute
            // and the dossier numbers as a comma-separated Value.
            TestSearchMethod searchMethodParameter1 = new TestSearchMethod();
            searchMethodParameter1.SearchMethodName = "Fehlende Anfangszustände (verletzte 6 Wochenregel)";
            searchMethodParameter1.SpracheId = 1;
            searchMethodParameter1.ExpectedResultDossierNumberList.Add(new TestValues("sh_dossier.dossiernummer", "5262,5263,5265,5266,5267,5269,5270,5271,5290,5292,5294,5303,5307,5311,5313,5315,5316,5327,5329,5343,5344,5345,5358,5362,5370,5371,5377,5385,5404,5406,5414,5417,5421,5422,5436,5442,5443,5454,5460,5469,5470,5476,5480,5481,5482,5483,5487,5488,5491,5493,5495,5499,5500,5511,5518,5519,5520,5521"));
            testfallSetting.SearchTestParameter.Add(searchMethodParameter1);

            TestSearchMethod searchMethodParameter2 = new TestSearchMethod();
            searchMethodParameter2.SearchMethodName = "Fehlendes Abschlussdatum (verletzte 6 Monateregel)";
            searchMethodParameter2.SpracheId = 1;
            searchMethodParameter2.ExpectedResultDossierNumberList.Add(new TestValues("sh_dossier.dossiernummer", "13,34,36,38,39,47,49,58,62,72"));
            testfallSetting.SearchTestParameter.Add(searchMethodParameter2);

            TestSearchMethod searchMethodParameter3 = new TestSearchMethod();
            searchMethodParameter3.SearchMethodName = "Dossiers nicht vollständig (alle Jahre)";
            searchMethodParameter3.SpracheId = 1;
            // SearchParameter entries fill placeholders in the filter SQL; here #benutzer_nr#
            // becomes 1.
            searchMethodParameter3.SearchParameter.Add(new TestValues("benutzer_nr", "1"));
            searchMethodParameter3.ExpectedResultDossierNumberList.Add(new TestValues("sh_dossier.dossiernummer", "5316"));
            testfallSetting.SearchTestParameter.Add(searchMethodParameter3);

            TestSearchMethod searchMethodParameter4 = new TestSearchMethod();
            searchMethodParameter4.SearchMethodName = "Dossiers nicht vollständig";
            searchMethodParameter4.SpracheId = 1;
            searchMethodParameter4.SearchParameter.Add(new TestValues("benutzer_nr", "1"));
            // With both parameters set, the filter text gets #benutzer_nr# replaced by 1 and
            // #jahr# by 2013 before the query runs.
            searchMethodParameter4.SearchParameter.Add(new TestValues("jahr", "2013"));
            searchMethodParameter4.ExpectedResultDossierNumberList.Add(new TestValues("sh_dossier.dossiernummer", "5316"));
            testfallSetting.SearchTestParameter.Add(searchMethodParameter4);

            TestSearchMethod searchMethodParameter5 = new TestSearchMethod();
            searchMethodParameter5.SearchMethodName = "Letzte Zahlung";
            searchMethodParameter5.SpracheId = 1;
            // The numbers need not be sorted, because Search compares by membership and count, not
            // by position.
            searchMethodParameter5.ExpectedResultDossierNumberList.Add(new TestValues("sh_dossier.dossiernummer", "5316,5327,5329,5384,5385,5399,5404,5417,5436,5345,5290,5292,5294,5303,5358,5370,5371,5377,5476,5487,5488,5499,5262"));
            testfallSetting.SearchTestParameter.Add(searchMethodParameter5);

            return testfallSetting;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Startet den konfigurierten Suchfilter
        /// </summary>
        /// <param name="searchMethodConfiguration">Konfiguration des Suchfilters</param>
        private EnumTestResult Search(TestSearchMethod searchMethodConfiguration)
        {
            // Starts as OK and is lowered by each failed check, so all mismatches are logged
            // rather than only the first. Without exactly one expected entry, no query runs and OK
            // is returned, so such a filter passes unchecked.
            EnumTestResult nResult = EnumTestResult.OK;

            //Suche nur starten wenn es einen Referenzwert gibt.
            if(searchMethodConfiguration.ExpectedResultDossierNumberList != null && searchMethodConfiguration.ExpectedResultDossierNumberList.Count == 1)
            {
                string sFromPart = string.Empty;
                string sWherePart = string.Empty;

                // The lookup fills the FROM and WHERE parts through the ref arguments. A false
                // return sends the filter to the else branch, where it counts as Fehler.
                if(TestSqlHelper.GetSearchFilterParameter(searchMethodConfiguration.SearchMethodName, searchMethodConfiguration.SpracheId, ref sFromPart, ref sWherePart))
                {
                    // The language placeholder is taken from SpracheId, not from SearchParameter,
                    // and is replaced before the parameter placeholders.
                    sFromPart = sFromPart.Replace("#sprache_id#", searchMethodConfiguration.SpracheId.ToString());
                    sWherePart = sWherePart.Replace("#sprache_id#", searchMethodConfiguration.SpracheId.ToString());

                    List<int> lResultIdList = new List<int>();
                    List<int> lValueIdList = new List<int>();
                    List<int> lMissingIdList = new List<int>();

                    // Each parameter replaces every occurrence of #Attribute# with its Value text.
                    // A placeholder with no matching parameter stays in the SQL as written.
                    foreach(TestValues testValues in searchMethodConfiguration.SearchParameter)
                    {
                        sFromPart = sFromPart.Replace(string.Format("#{0}#", testValues.Attribute), testValues.Value.ToString());
                        sWherePart = sWherePart.Replace(string.Format("#{0}#", testValues.Attribute), testValues.Value.ToString());
                    }

                    // The selected column is the Attribute of the expected entry, for example
                    // sh_dossier.dossiernummer, so the query returns the same kind of values that
                    // are compared below.
                    string sSearchQuery = string.Format("SELECT {0} FROM {1} WHERE {2}", searchMethodConfiguration.ExpectedResultDossierNumberList[0].Attribute, sFromPart, sWherePart);

                    try
                    {
                        // A failing query is logged with its SQL text and stack trace, and the
                        // filter is marked Fehler. The comparison below still runs on whatever the
                        // result list holds.
                        TestSqlHelper.GetSearchFilterResult(sSearchQuery, ref lResultIdList);
                    }
                    catch(Exception e)
                    {
                        nResult = EnumTestResult.Fehler;
                        WriteToLog(string.Format("Fehler bei der ausführung des Query \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t'{0}' \r\n\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tden Suchfilter '{1}' \r\n\t\t\t\t\t\t\t\t\t\t\t\t\tStacktrace: {2}.", sSearchQuery, searchMethodConfiguration.SearchMethodName, e.StackTrace));
                    }

                    if(searchMethodConfiguration.ExpectedResultDossierNumberList[0].Value.ToString().Split(',').Count() > 0)
                    {
                        int nCastTestValue = 0;
                        // Entries that do not parse as integers are dropped rather than failing
                        // the test. The remaining numbers keep their order and any duplicates.
                        lValueIdList = searchMethodConfiguration.ExpectedResultDossierNumberList[0].Value.ToString().Split(',').Where(x => int.TryParse(x, out nCastTestValue)).Select(x => int.Parse(x)).ToList();
                    }

                    // The count check catches duplicates that the membership checks miss. For
                    // example, if the query returns 5316 twice and only 5316 is expected, 2
                    // differs from 1 and the filter fails.
                    if(lResultIdList.Count != lValueIdList.Count)
                    {
                        WriteToLog(string.Format("Für den Suchfilter '{0}' stimmt die Menge der Suchergebnisse nicht mit der Referenzliste überein.", searchMethodConfiguration.SearchMethodName));
                        nResult = EnumTestResult.Fehler;
                    }

                    // Alle aus der Liste mit den erwarteten Resultaten splitten und mit der Liste der Suchresultate vergleichen
                    foreach(int nValue in lValueIdList)
                    {
                        // Each expected number absent from the query result is logged on its own
                        // and fails the filter.
                        if(!lResultIdList.Contains(nValue))
                        {
                            lMissingIdList.Add(nValue);
                            WriteToLog(string.Format("Für den Suchfilter '{0}' konnte die DossierNummer {1} nicht in der Ergebnissliste gefunden werden.", searchMethodConfiguration.SearchMethodName, nValue));
                            nResult = EnumTestResult.Fehler;
                        }
                    }

                    // Alle aus der Liste der Suchresultate mit der Liste der erwarteten Ergebnisse vergleichen
                    foreach(int nSearchResult in lResultIdList)
                    {
                        // Each returned number that is not listed as expected is logged
                        // separately, so the log shows mismatches in both directions.
                        if(!lValueIdList.Contains(nSearchResult) && !lMissingIdList.Contains(nSearchResult))
                        {
                            WriteToLog(string.Format("Für den Suchfilter '{0}' wurde die DossierNummer {1} nicht in der Ergebnissliste angegeben.", searchMethodConfiguration.SearchMethodName, nSearchResult));
                            nResult = EnumTestResult.Fehler;
                        }
                    }

                    // The success message appears only when none of the checks above failed.
                    if(nResult == EnumTestResult.OK)
                    {
                        WriteToLog(string.Format("Für den Suchfilter '{0}' stimmt die Menge der Suchergebnisse vollständig mit der Referenzliste überein.", searchMethodConfiguration.SearchMethodName));
                    }
                }
                else
                {
                    WriteToLog(string.Format("Für die Konfigurtion des Suchfilters '{0}' konnten keine eindeutigen Filterparameter gefunden werden.", searchMethodConfiguration.SearchMethodName));
                    nResult = EnumTestResult.Fehler;
                }
            }

            // OK here means the filter either matched its reference list exactly or was skipped
            // for lack of one.
            return nResult;
        }


        #endregion
    }
}
