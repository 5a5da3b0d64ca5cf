using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Entities.Model;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;

namespace EVSARA.Services.Impex.Transformation
{
    /// <summary>
    /// Reads a backup (*.bk2up, written by ExportService as TESTFALLANALYSE) back into the database, in one transaction,
    /// table by table as the backup specification lists them. Init checks the file's export type and version, decrypts
    /// its tables with the backup's private key (Options tab Backup) into the folder of the file. A row of a table with
    /// a key (sh_dossier, adresse, termin) keeps its id if that is free; if the id is taken by the same rows (same
    /// mut_dat and version) they are there already and are skipped with the rows they own, else they get a new id, which
    /// the rows referring to them follow.
    /// </summary>
    public class ImportService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private XmlNodeList m_aktionList;
        private string m_sFolder;
        private string m_sSpecificationPath;
        private DbConnection m_dbConnection;
        private DbTransaction m_dbTransaction;
        /// <summary>
        /// Per key column: the new id of each imported id (equal if it was free).
        /// </summary>
        private Dictionary<string, Dictionary<int, int>> m_newIds = new Dictionary<string, Dictionary<int, int>>();
        /// <summary>
        /// Per key column: the ids whose rows were there already.
        /// </summary>
        private Dictionary<string, HashSet<int>> m_existingIds = new Dictionary<string, HashSet<int>>();

        public ImportService(CDbObjectFactory dbObjectFactory, string sUserConfigKeyName)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public ImportStatus ImportStatus { get; private set; }

        /// <summary>
        /// The database version the file was written from, and the oldest one this program reads.
        /// </summary>
        public string ImportVersion { get; private set; }

        public string MinImportVersion { get; private set; }

        /// <summary>
        /// The export type of the file.
        /// </summary>
        public string ImportType { get; private set; }

        /// <summary>
        /// The dossiers (sh_dossier_id) written into the database.
        /// </summary>
        public int DossierImportCount { get; private set; }

