// Stand-in for the autoupdate client library AutoupdateClient: EVSARAAutoupdateLib keeps the autoupdate parameters of
// the application EVSARA where the client's installer puts them, in the current user's registry under
// Software\Allador\Autoupdate\EVSARA (value AutoupdateAktiv; one subkey per update kind). Where nothing is there (no
// client installed) no parameters can be read, so no autoupdate is active.
using System;
using System.Globalization;
using AutoupdateLib;
using Microsoft.Win32;

namespace AutoupdateClient
{
    public class EVSARAAutoupdateLib
    {
        private const string c_sApplicationKey = @"Software\Allador\Autoupdate\EVSARA";
        private const string c_sDateFormat = "yyyy-MM-dd HH:mm:ss";

        public eUpdateart Updateart { get; set; }
        public bool InstallationAktiv { get; set; }
        public bool AutomatischerUpdate { get; set; }
        public bool AutomatischeInstallation { get; set; }
        public int Periodizitaet { get; set; }
        public string DownloadVersion { get; set; }
        public DateTime LetzterAutoupdate { get; set; }
        public DateTime InstallationAktivSeit { get; set; }
        public DateTime LetzterUpdate { get; set; }
        public int Status { get; set; }
        public string InstallVersion { get; set; }
        public string LastError { get; set; }

        private string m_sLastUser = string.Empty;

        private string UpdateartKey
        {
            get { return c_sApplicationKey + "\\" + (Updateart == eUpdateart.eDatenbankupdate ? "Datenbankupdate" : "Programmupdate"); }
        }

        /// <summary>
        /// Opens the client for the application; the registry is always at hand, so this succeeds.
        /// </summary>
        public bool InitApplication()
        {
            LastError = string.Empty;
            return true;
        }

        public bool IsAutoupdateAktiv()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(c_sApplicationKey))
            {
                return key != null && Convert.ToInt32(key.GetValue("AutoupdateAktiv", 0)) == 1;
            }
        }

        /// <summary>
        /// True if the autoupdate service's account (HKEY_USERS\.DEFAULT) has the application's key too.
        /// </summary>
        public bool ExistsUsersRegistryKey()
        {
            using (RegistryKey key = Registry.Users.OpenSubKey(".DEFAULT\\" + c_sApplicationKey))
            {
                return key != null;
            }
        }

        /// <summary>
        /// Reads the parameter set of Updateart; false (and LastError) when the client has none.
        /// </summary>
        public bool GetAutoupdateParameter()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(UpdateartKey))
            {
                if (key == null)
                {
                    LastError = "Keine Autoupdate-Parameter vorhanden: HKEY_CURRENT_USER\\" + UpdateartKey;
                    return false;
                }
                InstallationAktiv = Convert.ToInt32(key.GetValue("InstallationAktiv", 0)) == 1;
                AutomatischerUpdate = Convert.ToInt32(key.GetValue("AutomatischerUpdate", 0)) == 1;
                AutomatischeInstallation = Convert.ToInt32(key.GetValue("AutomatischeInstallation", 0)) == 1;
                Periodizitaet = Convert.ToInt32(key.GetValue("Periodizitaet", 0));
                DownloadVersion = Convert.ToString(key.GetValue("DownloadVersion", string.Empty));
                InstallVersion = Convert.ToString(key.GetValue("InstallVersion", string.Empty));
                LetzterAutoupdate = ReadDate(key, "LetzterAutoupdate");
                InstallationAktivSeit = ReadDate(key, "InstallationAktivSeit");
                LetzterUpdate = ReadDate(key, "LetzterUpdate");
                Status = Convert.ToInt32(key.GetValue("Status", 0));
                m_sLastUser = Convert.ToString(key.GetValue("LastUser", string.Empty));
                return true;
            }
        }

        public bool SetAutoupdateParameter()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UpdateartKey))
                {
                    key.SetValue("InstallationAktiv", InstallationAktiv ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("AutomatischerUpdate", AutomatischerUpdate ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("AutomatischeInstallation", AutomatischeInstallation ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("Periodizitaet", Periodizitaet, RegistryValueKind.DWord);
                    key.SetValue("DownloadVersion", DownloadVersion ?? string.Empty, RegistryValueKind.String);
                    key.SetValue("LetzterAutoupdate", LetzterAutoupdate.ToString(c_sDateFormat, CultureInfo.InvariantCulture), RegistryValueKind.String);
                    key.SetValue("InstallationAktivSeit", InstallationAktivSeit.ToString(c_sDateFormat, CultureInfo.InvariantCulture), RegistryValueKind.String);
                    key.SetValue("LetzterUpdate", LetzterUpdate.ToString(c_sDateFormat, CultureInfo.InvariantCulture), RegistryValueKind.String);
                }
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public string GetAutoupdateStatusDescription(int status)
        {
            switch (status)
            {
                case 0:
                    return "Kein Update ausstehend";
                case 1:
                    return "Download läuft";
                case 2:
                    return "Download abgeschlossen";
                case 3:
                    return "Installation läuft";
                case 4:
                    return "Installation abgeschlossen";
                default:
                    return status < 0 ? "Fehler" : "Unbekannter Status";
            }
        }

        /// <summary>
        /// True if the user who last ran this update kind is the current user.
        /// </summary>
        public bool IsLastUser()
        {
            return string.Equals(m_sLastUser, Environment.UserName, StringComparison.OrdinalIgnoreCase);
        }

        public bool WasLetzterAutoupdateToday()
        {
            return LetzterAutoupdate.Date == DateTime.Today;
        }

        private static DateTime ReadDate(RegistryKey key, string sValueName)
        {
            DateTime dtValue;
            return DateTime.TryParseExact(Convert.ToString(key.GetValue(sValueName, string.Empty)), c_sDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue) ? dtValue : DateTime.MinValue;
        }
    }
}
