using System;
using System.Globalization;
using Concevis.Windows;

namespace EVSARA.Services.Infrastructure
{
    /// <summary>
    /// Values of the current user's registry (HKEY_CURRENT_USER\sKeyName), as CConfigurationManager keeps them.
    /// The backup reminder is one text value BackupReminder = "enabled,days,last backup date (dd.MM.yyyy)".
    /// </summary>
    public static class EVSARARegistryService
    {
        private const string c_sBackupReminder = "BackupReminder";
        private const string c_sBackupReminderDateFormat = "dd.MM.yyyy";

        /// <summary>
        /// The reminder interval in days; null if no reminder is stored or it can't be read.
        /// </summary>
        public static int? GetBackupReminderInterval(string sKeyName)
        {
            return GetBackupReminderInt(sKeyName, 1);
        }

        /// <summary>
        /// The reminder on/off setting (EnumOptBackupReminder); null if no reminder is stored or it can't be read.
        /// </summary>
        public static int? GetBackupReminderOption(string sKeyName)
        {
            return GetBackupReminderInt(sKeyName, 0);
        }

        /// <summary>
        /// The date of the last backup; null if no reminder is stored or it can't be read.
        /// </summary>
        public static DateTime? GetLastUpdateDate(string sKeyName)
        {
            string[] saParts = GetBackupReminderParts(sKeyName);
            DateTime dtLastUpdate;
            if (saParts != null && DateTime.TryParseExact(saParts[2].Trim(), c_sBackupReminderDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtLastUpdate))
            {
                return dtLastUpdate;
            }
            return null;
        }

        /// <summary>
        /// Stores the date of the last backup; the reminder's setting and interval stay (none stored: off, 0 days).
        /// </summary>
        public static void SetLastUpdateDate(string sKeyName, DateTime dtLastUpdate)
        {
            string[] saParts = GetBackupReminderParts(sKeyName) ?? new[] { "0", "0", string.Empty };
            saParts[2] = dtLastUpdate.ToString(c_sBackupReminderDateFormat, CultureInfo.InvariantCulture);
            SetValue(sKeyName, c_sBackupReminder, string.Join(",", saParts));
        }

        public static string GetValue(string sKeyName, string sValueName)
        {
            return CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.CurrentUser, sKeyName, sValueName, string.Empty);
        }

        public static int GetValue(string sKeyName, string sValueName, int nDefault)
        {
            return CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.CurrentUser, sKeyName, sValueName, nDefault);
        }

        /// <summary>
        /// The user's data folder, which the installer writes as Data under Software\Allador\EVSARA3\user.
        /// </summary>
        public static string ReadDataPath()
        {
            return GetValue(Program.s_sUserConfigKeyName + "\\user", "Data");
        }

        /// <summary>
        /// Whole numbers are stored as DWORD, everything else as text.
        /// </summary>
        public static void SetValue(string sKeyName, string sValueName, object value)
        {
            if (value is int)
            {
                CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.CurrentUser, sKeyName, sValueName, (int)value);
            }
            else
            {
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.CurrentUser, sKeyName, sValueName, Convert.ToString(value));
            }
        }

        private static int? GetBackupReminderInt(string sKeyName, int nIndex)
        {
            string[] saParts = GetBackupReminderParts(sKeyName);
            int nValue;
            if (saParts != null && int.TryParse(saParts[nIndex].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
            {
                return nValue;
            }
            return null;
        }

        private static string[] GetBackupReminderParts(string sKeyName)
        {
            string[] saParts = GetValue(sKeyName, c_sBackupReminder).Split(',');
            return saParts.Length == 3 ? saParts : null;
        }
    }
}