        /// <summary>
        /// Checks and unpacks the file and starts the transaction; returns the aktion nodes (tablename, xmlfile, xslfile)
        /// in the order they are to be imported.
        /// </summary>
        public bool Init(out XmlNodeList aktionList, string sImportFilePath)
        {
            aktionList = null;
            ImportStatus = ImportStatus.ABORTED_BY_ERROR;
            try
            {
                m_sSpecificationPath = Path.Combine(RegistryHelper.ReadProgramPath(), "Impex", "Spec");
                XmlDocument specification = new XmlDocument();
                specification.Load(Path.Combine(m_sSpecificationPath, eExportTyp.TESTFALLANALYSE + ".xml"));
                XmlElement version = ImpexArchive.ReadEntry(sImportFilePath, ImpexArchive.VersionEntry).DocumentElement;
                ImportType = version.GetAttribute("exporttyp");
                ImportVersion = version.GetAttribute("version");
                MinImportVersion = specification.DocumentElement.GetAttribute("minversion");
                if (ImportType != specification.DocumentElement.GetAttribute("exporttyp"))
                {
                    ImportStatus = ImportStatus.ABORTED_BY_WRONG_EXPORTTYP;
                    return false;
                }
                if (new Version(ImportVersion) < new Version(MinImportVersion))
                {
                    ImportStatus = ImportStatus.ABORTED_BY_WRONG_EXPORTVERSION;
                    return false;
                }

                m_sFolder = Path.GetDirectoryName(Path.GetFullPath(sImportFilePath));
                ImpexArchive.ExtractData(sImportFilePath, RegistryHelper.ReadBackupKeyPath(true), m_sFolder);
                m_aktionList = specification.SelectNodes("/spezifikation/aktion");
                aktionList = m_aktionList;

                m_dbConnection = m_dbObjectFactory.CreateConnection();
                m_dbConnection.Open();
                m_dbTransaction = m_dbConnection.BeginTransaction();
                ImportStatus = ImportStatus.IMPORT_SUCCESSFULLY;
                return true;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, sImportFilePath);
                return false;
            }
        }

        /// <summary>
        /// Imports the rows of one table from its file (in the file's folder; through the XSL of the specification's folder
        /// if one is named). False if that fails, or if the file's dossiers are all there already (ImportStatus
        /// ABORTED_INCONSISTENT_DATA).
        /// </summary>
        public bool ImportFile(string sTableName, string sXmlFile, string sXslFile)
        {
            try
            {
                XmlElement aktion = m_aktionList.Cast<XmlElement>().First(node => node.GetAttribute("tablename") == sTableName);
                DataTable table = ReadTable(Path.Combine(m_sFolder, sXmlFile), sXslFile);
                string sKey = aktion.GetAttribute("key");
                string sOwner = aktion.GetAttribute("owner");

                if (sKey != string.Empty)
                {
                    m_newIds[sKey] = new Dictionary<int, int>();
                    m_existingIds[sKey] = new HashSet<int>();
                    foreach (IGrouping<int, DataRow> rows in table.Rows.Cast<DataRow>().GroupBy(row => (int)row[sKey]))
                    {
                        int nCount = Count(sTableName, sKey, rows.Key, null);
                        if (nCount > 0 && nCount == rows.Count() && rows.All(row => Count(sTableName, sKey, rows.Key, row) == 1))
                        {
                            m_existingIds[sKey].Add(rows.Key);
                            continue;
                        }
                        m_newIds[sKey][rows.Key] = nCount == 0 ? rows.Key : NewKey(sTableName, sKey);
                        foreach (DataRow row in rows)
                        {
                            Insert(sTableName, row);
                        }
                    }
                    RaiseKeyGenerator(sTableName, sKey);

                    if (sTableName == ShDossier.StaticTableName)
                    {
                        DossierImportCount = m_newIds[sKey].Count;
                        if (DossierImportCount == 0 && table.Rows.Count > 0)
                        {
                            ImportStatus = ImportStatus.ABORTED_INCONSISTENT_DATA;
                            return false;
                        }
                    }
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (m_newIds[sOwner].ContainsKey((int)row[sOwner]))
                        {
                            Insert(sTableName, row);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ImportStatus = ImportStatus.ABORTED_BY_ERROR;
                CTrace.TraceException(ex.StackTrace, ex.Message, sTableName);
                return false;
            }
        }

        public void Commit()
        {
            m_dbTransaction.Commit();
            m_dbConnection.Close();
        }

        public void Rollback()
        {
            if (m_dbTransaction != null)
            {
                m_dbTransaction.Rollback();
                m_dbConnection.Close();
            }
        }

        private DataTable ReadTable(string sXmlFile, string sXslFile)
        {
            DataSet dataSet = new DataSet();
            if (Path.GetFileName(sXslFile) == string.Empty)
            {
                dataSet.ReadXml(sXmlFile, XmlReadMode.ReadSchema);
            }
            else
            {
                XslCompiledTransform transform = new XslCompiledTransform();
                transform.Load(Path.Combine(m_sSpecificationPath, sXslFile));
                using (StringWriter writer = new StringWriter())
                {
                    transform.Transform(sXmlFile, null, writer);
                    dataSet.ReadXml(new StringReader(writer.ToString()), XmlReadMode.ReadSchema);
                }
            }
            return dataSet.Tables[0];
        }

        /// <summary>
        /// The rows of the table with this id; with a row, those that also have its version (if the table has one) and mut_dat.
        /// </summary>
        private int Count(string sTableName, string sKey, int nId, DataRow row)
        {
            string sSql = "SELECT COUNT(*) FROM " + sTableName + " WHERE " + sKey + " = @p0";
            List<object> values = new List<object> { nId };
            foreach (string sColumn in new[] { "version", "mut_dat" }.Where(sColumn => row != null && row.Table.Columns.Contains(sColumn)))
            {
                if (row.IsNull(sColumn))
                {
                    sSql += " AND " + sColumn + " IS NULL";
                }
                else
                {
                    sSql += " AND " + sColumn + " = @p" + values.Count;
                    values.Add(row[sColumn]);
                }
            }
            return Convert.ToInt32(DbCommandHelper.Scalar(null, m_dbTransaction, sSql, values.ToArray()));
        }

        /// <summary>
        /// Inserts the row with the ids of the key columns mapped to their new ids.
        /// </summary>
        private void Insert(string sTableName, DataRow row)
        {
            List<string> columns = row.Table.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToList();
            List<object> values = columns.Select(sColumn => m_newIds.ContainsKey(sColumn) && !row.IsNull(sColumn) && m_newIds[sColumn].ContainsKey((int)row[sColumn])
                ? m_newIds[sColumn][(int)row[sColumn]] : row[sColumn]).ToList();
            DbCommandHelper.Execute(null, m_dbTransaction, "INSERT INTO " + sTableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((sColumn, i) => "@p" + i)) + ")", values.ToArray());
        }

        private int NewKey(string sTableName, string sKey)
        {
            CDbKey key = new CDbKey();
            key.AddKeyElement(sKey, typeof(int));
            key.QueryNewKey(sTableName, m_dbObjectFactory);
            return (int)key.GetDbValue(0).Value;
        }

        /// <summary>
        /// New keys of the table must follow the ids imported as they were.
        /// </summary>
        private void RaiseKeyGenerator(string sTableName, string sKey)
        {
            object max = DbCommandHelper.Scalar(null, m_dbTransaction, "SELECT MAX(" + sKey + ") FROM " + sTableName);
            if (max != null)
            {
                DbCommandHelper.Execute(null, m_dbTransaction, "UPDATE key_generator SET last_key = @p1 WHERE table_name = @p0 AND last_key < @p1", sTableName, Convert.ToInt32(max));
                DbCommandHelper.Execute(null, m_dbTransaction, "INSERT INTO key_generator (table_name, last_key) SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM key_generator WHERE table_name = @p0)", sTableName, Convert.ToInt32(max));
            }
        }
    }
}
