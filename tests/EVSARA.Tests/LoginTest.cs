using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using Xunit;

namespace EVSARA.Tests
{
    // The login as Program.DoLogin runs it: the user check (IUserProvider) and the version check (Program.CheckVersion).
    [Collection("db")]
    public class LoginTest
    {
        public LoginTest()
        {
            Program.s_dbObjectFactory = Db.Factory();
        }

        // the seeded administrator admin/admin logs in, a wrong or empty password doesn't; a password stored as
        // AESHelper text is compared decrypted
        [Fact]
        public void LoginAcceptsSeededAdministratorAndRefusesWrongPassword()
        {
            IUserProvider userProvider = new UserProvider(Program.s_dbObjectFactory);
            Assert.True(userProvider.CheckBenutzer("admin", "admin"));
            Assert.False(userProvider.CheckBenutzer("admin", "falsch"));
            Assert.False(userProvider.CheckBenutzer("admin", string.Empty));
            Assert.False(userProvider.CheckBenutzer("niemand", "admin"));

            int nBenutzerNr = BoBenutzer.GetBenutzerNr("admin", Program.s_dbObjectFactory);
            Assert.Equal(1, nBenutzerNr);
            Assert.True(new UserPermissionService(nBenutzerNr, false, Program.s_dbObjectFactory).HasPermission(Permission.IsAdmin));

            string sPwd = (string)Db.Scalar("SELECT pwd FROM benutzer WHERE benutzer_nr = 1");
            try
            {
                Db.Execute("UPDATE benutzer SET pwd = @p0 WHERE benutzer_nr = 1", AESHelper.EncryptString("Geheim-7"));
                Assert.True(userProvider.CheckBenutzer("admin", "Geheim-7"));
                Assert.False(userProvider.CheckBenutzer("admin", "admin"));
            }
            finally
            {
                Db.Execute("UPDATE benutzer SET pwd = @p0 WHERE benutzer_nr = 1", sPwd);
            }
        }

        // the seeded administrator's password is the AESHelper text of admin, as the program writes it; a password
        // stored as plain text, which the program never writes, logs no one in
        [Fact]
        public void SeededPasswordIsAesTextAndPlainTextDoesNotLogIn()
        {
            string sPwd = (string)Db.Scalar("SELECT pwd FROM benutzer WHERE benutzer_nr = 1");
            Assert.Equal(AESHelper.EncryptString("admin"), sPwd);
            try
            {
                Db.Execute("UPDATE benutzer SET pwd = 'admin' WHERE benutzer_nr = 1");
                Assert.False(new UserProvider(Program.s_dbObjectFactory).CheckBenutzer("admin", "admin"));
            }
            finally
            {
                Db.Execute("UPDATE benutzer SET pwd = @p0 WHERE benutzer_nr = 1", sPwd);
            }
        }

        // a database of another Major.Minor is refused (with the version-conflict message), one of the program's
        // Major.Minor is accepted
        [Fact]
        public void VersionCheckRefusesDatabaseOfAnotherMajorMinor()
        {
            MethodInfo checkVersion = typeof(Program).GetMethod("CheckVersion", BindingFlags.NonPublic | BindingFlags.Static);
            string sProgramVersionBefore = Program.s_sProgramVersion;
            bool bDalrivikBefore = Program.s_bIsDalrivikVersion;
            string sDbVersion = (string)Db.Scalar("SELECT option_value FROM db_option WHERE option_name = 'version'");
            Version programVersion = new Version(FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location).FileVersion);

            // the message boxes that CheckVersion shows are closed, their captions kept
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    captions.Add(form.Text);
                    form.Close();
                }
            };
            try
            {
                // under the test host the exe's own version is not the process's: take EVSARA's
                Program.s_sProgramVersion = programVersion.ToString();
                Program.s_bIsDalrivikVersion = false;
                timer.Start();

                Db.Execute("UPDATE db_option SET option_value = @p0 WHERE option_name = 'version'", new Version(programVersion.Major, programVersion.Minor + 1, 0, 0).ToString());
                Assert.False((bool)checkVersion.Invoke(null, new object[] { Program.s_dbObjectFactory }));
                Assert.Contains(Resources.IDS_VERSION_CONFLICT, captions);

                captions.Clear();
                Db.Execute("UPDATE db_option SET option_value = @p0 WHERE option_name = 'version'", new Version(programVersion.Major, programVersion.Minor, programVersion.Build + 1, 0).ToString());
                Assert.True((bool)checkVersion.Invoke(null, new object[] { Program.s_dbObjectFactory }));
                Assert.Empty(captions);
            }
            finally
            {
                timer.Dispose();
                Db.Execute("UPDATE db_option SET option_value = @p0 WHERE option_name = 'version'", sDbVersion);
                Program.s_sProgramVersion = sProgramVersionBefore;
                Program.s_bIsDalrivikVersion = bDalrivikBefore;
            }
        }
    }
}
