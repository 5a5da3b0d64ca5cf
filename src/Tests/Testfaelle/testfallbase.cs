/*
 * Gives test cases a common base: subclasses run the test and supply their settings and a log
 * path, while the shared methods write time-stamped log lines and empty, import or export the
 * database. CleanDatabase removes all dossiers and then all appointments. LoadBackup imports the
 * tables listed by an import definition in the given order as one unit. SaveBackup writes each
 * listed table to a backup file and adds that file to a zip. The database methods use the static
 * factory on Program and report through WriteToLog, so GetLogPath must return a writable path
 * whenever logging is on.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Xml;

using Concevis.Data.Common;
using EVSARA.Services;
using EVSARA.Services.Impex;
using EVSARA.Services.Impex.Transformation;
using EVSARA.Tests.Utils;


namespace EVSARA.Tests.Testfaelle {

    public abstract class TestfallBase {
        public abstract EnumTestResult DoTest(TestfallSetting setting);
        public abstract TestfallSetting GetTestfallSettings();
        public abstract string GetLogPath();

        /// <summary>
        /// Both shorter overloads pass GetLogPath() to the full overload; this one appends, the
        /// next one can clear the log first.
        /// </summary>
        public virtual void WriteToLog(string sText, DateTime? dtTimeStamp = null) {
            WriteToLog(sText, GetLogPath(), false, dtTimeStamp);
        }

        public virtual void WriteToLog(string sText, bool bClearExistingLog, DateTime? dtTimeStamp = null) {
            WriteToLog(sText, GetLogPath(), bClearExistingLog, dtTimeStamp);
        }

        public virtual void WriteToLog(string sText, string sLogPath, bool bClearExistingLog, DateTime? dtTimeStamp = null) {
            // A null timestamp means the current time.
            DateTime dtLogTime = dtTimeStamp == null ? DateTime.Now : (DateTime)dtTimeStamp;
            // Produces the date as day.month.year, the culture's long time, a colon, the text, a
            // trailing space and a line break.
            string sLogText = String.Format("{0} {1}: {2} {3}", dtLogTime.ToString("dd.MM.yyyy"), dtLogTime.ToLongTimeString(), sText, Environment.NewLine);
            // Clearing overwrites the file with this single line; otherwise the line is appended,
            // and the file is created if it is missing. Both branches write with Encoding.Default.
            if (bClearExistingLog) {
                File.WriteAllText(sLogPath, sLogText, Encoding.Default);
            } else {
                File.AppendAllText(sLogPath, sLogText, Encoding.Default);
            }
        }

        /// <summary>
        /// A null, empty or whitespace separator writes just an empty line. This method calls
        /// File.AppendAllText without an encoding argument, unlike WriteToLog.
        /// </summary>
        public virtual void WriteNewLineToLog(string sSeperator = null) {
            if (string.IsNullOrWhiteSpace(sSeperator)) {
                File.AppendAllText(GetLogPath(), Environment.NewLine);
            } else {
                File.AppendAllText(GetLogPath(), sSeperator + Environment.NewLine);
            }
        }

        /// <summary>
        /// Entfernt alle Dossiers und abhängige Datensätze aus der Datenbank, also die kompletten Daten.
        /// </summary>
        /// <returns></returns>
        public virtual bool CleanDatabase(bool bDoLog = true) {
            bool bIsSuccess = true;
            List<CDbKey> listKeysSelected = null;
            //Alle Datensätze aus sh_dossier rauslesen
            using (DbConnection dbConnection = Program.s_dbObjectFactory.CreateConnection()) {
                string sqlCommand = @"SELECT sh_dossier_id, version FROM sh_dossier";
                dbConnection.Open();
                DbCommand cmd = dbConnection.CreateCommand();
                cmd.CommandText = sqlCommand;
                DbDataReader reader = cmd.ExecuteReader();
                // Each row becomes a two-part key of dossier id and version, read as Int32 from
                // columns 0 and 1.
                listKeysSelected = new List<CDbKey>();
                while (reader.Read()) {
                    CDbKey key = new CDbKey();
                    key.AddKeyElement("sh_dossier.sh_dossier_id", typeof(int));
                    key.AddKeyElement("sh_dossier.version", typeof(int));
                    key.GetDbValue(0).Value = reader.GetInt32(0);
                    key.GetDbValue(1).Value = reader.GetInt32(1);
                    listKeysSelected.Add(key);
                }
            }

            //Alle Dossiers löeschen (kommt hoffentlich nicht oft vor, daher nicht total effizient)
            if ((listKeysSelected != null) && (listKeysSelected.Count > 0)) {
                using (DbConnection dbConnection = Program.s_dbObjectFactory.CreateConnection()) {
                    int nRowsAffected = 0;
                    dbConnection.Open();
                    // All dossier deletes share one transaction, which is committed only after
                    // every statement has succeeded.
                    DbTransaction trans = dbConnection.BeginTransaction();
                    foreach (CDbKey dbKey in listKeysSelected) {
                        int nShDossierId = (int)dbKey.GetDbValue(0).Value;
                        int nVersion = (int)dbKey.GetDbValue(1).Value;
                        string sqlCommand = string.Empty;
                        EVSARA.Services.Repository.BoDossier.GetDossiernummerByDossierId(nShDossierId, nVersion, Program.s_dbObjectFactory, trans);
                        // Version 0 uses the delete statement that takes only the id; any other
                        // version uses the one that takes the id and the version.
                        if (nVersion == 0) {
                            sqlCommand = EVSARA.Services.Repository.SqlStatementsDossier.DeleteShDossier(nShDossierId);
                        } else {
                            sqlCommand = EVSARA.Services.Repository.SqlStatementsDossier.DeleteShDossier(nShDossierId, nVersion);
                        }

                        // The first failing statement is logged together with its SQL, and the
                        // method returns false before the commit.
                        if (!CDbHelper.ExecuteNonQuery(trans, sqlCommand, ref nRowsAffected)) {
                            if (bDoLog) WriteToLog(string.Format("In Clean Database trat ein Fehler bei Ausführung des Commands '{0}' auf.", sqlCommand));
                            return false;
                        }
                    }
                    trans.Commit();
                    dbConnection.Close();
                }
            } else {
                if (bDoLog) WriteToLog("Es wurden keine Dossier entfernt.");
            }

            // The logged count is the number of keys read, not the number of rows affected.
            if (bDoLog && bIsSuccess && listKeysSelected != null)
                WriteToLog(string.Format("Clean Database (Dossiers) wurde erfolgreich ausgeführt, es wurden {0} Datensätze entfernt.", listKeysSelected.Count));

            //Alle Termine löeschen (kommt hoffentlich nicht oft vor, daher nicht total effizient)
            using (DbConnection dbConnection = Program.s_dbObjectFactory.CreateConnection()) {
                int nRowsAffected = 0;
                dbConnection.Open();
                // Appointments are deleted with a single statement in their own transaction, after
                // the dossier deletes are already committed.
                using (DbTransaction trans = dbConnection.BeginTransaction()) {
                    string sqlCommand = TestSqlHelper.GetDeleteTerminSQLCommand();
                    if (!CDbHelper.ExecuteNonQuery(trans, sqlCommand, ref nRowsAffected)) {
                        if (bDoLog) WriteToLog(string.Format("In Clean Database trat ein Fehler bei Ausführung des Commands '{0}' auf.", sqlCommand));
                        return false;
                    }
                    trans.Commit();
                    dbConnection.Close();
                }
                // Unlike the dossier message, this count is nRowsAffected from the delete.
                if (bDoLog && bIsSuccess && listKeysSelected != null)
                    WriteToLog(string.Format("Clean Database (Termine) wurde erfolgreich ausgeführt, es wurden {0} Termine entfernt.", nRowsAffected));
            }

            return bIsSuccess;
        }

        public virtual bool LoadBackup(string sFullImportFilePath, bool bDoLog = true) {
            bool bIsSuccess = false;
            // The service keeps the imported data pending until the Commit or Rollback below.
            ImportService service = new ImportService(Program.s_dbObjectFactory, Program.s_sUserConfigKeyName);
            XmlNodeList listAktion;
            //Die Tabellen in richtiger Reihenfolge aufrufen
            if (service.Init(out listAktion, sFullImportFilePath)) {
                if (listAktion != null) {
                    bIsSuccess = true;
                    foreach (XmlNode aktionNode in listAktion) {
                        //Die einzelnen Dateien abarbeiten
                        string sTableName = aktionNode.Attributes.GetNamedItem("tablename").InnerText;
                        string sXmlFile = aktionNode.Attributes.GetNamedItem("xmlfile").InnerText;
                        string sXslFile = aktionNode.Attributes.GetNamedItem("xslfile").InnerText;

                        //InputFiles verwenden, keine Backup.
                        bIsSuccess = bIsSuccess && service.ImportFile(sTableName, sXmlFile, sXslFile);

                        if (!bIsSuccess) {
                            break;
                        }
                    }
                }
            }

            // On success all imported tables are committed together; an empty action list also
            // counts as success. A failed Init, a null list or any failing table rolls back.
            if (bIsSuccess) {
                service.Commit();
                if (bDoLog) WriteToLog(string.Format("Das Backup wurde erfolgreich von {0} eingelesen.", sFullImportFilePath));
            } else {
                service.Rollback();
                if (bDoLog) WriteToLog(string.Format("Das Backup konnte nicht von {0} eingelesen werden.", sFullImportFilePath));
            }

            return bIsSuccess;
        }

        public virtual bool SaveBackup(string sFullExportFilePath, bool bDoLog = true, bool bPostBackup = false) {
            bool bIsSuccess = false;
            //Check, ob der Zielpfad existiert
            if (!Directory.Exists(Path.GetDirectoryName(sFullExportFilePath))) {
                Directory.CreateDirectory(Path.GetDirectoryName(sFullExportFilePath));
            }
            ExportService exportService = new ExportService(Program.s_dbObjectFactory, Program.s_sUserConfigKeyName, eExportTyp.TESTFALLANALYSE, (int)Program.s_SpracheId.Value);
            XmlNodeList listAktion;
            if (exportService.Init(out listAktion, sFullExportFilePath)) {
                bIsSuccess = true;
                foreach (XmlNode aktionNode in listAktion) {
                    string sXmlFile = aktionNode.Attributes.GetNamedItem("xmlfile").InnerText;
                    // The XSL name is taken relative to the service's specification path, while
                    // the XML file is written under its backup path.
                    string sXslFile = exportService.SpecificationPath + aktionNode.Attributes.GetNamedItem("xslfile").InnerText;
                    string sSQL = aktionNode.Attributes.GetNamedItem("sql").InnerText;

                    // Once an action has failed, the short-circuit skips Backup. AddToZip still
                    // runs for that file before the loop checks the result.
                    bIsSuccess = bIsSuccess && exportService.Backup(exportService.BackupPath + sXmlFile, sXslFile, sSQL);
                    exportService.AddToZip(exportService.BackupPath + sXmlFile);

                    if (!bIsSuccess) {
                        break;
                    }
                }

                // DoFinish runs only when bPostBackup is set, both after all actions have run and
                // after a failure.
                if (bPostBackup) {
                    exportService.DoFinish();
                }
            }
            // Logging depends only on bDoLog. A failed Init is reported the same way as a failed
            // table.
            if (bDoLog) {
                if (bIsSuccess) {
                    WriteToLog(string.Format("Das Backup wurde erfolgreich unter {0} erstellt.", sFullExportFilePath));
                } else {
                    WriteToLog(string.Format("Das Backup konnte nicht unter {0} erstellt werden.", sFullExportFilePath));
                }
            }
            return bIsSuccess;
        }
    }
}
