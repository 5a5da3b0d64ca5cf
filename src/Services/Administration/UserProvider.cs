using System;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Administration
{
    public class UserProvider : IUserProvider
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public UserProvider(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public bool CheckBenutzer(string sBenutzer, string sPasswort)
        {
            throw new NotImplementedException("UserProvider.CheckBenutzer");
        }
    }
}
