using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Xml.Xsl;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;

namespace EVSARA.Services.Impex.Transformation
{
    /// <summary>
    /// Writes an export as its specification PGM\Impex\Spec\&lt;export type&gt;.xml lists it: GERICHTS_XML, the statistics
    /// export of a survey year (*.exp, path and key from the Options' Datenaustausch tab), or TESTFALLANALYSE, the backup of
    /// all dossiers (*.bk2up, key from the Options' Backup tab). Each aktion's query is written as one XML file (a table
    /// with its schema, through the aktion's XSL if it names one) into ExportPath (= BackupPath), the caller adds the file
    /// to the zip, and DoFinish writes the archive (ImpexArchive) encrypted with the public key.
    /// </summary>
    public class ExportService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private DbTransaction m_dbTransaction;
        private eExportTyp m_exportTyp;
        private int m_nExportjahr;
        private int m_nInstitutionId;
        private string m_sFFSVersion;
        private int m_nSpracheId;
        private MemoryStream m_zipStream;
        private ZipArchive m_zipArchive;
        private XmlDocument m_version;
        private XmlDocument m_extension;

        public ExportService(CDbObjectFactory dbObjectFactory, string sUserConfigKeyName, eExportTyp exportTyp, int nSpracheId)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_exportTyp = exportTyp;
            m_nSpracheId = nSpracheId;
        }

        public ExportService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sUserConfigKeyName, eExportTyp exportTyp,
            int nExportjahr, int nInstitutionId, string sFFSVersion, int nSpracheId)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_dbTransaction = dbTransaction;
            m_exportTyp = exportTyp;
            m_nExportjahr = nExportjahr;
            m_nInstitutionId = nInstitutionId;
            m_sFFSVersion = sFFSVersion;
            m_nSpracheId = nSpracheId;
        }

        /// <summary>
        /// The folder of the export file, where the XML files are written (ends with a separator).
        /// </summary>
        public string ExportPath { get; set; }

        /// <summary>
        /// The folder of the specification and its XSL files (ends with a separator).
        /// </summary>
        public string SpecificationPath { get; set; }

        public string BackupPath { get; set; }

        public string GeneratedExportFileName { get; set; }

        /// <summary>
        /// The export's counts (extension elements of the specification): Item is the count in parentheses, "(12)".
        /// </summary>
        public List<Extension> Extensions { get; set; }

        /// <summary>
        /// Reads the specification and returns its aktion nodes (xmlfile, xslfile, sql). sExportFilePath is the file to
        /// write, or a folder (then backup.bk2up or export.exp in it); null takes the path of the Options.
        /// </summary>
        public bool Init(out XmlNodeList aktionList, string sExportFilePath)
        {
            aktionList = null;
            try
            {
                bool bBackup = m_exportTyp == eExportTyp.TESTFALLANALYSE;
                SpecificationPath = Path.Combine(RegistryHelper.ReadProgramPath(), "Impex", "Spec") + Path.DirectorySeparatorChar;
                XmlDocument specification = new XmlDocument();
                specification.Load(SpecificationPath + m_exportTyp + ".xml");
                aktionList = specification.SelectNodes("/spezifikation/aktion");

                string sFile = sExportFilePath ?? (bBackup ? RegistryHelper.ReadBackupFilePath() : RegistryHelper.ReadExportFilePath());
                if (sFile.EndsWith("\\") || sFile.EndsWith("/") || Directory.Exists(sFile))
                {
                    sFile = Path.Combine(sFile, bBackup ? "backup.bk2up" : "export.exp");
                }
                GeneratedExportFileName = Path.GetFullPath(sFile);
                ExportPath = Path.GetDirectoryName(GeneratedExportFileName) + Path.DirectorySeparatorChar;
                BackupPath = ExportPath;
                Directory.CreateDirectory(ExportPath);

                string sDbVersion = Convert.ToString(Query(SqlStatements.GetDbVersion(), null));
                m_version = new XmlDocument();
                XmlElement version = (XmlElement)m_version.AppendChild(m_version.CreateElement("version"));
                version.SetAttribute("exporttyp", m_exportTyp.ToString());
                version.SetAttribute("version", sDbVersion);
                version.SetAttribute("programmversion", Program.s_sProgramVersion);
                version.SetAttribute("datum", DateTime.Now.ToString("s"));
                if (!bBackup)
                {
                    version.SetAttribute("ffsversion", m_sFFSVersion);
                    version.SetAttribute("jahr", m_nExportjahr.ToString());
                    version.SetAttribute("institution", m_nInstitutionId.ToString());

                    Extensions = new List<Extension>();
                    m_extension = new XmlDocument();
                    XmlElement extensions = (XmlElement)m_extension.AppendChild(m_extension.CreateElement("extensions"));
                    foreach (XmlElement node in specification.SelectNodes("/spezifikation/extension"))
                    {
                        Extension extension = new Extension
                        {
                            Name = node.GetAttribute("name"),
                            DisplayName = node.GetAttribute("displayname"),
                            Item = "(" + Convert.ToString(Query(node.GetAttribute("sql"), null)) + ")"
                        };
                        Extensions.Add(extension);
                        XmlElement element = (XmlElement)extensions.AppendChild(m_extension.CreateElement("extension"));
                        element.SetAttribute("name", extension.Name);
                        element.SetAttribute("displayname", extension.DisplayName);
                        element.SetAttribute("item", extension.Item);
                    }
                }

                m_zipStream = new MemoryStream();
                m_zipArchive = new ZipArchive(m_zipStream, ZipArchiveMode.Create, true);
                return true;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                return false;
            }
        }

        /// <summary>
        /// Writes the result of sSql (with the parameters @jahr, @institution_id, @sprache_id) in the export's transaction.
        /// </summary>
        public bool Export(string sXmlFile, string sXslFile, string sSql)
        {
            return WriteXml(sXmlFile, sXslFile, sSql);
        }

        /// <summary>
        /// Writes the result of sSql.
        /// </summary>
        public bool Backup(string sXmlFile, string sXslFile, string sSql)
        {
            return WriteXml(sXmlFile, sXslFile, sSql);
        }

        public void AddToZip(string sFile)
        {
            m_zipArchive.CreateEntryFromFile(sFile, Path.GetFileName(sFile));
        }

        /// <summary>
        /// Writes the encrypted archive; an export also writes its extension.xml and version.xml beside it.
        /// </summary>
        public void DoFinish()
        {
            m_zipArchive.Dispose();
            bool bBackup = m_exportTyp == eExportTyp.TESTFALLANALYSE;
            string sKeyFile = bBackup ? RegistryHelper.ReadBackupKeyPath(false) : RegistryHelper.ReadExportPublicKeyPath();
            ImpexArchive.Write(GeneratedExportFileName, m_zipStream.ToArray(), sKeyFile, m_version, m_extension);
            if (!bBackup)
            {
                m_extension.Save(ExportPath + ImpexArchive.ExtensionEntry);
                m_version.Save(ExportPath + ImpexArchive.VersionEntry);
            }
        }

        private bool WriteXml(string sXmlFile, string sXslFile, string sSql)
        {
            try
            {
                DataTable table = new DataTable(Path.GetFileNameWithoutExtension(sXmlFile));
                Query(sSql, table);
                foreach (DataColumn column in table.Columns)
                {
                    if (column.DataType == typeof(DateTime))
                    {
                        column.DateTimeMode = DataSetDateTime.Unspecified;
                    }
                }

                if (Path.GetFileName(sXslFile) == string.Empty)
                {
                    table.WriteXml(sXmlFile, XmlWriteMode.WriteSchema);
                }
                else
                {
                    XslCompiledTransform transform = new XslCompiledTransform();
                    transform.Load(sXslFile);
                    using (StringWriter writer = new StringWriter())
                    {
                        table.WriteXml(writer, XmlWriteMode.WriteSchema);
                        transform.Transform(XmlReader.Create(new StringReader(writer.ToString())), XmlWriter.Create(sXmlFile));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, sSql);
                return false;
            }
        }

        /// <summary>
        /// Runs sSql with the parameters @jahr, @institution_id, @sprache_id in the export's transaction, else on a
        /// connection of its own: fills table, or without one returns the first value.
        /// </summary>
        private object Query(string sSql, DataTable table)
        {
            using (DbConnection connection = m_dbTransaction == null ? m_dbObjectFactory.CreateConnection() : null)
            using (DbCommand command = (connection ?? m_dbTransaction.Connection).CreateCommand())
            {
                command.Transaction = m_dbTransaction;
                command.CommandText = sSql;
                AddParameter(command, "jahr", m_nExportjahr);
                AddParameter(command, "institution_id", m_nInstitutionId);
                AddParameter(command, "sprache_id", m_nSpracheId);
                if (table == null)
                {
                    return command.ExecuteScalar();
                }
                m_dbObjectFactory.CreateDataAdapter(command).Fill(table);
                return null;
            }
        }

        private static void AddParameter(DbCommand command, string sName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = sName;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
