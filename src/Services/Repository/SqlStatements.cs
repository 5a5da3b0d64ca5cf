using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class SqlStatements
    {
        public static string GetDbVersion()
        {
            throw new NotImplementedException("SqlStatements.GetDbVersion");
        }

        public static string GetGEDURLSelectStatement()
        {
            throw new NotImplementedException("SqlStatements.GetGEDURLSelectStatement");
        }

        public static string GetPlz2SelectCommand(string sPlz, int? nErhebungsjahr, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("SqlStatements.GetPlz2SelectCommand");
        }

        public static string GetPlzSelectCommand(string sPlz, int? nErhebungsjahr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("SqlStatements.GetPlzSelectCommand");
        }

        public static string GetVersicherungsnummerValidateCommand(CDbObjectFactory dbObjectFactory, string sVersicherungsnummer)
        {
            throw new NotImplementedException("SqlStatements.GetVersicherungsnummerValidateCommand");
        }
    }
}
