using System;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Services.Administration
{
    /// <summary>
    /// Checks a login against the user table: benutzer.pwd holds AESHelper text; a value that does not decrypt and an
    /// empty password never log in.
    /// </summary>
    public class UserProvider : IUserProvider
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public UserProvider(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public bool CheckBenutzer(string sBenutzer, string sPasswort)
        {
            return CheckPasswort(BoBenutzer.GetBenutzerPwd(sBenutzer, m_dbObjectFactory), sPasswort);
        }

        internal static bool CheckPasswort(string sPasswortStored, string sPasswort)
        {
            bool bRetVal = false;

            if (!string.IsNullOrEmpty(sPasswort) && sPasswortStored != null)
            {
                try
                {
                    bRetVal = AESHelper.DecryptString(sPasswortStored) == sPasswort;
                }
                catch (Exception e)
                {
                    CTrace.TraceException(e.StackTrace, e.Message, string.Empty);
                }
            }

            return bRetVal;
        }
    }
}
