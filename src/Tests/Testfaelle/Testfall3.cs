/*
 * Checks the help texts and plausibility messages in the database for consistent variable numbers,
 * logs each mismatch and returns OK or Fehler. DoTest runs three stages in order. First it
 * compares the numbers found in the title and body of each two-language help text with each other
 * and with the varno column of str_datenkatalog. Next it checks that each field number in that
 * table has a matching varno on its own row. Last it cross-checks each plausibility message's
 * varno against the numbers written in both of its language texts. The string helpers pull numbers
 * out of HTML and free text as comma-separated lists of "V"-prefixed entries, and
 * IsNumberWithPInList compares such lists, treating an entry with one 'p' as two parts. Most
 * failures set Fehler and the later stages still run, but mismatches in the last stage are only
 * logged; an exception skips everything after it.
 */
using EVSARA;
using EVSARA.Tests;
using EVSARA.Tests.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using System.IO;
using System.Data;
using EVSARA.Services;
using combit.ListLabel25;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace EVSARA.Tests.Testfaelle
{
    /// <summary>
    /// Test case number 3. GetTestfallSettings registers it as active with a backup import file,
    /// and DoTest performs the checks.
    /// </summary>
    public class Testfall3 : TestfallBase
    {
        /// <summary>
        /// File name only; GetLogPath joins it with the user test settings folder.
        /// </summary>
        private static string m_sLogFile = "Testfall3.log";

        /// <summary>
        /// The result starts as OK and is only ever lowered to Fehler, never reset. The finally
        /// block writes the closing lines with the final result whether the stages finished or an
        /// exception ended them.
        /// </summary>
        public override EnumTestResult DoTest(TestfallSetting setting)
        {
            EnumTestResult eRes = EnumTestResult.OK;

            WriteToLog("Starte Testfall3");
            try
            {
                // Reused later: first as the error output of GetPlausmeldungTestValues, then as
                // the format string handed to each IsNumberWithPInList call.
                string sError = string.Empty;

                // Only controls the log layout: when set, a blank line is written after the
                // entries for the current help text or message, and the flag is cleared.
                bool bErrorFound = false;

                // Keyed by help id; Item1 and Item2 are the texts in language 1 and language 2,
                // the order the log messages use.
                Dictionary<int, Tuple<string, string>> htStrHelpText = new Dictionary<int, Tuple<string, string>>();

                System.Data.DataTable table_str_datenkatalog = TestSqlHelper.GetStrDatenkatalogTable();

                // Varnos from the language-1 bodies that have already been looked up in
                // str_datenkatalog, so each distinct varno is searched and reported at most once
                // across all help texts.
                HashSet<string> lOriginalVarNos = new HashSet<string>();

                // GROUP BY with COUNT(*) < 2 yields the help ids that have exactly one row in
                // str_help_text, i.e. a text in only one language.
                List<int> lHelpIds = CDbHelper.ReadInt32List(Program.s_dbObjectFactory, "SELECT help_id FROM str_help_text GROUP BY help_id HAVING COUNT(*) < 2" );

                // An unreadable or empty table is set to null, which turns off the varno lookup
                // inside the help-text loop and the whole field-number stage; the result is
                // already Fehler by then.
                if ((table_str_datenkatalog.HasErrors || table_str_datenkatalog.Rows.Count == 0))
                {
                    WriteToLog("Überprüfung des Eintrags der str_datenkatalog-Tabelle anhand der Variablennummer konnte nicht ausgeführt werden, da die Tabelle str_datenkatalog nicht abgerufen werden konnte.");
                    eRes = EnumTestResult.Fehler;
                    table_str_datenkatalog = null;
                }

                // A null result is treated as "no single-language ids", so the call below and the
                // Count check still work.
                if (lHelpIds == null)
                    lHelpIds = new List<int>();

                TestSqlHelper.GetHelpTextTestValues(lHelpIds, ref htStrHelpText);


                // Any single-language help fails the test; the names are fetched only so that the
                // log lines can name each help.
                if (lHelpIds.Count > 0)
                {
                    eRes = EnumTestResult.Fehler;

                    List<string> lHelpNames = new List<string>();

                    TestSqlHelper.GetHelpNames(lHelpIds, ref lHelpNames);

                    foreach(string sHelpName in lHelpNames)
                    {
                        WriteToLog(String.Format("Für die Hilfe '{0}' wurde der Text nur ein einer Sprache hinterlegt.", sHelpName));
                    }

                }

                // With no help texts this section is skipped silently, without setting Fehler.
                if (htStrHelpText.Count > 0)
                {
                    WriteNewLineToLog();
                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog("****************************************** Überprüfung der HilfeTexte ************************************************");
                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog();

                    #region Testschleife

                    // Four numbers are derived per pair: the title number and the body number in
                    // each language. Each comparison below fires only when both of its sides are
                    // non-blank, so a text that has no number in one place is not reported.
                    foreach(Tuple<string,string> testepair in htStrHelpText.Values)
                    {
                        //Variablennummer im Header, also in den Metatags
                        string sVarnoHeadLang1 = GetHelpNumberHead(testepair.Item1);
                        string sVarnoHeadLang2 = GetHelpNumberHead(testepair.Item2);

                        //Variablennummer in der Hilfeerläuterung
                        string sVarnoDescriptionLang1 = GetHelpNumberFromText(GetHelpTextBodyFromHtml(testepair.Item1));
                        string sVarnoDescriptionLang2 = GetHelpNumberFromText(GetHelpTextBodyFromHtml(testepair.Item2));

                        // Tuple has no == overload, so this finds the key whose value is this very
                        // tuple object; it is always present because the value was taken from the
                        // same dictionary.
                        int nHelpId = (from x in htStrHelpText where x.Value == testepair select x.Key).FirstOrDefault();

                        // Example: titles "12.3 ..." and "12.4 ..." give "12.3" and "12.4", so
                        // this help is logged and the result becomes Fehler.
                        if ((!String.IsNullOrWhiteSpace(sVarnoHeadLang1) && !String.IsNullOrWhiteSpace(sVarnoHeadLang2)) && sVarnoHeadLang1 != sVarnoHeadLang2)
                        {
                            eRes = EnumTestResult.Fehler;
                            bErrorFound = true;
                            WriteToLog(String.Format("Für die Hilfe mit der ID {0} wurden zwei unterschiedliche Variablennummer in den Metatdaten gefunden. ( Sprache 1: {1} / Sprache 2: {2} )", nHelpId, sVarnoHeadLang1, sVarnoHeadLang2));
                        }

                        if (!String.IsNullOrWhiteSpace(sVarnoDescriptionLang1) && !String.IsNullOrWhiteSpace(sVarnoDescriptionLang2) && sVarnoDescriptionLang1 != sVarnoDescriptionLang2)
                        {
                            eRes = EnumTestResult.Fehler;
                            bErrorFound = true;
                            WriteToLog(String.Format("Für die Hilfe mit der ID {0} wurden zwei unterschiedliche Variablennummer im 'Body' gefunden. ( Sprache 1: {1} / Sprache 2: {2} )", nHelpId, sVarnoDescriptionLang1, sVarnoDescriptionLang2));
                        }

                        if (!String.IsNullOrWhiteSpace(sVarnoHeadLang1) && !String.IsNullOrWhiteSpace(sVarnoDescriptionLang1) && sVarnoHeadLang1 != sVarnoDescriptionLang1)
                        {
                            eRes = EnumTestResult.Fehler;
                            bErrorFound = true;
                            WriteToLog(String.Format("Für die Hilfe mit der ID {0} und Sprache 1 wurden in Body und Meta unterschiedliche Variablennummer gefunden. ( Meta: {1} / Body: {2} )", nHelpId, sVarnoHeadLang1, sVarnoDescriptionLang1));
                        }

                        if (!String.IsNullOrWhiteSpace(sVarnoHeadLang2) && !String.IsNullOrWhiteSpace(sVarnoDescriptionLang2) && sVarnoHeadLang2 != sVarnoDescriptionLang2)
                        {
                            eRes = EnumTestResult.Fehler;
                            bErrorFound = true;
                            WriteToLog(String.Format("Für die Hilfe mit der ID {0} und Sprache 2 wurden in Body und Meta unterschiedliche Variablennummer gefunden. ( Meta: {1} / Body: {2} )", nHelpId, sVarnoHeadLang2, sVarnoDescriptionLang2));
                        }


                        #region Abgleich mit Param_Id aus str_datenkatalog.Varno (in v_plausimeldung.varno)

                        // Only the language-1 body numbers are looked up in str_datenkatalog;
                        // language 2 is covered only through the body comparison above when both
                        // bodies hold numbers.
                        if (table_str_datenkatalog != null)
                        {
                            if (!String.IsNullOrWhiteSpace(sVarnoDescriptionLang1))
                            {
                                // The body value is a comma list such as "V4.3,V12p2", and each
                                // entry is looked up on its own.
                                string[] sVarnos = sVarnoDescriptionLang1.Split(new char[] { ',' });

                                for (int j = 0; j < sVarnos.Length; j++)
                                {
                                    string sVarno = sVarnos[j];
                                    if (!lOriginalVarNos.Contains(sVarno))
                                    {
                                        lOriginalVarNos.Add(sVarno);

                                        IEnumerable<DataRow> tableVarno = null;

                                        string sFormatedVarno = sVarno;

                                        // Pads a one-digit second character with a zero when a dot
                                        // follows, e.g. "V4.3" becomes "V04.3".
                                        if (sFormatedVarno.Length > 2 && Char.IsDigit(sFormatedVarno.ElementAt(1)) && sFormatedVarno.ElementAt(2) == '.')
                                        {
                                            sFormatedVarno = sFormatedVarno.Insert(1, "0");
                                        }

                                        // An entry with a 'p' is split at it; both parts, with the
                                        // "V" removed from the first, must occur in the same varno
                                        // value. Example: "V12.3p4" gives "12.3" and "4".
                                        if (sVarno.Contains("p"))
                                        {
                                            string[] sNumberParts = GetVarnoPartsForP(sVarno);

                                            if (sNumberParts != null)
                                            {
                                                // Matching is by substring, so the number only has
                                                // to occur somewhere in a row's varno. The query is
                                                // deferred and runs when Count() is called below.
                                                tableVarno =
                                                    from DataRow row in table_str_datenkatalog.Rows
                                                    where ((string)row["varno"]).Contains(sNumberParts[0].Replace("V", String.Empty)) && ((string)row["varno"]).Contains(sNumberParts[1])
                                                    select row;
                                            }
                                            else
                                            {
                                                // A null split means the entry holds more than one
                                                // 'p'; tableVarno stays null, so the check below
                                                // also reports it and sets Fehler.
                                                WriteToLog(string.Format("sNumberParts length != 2! for {0}", sVarno));

                                                bErrorFound = true;
                                            }
                                        }
                                        else
                                        {
                                            // Without a 'p', all "V" characters are removed and
                                            // the remaining number must occur in a row's varno.
                                            tableVarno =
                                                from DataRow row in table_str_datenkatalog.Rows
                                                where ((string)row["varno"]).Contains(sVarno.Replace("V", String.Empty))
                                                select row;
                                        }

                                        // Covers both the failed 'p' split (null) and a query that
                                        // found no row.
                                        if (tableVarno == null || tableVarno.Count() == 0)
                                        {
                                            WriteToLog(String.Format("Für den Hilfetext mit der HilfeId {0} konnte die angegebene varno {1} nicht in der Tabelle v_plausimeldung gefunden werden.", nHelpId, sVarno, sFormatedVarno));
                                            eRes = EnumTestResult.Fehler;
                                            bErrorFound = true;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        if (bErrorFound)
                        {
                            bErrorFound = false;
                            WriteNewLineToLog();
                        }
                    }

                    #endregion
                }

                #region Feldnummer / Varno

                // Runs only when str_datenkatalog could be read; each field number must be matched
                // by the varno on its own row.
                if (table_str_datenkatalog != null)
                {
                    WriteNewLineToLog();
                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog("*************************** Integritätscheck zwischen Feldnummern und Varnos *****************************************");
                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog();

                    //filtere alle die einen Eintrag in der Feldnummer besitzen
                    var tableFieldNumbers =
                        from DataRow row in table_str_datenkatalog.Rows
                        where !String.IsNullOrWhiteSpace(((string)row["feldNr"]))
                        select (string)row["feldNr"];

                    // Duplicate field numbers stay in the list and are checked once for each
                    // occurrence.
                    List<string> lFieldNumbers = tableFieldNumbers.ToList();

                    foreach (string sFeldNr in lFieldNumbers)
                    {
                        IEnumerable<DataRow> tableFeldNrVarno = null;

                        string sTestFeldNr = sFeldNr;

                        // A field number with ';' holds several entries; only the first two are
                        // looked at, and the first one containing "V" is used. Example: "A12;V4.3"
                        // gives "V4.3". If neither has a "V", it is logged and skipped without
                        // setting Fehler.
                        if (sTestFeldNr.Contains(';'))
                        {
                            if (sTestFeldNr.Split(new char[] { ';' })[0].Contains("V"))
                            {
                                sTestFeldNr = sTestFeldNr.Split(new char[] { ';' })[0];
                            }
                            else if (sTestFeldNr.Split(new char[] { ';' }).Count() > 1 && sTestFeldNr.Split(new char[] { ';' })[1].Contains("V"))
                            {
                                sTestFeldNr = sTestFeldNr.Split(new char[] { ';' })[1];
                            }
                            else
                            {
                                WriteToLog(string.Format("Bei der Überprüfung der Feldnummern und Varnos konnte für die Feldnummer {0} keine Varno gefunden werden.", sTestFeldNr));
                                continue;
                            }
                        }

                        // "V0" is removed before "V", so both "V04.3" and "V4.3" become "4.3".
                        sTestFeldNr = sTestFeldNr.Replace("V0",String.Empty).Replace("V",String.Empty);

                        // The test ignores case, but GetVarnoPartsForP splits on lowercase 'p'
                        // only, so an entry with just an uppercase 'P' yields null and is logged
                        // below.
                        if (sTestFeldNr.ToLower().Contains("p"))
                        {
                            string[] sNumberParts = GetVarnoPartsForP(sTestFeldNr);

                            if (sNumberParts != null)
                            {
                                // Besides both parts occurring in the varno, the row's feldNr must
                                // equal the unmodified field number, so the varno has to be on the
                                // same row.
                                tableFeldNrVarno =
                                    from DataRow row in table_str_datenkatalog.Rows
                                    where ((string)row["varno"]).Contains(sNumberParts[0]) && ((string)row["varno"]).Contains(sNumberParts[1]) && (string)row["feldNr"] == sFeldNr
                                    select row;
                            }
                            else
                            {
                                WriteToLog(string.Format("sNumberParts length != 2! for {0}", sTestFeldNr));

                                bErrorFound = true;
                            }
                        }
                        else
                        {
                            tableFeldNrVarno =
                                from DataRow row in table_str_datenkatalog.Rows
                                where ((string)row["varno"]).Contains(sTestFeldNr) && (string)row["feldNr"] == sFeldNr
                                select row;
                        }

                        // A null query from a failed split and an empty result are both reported
                        // as a missing field number and set Fehler.
                        if (tableFeldNrVarno == null || tableFeldNrVarno.Count() <= 0)
                        {
                            WriteToLog(string.Format("Die Feldnummer {0} der Tabelle 'str_datenkatalog' wurde nicht in den Varnos der Tabelle 'v_plausimeldung' gefunden.", sFeldNr));
                            eRes = EnumTestResult.Fehler;
                        }
                    }
                }

                #endregion

                #region Ab hier wird der Eintrag sLastVarno der Variable zurückgesetzt und Einträge u.a. in v_plausimeldung gegengeprüft

                // Keyed by plausibility message id; going by the log texts, Item1 is the varno,
                // and Item2 and Item3 are the texts in language 1 and language 2.
                Dictionary<int,Tuple<string,string,string>> dictValues = new Dictionary<int, Tuple<string,string,string>>();

                TestSqlHelper.GetPlausmeldungTestValues(ref dictValues, ref sError);

                //Falls innerhalb der GetPlausmeldungTestValues eine Exception auftrat, diese zurückgeben
                if (!String.IsNullOrWhiteSpace(sError))
                {
                    WriteToLog(sError);
                    eRes = EnumTestResult.Fehler;
                }

                // Having no message data at all is itself a failure (see the else branch).
                if (dictValues.Count() > 0)
                {
                    WriteNewLineToLog();
                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog("*************************** v_plausimeldung_bez Vergleich mit v_plausimeldung ****************************************");
                    WriteNewLineToLog("**********************************************************************************************************************");
                    WriteNewLineToLog();

                    foreach (Tuple<string, string, string> palusiEintrag in dictValues.Values)
                    {
                        //Key in das aktuelle Item
                        int nKey = (from x in dictValues where x.Value == palusiEintrag select x.Key).FirstOrDefault();

                        string sVarno = palusiEintrag.Item1;
                        // Each number in the message text gets a "Var" marker for
                        // GetHelpNumberFromText: "(" and "-" (after "/" and "á" are turned into
                        // "-") become " Var", and "," becomes ", Var"; all "V"s are then removed.
                        // Example: "Feld (4.3/4.5)" becomes "Feld  Var4.3 Var4.5)", which is
                        // extracted as "V4.3,V4.5" and ends as "4.3,4.5".
                        string sLang1 = GetHelpNumberFromText(palusiEintrag.Item2.Replace("(", " Var").Replace(",", ", Var").Replace("/", "-").Replace("á", "-").Replace("-", " Var")).Replace("V", String.Empty);
                        string sLang2 = GetHelpNumberFromText(palusiEintrag.Item3.Replace("(", " Var").Replace(",", ", Var").Replace("/", "-").Replace("á", "-").Replace("-", " Var")).Replace("V", String.Empty);

                        //1. Item1 vs Item2
                        sError = "(Vergleich Sprache 1 mit Sprache 2) Für den Text in der Tabelle v_plausimeldung_bez (SpracheId 1, PlausimeldungId {1}) konnte die Varno {0} nicht gefunden werden.";
                        // The six calls compare the three lists in both directions; the first
                        // argument is the list whose entries must be found in the second. A failed
                        // check logs each missing entry but does not change the result.
                        if (!IsNumberWithPInList(sLang2, sLang1, sError, nKey))
                        {
                            bErrorFound = true;
                        }

                        //2. Item1 vs Item3
                        sError = "(Vergleich Sprache 1 mit varno) Für den Text in der Tabelle v_plausimeldung_bez (SpracheId 1, PlausimeldungId {1}) konnte die Varno {0} nicht unter v_plausimeldung.varno gefunden werden.";
                        // Every number in the language-1 text must occur in the message's varno
                        // string; the varno itself keeps its "V"s.
                        if (!IsNumberWithPInList(sLang1, sVarno, sError, nKey))
                        {
                            bErrorFound = true;
                        }

                        /* -------------------------------------------------------------------------------- */

                        //3. Item2 vs Item1

                        sError = "(Vergleich Sprache 2 mit Sprache 1) Für den Text in der Tabelle v_plausimeldung_bez (SpracheId 2, PlausimeldungId {1}) konnte die Varno {0} nicht gefunden werden.";
                        if (!IsNumberWithPInList(sLang1, sLang2, sError, nKey))
                        {
                            bErrorFound = true;
                        }

                        //4. Item2 vs Item3
                        sError = "(Vergleich Sprache 2 mit varno) Für den Text in der Tabelle v_plausimeldung_bez (SpracheId 2, PlausimeldungId {1}) konnte die Varno {0} nicht unter v_plausimeldung.varno gefunden werden.";
                        if (!IsNumberWithPInList(sLang2, sVarno, sError, nKey))
                        {
                            bErrorFound = true;
                        }

                        /* -------------------------------------------------------------------------------- */

                        //5. Item3 vs Item1
                        sError = "(Vergleich Varno mit Sprache 1) Die in v_plausimeldung.varno angegbene Nummer {0} konnte nicht im Text der Tabelle v_plausimeldung_bez (SpracheId 1, PlausimeldungId {1}) gefunden werden.";
                        if (!IsNumberWithPInList(sVarno, sLang1, sError, nKey))
                        {
                            bErrorFound = true;
                        }

                        //6. Item3 vs Item2
                        sError = "(Vergleich Varno mit Sprache 2) Die in v_plausimeldung.varno angegbene Nummer {0} konnte nicht im Text der Tabelle v_plausimeldung_bez (SpracheId 2, PlausimeldungId {1}) gefunden werden.";
                        if (!IsNumberWithPInList(sVarno, sLang2, sError, nKey))
                        {
                            bErrorFound = true;
                        }

                        // Only separates the log entries of this message from the next one.
                        if (bErrorFound)
                        {
                            WriteNewLineToLog();
                            bErrorFound = false;
                        }
                    }
                }
                else
                {
                    // Also reached when GetPlausmeldungTestValues reported an error and returned
                    // nothing.
                    WriteToLog("Überprüfung des Einträge v_plausimeldung_bez / v_plausimeldung konnte nicht ausgeführt werden, da keine Daten abgerufen werden konnten.");
                    eRes = EnumTestResult.Fehler;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Only the message is logged; the stages after the failing point do not run.
                WriteToLog(String.Format("Testfall3 mit Fehler: {0} beendet.", ex.Message));
                eRes = EnumTestResult.Fehler;
            }
            finally
            {
                WriteNewLineToLog();
                WriteNewLineToLog("**********************************************************************************************************************");
                WriteToLog(String.Format("Ende Testfall3 - Result: {0}", eRes.ToString()));
            }

            return eRes;
        }

        /// <summary>
        /// Checks each comma-separated entry of sSplitString against sTesteeNumber and logs every
        /// entry not found; returns false if any was missing. An entry first passes if its trimmed
        /// text occurs anywhere in the whole testee string. Otherwise the 'p' rules below apply. An
        /// empty sSplitString gives one empty entry, which every string contains, so an empty
        /// reference list always passes.
        /// </summary>
        private bool IsNumberWithPInList(string sSplitString, string sTesteeNumber, string sError_fmt, int nKey)
        {
            bool bCheckValid = true;

            string[] sSplittedReferenceNumbers = sSplitString.Split(new char[] { ',' });
            string[] sSplittedTestNumbers = sTesteeNumber.Split(new char[] { ',' });

            foreach (string sReferenceNumber in sSplittedReferenceNumbers)
            {
                //Testet den Einzeleintrag (falls es eine Liste von Nummern ist)
                if (!sTesteeNumber.Contains(sReferenceNumber.Trim()))
                {
                    // An entry that is not a plain substring counts as missing unless exactly one
                    // side has a 'p' form that matches below.
                    bool bError = true;

                    string[] sRefNumberPParts = null;
                    string[] sTestNumberPParts = null;

                    //Falls im Referenz Text ein 'p' drin vorkommt
                    if (sReferenceNumber.Contains("p"))
                    {
                        sRefNumberPParts = GetVarnoPartsForP(sReferenceNumber);
                    }

                    //Falls im zu prüfenden Text ein 'p' vorkommt
                    if (sTesteeNumber.Contains("p"))
                    {
                        string sLastPart = String.Empty;

                        if(!sReferenceNumber.Contains("p"))
                        { 
                            // Example: reference "4.3.2" gives the last part "2".
                            sLastPart = sReferenceNumber.Split(new char[] { '.' }).LastOrDefault();
                        }

                        if (!String.IsNullOrWhiteSpace(sLastPart))
                        { 
                            sTestNumberPParts = GetVarnoPartsForP((
                                from x in sSplittedTestNumbers where x.Contains("p") && x.EndsWith(sLastPart) where x.Contains("p") select x).FirstOrDefault());
                        }
                        else
                        {
                            sTestNumberPParts = GetVarnoPartsForP(
                                (from x in sSplittedTestNumbers where x.Contains("p") select x).FirstOrDefault());
                        }
                    }

                    // Only the reference has a 'p' form: it passes if any testee entry starts with
                    // the first part and ends with the second. Example: "4.3p2" matches the testee
                    // entry "4.3.2".
                    if (sRefNumberPParts != null && sTestNumberPParts == null)
                    {
                        bError = sSplittedTestNumbers.Where(x => x.StartsWith(sRefNumberPParts[0]) && x.EndsWith(sRefNumberPParts[1])).Count() == 0;
                    }
                    else if (sRefNumberPParts == null && sTestNumberPParts != null)
                    {
                        bError = !(sReferenceNumber.StartsWith(sTestNumberPParts[0]) && sReferenceNumber.EndsWith(sTestNumberPParts[1]));
                    }

                    if (bError)
                    {
                        bCheckValid = false;
                        // {0} gets the untrimmed reference entry and {1} the message or help id.
                        WriteToLog(string.Format(sError_fmt, sReferenceNumber, nKey));
                    }
                }
            }

            return bCheckValid;
        }

        /// <summary>
        /// Splits at lowercase 'p' and returns the two parts only when there is exactly one 'p';
        /// null input, an input without 'p' or one with several 'p's gives null. Example: "12.3p4"
        /// gives "12.3" and "4".
        /// </summary>
        private string[] GetVarnoPartsForP(string sVarno)
        {
            if (sVarno != null)
            {
                string[] sNumberParts = sVarno.Split(new char[] { 'p' });

                if (sNumberParts.Length == 2)
                {
                    return sNumberParts;
                }
            }

            return null;
        }

        /// <summary>
        /// Diese Methode parsed den Text aus dem 'Header' ( FrageNr ) der Hilfe und gibt diesen in einen Substring z.B. 12_868.688.3
        /// Tags off. z.B: <title>12_868.688.3 adsdas</title> => 12_868.688.3
        /// zurück.
        /// </summary>
        /// <param name="sHelptext"></param>
        /// <returns>Eintrag aus dem 'Header'-Bereich der Hilfe</returns>
        string GetHelpNumberHead(string sHelptext)
        {
            // Stays empty when the title cannot be parsed, is blank or fails the pattern check.
            string sData = String.Empty;
            // Only the <title> element is cut out and parsed as XML. The + 8 is the length of
            // "</title>". If either tag is missing or the title holds an HTML entity, this help
            // text has no number in its header, and the other texts are still checked.
            XDocument doc = null;
            try
            {
                doc = XDocument.Parse(sHelptext.Substring(sHelptext.ToLower().IndexOf("<title>"), sHelptext.ToLower().IndexOf("</title>") - sHelptext.ToLower().IndexOf("<title>") + 8));
            }
            catch (Exception)
            {
                // The failure goes only to the console, not to the test log, and does not count as
                // a test failure.
                Console.WriteLine("Title not parsed for '{0}'", sHelptext);
            }

            if (doc != null)
            {
                // The parsed document holds only the title element, so the match below is normally
                // that element itself; if more than one element matched, the last one would win.
                foreach (XElement element in doc.Descendants())
                {
                    if (element.Name.ToString().ToLower() == "title" && !String.IsNullOrWhiteSpace(element.Value))
                    {
                        //Ersetzt die Varianten und trimmt die Whitespaces am Anfang und Ende der zurückgegebenen Parsedaten
                        string sHelpNumber = element.Value.Replace("Var", "V").Trim().Split(new char[] { ' ' })[0];

                        //Whitespaces durch leeren String ersetzen.
                        sHelpNumber = Regex.Replace(sHelpNumber, @"\s+", String.Empty);

                        // The pattern is tested on the full title text, not on the extracted first
                        // word, and is not anchored; "12_868.688.3 adsdas" passes and returns
                        // "12_868.688.3", while a title without digits fails.
                        if (Regex.IsMatch(element.Value, @"V*\d+.{1}[A-Za-z0-9]+.*[A-Za-z0-9]*") )
                        {
                            sData = sHelpNumber;
                        } else
                        {
                            Console.WriteLine("Regex missmatch for '{0}'", sHelptext );
                        }
                    }
                }
            }

            return sData;
        }

        /// <summary>
        /// Diese Methode parsed die Antwortauswahl aus der Hilfe und gibt die aufbereitete Antwortauswahl zurück.
        /// </summary>
        /// <param name="sHelptext"></param>
        /// <returns>Antwortauswahl</returns>
        string GetHelpTextBodyFromHtml(string sHelptext)
        {
            string sData = String.Empty;

            // The Contains checks are case-sensitive, so only lowercase body tags are found; the
            // cut keeps both tags, and the + 7 is the length of "</body>".
            if (sHelptext.Contains("<body>") && sHelptext.Contains("</body>"))
            {
                sData = sHelptext.Substring(sHelptext.ToLower().IndexOf("<body>"), sHelptext.ToLower().IndexOf("</body>") - sHelptext.ToLower().IndexOf("<body>") + 7);
            }

            return sData;
        }

        /// <summary>
        /// Aufgrund des vorhandenen Textes der Hilfe wird ein einzelner Eintrag aus der plausimeldung mit der Spalte varno zurückgegeben.
        /// Der Eintrag beginnt mit 'V' oder aber es wird auch formatiert z.B. 'V4 3.4 12' aus dem Antworttext gesucht oder 'V4 3 12' oder 'V04 1 3'.
        /// </summary>
        /// <param name="sHelptext"></param>
        string GetHelpNumberFromText(string sHelptext)
        {
            // Returns the numbers as a comma list without spaces, each prefixed with "V" and in
            // text order, with duplicates kept; returns an empty string when none are found.
            string sData = String.Empty;

            // '<' is a separator so that tags split off, e.g. "Var4.3</p>" gives the token
            // "Var4.3"; the no-break space and the en dash separate tokens as well.
            char[] splitChar = new char[] { ' ', '<', '\x00A0', '–' };

            // Only text containing the exact, case-sensitive "Var" is searched.
            if (!String.IsNullOrWhiteSpace(sHelptext) && sHelptext.Contains("Var"))
            {
                // Line breaks are removed and the named space and dash entities, parentheses and
                // hyphens become spaces, so numbers end up in separate tokens.
                string[] sSplittedStrings = sHelptext.Replace("\r", String.Empty).Replace("\n", String.Empty)
                    .Replace("&nbsp;", " ").Replace("&ndash;", " ")
                    .Replace("&thinsp;", " ").Replace("&ensp;", " ").Replace("&emsp;", " ")
                    .Replace("(", " ").Replace(")", " ").Replace("-", " ").Split(splitChar);

                for (int i = 0; i < sSplittedStrings.Count(); i++)
                {
                    if (sSplittedStrings[i].Contains("Var"))
                    {
                        string sConvernNumber = String.Empty;

                        // Two forms are handled: "Var 4.3", where the number is in the next token,
                        // and "Var4.3" in one token; the one-token form wins when the current
                        // token holds a digit.
                        if ((i + 1) < sSplittedStrings.Count() && sSplittedStrings[i + 1].Any(Char.IsDigit))
                        {
                            sConvernNumber = Regex.Replace(sSplittedStrings[i + 1], @"\s+", String.Empty);
                        }

                        if (sSplittedStrings[i].Any(Char.IsDigit))
                        {
                            // Keeps everything from "Var" to the end of the token and removes each
                            // "Var", e.g. "(Var4.3" gives "4.3".
                            sConvernNumber = sSplittedStrings[i].Substring(sSplittedStrings[i].IndexOf("Var"), sSplittedStrings[i].Length - sSplittedStrings[i].IndexOf("Var")).Replace("Var", String.Empty);
                        }

                        //Filter out irrelavant entries
                        if (!String.IsNullOrWhiteSpace(sConvernNumber) && sConvernNumber.Any(Char.IsDigit) && sConvernNumber.Contains("."))
                        {
                            // The next token can itself be "Var4.5"; the marker is stripped the
                            // same way.
                            if (sConvernNumber.Contains("Var"))
                            {
                                sConvernNumber = sConvernNumber.Substring(sConvernNumber.IndexOf("Var"), sConvernNumber.Length - sConvernNumber.IndexOf("Var")).Replace("Var", String.Empty);
                            }

                            sConvernNumber = sConvernNumber.Trim();

                            // One trailing and one leading '.' or ',' are cut, e.g. "4.3." gives
                            // "4.3".
                            if(sConvernNumber.EndsWith(".") || sConvernNumber.EndsWith(","))
                            {
                                sConvernNumber = sConvernNumber.Substring(0, sConvernNumber.Length - 1);
                            }
                            if (sConvernNumber.StartsWith(".") || sConvernNumber.StartsWith(","))
                            {
                                sConvernNumber = sConvernNumber.Substring(1, sConvernNumber.Length - 1);
                            }

                            // Cuts trailing non-digits back to the last digit, e.g. "4.3a" gives
                            // "4.3"; the loop stops before index 0.
                            if (!Char.IsDigit(sConvernNumber.Last()))
                            {
                                for (int nPos = sConvernNumber.Length - 1; nPos > 0; nPos--)
                                {
                                    if (Char.IsDigit(sConvernNumber[nPos]))
                                    {
                                        sConvernNumber = sConvernNumber.Substring(0, nPos + 1);
                                        break;
                                    }
                                }
                            }

                            if (!sConvernNumber.StartsWith("V"))
                            {
                                sConvernNumber = "V" + sConvernNumber;
                            }

                            // Each number is followed by a comma; the last comma is removed after
                            // the loop.
                            sData = sData + sConvernNumber + ",";
                        }
                    }
                }
            }

            if (sData.Length > 0)
            {
                sData = sData.Substring(0, sData.Length - 1);
            }

            return sData.Trim();
        }

        /// <summary>
        /// Test case number 3 is active and imports the backup file "Import\backup.bk2up" from the
        /// user test settings folder.
        /// </summary>
        public override TestfallSetting GetTestfallSettings()
        {
            TestfallSetting setting = new TestfallSetting(3);
            setting.Aktiv = true;
            setting.ImportFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Import\\backup.bk2up");

            return setting;
        }

        /// <summary>
        /// Puts the log next to the import data in the user test settings folder.
        /// </summary>
        public override string GetLogPath()
        {
            return Path.Combine(TestSettings.GetUserTestSettingsFolder(), m_sLogFile);
        }
    }
}
