/*
 * Drives OptionDlg's private load, save and check methods through reflection, then checks what the
 * program's readers get back from the registry. It also tests the master-data update against a
 * local web service, and the proxy setting against a local proxy listener. The constructor points
 * Program.s_sUserConfigKeyName at a test key, and Dispose restores the old name, resets the
 * language and deletes that subtree, so the user's own settings are not touched. Control and Call
 * look up private fields and methods by name, so a renamed control or method fails at run time
 * with a null reference instead of at compile time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Concevis.Windows;
using EVSARA.DbControls;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Infrastructure.Helpers;
using EVSARA.Services.Stammdaten;
using EVSARA.Services.Stammdaten.WebService;
using EVSARA.UIHelpers;
using Microsoft.Win32;
using Xunit;

namespace EVSARA.Tests
{
    // The options (OptionDlg's save methods and their readers), the master-data update and the proxy, on a registry
    // key of their own (Program.s_sUserConfigKeyName points there while a test runs).
    [Collection("db")]
    public class OptionsTest : IDisposable
    {
        /// <summary>
        /// The real key name, saved for Dispose.
        /// </summary>
        private readonly string m_sUserConfigKeyName = Program.s_sUserConfigKeyName;
        /// <summary>
        /// The whole subtree under the current user is deleted in Dispose.
        /// </summary>
        private readonly string m_sKey = @"Software\Allador\EVSARA3Test";

        public OptionsTest()
        {
            Program.s_sUserConfigKeyName = m_sKey;
            Program.s_dbObjectFactory = Db.Factory();
            // SyncService passes this connected user number to the update service.
            Program.s_dbConnectedBenutzerNr.Value = 1;
        }

        public void Dispose()
        {
            Program.s_sUserConfigKeyName = m_sUserConfigKeyName;
            Program.s_SpracheId.Value = 1;
            // With false, no exception is thrown if a test never created the key.
            Registry.CurrentUser.DeleteSubKeyTree(m_sKey, false);
        }

        // what the Benutzer, Sprache/Kantonale Auswahl and Backup-Erinnerung tabs save is what the dossier dialog,
        // the section tree, the program start, the Board topic and the backup reminder after login read
        [Fact]
        public void OptionsSavedByOptionDlgAreReadByTheirReaders()
        {
            // The Board feature is switched on first, so the save below has something to switch
            // off.
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.CurrentUser, m_sKey + @"\features", "Board", 1);
            string sMessage = string.Empty;
            Assert.True(RegistryHelper.IsRegistryFeatureBoardEnabled(ref sMessage));

            using (OptionDlg dlg = new OptionDlg())
            {
                Control<CheckBox>(dlg, "checkBoxSpeichernNachfrage").Checked = false;
                Control<CheckBox>(dlg, "checkBoxBoardAnzeigen").Checked = false;
                Call(dlg, "SaveBenutzeroptionenPage");
                // The reader's default is 1, so reading 0 shows that the save wrote the value.
                Assert.Equal(0, CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, m_sKey + @"\allgemein", "DossierSpeichernNachfrage", 1));
                Assert.False(RegistryHelper.IsRegistryFeatureBoardEnabled(ref sMessage));

                // Loading the page first fills the combo boxes with the entries that are selected
                // next.
                Call(dlg, "LoadKantonaleAuswahlPage");
                Control<ComboBox>(dlg, "comboBoxSprache").SelectedItem = Resources.IDS_FRANZOESISCH;
                Control<ComboBox>(dlg, "comboBoxKantonaleAuswahl").SelectedItem = Resources.IDS_KANTONALE_AUSWAHL_ZH;
                Call(dlg, "SaveKantonaleAuswahlPage");
                Assert.Equal(Resources.IDS_KANTONALE_AUSWAHL_ZH, CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, m_sKey + @"\user", "KantonaleAuswahl", "Standard"));
                Program.LoadUserSettings();
                // After the French language is saved, LoadUserSettings reads back language id 2.
                Assert.Equal(2, (int)Program.s_SpracheId.Value);

                // due when the last backup plus the interval has come (MainForm.DoBackupReminder)
                Func<bool> backupReminderDue = () => EVSARARegistryService.GetBackupReminderOption(m_sKey + @"\user") == 1
                    && EVSARARegistryService.GetLastUpdateDate(m_sKey + @"\user").Value.AddDays(EVSARARegistryService.GetBackupReminderInterval(m_sKey + @"\user").Value) <= DateTime.Today;
                Control<CheckBox>(dlg, "checkBoxBackupErinnerung").Checked = true;
                Control<CDbNumericTextBox>(dlg, "textBoxBackupErinnerungTage").Text = "7";
                Control<TextBox>(dlg, "textBoxLetztesBackupDatum").Text = DateTime.Today.AddDays(-7).ToString("dd.MM.yyyy");
                Call(dlg, "SaveBackupErinnerungPage");
                Assert.True(backupReminderDue());
                Control<TextBox>(dlg, "textBoxLetztesBackupDatum").Text = DateTime.Today.AddDays(-6).ToString("dd.MM.yyyy");
                Call(dlg, "SaveBackupErinnerungPage");
                Assert.False(backupReminderDue());
                Control<TextBox>(dlg, "textBoxLetztesBackupDatum").Text = DateTime.Today.AddDays(-30).ToString("dd.MM.yyyy");
                // With the reminder switched off, even a last backup 30 days ago is not due.
                Control<CheckBox>(dlg, "checkBoxBackupErinnerung").Checked = false;
                Call(dlg, "SaveBackupErinnerungPage");
                Assert.False(backupReminderDue());
            }
        }

        // a forms folder that does not exist is listed in OptionFehlerhaftePfadeDlg (Manuell: back to the options),
        // existing files and folders are not; Initialwerte puts that folder back to its default and keeps the others
        [Fact]
        public void CheckPathValuesReportsBadPath()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "evsara-options-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            try
            {
                string sKey = Path.Combine(sFolder, "rsapub.key");
                // Each path check needs a file that exists, so one key file with content serves
                // all three key text boxes.
                File.WriteAllText(sKey, "key");
                using (OptionDlg dlg = new OptionDlg())
                {
                    foreach (string sName in new[] { "textBoxPublicKeyExport", "textBoxPublicKeyBackup", "textBoxPrivateKeyBackup" })
                    {
                        Control<TextBox>(dlg, sName).Text = sKey;
                    }
                    Control<TextBox>(dlg, "textBoxSpeichernUnterExport").Text = Path.Combine(sFolder, "export.exp");
                    Control<TextBox>(dlg, "textBoxSpeichernUnterBackup").Text = Path.Combine(sFolder, "evsara.bk2up");
                    Control<TextBox>(dlg, "textBoxFormularPfad").Text = sFolder;
                    // Every path exists, so no dialog is shown.
                    Assert.Equal(ErrorContinueAction.NoError, Call(dlg, "CheckPathValues"));

                    string sMissing = Path.Combine(sFolder, "Formular");
                    Control<TextBox>(dlg, "textBoxFormularPfad").Text = sMissing;
                    string[] saListed = null;
                    // CheckPathValues shows the error dialog modally; this timer ticks inside that
                    // modal loop, reads the listed paths and clicks Manuell.
                    Timer timer = new Timer { Interval = 200 };
                    timer.Tick += (sender, e) =>
                    {
                        OptionFehlerhaftePfadeDlg errorDlg = Application.OpenForms.OfType<OptionFehlerhaftePfadeDlg>().FirstOrDefault();
                        if (errorDlg != null)
                        {
                            // The timer is stopped before the click, so it can't act on the dialog
                            // a second time.
                            timer.Stop();
                            saListed = ((IList)Control<ListBox>(errorDlg, "listBoxError").DataSource).Cast<string>().ToArray();
                            Control<Button>(errorDlg, "buttonManuell").PerformClick();
                        }
                    };
                    timer.Start();
                    Assert.Equal(ErrorContinueAction.ChangeValues, Call(dlg, "CheckPathValues"));
                    // Only the missing forms folder is listed, together with the name of the tab
                    // it belongs to.
                    string sListed = Assert.Single(saListed);
                    Assert.Contains(sMissing, sListed);
                    Assert.Contains(Control<TabPage>(dlg, "tabPageDrucken").Text, sListed);

                    // Only the bad folder goes back to its default; the key and export paths keep
                    // what was typed in.
                    Call(dlg, "RestoreWrongPathsAndFiles");
                    Assert.EndsWith(@"\Formular\deutsch", Control<TextBox>(dlg, "textBoxFormularPfad").Text);
                    Assert.Equal(sKey, Control<TextBox>(dlg, "textBoxPublicKeyExport").Text);
                    Assert.Equal(Path.Combine(sFolder, "export.exp"), Control<TextBox>(dlg, "textBoxSpeichernUnterExport").Text);
                }
            }
            finally
            {
                Directory.Delete(sFolder, true);
            }
        }

        // the master-data update after login (Stammdatenaktualisierung) takes a municipality's name from the web
        // service's data file, stores the data's stand in the database and the date of the update in the registry
        // (the wait time runs again), and closes itself; the service then says the data are up to date
        [Fact]
        public void StammdatenUpdateTakesMunicipalityFromWebServiceAndStoresDate()
        {
            // The expected name is read from the same file the local service delivers, so the test
            // follows that data file.
            string sDataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stammdaten.xml");
            XElement stammdaten = XElement.Load(sDataFile);
            string sName = (string)stammdaten.Descendants("Zeile").First(z => (string)z.Attribute("gemeinde_id") == "230").Attribute("name");
            // FreePort picks the port the service listens on.
            string sUrl = "http://localhost:" + FreePort() + "/EVSARAStammdaten/";
            HttpListener service = StammdatenWebServiceStandIn.StammdatenWebService.Start(sUrl, sDataFile);
            // The current stand is kept, or null if the row is missing; the finally block inserts
            // it again only in the first case.
            object stand = Db.Scalar("SELECT option_value FROM db_option WHERE option_name = 'stammdaten_stand'");
            try
            {
                // The municipality is renamed and the stand deleted, so the update has data to
                // change and a stand to write.
                Db.Execute("UPDATE gemeinde SET name = @p0 WHERE gemeinde_id = 230", "Winterthur (alt)");
                Db.Execute("DELETE FROM db_option WHERE option_name = 'stammdaten_stand'");
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.CurrentUser, m_sKey + @"\stammdaten", "WebserviceUrl", sUrl);
                CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.CurrentUser, m_sKey + @"\stammdaten", "WaitDays", 7);
                // The wait time has to be expired under the test key, or the update would not be
                // offered.
                Assert.True(RegistryHelper.IsStammdatenUpdateWaitTimeExpired());

                using (Stammdatenaktualisierung dlg = new Stammdatenaktualisierung())
                {
                    Assert.Equal(eStammdatenSyncServiceCanUpdateResult.NoError, dlg.CanSynchronize);
                    dlg.ShowDialog();
                    // Once the dialog has run, the service finds the database at the file's stand.
                    Assert.Equal(eStammdatenSyncServiceCanUpdateResult.UpToDate, dlg.CanSynchronize);
                }
                Assert.Equal(sName, Db.Scalar("SELECT name FROM gemeinde WHERE gemeinde_id = 230"));
                Assert.Equal((string)stammdaten.Attribute("Stand"), Db.Scalar("SELECT option_value FROM db_option WHERE option_name = 'stammdaten_stand'"));
                // Right after the update the stored date starts the 7-day wait again.
                Assert.False(RegistryHelper.IsStammdatenUpdateWaitTimeExpired());
            }
            finally
            {
                service.Stop();
                // The seeded name is written back, and the stand row that the update created is
                // removed.
                Db.Execute("UPDATE gemeinde SET name = 'Winterthur' WHERE gemeinde_id = 230");
                Db.Execute("DELETE FROM db_option WHERE option_name = 'stammdaten_stand'");
                if (stand != null)
                {
                    Db.Execute("INSERT INTO db_option (option_name, option_value) VALUES ('stammdaten_stand', @p0)", stand);
                }
            }
        }

        // through the proxy of the options the master-data service is reached; with a wrong port the request is
        // refused and the update reports the error
        [Fact]
        public void WrongProxyPortIsRefused()
        {
            string sDataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stammdaten.xml");
            int nServicePort = FreePort();
            HttpListener service = StammdatenWebServiceStandIn.StammdatenWebService.Start("http://localhost:" + nServicePort + "/EVSARAStammdaten/", sDataFile);
            // Port 0 lets the system choose a port, which is read back from LocalEndpoint.
            TcpListener proxy = ProxyStandIn.ProxyServer.Start(0);
            try
            {
                // a name under .localhost, which no proxy bypasses
                string sUrl = "http://stammdaten.localhost:" + nServicePort + "/EVSARAStammdaten/";
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.CurrentUser, m_sKey + @"\user", "ProxyUrl", "localhost");
                string sError;

                CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.CurrentUser, m_sKey + @"\user", "ProxyPort", ((IPEndPoint)proxy.LocalEndpoint).Port);
                // Through the working proxy the service is reached, whatever it then answers.
                Assert.NotEqual(eStammdatenSyncServiceCanUpdateResult.Error, SyncService(sUrl).CanSynchronizeStammdaten(out sError));

                // A port that FreePort has just released has no listener, so the proxy connection
                // is refused and the error text names the service URL.
                CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.CurrentUser, m_sKey + @"\user", "ProxyPort", FreePort());
                Assert.Equal(eStammdatenSyncServiceCanUpdateResult.Error, SyncService(sUrl).CanSynchronizeStammdaten(out sError));
                Assert.Contains(sUrl, sError);
            }
            finally
            {
                proxy.Stop();
                service.Stop();
            }
        }

        private static StammdatenSyncServiceWebService SyncService(string sUrl)
        {
            IWebProxy proxy = null;
            string sProxyAddress = null;
            // The proxy is built from the ProxyUrl and ProxyPort registry values of the test key.
            Assert.True(ProxyHelper.GetProxySettings(ref proxy, ref sProxyAddress));
            return new StammdatenSyncServiceWebService(Program.s_dbObjectFactory, Program.s_dbConnectedBenutzerNr, proxy, new BackgroundWorker(), sUrl);
        }

        private static int FreePort()
        {
            // A loopback listener is bound to port 0 and stopped again; the port is then free,
            // although another process could take it before it is used.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return nPort;
        }

        private static T Control<T>(Form form, string sName)
        {
            // The designer fields are private instance fields of the form, looked up by name.
            return (T)form.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static object Call(Form form, string sMethod)
        {
            // Calls a private parameterless method and returns its result, or null for a void
            // method.
            return form.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }
    }
}
