using System;
using System.Threading.Tasks;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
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

        public bool Authenticate()
        {
            throw new NotImplementedException("UPIService.Authenticate");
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
