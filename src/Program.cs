/*
 * Starts the desktop application and keeps process-wide state in static fields that other classes
 * read directly, such as the database factory, the logged-in user number and permissions, the
 * language and the version strings. Main adds a trace listener, loads per-user settings, applies
 * the UI culture, prepares the database test descriptors and then runs MainForm until it closes.
 * DoLogin shows the login dialog repeatedly, checks the versions with CheckVersion and a stuck
 * autoupdate with CheckAutoupdateInstallation, and on success fills s_dbConnectedBenutzerNr and
 * s_UserPermissions. Static field initializers run in textual order when the class is first used,
 * so the edition flag and the registry-based id are fixed at startup.
 */
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.ApplicationWaitCursor;
using Concevis.Windows.Forms.Diagnostics;
using EVSARA.Forms;
using EVSARA.Forms.Interfaces;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Interfaces;
using EVSARA.UIHelpers;
using EVSARA.Services.Repository;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EVSARA
{
    static class Program
    {
        /// <summary>
        /// Registry path under the current user: LoadUserSettings and SaveUserSettings append the
        /// "Options" and "user" subkeys, and the Sozialleistungstraeger id uses the "allgemein"
        /// subkey.
        /// </summary>
        public static string s_sUserConfigKeyName = @"Software\Allador\EVSARA3";
        public static string s_sUserConfigTableName = "db_option";

        public static string s_sCommandLineNoVersionCheck = "-NoVersionCheck";

        public static string[] s_saStartCommandArguments;
        public static CDbObjectFactory s_dbObjectFactory;

        /// <summary>
        /// Filled by DoLogin after a successful credential check. IsAdmin and the permission
        /// service read it as an int.
        /// </summary>
        public static CDbValueInt32 s_dbConnectedBenutzerNr = (CDbValueInt32)CDbValueFactory.CreateDbValue("benutzer_nr", typeof(Int32), true);
        public static string s_sApplicationRoleNameTemplate = "ro_evsara%";
        public static string s_sApplicationUserRoleName = "ro_evsara_user";
        public static string s_sApplicationAdminRoleName = "ro_evsara_admin";
        public static IPermission s_UserPermissions;

        public static RenderStyle s_RenderStyle = RenderStyle.MicrosoftOfficeSystem;

        /// <summary>
        /// Language id with a default of 1. LoadUserSettings overwrites it, and SetLanguage maps 1,
        /// 2 and 3 to de, fr and it.
        /// </summary>
        public static CDbValueInt32 s_SpracheId = (CDbValueInt32)CDbValueFactory.CreateDbValue("sprache_id", typeof(System.Int32), false, 1);

        public static string s_sReportFolder = string.Empty;
        public static string s_sTemplateFolder = string.Empty;
        /// <summary>
        /// The same 5000 is the fallback in LoadUserSettings when no MaxLines value is stored.
        /// </summary>
        public static int s_nMaxLines = 5000;

        public static string s_Password = "PASSWORD_PLACEHOLDER";

        public static MainForm s_MainForm = null;

        private static DbTest s_dbTest = null;

        /// <summary>
        /// Generated once per process start, so two instances under the same machine and account
        /// still get different values. s_LockingUser is the machine name and the user name joined
        /// by a backslash.
        /// </summary>
        public static Guid s_LockingGuid = Guid.NewGuid();
        public static string s_LockingUser = Environment.MachineName + "\\" + Environment.UserName;

        /// <summary>
        /// CheckVersion parses this file version with System.Version, so it needs two to four
        /// numeric parts. StartAutoupdate passes it as an argument.
        /// </summary>
        public static string s_sProgramVersion = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
        /// <summary>
        /// Empty until CheckVersion reads it from the database. StartAutoupdate does nothing while
        /// it is empty.
        /// </summary>
        public static string s_sDatabaseVersion = string.Empty;

        public static string s_sFFSVersion = "[EVSARA] " + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;

        public static SedexProfileManager s_SedexProfile;

        /// <summary>
        /// Initializers run in declaration order, so s_sUserConfigKeyName is already set here. If
        /// this line were moved above it, the path would start with only the "\allgemein" subkey.
        /// </summary>
        public static int s_nSozialleistungstraegerId = EVSARARegistryService.GetValue(s_sUserConfigKeyName + "\\allgemein", "SozialleistungstraegerId", 0); //statisch kann dieser Wert nur beim Programmstart gesetzt werden - wenn mehrere EVSARA Programme mit unterschiedliche Sozialleistungstraegern auf einer Datenbank gleichzeitig laufen, kann er bei Bedarf nachgesetzt werden

        /// <summary>
        /// Evaluated once at type initialization. It selects the login dialog in GetLoginDlgType,
        /// the user provider in DoLogin and the database type that CheckVersion expects.
        /// </summary>
        public static bool s_bIsDalrivikVersion = AdministrationService.IsDalrivikVersion();

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Registered before every other step so that trace output from later startup steps
                // has a listener.
                CDbFormsTraceListener listener = new CDbFormsTraceListener();
                listener.EmailSmtp = "support@statistics.example";
                Trace.Listeners.Add(listener);

                // Environment.GetCommandLineArgs includes the executable path as element 0.
                s_saStartCommandArguments = Environment.GetCommandLineArgs();

                // SetLanguage reads s_SpracheId, which LoadUserSettings fills, so this order must
                // stay. Both run before any form is created, so resources load in the chosen
                // culture.
                LoadUserSettings();
                SetLanguage();

                // e.g. dbTest for EVSARA PreVersion db analizing
                InitDbTest();

                // Zeitkonstante auf 500 ms erhöhen => vermeidet Flackern:
                ApplicationWaitCursor.Cursor = Cursors.WaitCursor;
                ApplicationWaitCursor.Delay = new TimeSpan(0, 0, 0, 0, 500);

                // Both calls must come before the first window is created, because Windows Forms
                // throws if SetCompatibleTextRenderingDefault runs after that.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // 1753-01-01 is the lowest value of SQL Server's datetime type, which is the only
                // provider DoLogin registers with the dialog.
                CDbValueDateTime.StaticMinValue = new DateTime(1753, 1, 1);

                CDbTextBox.StaticSelectTextOnEnter = true;
                CDbDateControl.StaticSelectTextOnEnter = true;

                s_MainForm = new MainForm();
                // Blocks until MainForm closes. Exceptions thrown from startup or out of
                // Application.Run are caught below and traced, and then Main returns.
                Application.Run(s_MainForm);
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Falls back to empty folders, 5000 lines and language 1 when nothing is stored. The
        /// language comes from the "user" subkey and the rest from "Options".
        /// </summary>
        public static void LoadUserSettings()
        {
            s_sReportFolder = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "Options", "ReportFolder", string.Empty);
            s_sTemplateFolder = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "Options", "TemplateFolder", string.Empty);
            s_nMaxLines = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "Options", "MaxLines", 5000);
            s_SpracheId.Value = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "user", "Language", 1);
        }

        /// <summary>
        /// Writes back the folder and line settings only. This method does not store s_SpracheId.
        /// </summary>
        public static void SaveUserSettings()
        {
            CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "Options", "ReportFolder", s_sReportFolder);
            CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "Options", "TemplateFolder", s_sTemplateFolder);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.CurrentUser, s_sUserConfigKeyName + "\\" + "Options", "MaxLines", s_nMaxLines);
        }

        /// <summary>
        /// Persists an id only when none was configured at startup (value 0), taking the highest id
        /// from the database; a result of 999999 is not written. The static field itself is not
        /// updated, so the stored id takes effect on the next start.
        /// </summary>
        public static void SaveSozialleistungstraegerId()
        {
            if (s_nSozialleistungstraegerId == 0)
            {
                int i = BoSozialleistungstraeger.GetMaxSozialleistungstraegerId(s_dbObjectFactory);
                //Hier ist etwas schief gegangen, da kein Sozialleistungstraeger angelegt werden konnte
                if (i != 999999)
                {
                    EVSARARegistryService.SetValue(s_sUserConfigKeyName + "\\allgemein", "SozialleistungstraegerId", i);
                }
            }
        }

        /// <summary>
        /// Returns true only after a successful login. It returns false when the registry check
        /// fails, the user cancels, or CheckAutoupdateInstallation reports a problem.
        /// s_dbObjectFactory must be usable once the dialog returns OK, because the version check
        /// and the user lookup both use it.
        /// </summary>
        public static bool DoLogin()
        {
            bool bRetVal = false;

            // The same instance is later cast to Form for ShowDialog. Every type that
            // GetLoginDlgType returns must therefore be both a Form and an ILoginDialogSettings.
            ILoginDialogSettings loginDlg = GetLoginDlgType<ILoginDialogSettings>();
            loginDlg.Caption = Resources.IDS_APP_NAME;
            loginDlg.UserConfigKeyName = s_sUserConfigKeyName;
            loginDlg.DbTest = s_dbTest;
            loginDlg.AddAppSupportedProviderClass(CDbObjectFactory.DataProviderClass.MicrosoftSQLServer);

            // If this check fails, the dialog is never shown and the method returns false.
            if (RegistryHelper.CheckRegistry())
            {
                // Every result except Cancel repeats the dialog. A failed version check or wrong
                // credentials lead back to the prompt, which is why CheckVersion and the login
                // failure show their own message boxes.
                while (bRetVal == false)
                {
                    DialogResult drRetVal = ((Form)loginDlg).ShowDialog(s_MainForm);
                    if (drRetVal == DialogResult.Cancel)
                    {
                        break;
                    }

                    if (drRetVal == DialogResult.OK && CheckVersion(s_dbObjectFactory))
                    {
                        // A stuck autoupdate ends the whole login attempt instead of prompting
                        // again.
                        if (!CheckAutoupdateInstallation())
                        {
                            break;
                        }

                        IUserProvider userProvider;
                        if (s_bIsDalrivikVersion)
                        {
                            userProvider = new UserDalrivikProvider(s_dbObjectFactory);
                        }
                        else
                        {
                            userProvider = new UserProvider(s_dbObjectFactory);
                        }
                        bool bCheckUser = userProvider.CheckBenutzer(loginDlg.Username, loginDlg.Password);
                        if (bCheckUser)
                        {
                            // The user number is stored before the permission service is built,
                            // because that service takes it as its first argument. Setting bRetVal
                            // ends the loop.
                            s_dbConnectedBenutzerNr.Value = BoBenutzer.GetBenutzerNr(loginDlg.Username, s_dbObjectFactory);
                            s_UserPermissions = new EVSARA.Services.Administration.UserPermissionService((int)s_dbConnectedBenutzerNr.Value, s_bIsDalrivikVersion, s_dbObjectFactory);
                            bRetVal = true;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resources.IDS_EVSARA_LOGIN_FAILED), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Ids outside 1 to 3 leave the thread's UI culture unchanged, but the id is still passed
        /// to CDbListView.
        /// </summary>
        public static void SetLanguage()
        {
            switch ((int)s_SpracheId.Value)
            {
                case 1:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
                    break;
                case 2:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                    break;
                case 3:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it");
                    break;
            }
            CDbListView.SpracheId = (int)s_SpracheId.Value;
        }

        /// <summary>
        /// Returns false while s_dbObjectFactory is null. Otherwise it asks BoBenutzer about the
        /// user number that DoLogin stored.
        /// </summary>
        public static bool IsAdmin()
        {
            bool retVal = false;
            if (s_dbObjectFactory != null)
            {
                retVal = BoBenutzer.IsAdmin((int)Program.s_dbConnectedBenutzerNr.Value, s_dbObjectFactory);
            }
            return retVal;
        }

        /// <summary>
        /// Creates the edition's login dialog and converts it to T through dynamic, so the
        /// conversion is checked only at run time. A T that the dialog does not implement throws a
        /// runtime binder exception.
        /// </summary>
        public static T GetLoginDlgType<T>()
        {
            if(s_bIsDalrivikVersion)
            {
                dynamic jurаDlg = new LoginDalrivikDlg();
                return jurаDlg;
            }
            else
            {
                dynamic dlg = new LoginDlg();
                return dlg;
            }
        }

        public static void StartAutoupdate()
        {
            // An empty database version means CheckVersion has not read one, so nothing is
            // started.
            if (s_sDatabaseVersion != string.Empty)
            {
                if (RegistryHelper.IsRegistryFeatureAutoupdateEnabled())
                {
                    string sProgram = RegistryHelper.ReadProgramPath() + "\\Autoupdate\\EVSARA.AutoupdateConsole.exe";
                    string sParameter = "\"EVSARA\" \"" + s_sProgramVersion + "\" \"" + s_sDatabaseVersion + "\" \"" + s_sFFSVersion + "\"";

                    Process processStartAutoupdate = new Process();
                    ProcessStartInfo processStartInfoAutoupdate = new ProcessStartInfo(sProgram, sParameter);
                    processStartInfoAutoupdate.WorkingDirectory = RegistryHelper.GetCurrentUserAutoupdateDataDir();
                    processStartInfoAutoupdate.CreateNoWindow = true;
                    processStartInfoAutoupdate.WindowStyle = ProcessWindowStyle.Hidden;
                    processStartInfoAutoupdate.UseShellExecute = true;
                    processStartAutoupdate.StartInfo = processStartInfoAutoupdate;

                    try
                    {
                        processStartAutoupdate.Start();
                    }
                    catch (Exception ex)
                    {
                        // Start failures are shown with the full path and arguments and are not
                        // rethrown.
                        MessageBox.Show("File: " + sProgram + "\nParameter: " + sParameter + "\nFehler:\n" + ex.ToString(), "CheckAutoupdate");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when no message was built. The program and database states are checked
        /// independently: if both have a problem, both boxes appear and the database text replaces
        /// the program text in sMsg. Even after a successful reset the message is not empty, so the
        /// current login attempt still stops.
        /// </summary>
        private static bool CheckAutoupdateInstallation()
        {
            string sMsg = string.Empty;

            if (AutoupdateHelper.IsAutoupdateInstalledCorrectly())
            {
                if (AutoupdateHelper.IsProgramAutoupdateInProcess())
                {
                    // The message resources name this threshold in hours.
                    if (AutoupdateHelper.IsProgramInstallationAktivSeitMehrAls(4))
                    {
                        sMsg = Resources.IDS_AUTOUPDATE_PROGRAM_AUTOUPDATE_MORE_THAN_4_HOURS_ERROR;

                        // A reset happens only for the last user and only when the helper reports
                        // the update as ready. Every other case adds explanatory text and changes
                        // nothing.
                        if (AutoupdateHelper.IsProgramLastUser())
                        {
                            if (AutoupdateHelper.IsProgramAutoupdateReady())
                            {
                                sMsg += "\n" + Resources.IDS_AUTOUPDATE_AUTOUPDATE_MORE_THAN_4_HOURS_CORRECTION;

                                AutoupdateHelper.ResetProgramAutoupdate();
                            }
                            else
                            {
                                sMsg += "\n" + Resources.IDS_AUTOUPDATE_PROGRAM_AUTOUPDATE_MORE_THAN_4_HOURS_NO_CORRECTION;
                            }
                        }
                        else
                        {
                            sMsg += "\n" + Resources.IDS_AUTOUPDATE_PROGRAM_AUTOUPDATE_MORE_THAN_4_HOURS_OTHER_USER_ACTIV;
                        }
                    }
                    else
                    {
                        sMsg = Resources.IDS_AUTOUPDATE_PROGRAM_AUTOUPDATE_ERROR;
                    }

                    MessageBox.Show(sMsg, Resources.IDS_APP_NAME);
                }

                // Reuses the same pattern as the program branch for the database state.
                if (AutoupdateHelper.IsDatabaseAutoupdateInProcess())
                {
                    if (AutoupdateHelper.IsDatabaseInstallationAktivSeitMehrAls(4))
                    {
                        sMsg = Resources.IDS_AUTOUPDATE_DATABASE_AUTOUPDATE_MORE_THAN_4_HOURS_ERROR;

                        if (AutoupdateHelper.IsDatabaseLastUser())
                        {
                            if (AutoupdateHelper.IsDatabaseAutoupdateReady())
                            {
                                sMsg += "\n" + Resources.IDS_AUTOUPDATE_AUTOUPDATE_MORE_THAN_4_HOURS_CORRECTION;

                                AutoupdateHelper.ResetDatabaseAutoupdate();
                            }
                            else
                            {
                                sMsg += "\n" + Resources.IDS_AUTOUPDATE_DATABASE_AUTOUPDATE_MORE_THAN_4_HOURS_NO_CORRECTION;
                            }
                        }
                        else
                        {
                            sMsg += "\n" + Resources.IDS_AUTOUPDATE_DATABASE_AUTOUPDATE_MORE_THAN_4_HOURS_OTHER_USER_ACTIV;
                        }
                    }
                    else
                    {
                        sMsg = Resources.IDS_AUTOUPDATE_DATABASE_AUTOUPDATE_ERROR;
                    }

                    MessageBox.Show(sMsg, Resources.IDS_APP_NAME);
                }
            }

            return (sMsg == string.Empty);
        }

        /// <summary>
        /// Registers pairs of table name and key column. DoLogin hands this object to the login
        /// dialog, so this must run before DoLogin.
        /// </summary>
        private static void InitDbTest()
        {
            s_dbTest = new DbTest();
            s_dbTest.AddTableDescriptor(new TableDescriptor(@"db_option", @"option_name"));
            s_dbTest.AddTableDescriptor(new TableDescriptor(@"sh_dossier", @"sh_dossier_id"));
            s_dbTest.AddTableDescriptor(new TableDescriptor(@"str_datenkatalog", @"feldNr"));
        }

        /// <returns>true if version is ok. else otherwise.</returns>
        private static bool CheckVersion(CDbObjectFactory dbObjectFactory)
        {
            bool bRetVal = false;

            // The value is written into s_sDatabaseVersion by reference, so StartAutoupdate and
            // the error dialog see the same text.
            CDbHelper.ExecuteScalar(dbObjectFactory, SqlStatements.GetDbVersion(), ref s_sDatabaseVersion);
            //Darüber wird die Versionsnummer im Fehlerfall (exception-dialog) angezeigt.
            CDbFormsErrorDlg.DatabaseVersion = s_sDatabaseVersion;
            // An empty result refuses the login.
            if (s_sDatabaseVersion == string.Empty)
            {
                MessageBox.Show(string.Format(Resources.IDS_DATABASE_VERSION_UNKNOWN), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // new Version throws for text that is not two to four numeric parts, and that
                // exception leaves DoLogin.
                Version dbVersion = new Version(s_sDatabaseVersion);
                Version programVersion = new Version(s_sProgramVersion);
                Version dbCompareVersion = new Version(dbVersion.Major, dbVersion.Minor, 0, 0);
                Version programCompareVersion = new Version(programVersion.Major, programVersion.Minor, 0, 0);

                if (dbCompareVersion.CompareTo(programCompareVersion) == 0)
                {
                    // The database edition must match the program edition from
                    // s_bIsDalrivikVersion. Any other pairing shows TypenKonfliktDlg and fails.
                    bool bTypenKonflikt = true;
                    EVSARADatabaseType dbType = AdministrationService.GetEvsaraDatabaseType(s_dbObjectFactory);
                    if (s_bIsDalrivikVersion)
                    {
                        if (dbType == EVSARADatabaseType.Dalrivik)
                        {
                            bTypenKonflikt = false;
                        }
                    }
                    else
                    {
                        if (dbType == EVSARADatabaseType.Sozial)
                        {
                            bTypenKonflikt = false;
                        }
                    }
                    if (bTypenKonflikt)
                    {
                        TypenKonfliktDlg typenKonfliktDlg = new TypenKonfliktDlg(s_bIsDalrivikVersion, dbType);
                        typenKonfliktDlg.ShowDialog();
                    }
                    bRetVal = !bTypenKonflikt;
                }
                else
                {
                    string sMsg;
                    if (dbVersion.CompareTo(programVersion) < 0)
                    {
                        sMsg = String.Format(Resources.IDS_VERSION_CONFLICT_INSTALL_DATABASE, s_sProgramVersion, s_sDatabaseVersion);
                    }
                    else
                    {
                        sMsg = String.Format(Resources.IDS_VERSION_CONFLICT_INSTALL_PROGRAM, s_sDatabaseVersion, s_sProgramVersion);
                    }
                    MessageBox.Show(sMsg, Resources.IDS_VERSION_CONFLICT, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            return bRetVal;
        }

        private static bool CheckBenutzer(CDbObjectFactory dbObjectFactory, string sUser, string sPassword)
        {
            bool bRetVal = false;

            string sPasswortEncrypted = BoBenutzer.GetBenutzerPwd(sUser, s_dbObjectFactory);
            string sPasswortDecrypted = string.Empty;
            try
            {
                sPasswortDecrypted = Services.Utils.AESHelper.DecryptString(sPasswortEncrypted);
                if (sPasswortDecrypted == sPassword && !string.IsNullOrEmpty(sPassword))
                {
                    bRetVal = true;
                }
                else
                {
                    MessageBox.Show(string.Format(Resources.IDS_EVSARA_LOGIN_FAILED), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception e)
            {
                if (sPasswortEncrypted == sPassword && !string.IsNullOrEmpty(sPassword))
                {
                    bRetVal = true;
                }
                else
                {
                    CTrace.TraceException(e.StackTrace, e.Message, string.Empty);
                }
            }

            return bRetVal;
        }

    }
}
