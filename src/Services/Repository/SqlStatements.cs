using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class SqlStatements
    {
        /// <summary>
        /// The database's version text ("3.12.0.0"), one value from db_option.
        /// </summary>
        public static string GetDbVersion()
        {
            return "SELECT option_value FROM db_option WHERE option_name = 'version'";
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
