/*
 * Reads and writes the program's registry settings; every call here passes eCurrentUser, so only
 * the current user's hive is used. Public getters build a subkey path from
 * Program.s_sUserConfigKeyName and read through ReadValue, falling back to a default when the key
 * or value is absent. ReadInt also accepts digits stored as text. Path getters prefer a stored
 * non-empty value and otherwise build a default from the data or program folder. The sedex methods
 * map one profile's three subkeys onto a SedexSettings object and back, and WriteValue creates any
 * missing subkey.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.PlausexCentral;

namespace EVSARA.UIHelpers
{
    /// <summary>
    /// The installation's and the user's settings in the registry, under Program.s_sUserConfigKeyName (K):
    /// written by the installer: K\allgemein PGM (program folder), Dalrivik; K\user Data (data folder);
    /// K\features Autoupdate, Board, SedexOption, StammdatenWebservice (1 = on; missing = off);
    /// K\stammdaten WebserviceUrl, WaitDays; K\allgemein FristInaktiveBoardEintraegeLoeschen (days).
    /// Written by the Options: K\allgemein ExpPubKey; K\user ExpFilePath, BkUpFilePath, BkUpPubKey, BkUpPriKey.
    /// Written by the program: K\user BoardAktiv, Formulare; K\stammdaten LastUpdate; the sedex profiles
    /// K\&lt;profile&gt;\common|sync|async.
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// Fixed, invariant-culture format for LastUpdate. IsStammdatenUpdateWaitTimeExpired parses
        /// with exactly this pattern, so changing it makes dates stored earlier unreadable, and
        /// they then count as no update yet.
        /// </summary>
        private const string c_sDateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Each key property is rebuilt on every read, so it follows any later change to
        /// s_sUserConfigKeyName.
        /// </summary>
        private static string KeyAllgemein
        {
            get { return Program.s_sUserConfigKeyName + "\\allgemein"; }
        }

        private static string KeyUser
        {
            get { return Program.s_sUserConfigKeyName + "\\user"; }
        }

        private static string KeyFeatures
        {
            get { return Program.s_sUserConfigKeyName + "\\features"; }
        }

        private static string KeyStammdaten
        {
            get { return Program.s_sUserConfigKeyName + "\\stammdaten"; }
        }

        /// <summary>
        /// True if the installation's values are there (program and data folder); otherwise says which are
        /// missing and returns false.
        /// </summary>
        public static bool CheckRegistry()
        {
            List<string> missingValues = new List<string>();
            // An empty value counts as missing, just like an absent one.
            if (string.IsNullOrEmpty(ReadString(RegistryScope.eCurrentUser, KeyAllgemein, "PGM", string.Empty)))
            {
                missingValues.Add(string.Format(Resources.IDS_REGISTRY_VALUE_ERROR_FMT, KeyAllgemein + "\\PGM"));
            }
            if (string.IsNullOrEmpty(ReadString(RegistryScope.eCurrentUser, KeyUser, "Data", string.Empty)))
            {
                missingValues.Add(string.Format(Resources.IDS_REGISTRY_VALUE_ERROR_FMT, KeyUser + "\\Data"));
            }

            if (missingValues.Count > 0)
            {
                // One missing value takes the singular heading and two take the plural; each
                // missing path then follows on its own line.
                string sMsg = (missingValues.Count == 1 ? Resources.IDS_REGISTRY_ERROR_SINGLE : Resources.IDS_REGISTRY_ERROR_MANY) + "\n" + string.Join("\n", missingValues);
                // The message box is shown and closed before the result is returned.
                MessageBox.Show(sMsg, Resources.IDS_ERROR_IN_REGISTRY, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return missingValues.Count == 0;
        }

        public static string ReadProgramPath()
        {
            // Gives an empty string when PGM is absent. Paths built from it then start with a
            // backslash, e.g. \Formular\deutsch.
            return ReadString(RegistryScope.eCurrentUser, KeyAllgemein, "PGM", string.Empty);
        }

        /// <summary>
        /// The autoupdate's working folder in the user's data folder.
        /// </summary>
        public static string GetCurrentUserAutoupdateDataDir()
        {
            // Without a Data value this yields just \Autoupdate.
            return ReadString(RegistryScope.eCurrentUser, KeyUser, "Data", string.Empty) + "\\Autoupdate";
        }

        public static bool IsRegistryFeatureAutoupdateEnabled()
        {
            // Only the value 1 enables the feature; 0, 2 or a missing value all give false.
            return ReadInt(RegistryScope.eCurrentUser, KeyFeatures, "Autoupdate", 0) == 1;
        }

        /// <summary>
        /// The board shows if the installation has the feature and the user has not switched it off in the options
        /// (K\user BoardAktiv). A registry that can't be read gives false and the reason in sMessage.
        /// </summary>
        public static bool IsRegistryFeatureBoardEnabled(ref string sMessage)
        {
            // Registry errors while reading, such as missing permission to open the key, end up in
            // the catch below instead of reaching the caller.
            try
            {
                // BoardAktiv defaults to 1, so a user who never changed the option sees the board
                // once the feature is installed. When Board is off, && skips reading the user
                // value.
                return ReadInt(RegistryScope.eCurrentUser, KeyFeatures, "Board", 0) == 1 && ReadInt(RegistryScope.eCurrentUser, KeyUser, "BoardAktiv", 1) == 1;
            }
            catch (Exception ex)
            {
                // sMessage is changed only on failure; on success it keeps whatever the caller
                // passed in.
                sMessage = ex.Message;
                return false;
            }
        }

        public static bool IsRegistryFeatureSedexOptionEnabled(ref string sMessage)
        {
            try
            {
                // Only 1 enables the feature; a read error gives false and fills sMessage as for
                // the board.
                return ReadInt(RegistryScope.eCurrentUser, KeyFeatures, "SedexOption", 0) == 1;
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Days after which inactive board entries may be deleted; 0 and the reason in sMessage if not set.
        /// </summary>
        public static int GetFristInaktiveBoardEintraegeLoeschen(ref string sMessage)
        {
            // The default of -1 marks the value as missing, because 0 is a valid period. Any
            // stored negative number is treated as missing too.
            int nFrist = ReadInt(RegistryScope.eCurrentUser, KeyAllgemein, "FristInaktiveBoardEintraegeLoeschen", -1);
            if (nFrist < 0)
            {
                // Unlike the feature checks, this reports a missing value and not an exception; a
                // registry exception here still reaches the caller.
                sMessage = string.Format(Resources.IDS_REGISTRY_VALUE_ERROR_FMT, KeyAllgemein + "\\FristInaktiveBoardEintraegeLoeschen");
                nFrist = 0;
            }
            return nFrist;
        }

        public static bool IsStammdatenWebserviceEnabled()
        {
            return ReadInt(RegistryScope.eCurrentUser, KeyFeatures, "StammdatenWebservice", 0) == 1;
        }

        /// <summary>
        /// True if no update was made yet, or the last one lies WaitDays or more back.
        /// </summary>
        public static bool IsStammdatenUpdateWaitTimeExpired()
        {
            DateTime dtLastUpdate;
            // A missing value, or one in any other format, fails the parse and counts as overdue.
            if (!DateTime.TryParseExact(ReadString(RegistryScope.eCurrentUser, KeyStammdaten, "LastUpdate", string.Empty), c_sDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtLastUpdate))
            {
                return true;
            }
            // With WaitDays 7, an update stored exactly seven days ago is already expired. A
            // missing WaitDays reads as 0, so any stored time that is not in the future gives
            // true.
            return dtLastUpdate.AddDays(ReadInt(RegistryScope.eCurrentUser, KeyStammdaten, "WaitDays", 0)) <= DateTime.Now;
        }

        public static string GetStammdatenWebserviceUrl()
        {
            return ReadString(RegistryScope.eCurrentUser, KeyStammdaten, "WebserviceUrl", string.Empty);
        }

        public static void UpdateStammdatenLastUpdate(DateTime dtLastUpdate)
        {
            // Written as text in c_sDateFormat so the parse above can read it back. The parse
            // compares the value with DateTime.Now, so it is taken as local time.
            WriteValue(RegistryScope.eCurrentUser, KeyStammdaten, "LastUpdate", dtLastUpdate.ToString(c_sDateFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The user's forms folder (K\user Formulare), else the installation's default.
        /// </summary>
        public static string ReadFormularePath()
        {
            string sPath = ReadString(RegistryScope.eCurrentUser, KeyUser, "Formulare", string.Empty);
            // An empty stored value counts as not set.
            return sPath == string.Empty ? ReadFormularePathDefault() : sPath;
        }

        /// <summary>
        /// PGM\Formular\deutsch, or ...\français for French.
        /// </summary>
        public static string ReadFormularePathDefault()
        {
            // The language id is compared as an int with the Französisch value; every other
            // language gets the deutsch folder.
            return ReadProgramPath() + @"\Formular\" + ((int)Program.s_SpracheId.Value == (int)SpracheIdValue.__Enum.Französisch ? "français" : "deutsch");
        }

        /// <summary>
        /// The export file (K\user ExpFilePath), else the Options' default DATA\Export\export.exp.
        /// </summary>
        public static string ReadExportFilePath()
        {
            // The default is built on every call, so Data is read even when ExpFilePath is set.
            return ReadPathOrDefault(KeyUser, "ExpFilePath", ReadString(RegistryScope.eCurrentUser, KeyUser, "Data", string.Empty) + @"\Export\export.exp");
        }

        /// <summary>
        /// The public key the export is encrypted with (K\allgemein ExpPubKey), else the Options' default PGM\Impex\Key\rsapub.key.
        /// </summary>
        public static string ReadExportPublicKeyPath()
        {
            // This key pair's public part sits under K\allgemein, so it applies to all users of
            // the installation and not per user.
            return ReadPathOrDefault(KeyAllgemein, "ExpPubKey", ReadProgramPath() + @"\Impex\Key\rsapub.key");
        }

        /// <summary>
        /// The backup file (K\user BkUpFilePath), else the Options' default DATA\Backup\evsara.bk2up.
        /// </summary>
        public static string ReadBackupFilePath()
        {
            // With no Data value the default becomes \Backup\evsara.bk2up.
            return ReadPathOrDefault(KeyUser, "BkUpFilePath", ReadString(RegistryScope.eCurrentUser, KeyUser, "Data", string.Empty) + @"\Backup\evsara.bk2up");
        }

        /// <summary>
        /// The key pair of the backup (K\user BkUpPubKey, BkUpPriKey), else the Options' defaults PGM\Impex\Key\rsabkup2pub.key
        /// and rsabkup2pri.key.
        /// </summary>
        public static string ReadBackupKeyPath(bool bPrivate)
        {
            // Only the chosen branch of the conditional runs, so just one registry value and one
            // default path are read.
            return bPrivate ? ReadPathOrDefault(KeyUser, "BkUpPriKey", ReadProgramPath() + @"\Impex\Key\rsabkup2pri.key")
                            : ReadPathOrDefault(KeyUser, "BkUpPubKey", ReadProgramPath() + @"\Impex\Key\rsabkup2pub.key");
        }

        private static string ReadPathOrDefault(string sKeyName, string sValueName, string sDefault)
        {
            // Only an exactly empty value falls back; a value of blanks is returned as the path.
            string sPath = ReadString(RegistryScope.eCurrentUser, sKeyName, sValueName, string.Empty);
            return sPath == string.Empty ? sDefault : sPath;
        }

        public static void ReadSedexSettings(string sProfileName, SedexSettings sedexSettings)
        {
            // Each profile gets its own subkey directly below the config key, with common, sync
            // and async below it.
            string sKey = Program.s_sUserConfigKeyName + "\\" + sProfileName;

            // Every missing value falls back to empty text or 0, so a profile that was never
            // written reads as inactive and empty without an error.
            sedexSettings.Common.SenderId = ReadString(RegistryScope.eCurrentUser, sKey + "\\common", "SenderId", string.Empty);
            sedexSettings.Common.MessageIdPrefix = ReadInt(RegistryScope.eCurrentUser, sKey + "\\common", "MessageIdPrefix", 0);
            sedexSettings.Common.RetryLimit = ReadInt(RegistryScope.eCurrentUser, sKey + "\\common", "RetryLimit", 0);
            sedexSettings.Common.RetryDelay = ReadInt(RegistryScope.eCurrentUser, sKey + "\\common", "RetryDelay", 0);
            // ReadUri gives null for a missing value or one that is not an absolute URI, e.g. text
            // without a scheme.
            sedexSettings.Common.MonitoringUrl = ReadUri(sKey + "\\common", "MonitoringUrl");

            // Active is stored and read as an int flag, with 0 when absent.
            sedexSettings.Sync.Active = ReadInt(RegistryScope.eCurrentUser, sKey + "\\sync", "Active", 0);
            sedexSettings.Sync.UrlBase = ReadUri(sKey + "\\sync", "UrlBase");
            sedexSettings.Sync.MessageType = ReadInt(RegistryScope.eCurrentUser, sKey + "\\sync", "MessageType", 0);
            sedexSettings.Sync.ResponseTimeout = ReadInt(RegistryScope.eCurrentUser, sKey + "\\sync", "ResponseTimeout", 0);
            sedexSettings.Sync.ResponseTimeoutTest = ReadInt(RegistryScope.eCurrentUser, sKey + "\\sync", "ResponseTimeoutTest", 0);

            sedexSettings.Async.Active = ReadInt(RegistryScope.eCurrentUser, sKey + "\\async", "Active", 0);
            sedexSettings.Async.RecipientId = ReadString(RegistryScope.eCurrentUser, sKey + "\\async", "RecipientId", string.Empty);
            sedexSettings.Async.MessageType = ReadInt(RegistryScope.eCurrentUser, sKey + "\\async", "MessageType", 0);
            sedexSettings.Async.Home = ReadString(RegistryScope.eCurrentUser, sKey + "\\async", "Home", string.Empty);
            sedexSettings.Async.Outbox = ReadString(RegistryScope.eCurrentUser, sKey + "\\async", "Outbox", string.Empty);
            sedexSettings.Async.Inbox = ReadString(RegistryScope.eCurrentUser, sKey + "\\async", "Inbox", string.Empty);
            sedexSettings.Async.Receipt = ReadString(RegistryScope.eCurrentUser, sKey + "\\async", "Receipt", string.Empty);
            sedexSettings.Async.ResponseTimeout = ReadInt(RegistryScope.eCurrentUser, sKey + "\\async", "ResponseTimeout", 0);
            sedexSettings.Async.ResponseTimeoutTest = ReadInt(RegistryScope.eCurrentUser, sKey + "\\async", "ResponseTimeoutTest", 0);
            sedexSettings.Async.ExecuteBackup = ReadInt(RegistryScope.eCurrentUser, sKey + "\\async", "ExecuteBackup", 0);
        }

        public static void WriteSedexSettings(string sProfileName, SedexSettings sedexSettings)
        {
            string sKey = Program.s_sUserConfigKeyName + "\\" + sProfileName;

            // Null strings become empty text because RegistryKey.SetValue does not accept null.
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\common", "SenderId", sedexSettings.Common.SenderId ?? string.Empty);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\common", "MessageIdPrefix", sedexSettings.Common.MessageIdPrefix);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\common", "RetryLimit", sedexSettings.Common.RetryLimit);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\common", "RetryDelay", sedexSettings.Common.RetryDelay);
            // A null Uri is written as empty text, which ReadUri turns back into null; a set Uri
            // is written through ToString.
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\common", "MonitoringUrl", sedexSettings.Common.MonitoringUrl == null ? string.Empty : sedexSettings.Common.MonitoringUrl.ToString());

            // Int members go through WriteValue as DWORD values, so ReadInt gets them back as int
            // directly.
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\sync", "Active", sedexSettings.Sync.Active);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\sync", "UrlBase", sedexSettings.Sync.UrlBase == null ? string.Empty : sedexSettings.Sync.UrlBase.ToString());
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\sync", "MessageType", sedexSettings.Sync.MessageType);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\sync", "ResponseTimeout", sedexSettings.Sync.ResponseTimeout);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\sync", "ResponseTimeoutTest", sedexSettings.Sync.ResponseTimeoutTest);

            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "Active", sedexSettings.Async.Active);
            // Each value opens and creates its subkey anew through WriteValue. A failure partway
            // leaves the earlier values already written.
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "RecipientId", sedexSettings.Async.RecipientId ?? string.Empty);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "MessageType", sedexSettings.Async.MessageType);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "Home", sedexSettings.Async.Home ?? string.Empty);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "Outbox", sedexSettings.Async.Outbox ?? string.Empty);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "Inbox", sedexSettings.Async.Inbox ?? string.Empty);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "Receipt", sedexSettings.Async.Receipt ?? string.Empty);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "ResponseTimeout", sedexSettings.Async.ResponseTimeout);
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "ResponseTimeoutTest", sedexSettings.Async.ResponseTimeoutTest);
            // Together with the read method, this covers the same fields, keys and defaults in
            // both directions.
            WriteValue(RegistryScope.eCurrentUser, sKey + "\\async", "ExecuteBackup", sedexSettings.Async.ExecuteBackup);
        }

        private static RegistryKey RootKey(RegistryScope eScope)
        {
            // Any scope other than the two named ones, eCurrentUser included, falls back to the
            // current-user hive.
            switch (eScope)
            {
                case RegistryScope.eLocalMachine:
                    return Registry.LocalMachine;
                case RegistryScope.eUsers:
                    return Registry.Users;
                default:
                    return Registry.CurrentUser;
            }
        }

        private static object ReadValue(RegistryScope eScope, string sKeyName, string sValueName)
        {
            // OpenSubKey opens the key read-only and returns null for an absent key; using
            // releases the handle once GetValue is done.
            using (RegistryKey key = RootKey(eScope).OpenSubKey(sKeyName))
            {
                // GetValue gives null for an absent value, and the callers turn that into their
                // default.
                return key == null ? null : key.GetValue(sValueName);
            }
        }

        private static string ReadString(RegistryScope eScope, string sKeyName, string sValueName, string sDefault)
        {
            object value = ReadValue(eScope, sKeyName, sValueName);
            // Convert.ToString turns a DWORD into decimal text, e.g. 30 becomes "30".
            return value == null ? sDefault : Convert.ToString(value);
        }

        private static int ReadInt(RegistryScope eScope, string sKeyName, string sValueName, int nDefault)
        {
            object value = ReadValue(eScope, sKeyName, sValueName);
            int nValue;
            // A DWORD comes back as int and is used directly. Text such as "7" is parsed to 7,
            // while "abc" or an absent value gives nDefault.
            return value is int ? (int)value : value != null && int.TryParse(Convert.ToString(value), out nValue) ? nValue : nDefault;
        }

        private static Uri ReadUri(string sKeyName, string sValueName)
        {
            Uri uri;
            // UriKind.Absolute rejects relative text, so an empty stored value yields null.
            return Uri.TryCreate(ReadString(RegistryScope.eCurrentUser, sKeyName, sValueName, string.Empty), UriKind.Absolute, out uri) ? uri : null;
        }

        private static void WriteValue(RegistryScope eScope, string sKeyName, string sValueName, object value)
        {
            // CreateSubKey opens the key for writing and creates it, with any missing parents,
            // when it does not exist.
            using (RegistryKey key = RootKey(eScope).CreateSubKey(sKeyName))
            {
                // Only a boxed int gets the DWORD kind; every other value, including long or bool,
                // is given the String kind.
                key.SetValue(sValueName, value, value is int ? RegistryValueKind.DWord : RegistryValueKind.String);
            }
        }
    }
}
