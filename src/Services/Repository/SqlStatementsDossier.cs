using System;

namespace EVSARA.Services.Repository
{
    public static class SqlStatementsDossier
    {
        public static string DeleteShDossier(int nShDossierId)
        {
            throw new NotImplementedException("SqlStatementsDossier.DeleteShDossier");
        }

        public static string DeleteShDossier(int nShDossierId, int nVersion)
        {
            throw new NotImplementedException("SqlStatementsDossier.DeleteShDossier");
        }
    }
}
