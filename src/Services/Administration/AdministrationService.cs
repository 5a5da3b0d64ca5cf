using System;
using Concevis.Data.Common;
using Concevis.Windows;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Administration
{
    public class AdministrationService : IAdministration
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public AdministrationService(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        /// <summary>
        /// The installation decides the variant: the installer writes Dalrivik = 1 beside the program path
        /// (Software\Allador\EVSARA3\allgemein); without it the installation is the normal (Sozial) one.
        /// </summary>
        public static bool IsDalrivikVersion()
        {
            return CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.CurrentUser, Program.s_sUserConfigKeyName + "\\allgemein", "Dalrivik", 0) == 1;
        }

        /// <summary>
        /// The database's type from db_option (database_type = Sozial or Dalrivik); a missing or unknown value gives
        /// neither type (0), which every program variant refuses.
        /// </summary>
        public static EVSARADatabaseType GetEvsaraDatabaseType(CDbObjectFactory dbObjectFactory)
        {
            EVSARADatabaseType eDbType = 0;
            string sDbType = string.Empty;
            if (CDbHelper.ExecuteScalar(dbObjectFactory, "SELECT option_value FROM db_option WHERE option_name = 'database_type'", ref sDbType))
            {
                EVSARADatabaseType eParsed;
                if (Enum.TryParse(sDbType.Trim(), true, out eParsed) && Enum.IsDefined(typeof(EVSARADatabaseType), eParsed))
                {
                    eDbType = eParsed;
                }
            }
            return eDbType;
        }

        public bool IsAdminGroupName(string sGruppenBez)
        {
            throw new NotImplementedException("AdministrationService.IsAdminGroupName");
        }

        public bool IsAdminName(string sBenutzerBez)
        {
            throw new NotImplementedException("AdministrationService.IsAdminName");
        }

        public bool IsAdminRightName(string sRechtBez)
        {
            throw new NotImplementedException("AdministrationService.IsAdminRightName");
        }

        public bool IsReservedGroupName(string sGruppenBez)
        {
            throw new NotImplementedException("AdministrationService.IsReservedGroupName");
        }
    }
}
