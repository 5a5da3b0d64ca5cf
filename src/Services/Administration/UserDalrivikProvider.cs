using System;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Administration
{
    public class UserDalrivikProvider : IUserProvider
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public UserDalrivikProvider(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public bool CheckBenutzer(string sBenutzer, string sPasswort)
        {
            throw new NotImplementedException("UserDalrivikProvider.CheckBenutzer");
        }
    }
}
