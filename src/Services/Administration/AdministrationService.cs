using System;
using Concevis.Data.Common;
using Concevis.Windows;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Administration
{
    public class AdministrationService : IAdministration
    {
        private const string c_sAdminName = "admin";
        private const string c_sAdminGroupName = "Administratoren";
        private const string c_sUserGroupName = "Benutzer";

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

        /// <summary>
        /// The group that holds the administrators; it keeps the administrator right and can't be deleted.
        /// </summary>
        public bool IsAdminGroupName(string sGruppenBez)
        {
            return sGruppenBez == c_sAdminGroupName;
        }

        /// <summary>
        /// The first administrator, who keeps the administrator group and can't be deleted.
        /// </summary>
        public bool IsAdminName(string sBenutzerBez)
        {
            return sBenutzerBez == c_sAdminName;
        }

        /// <summary>
        /// The label of the administrator right (Permission.IsAdmin) in any language.
        /// </summary>
        public bool IsAdminRightName(string sRechtBez)
        {
            return DbCommandHelper.Scalar(m_dbObjectFactory, null, "SELECT 1 FROM recht_bez WHERE recht_id = @p0 AND bezeichnung = @p1", (int)Permission.IsAdmin, sRechtBez) != null;
        }

        /// <summary>
        /// The groups that the installation brings: the administrators and the users.
        /// </summary>
        public bool IsReservedGroupName(string sGruppenBez)
        {
            return IsAdminGroupName(sGruppenBez) || sGruppenBez == c_sUserGroupName;
        }
    }
}
