using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using Concevis.Data.Common;

namespace EVSARA.Services.Impex.Transformation
{
    public class ExportService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private DbTransaction m_dbTransaction;
        private string m_sUserConfigKeyName;
        private eExportTyp m_exportTyp;
        private int m_nExportjahr;
        private int m_nInstitutionId;
        private string m_sFFSVersion;
        private int m_nSpracheId;

        public ExportService(CDbObjectFactory dbObjectFactory, string sUserConfigKeyName, eExportTyp exportTyp, int nSpracheId)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_sUserConfigKeyName = sUserConfigKeyName;
            m_exportTyp = exportTyp;
            m_nSpracheId = nSpracheId;
        }

        public ExportService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sUserConfigKeyName, eExportTyp exportTyp,
            int nExportjahr, int nInstitutionId, string sFFSVersion, int nSpracheId)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_dbTransaction = dbTransaction;
            m_sUserConfigKeyName = sUserConfigKeyName;
            m_exportTyp = exportTyp;
            m_nExportjahr = nExportjahr;
            m_nInstitutionId = nInstitutionId;
            m_sFFSVersion = sFFSVersion;
            m_nSpracheId = nSpracheId;
        }

        public string ExportPath { get; set; }

        public string SpecificationPath { get; set; }

        public string BackupPath { get; set; }

        public string GeneratedExportFileName { get; set; }

        public List<Extension> Extensions { get; set; }

        public bool Init(out XmlNodeList aktionList, string sExportFilePath)
        {
            throw new NotImplementedException("ExportService.Init");
        }

        public bool Export(string sXmlFile, string sXslFile, string sSql)
        {
            throw new NotImplementedException("ExportService.Export");
        }

        public bool Backup(string sXmlFile, string sXslFile, string sSql)
        {
            throw new NotImplementedException("ExportService.Backup");
        }

        public void AddToZip(string sFile)
        {
            throw new NotImplementedException("ExportService.AddToZip");
        }

        public void DoFinish()
        {
            throw new NotImplementedException("ExportService.DoFinish");
        }
    }
}
