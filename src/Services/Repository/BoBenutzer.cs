using System;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    public static class BoBenutzer
    {
        public static Benutzer GetBenutzer(string sBenutzerBez, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoBenutzer.GetBenutzer");
        }

        public static string GetBenutzerBez(int nBenutzerNr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoBenutzer.GetBenutzerBez");
        }

        public static int GetBenutzerNr(string sBenutzerBez, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoBenutzer.GetBenutzerNr");
        }

        public static string GetBenutzerPwd(string sBenutzerBez, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoBenutzer.GetBenutzerPwd");
        }

        public static bool IsAdmin(int nBenutzerNr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoBenutzer.IsAdmin");
        }
    }
}
