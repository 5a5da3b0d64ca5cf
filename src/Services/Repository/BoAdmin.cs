using System;
using System.Collections;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoAdmin
    {
        public static ArrayList GetBenutzer(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdmin.GetBenutzer");
        }

        public static ArrayList GetGroups(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdmin.GetGroups");
        }

        public static ArrayList GetGroupsByUser(int nBenutzerNr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdmin.GetGroupsByUser");
        }

        public static ArrayList GetRights(int nSpracheId, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdmin.GetRights");
        }

        public static ArrayList GetRightsByGroup(int nGruppenNr, int nSpracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdmin.GetRightsByGroup");
        }

        public static ArrayList GetUsersByGroup(int nGruppenNr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdmin.GetUsersByGroup");
        }
    }
}
