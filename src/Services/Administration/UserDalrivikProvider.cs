using System;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Administration
{
    /// <summary>
    /// The login check of the Dalrivik variant: its users are in the same user table with the same password rule.
    /// </summary>
    public class UserDalrivikProvider : IUserProvider
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public UserDalrivikProvider(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public bool CheckBenutzer(string sBenutzer, string sPasswort)
        {
            return UserProvider.CheckPasswort(BoBenutzer.GetBenutzerPwd(sBenutzer, m_dbObjectFactory), sPasswort);
        }
    }
}
