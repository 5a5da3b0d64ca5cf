using System;
using System.Threading.Tasks;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Windows;
using EVSARA.Services.Interfaces;
using EVSARA.Services.PlausexCentral;
using UPIQuery;

namespace EVSARA.Services.UPI
{
    public class UPIService : IUpi
    {
        private string m_sRegKey;
        private CDbObjectFactory m_dbObjectFactory;
        private SedexSettings m_sedexSettings;

        public UPIService(string sRegKey, CDbObjectFactory dbObjectFactory, SedexSettings sedexSettings)
        {
            m_sRegKey = sRegKey;
            m_dbObjectFactory = dbObjectFactory;
            m_sedexSettings = sedexSettings;
        }

        public bool IsAuthenticated { get; set; }

        // with the credentials stored in the options (UpiBenutzer, UpiPasswort encrypted); none stored: not authenticated
        public bool Authenticate()
        {
            string sUser = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.ConfigProgram, m_sRegKey, "UpiBenutzer");
            string sPassword = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.ConfigProgram, m_sRegKey, "UpiPasswort");
            IsAuthenticated = !string.IsNullOrEmpty(sUser) && !string.IsNullOrEmpty(sPassword) && Authenticate(sUser, sPassword);
            return IsAuthenticated;
        }

        public bool Authenticate(string sUser, string sEncryptedPassword)
        {
            throw new NotImplementedException("UPIService.Authenticate");
        }

        public Task<ISearchPersonResult> SearchPersons(CEntityBase entity, CDbValueInt32 spracheId, int? nJahr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("UPIService.SearchPersons");
        }

        public Task<UPIInfoPerson> GetInfoPerson(string sVersichertennummer, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("UPIService.GetInfoPerson");
        }
    }
}
