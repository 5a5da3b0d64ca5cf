using System;
using System.Xml;
using Concevis.Data.Common;

namespace EVSARA.Services.Impex.Transformation
{
    public class ImportService
    {
        private CDbObjectFactory m_dbObjectFactory;
        private string m_sUserConfigKeyName;

        public ImportService(CDbObjectFactory dbObjectFactory, string sUserConfigKeyName)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_sUserConfigKeyName = sUserConfigKeyName;
        }

        public bool Init(out XmlNodeList aktionList, string sImportFilePath)
        {
            throw new NotImplementedException("ImportService.Init");
        }

        public bool ImportFile(string sTableName, string sXmlFile, string sXslFile)
        {
            throw new NotImplementedException("ImportService.ImportFile");
        }

        public void Commit()
        {
            throw new NotImplementedException("ImportService.Commit");
        }

        public void Rollback()
        {
            throw new NotImplementedException("ImportService.Rollback");
        }
    }
}
