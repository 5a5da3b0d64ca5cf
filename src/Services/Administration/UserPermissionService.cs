using System;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Administration
{
    public class UserPermissionService : IPermission
    {
        private readonly int m_nBenutzerNr;
        private readonly bool m_bIsDalrivikVersion;
        private readonly CDbObjectFactory m_dbObjectFactory;

        public UserPermissionService(int nBenutzerNr, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            m_nBenutzerNr = nBenutzerNr;
            m_bIsDalrivikVersion = bIsDalrivikVersion;
            m_dbObjectFactory = dbObjectFactory;
        }

        public bool HasPermission(Permission permission)
        {
            throw new NotImplementedException("UserPermissionService.HasPermission");
        }
    }
}
