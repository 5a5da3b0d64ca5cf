using System;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Administration
{
    public class AdministrationService : IAdministration
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public AdministrationService(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public static bool IsDalrivikVersion()
        {
            throw new NotImplementedException("AdministrationService.IsDalrivikVersion");
        }

        public static EVSARADatabaseType GetEvsaraDatabaseType(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("AdministrationService.GetEvsaraDatabaseType");
        }

        public bool IsAdminGroupName(string sGruppenBez)
        {
            throw new NotImplementedException("AdministrationService.IsAdminGroupName");
        }

        public bool IsAdminName(string sBenutzerBez)
        {
            throw new NotImplementedException("AdministrationService.IsAdminName");
        }

        public bool IsAdminRightName(string sRechtBez)
        {
            throw new NotImplementedException("AdministrationService.IsAdminRightName");
        }

        public bool IsReservedGroupName(string sGruppenBez)
        {
            throw new NotImplementedException("AdministrationService.IsReservedGroupName");
        }
    }
}
