/*
 * Checks the colour coding of an Excel data catalogue against colour values obtained per xPath
 * through TestSqlHelper, and logs every mismatch. DoTest opens the configured workbook and finds
 * the data sheet, then locates the first catalogue row. It walks each row after that and hands it
 * to CompareEntry. CompareEntry maps each database attribute to a sheet column through
 * ExcelMapping and each database value to an expected RGB colour through FilterFarbCodes, then
 * compares that colour with the cell's fill. The column letters, colour codes and file names all
 * come from the setting object built in GetTestfallSettings.
 */
using Concevis.Windows.Controls;

using EVSARA.Entities;
using EVSARA.Services;
using EVSARA.Tests.Utils;
using System;
using System.IO;
using System.Linq;

using System.Windows.Forms;
using UPIQuery;
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace EVSARA.Tests.Testfaelle
{
    /// <summary>
    /// Test case 10 of the suite; the base class supplies the logging helpers used throughout.
    /// </summary>
    class Testfall10 : TestfallBase
    {
        /// <summary>
        /// File name only; GetLogPath places it inside the user's test settings folder.
        /// </summary>
        private static string m_sLogFile = "Testfall10.log";

        /// <summary>
        /// The result starts as Fehler so that a failure before the try block reports an error, but
        /// it is set to OK as soon as the try starts. A blank file name, a missing file, a missing
        /// sheet or a missing XPATH XML mapping therefore only log a message and still return OK.
        /// Any exception, for example from an empty mapping or an invalid colour code, is logged
        /// and turns the result into Fehler.
        /// </summary>
        public override EnumTestResult DoTest(TestfallSetting setting)
        {
            EnumTestResult oResult = EnumTestResult.Fehler;
            WriteToLog("Starte Testfall10", true);
            WriteNewLineToLog();

            try
            {
                oResult = EnumTestResult.OK;
                ExcelWorksheet testData = null;

                if (!String.IsNullOrWhiteSpace(setting.ExcelDatenkatalogFileName))
                {
                    // Path.Combine returns its second argument unchanged when that argument is
                    // rooted, so the full path that GetTestfallSettings stores in
                    // ExcelDatenkatalogFileName is used as it is.
                    string sFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), setting.ExcelDatenkatalogFileName);

                    if (File.Exists(sFilePath))
                    {
                        // The comparison is case-sensitive, so a file ending in ".XLSX" is
                        // rejected as well; the early return still runs the finally block, which
                        // writes the closing log lines.
                        if (Path.GetExtension(sFilePath) != ".xlsx")
                        {
                            WriteToLog(String.Format("Das Dateiformat '{0}' wird nicht unterstützt, bitte wählen Sie eine Datei im XSLX-Format. (Microsoft Excel ab 2007)", Path.GetExtension(sFilePath).Replace(".", string.Empty)));
                            return oResult;
                        }

                        // The whole file is read into memory first, so the workbook is parsed from
                        // a byte copy rather than from an open file handle.
                        using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(sFilePath)))
                        using (ExcelPackage package = new ExcelPackage(stream))
                        {
                            if (package.Workbook.Worksheets.Where(x => x.Name == setting.ExcelDatenkatalogSheetName).Count() == 1)
                            {
                                testData = package.Workbook.Worksheets.Where(x => x.Name == setting.ExcelDatenkatalogSheetName).FirstOrDefault();

                                // This lookup matches "XPATH XML" exactly, while GetStartRowIndex
                                // and CompareEntry upper-case the attribute before comparing.
                                if (setting.ExcelMapping.Where(x => x.Attribute == "XPATH XML").Count() == 1)
                                {
                                    // The start row is the first row whose XPATH XML cell contains
                                    // "/dossier/", so title and header lines above it are not
                                    // compared.
                                    int nStartRowIndex = GetStartRowIndex(testData, setting);
                                    int nMinColIndex = GetMinColIndex(testData, setting);
                                    // For the default mapping "AK" this gives 1 * 26 + 11 = 37.
                                    int nMaxColIndex = GetColIndex(setting.ExcelMapping.Where(x => x.Attribute == "XPATH XML").Select(x => x.Value).FirstOrDefault().ToString());

                                    // Rows are visited up to the row count of the sheet's used
                                    // range, including rows with an empty xPath, which
                                    // CompareEntry treats as possible section headers.
                                    for (int i = nStartRowIndex; i <= testData.Dimension.Rows; i++)
                                    {
                                        EnumTestResult oResult2 = CompareEntry(testData.Cells, i, nMinColIndex, nMaxColIndex, setting);

                                        // A failing row is followed by a blank log line, which
                                        // separates its messages from the next row's output.
                                        if(oResult2 == EnumTestResult.Fehler) { WriteNewLineToLog(); }
                                        // Once any row has produced Fehler the overall result
                                        // stays Fehler. For example, rows returning OK, Fehler and
                                        // OK end as Fehler.
                                        if (oResult != EnumTestResult.Fehler) { oResult = oResult2; }
                                    }
                                }
                                else
                                {
                                    WriteToLog("Die Spalte XPATH XML konnte nicht gefunden werden.");
                                }
                            }
                            else
                            {
                                WriteToLog(String.Format("Das Sheet {0} konnte nicht in der Datei {1} gefunden werden.", setting.ExcelDatenkatalogSheetName, setting.ExcelDatenkatalogFileName));
                            }
                        }
                    }
                    else
                    {
                        WriteToLog(String.Format("Die Datei {0} konnte nicht im Testverzeichnis {1} gefunden werden.", setting.ExcelDatenkatalogFileName, TestSettings.GetUserTestSettingsFolder()));
                    }
                }

            }
            catch (Exception ex)
            {
                WriteToLog(String.Format("Testfall10 mit Fehler: {0} beendet.", ex.Message));
                oResult = EnumTestResult.Fehler;
            }
            finally
            {
                WriteNewLineToLog();
                WriteNewLineToLog("**********************************************************************************************************************");
                WriteToLog(String.Format("Ende Testfall10 - Result: {0}", oResult.ToString()));
            }

            return oResult;
        }

        /// <summary>
        /// Repeats the loading checks of DoTest and hands the matching worksheet back through the
        /// ref parameter. It returns true only when the file exists, ends in ".xlsx" and contains
        /// exactly one sheet with the configured name.
        /// </summary>
        private bool ReadExcelFile(ref ExcelWorksheet testSheet, TestfallSetting setting)
        {
            bool bReturn = false;
            if (!String.IsNullOrWhiteSpace(setting.ExcelDatenkatalogFileName))
            {
                string sFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), setting.ExcelDatenkatalogFileName);

                if (File.Exists(sFilePath))
                {
                    if (Path.GetExtension(sFilePath) != ".xlsx")
                    {
                        WriteToLog(String.Format("Das Dateiformat '{0}' wird nicht unterstützt.", Path.GetExtension(sFilePath).Replace(".", string.Empty)));
                        return false;
                    }

                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(sFilePath)))
                    using (ExcelPackage package = new ExcelPackage(stream))
                    {
                        if (package.Workbook.Worksheets.Where(x => x.Name == setting.ExcelDatenkatalogSheetName).Count() == 1)
                        {
                            testSheet = package.Workbook.Worksheets.Where(x => x.Name == setting.ExcelDatenkatalogSheetName).FirstOrDefault();
                            bReturn = true;
                        }
                        else
                        {
                            WriteToLog(String.Format("Das Sheet {0} konnte nicht in der Datei {1} gefunden werden.", setting.ExcelDatenkatalogSheetName, setting.ExcelDatenkatalogFileName));
                        }
                    }

                }
                else
                {
                    WriteToLog(String.Format("Die Datei {0} konnte nicht im Testverzeichnis {1} gefunden werden.", setting.ExcelDatenkatalogFileName, TestSettings.GetUserTestSettingsFolder()));
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Scans the XPATH XML column downward from row 1 and stops at the first cell whose text
        /// contains "/dossier/". If that text is found in AK5, the result is 5. Empty cells are
        /// skipped because bContinue keeps its previous value. The result is 0 when the mapping is
        /// missing or its column letter gives 0, and -1 when the scan has run for ten seconds
        /// without a match.
        /// </summary>
        private int GetStartRowIndex(ExcelWorksheet sheet, TestfallSetting settings)
        {
            int nRowIndex = 0;
            if (settings.ExcelMapping.Where(x => x.Attribute.ToUpper() == "XPATH XML").Count() == 1)
            {
                int nColIndex = GetColIndex(settings.ExcelMapping.Where(x => x.Attribute.ToUpper() == "XPATH XML").Select(x => x.Value).FirstOrDefault().ToString());
                if (nColIndex > 0)
                {
                    bool bContinue = true;
                    DateTime dCreated = DateTime.Now;
                    do
                    {
                        nRowIndex++;

                        if (sheet.GetValue(nRowIndex, nColIndex) != null)
                        {
                            bContinue = sheet.GetValue(nRowIndex, nColIndex).ToString().Contains("/dossier/") ? false : true;
                        }

                        // The scan has no row limit of its own, so this wall-clock limit is what
                        // ends it on a sheet without any "/dossier/" path.
                        if(DateTime.Now >= dCreated.AddSeconds(10))
                        {
                            bContinue = false;
                            nRowIndex = -1;
                            WriteToLog("Die Spalte XPATH XML konnte nicht gefunden werden.");
                        }

                    } while (bContinue);


                }


            }

            return nRowIndex;
        }

        /// <summary>
        /// Takes the shortest column letter in the mapping and, among letters of that length, the
        /// smallest string. With the default mapping the candidates are J, L, N, P, R, T, V and X,
        /// so "J" is chosen and the result is 10. An empty mapping makes Min throw, and DoTest's
        /// catch block then reports the failure.
        /// </summary>
        private int GetMinColIndex(ExcelWorksheet sheet, TestfallSetting settings)
        {
            int nMinLength = settings.ExcelMapping.Select(x => x.Value.ToString().Length).Min();
            return GetColIndex(settings.ExcelMapping.Where(x => x.Value.ToString().Length == nMinLength).Select(x => x.Value.ToString()).Min());
        }

        /// <summary>
        /// Converts a column name to a number using only its length and its last letter: the result
        /// is (length - 1) * 26 plus the letter's position, where 'A' (65) minus 64 is 1. "J" gives
        /// 10 and "AK" gives 26 + 11 = 37, and lower-case letters give the same results. A null or
        /// blank name returns 0, which callers treat as no column.
        /// </summary>
        private int GetColIndex(string sColName)
        {
            int nReturn = 0;

            if (!String.IsNullOrWhiteSpace(sColName))
            {
                nReturn = (sColName.Length - 1) * 26;
                nReturn += char.ToUpper(sColName.ToCharArray().Last()) - 64;
            }

            return nReturn;
        }

        /// <summary>
        /// Checks one catalogue row and returns OK only when every colour comparison matches and
        /// the attribute sets of the mapping and the database agree. A row without a single XPATH
        /// XML mapping returns Fehler without logging anything. The nStartColIndex and
        /// nStopColIndex arguments are not read here; cells are addressed by column letter plus row
        /// number, such as "AK12".
        /// </summary>
        private EnumTestResult CompareEntry(ExcelRange data, int nRowIndex, int nStartColIndex, int nStopColIndex, TestfallSetting settings)
        {
            EnumTestResult oReturn = EnumTestResult.Fehler;

            if (settings.ExcelMapping.Where(x => x.Attribute.ToUpper() == "XPATH XML").Count() == 1)
            {
                string sColName = settings.ExcelMapping.Where(x => x.Attribute.ToUpper() == "XPATH XML").Select(x => x.Value.ToString()).FirstOrDefault();

                if (data[sColName + nRowIndex.ToString()].Value != null)
                {
                    WriteToLog("Testing xPath " + data[sColName + nRowIndex.ToString()].Value?.ToString());

                    // Each returned entry carries an Attribute, which must match an ExcelMapping
                    // key, and a Value, which must match a FilterFarbCodes key.
                    var oColorValues = TestSqlHelper.GetColorValues(data[sColName + nRowIndex.ToString()].Value.ToString());

                    if (oColorValues.Count > 0)
                    {
                        bool bError = false;
                        // Only a colour mismatch sets bError inside this loop; the other branches
                        // below only log, so an unmapped attribute or an unknown colour name does
                        // not by itself fail the row.
                        foreach (var dbTestValue in oColorValues)
                        {
                            // Attribute matching is case-sensitive and needs exactly one mapping
                            // entry. For example, the attribute "leistungsfilter_id3" resolves to
                            // column "N".
                            if (settings.ExcelMapping.Where(x => x.Attribute == dbTestValue.Attribute).Count() == 1)
                            {
                                string sDestColName = settings.ExcelMapping.Where(x => x.Attribute == dbTestValue.Attribute).Select(x => x.Value.ToString()).FirstOrDefault();

                                // The database value is the colour name; "rot", for instance,
                                // resolves to "255;0;0".
                                if (settings.FilterFarbCodes.Where(x => x.Attribute == dbTestValue.Value.ToString()).Count() == 1)
                                {

                                    string sColor = settings.FilterFarbCodes.Where(x => x.Attribute == dbTestValue.Value.ToString()).Select(x => x.Value.ToString()).FirstOrDefault();
                                    System.Drawing.Color sourceColor = GetColor(sColor);
                                    System.Drawing.Color targetColor = System.Drawing.Color.Transparent;

                                    // Transparent marks a colour code that could not be parsed. A
                                    // colour built with FromArgb has alpha 255 and is not a named
                                    // colour, so it never compares equal to Transparent.
                                    if (sourceColor != System.Drawing.Color.Transparent)
                                    {
                                        if (GetColIndex(sDestColName) > 0)
                                        {
                                            // Reads the fill of the target cell in the same row,
                                            // for example "N12".
                                            targetColor = GetColor(data[sDestColName + nRowIndex.ToString()].Style);

                                            if (targetColor != System.Drawing.Color.Transparent)
                                            {
                                                // Only the red, green and blue channels are
                                                // compared, so a difference in alpha alone is not
                                                // reported.
                                                if (targetColor.R != sourceColor.R || targetColor.G != sourceColor.G || targetColor.B != sourceColor.B)
                                                {
                                                    bError = true;
                                                    WriteToLog(String.Format("Der Farbcode ({0}) für den xPath {1} und das Feld {2} stimmt nicht mit dem Wert in der Datenbank ({3}) überein."
                                                                             , sColor, data[sColName + nRowIndex.ToString()].Value.ToString(), dbTestValue.Attribute, sourceColor.Name));
                                                }
                                            }
                                            else
                                            {
                                                WriteToLog(String.Format("Der Farbcode der Spalte {0} in Zeile {1} konnte nicht ermittelt werden.", sDestColName, nRowIndex));
                                            }
                                        }
                                        else
                                        {
                                            WriteToLog(String.Format("Für den Farbcode {0} wurde kein oder mehere Einträge gefunden.", dbTestValue.Value.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        WriteToLog(String.Format("Der Farbcode {0} des Attributs {1} konnte nicht ausgewertet werden.", sColor, dbTestValue.Value.ToString()));
                                    }
                                }
                                else
                                {
                                    WriteToLog(String.Format("Es konnte keine Spalte mit der Bezeichnung {0} in der Excel-Datei gefunden werden."
                                                             , dbTestValue.Value.ToString()));
                                }
                            }
                            else
                            {
                                WriteToLog(String.Format("Für den Xpath in Spalte {0} wurde kein oder mehere Einträge für das Attribut {1} gefunden.", sColName, dbTestValue.Attribute));
                            }

                        }

                        // Lists filter columns that are configured in the mapping but absent from
                        // the database result. The "leistungsfilter_id" prefix keeps the XPATH XML
                        // entry out of this check.
                        var sFilterAttributeNotFound = settings.ExcelMapping.Where(x => x.Attribute.StartsWith("leistungsfilter_id") && !oColorValues.Select(y=>y.Attribute).Contains(x.Attribute)).Select(x=>x.Attribute).ToList();

                        if (sFilterAttributeNotFound.Count > 0)
                        {
                            bError = true;
                            WriteToLog("Folgende Leistungsfilter konnten nicht in der Datenbank gefunden werden: ");

                            foreach (string sFilterAttribut in sFilterAttributeNotFound)
                            {
                                WriteToLog(String.Format("\t\t {0}", sFilterAttribut));
                            }
                        }

                        // Lists database attributes that have no mapping entry at all; these were
                        // already logged individually in the loop and now also fail the row.
                        var sDBAttributeNotFound = oColorValues.Where(x => !settings.ExcelMapping.Select(y => y.Attribute).Contains(x.Attribute)).Select(x => x.Attribute).ToList();

                        if (sDBAttributeNotFound.Count > 0)
                        {
                            bError = true;
                            WriteToLog("Folgende Leistungsfilter konnten nicht in der Excel-Datei gefunden werden: ");

                            foreach (string sDBAttribut in sDBAttributeNotFound)
                            {
                                WriteToLog(String.Format("\t\t {0}", sDBAttribut));
                            }
                        }

                        if (!bError)
                        {
                            oReturn = EnumTestResult.OK;
                        }
                    }
                    else
                    {
                        // An xPath for which the helper returns no colour values fails the row.
                        WriteToLog(String.Format("Für den Xpath {0} konnten keine Farbwerte in der Datenbank gefunden werden.", data[sColName + nRowIndex.ToString()].Value));
                    }
                }
                else
                {
                    // A row without an xPath is treated as a section header when its XPATH XML
                    // cell has the headerColor background (0;255;0 by default). A recognised
                    // header row returns OK; any other row without an xPath returns Fehler.
                    bool bHeaderFound = false;

                    if (settings.FilterFarbCodes.Where(x => x.Attribute == "headerColor").Select(x => x.Value.ToString()).Count() == 1)
                    {
                        System.Drawing.Color defaultColor = GetColor(settings.FilterFarbCodes.Where(x => x.Attribute == "headerColor").Select(x => x.Value.ToString()).FirstOrDefault());
                        System.Drawing.Color targetColor = GetColor(data[sColName + nRowIndex.ToString()].Style);

                        // A cell without a resolvable fill yields Transparent, whose RGB channels
                        // are 255, 255, 255. Such a cell therefore only counts as a header if
                        // headerColor is configured as white.
                        bHeaderFound = defaultColor.R == targetColor.R && defaultColor.G == targetColor.G && defaultColor.B == targetColor.B;
                    }
                    else
                    {
                        WriteToLog("Der Farbcode für Überschraften 'headerColor' wurde nicht angegeben.");
                    }

                    if(!bHeaderFound)
                    { 
                        WriteToLog(String.Format("In Zeile {0} konnte in der Spalte XPATH XML kein Wert ermittelt werden", nRowIndex)); 
                    }
                    else
                    {
                        oReturn = EnumTestResult.OK;
                    }
                }
            }

            return oReturn;
        }

        /// <summary>
        /// Parses a "R;G;B" string such as "255;204;0" into an opaque colour. A string without
        /// exactly three parts or with a non-numeric part returns Transparent. A number outside
        /// 0–255 makes FromArgb throw an ArgumentException, which DoTest's catch block turns into
        /// Fehler.
        /// </summary>
        private System.Drawing.Color GetColor(string sColorRGB)
        {
            System.Drawing.Color oReturn = System.Drawing.Color.Transparent;

            if (sColorRGB.Contains(";") && sColorRGB.Split(';').Count() == 3)
            {
                int r = 0, g = 0, b = 0;

                if (Int32.TryParse(sColorRGB.Split(';')[0], out r)
                    && Int32.TryParse(sColorRGB.Split(';')[1], out g)
                    && Int32.TryParse(sColorRGB.Split(';')[2], out b))
                {
                    oReturn = System.Drawing.Color.FromArgb(r, g, b);
                }
            }

            return oReturn;
        }

        /// <summary>
        /// Reads a cell's background fill. An empty Rgb string is resolved through LookupColor,
        /// while a non-blank Rgb is prefixed with "#" and passed to ColorTranslator.FromHtml. When
        /// neither yields a value, the result is Transparent, which callers treat as unknown.
        /// </summary>
        private System.Drawing.Color GetColor(ExcelStyle style)
        {
            string sColor = string.Empty;
            if (style.Fill.BackgroundColor.Rgb == string.Empty)
            {
                sColor = style.Fill.PatternColor.LookupColor(style.Fill.BackgroundColor);
            }
            else if (style.Fill.BackgroundColor != null && !String.IsNullOrWhiteSpace(style.Fill.BackgroundColor.Rgb))
            {
                sColor = "#" + style.Fill.BackgroundColor.Rgb;
            }

            if (!String.IsNullOrWhiteSpace(sColor))
            {
                return System.Drawing.ColorTranslator.FromHtml(sColor);
            }

            return System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Builds the configuration for test case 10. FilterFarbCodes and ExcelMapping use
        /// collection initializers, which call Add on the collections the TestfallSetting
        /// constructor provides. Keys in FilterFarbCodes are the colour names returned by the
        /// database, plus the special "headerColor" entry for section header rows. Keys in
        /// ExcelMapping must equal the database attribute names exactly, and the filter columns run
        /// from J to X, every second column.
        /// </summary>
        public override TestfallSetting GetTestfallSettings()
        {
            return new TestfallSetting(10)
            {
                Aktiv = true
                ,
                ImportFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), @"Import\EVSARA3.bk2up")
                ,
                ExportDirectoryPath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), @"Export\Testfall10\")
                ,
                ExcelDatenkatalogFileName = Path.Combine(TestSettings.GetUserTestSettingsFolder(), @"Datenkatalog_V2.72.xlsx")
                ,
                ExcelDatenkatalogSheetName = "Datenkatalog"
                ,
                FilterFarbCodes =
                                    {
                                        new TestValues("rotgelb", "255;204;0"),
                                        new TestValues("rot", "255;0;0"),
                                        new TestValues("grau", "150;150;150"),
                                        new TestValues("tuerkisgrau", "204;255;204"),
                                        new TestValues("headerColor", "0;255;0")
                                    }
                ,
                ExcelMapping =
                                    {
                                        new TestValues("leistungsfilter_id1", "J")
                                        ,
                                        new TestValues("leistungsfilter_id2", "L")
                                        ,
                                        new TestValues("leistungsfilter_id3", "N")
                                        ,
                                        new TestValues("leistungsfilter_id4", "P")
                                        ,
                                        new TestValues("leistungsfilter_id5", "R")
                                        ,
                                        new TestValues("leistungsfilter_id6", "T")
                                        ,
                                        new TestValues("leistungsfilter_id7", "V")
                                        ,
                                        new TestValues("leistungsfilter_id8", "X")
                                        ,
                                        new TestValues("XPATH XML", "AK")
                                    }
            };
        }

        /// <summary>
        /// Keeps the log next to the other per-user test files, under the name held in m_sLogFile.
        /// </summary>
        public override string GetLogPath()
        {
            return System.IO.Path.Combine(TestSettings.GetUserTestSettingsFolder(), m_sLogFile);
        }
    }
}
