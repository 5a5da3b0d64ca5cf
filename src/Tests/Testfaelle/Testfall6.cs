/*
 * Checks that exporting a freshly restored backup produces the same XML files as those found in
 * the import folder. DoTest empties the database, restores the import backup and saves a new
 * backup into the export folder. GetFilesForCompare then copies the XML files of the import folder
 * and of the export folder into two comparison subfolders, and files of equal name are compared
 * with XmlFileComparer. The XML files in the import and export folders are deleted in the finally
 * block, while the copies stay in the comparison subfolders until the next run clears them.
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

namespace EVSARA.Tests.Testfaelle
{
    public class Testfall6 : TestfallBase
    {
        private static String m_sLogFile = "Testfall6.log";

        // 6. Testfall: SOst erstellt BK2-Backup-Datei speichert Backup-Datei

        public override EnumTestResult DoTest(TestfallSetting setting)
        {
            EnumTestResult nResult = EnumTestResult.OK;

            WriteToLog("Starte Testfall6", true);
            // Declared outside the try so the finally block can delete the listed files. The lists
            // stay empty, and nothing is deleted, if the run stops before the export.
            List<string> listErwInitDossiers = new List<string>();
            List<string> listErwInitDossiersNew = new List<string>();

            try
            {
                nResult = EnumTestResult.Fehler;
                if (CleanDatabase(true))
                {
                    if(LoadBackup(setting.ImportFilePath))
                    {
                        if (SaveBackup(setting.ExportDirectoryPath, true))
                        {
                            // GetDirectoryName of the import file gives its folder, for example
                            // ...\Import\EVSARA3.bk2up gives ...\Import. For the export path the
                            // trailing backslash makes it return the export folder itself.
                            listErwInitDossiers = Directory.GetFiles(Path.GetDirectoryName(setting.ImportFilePath), "*.xml").ToList();
                            listErwInitDossiersNew = Directory.GetFiles(Path.GetDirectoryName(setting.ExportDirectoryPath), "*.xml").ToList();

                            // Both sides are copied into their own subfolder below the user test
                            // settings folder, and the paths of the copies are what gets compared.
                            // A file that could not be copied is missing from its list.
                            List<string> listBasisFiles = GetFilesForCompare(listErwInitDossiers, Path.Combine("Testfall6", "BasisForCompare"));
                            List<string> listTargetFiles = GetFilesForCompare(listErwInitDossiersNew, Path.Combine("Testfall6", "TargetForCompare"));

                            // Reset only after both copy steps. From here each mismatch sets
                            // Fehler, but the loops continue so that all differences are logged.
                            nResult = EnumTestResult.OK;

                            // A reference file without a counterpart in the export fails the test.
                            foreach (string sBasisFilePath in listBasisFiles)
                            {
                                // File names are matched ignoring case.
                                if (!listTargetFiles.Any(x => Path.GetFileName(x).Equals(Path.GetFileName(sBasisFilePath), StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    WriteToLog(String.Format("Die Referenzdatei '{0}' fehlt in den extrahierten Dateien NOK.", sBasisFilePath));
                                    nResult = EnumTestResult.Fehler;
                                }
                            }

                            // Only files that exist on both sides are compared. An extra file
                            // in the export is not reported and does not affect the result.
                            foreach (string sTestFilePath in listTargetFiles)
                            {
                                string sRefFilePath = listBasisFiles.Where(x => Path.GetFileName(x).Equals(Path.GetFileName(sTestFilePath), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                                if (sRefFilePath != null && Path.GetFileName(sRefFilePath) == Path.GetFileName(sTestFilePath))
                                {
                                    String sModulo = string.Empty;
                                    String sModuloRef = String.Empty;
                                    List<TestValues> defaultValues = new List<TestValues>();
                                    // The rules are looked up by table name equal to the file name
                                    // without extension; a file without rules is compared whole.
                                    defaultValues = setting.DefaultValues.Where(x => x.Tablename == Path.GetFileNameWithoutExtension(sTestFilePath)).Select(x => x.DefaultValues).FirstOrDefault() ?? defaultValues;

                                    // The rule list passed here comes from the lookup above; the
                                    // two ref strings are filled by the comparer.
                                    if (XmlFileComparer.AreXmlFilesEqual(sRefFilePath, sTestFilePath, defaultValues, ref sModulo, ref sModuloRef))
                                        WriteToLog(String.Format("Datei '{0}' OK.", Path.GetFileName(sRefFilePath)));
                                    else
                                    {
                                        WriteToLog(String.Format("Die Referenzdatei '{0}' entspricht nicht der extrahierten Datei '{1}' NOK.", sRefFilePath, sTestFilePath));
                                        nResult = EnumTestResult.Fehler;
                                    }
                                }
                            }

                        }

                        if (setting.BackupNachTest)
                        {
                            SaveBackup(setting.ExportDirectoryPath, true, true);
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                WriteToLog(String.Format("Testfall6 mit Fehler: {0} beendet.", exc.Message));
                nResult = EnumTestResult.Fehler;
            }
            finally
            {
                // Holds the file currently being deleted so the log names it if File.Delete
                // throws.
                String sFilePath = String.Empty;

                // One try covers both loops, so the first failing delete stops all remaining
                // deletions.
                try
                {
                    foreach (string sFile in listErwInitDossiers)
                    {
                        if (File.Exists(sFile))
                        {
                            sFilePath = sFile;
                            File.Delete(sFile);
                        }
                    }
                    foreach (string sFile in listErwInitDossiersNew)
                    {
                        if (File.Exists(sFile))
                        {
                            sFilePath = sFile;
                            File.Delete(sFile);
                        }
                    }
                }
                catch (Exception exc)
                {
                    WriteToLog(String.Format("Datei '{0}' konnte nicht entfernt werden, Fehler: {1}.", sFilePath, exc.Message));
                    // A cleanup error never overrides an earlier Fehler.
                    if(nResult != EnumTestResult.Fehler)
                    {
                        nResult = EnumTestResult.Warnung;
                    }
                }

                WriteNewLineToLog(null);
                WriteNewLineToLog("**********************************************************************************************************************");
                WriteToLog(String.Format("Ende Testfall6 - Result: {0}", nResult.ToString()));

            }

            return nResult;
        }

        public override TestfallSetting GetTestfallSettings()
        {
            TestfallSetting setting = new TestfallSetting(6);
            // Only the paths and an empty DefaultValues list are set on the returned setting; no
            // dossiers are configured.
            setting.Aktiv = true; //muss abgearbeitet werden !
            setting.DefaultValues = new List<TestDefaultForTable>();
            setting.ImportFilePath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Import\\EVSARA3.bk2up");
            setting.ExportDirectoryPath = Path.Combine(TestSettings.GetUserTestSettingsFolder(), "Export\\Testfall6\\");

            List<TestValues> defautValues = new List<TestValues>();

            defautValues.Add(new TestValues("ins_dat", DateTime.MinValue));
            defautValues.Add(new TestValues("mut_dat", DateTime.MinValue));
            defautValues.Add(new TestValues("mut_usr", "test"));
            defautValues.Add(new TestValues("sh_dossier_id", 0));

            defautValues.Add(new TestValues("adresse_id", 0));
            defautValues.Add(new TestValues("termin_id", 0));


            return setting;
        }
        public override String GetLogPath() // muss public sein , weil base klasse  public ist.
        {
            return Path.Combine(TestSettings.GetUserTestSettingsFolder(), m_sLogFile);
        }

        /// <summary>
        /// When bClearFolder is set, deletes the *.xml files of the given subfolder below the user
        /// test settings folder. It then creates the subfolder if needed and copies each given file
        /// into it under its own name. Returns the paths of the successful copies; with null files
        /// or a blank subfolder it returns an empty list and touches nothing.
        /// </summary>
        private List<string> GetFilesForCompare(List<string> files, String sSubfolder, bool bClearFolder = true)
        {
            List<string> returnFiles = new List<string>();

            if (files != null && !String.IsNullOrWhiteSpace(sSubfolder))
            {
                string sDirectory = Path.Combine(TestSettings.GetUserTestSettingsFolder(), sSubfolder);

                if (bClearFolder)
                {
                    try
                    {
                        // Directory.GetFiles throws for a folder that does not exist yet, as on a
                        // first run; the outer catch ignores that, and CreateDirectory below
                        // creates the folder.
                        foreach (var file in Directory.GetFiles(sDirectory, "*.xml"))
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch (Exception)
                            {
                                // Ignore
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Ignore
                    }
                }

                // CreateDirectory does nothing when the folder already exists.
                System.IO.Directory.CreateDirectory(sDirectory);

                if (files != null)
                {
                    foreach (String sFilepath in files)
                    {
                        try
                        {
                            FileInfo fi = new FileInfo(sFilepath);

                            string sPath = Path.Combine(sDirectory, fi.Name);

                            // File.Copy without overwrite throws if the target exists, for example
                            // when bClearFolder is false or a delete above failed. Such a file is
                            // left out of the returned list.
                            File.Copy(sFilepath, sPath);
                            returnFiles.Add(sPath);
                        }
                        catch (Exception)
                        {
                            // Ignore
                        }
                    }
                }

                // The count is of the files passed in, not of the files copied successfully.
                WriteToLog(String.Format("{0} Dateien in Verzeichnis {1} kopiert.", files.Count, sDirectory));
            }

            return returnFiles;
        }

    }
}
