/*
 * Lets the user view and change the program's options on tabbed pages. The constructor reads the
 * stored values into a string-keyed dictionary, the Load methods copy them into the controls, and
 * the Save methods write the controls back to the cache and the configuration store. Load fills
 * every page except the autoupdate page, which is read from the autoupdate library only when its
 * tab is selected. OK and Apply first check the file and folder paths and let the user keep or
 * reset bad ones; then they save every page, and proxy or sedex failures keep the dialog open. The
 * sedex tab queries adapter and web-service status through a tester whose callbacks post back to
 * the UI thread, and its test and start/stop buttons run asynchronously.
 */
#region Using Directives

using AutoupdateClient;
using AutoupdateLib;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows;
using Concevis.Windows.Controls;
using EVSARA.DbControls;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Export;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Infrastructure.Helpers;
using EVSARA.Services.Interfaces;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Repository;
using EVSARA.Services.UPI;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Concevis.Windows.CConfigurationManager.Scope;
using Application = System.Windows.Forms.Application;
using Assembly = System.Reflection.Assembly;

#endregion

namespace EVSARA.Forms
{
    public partial class OptionDlg : Form
    {
        /// <summary>
        /// Subkey for general settings. It holds PGM, Action, ExpPubKey and
        /// DossierSpeichernNachfrage; every other option read or written here uses the user subkey
        /// below.
        /// </summary>
        private string m_sRegKeyAllgemein = $"{Program.s_sUserConfigKeyName}\\allgemein";
        /// <summary>
        /// Subkey for the remaining options: data folder, export path, backup keys and path, form
        /// path, language, regional choice, backup reminder, UPI, board and proxy values.
        /// </summary>
        private string m_sRegKeyUser = $"{Program.s_sUserConfigKeyName}\\user";
        /// <summary>
        /// Default backup reminder in the three-part "flag,days,date" form that
        /// LoadBackupErinnerungPage parses and SaveBackupErinnerungPage rebuilds. Its first part
        /// "1" ticks the reminder, the second sets the day count to 0, and the third is copied
        /// unchanged as the last-backup text.
        /// </summary>
        private string m_sDefaultBackupReminder = "1,0,01.01.1901";
        /// <summary>
        /// Tab the dialog opens on. OptionDlg_Load casts it straight to a tab index, so the enum
        /// values must follow the order in which the designer adds the tab pages.
        /// </summary>
        private StartRegister  m_eStartRegister;
        /// <summary>
        /// Set only after the user confirms a forced autoupdate and the parameters were saved. It
        /// is exposed through ForceAutoupdate so the code that showed the dialog can read it after
        /// closing.
        /// </summary>
        private bool m_bForceAutoupdate = false;
        /// <summary>
        /// Cache of option values keyed by their configuration names. The values have mixed types:
        /// int for Action, Language, DossierSpeichernNachfrage, BoardAktiv and ProxyPort, bool for
        /// ProxySmartCard, and string otherwise. Load and Save methods cast them directly, so
        /// storing a value with another type makes those casts throw.
        /// </summary>
        private Dictionary<string, object> m_dicOptionValues = new Dictionary<string, object>();
        /// <summary>
        /// Maps a field code to a label text. It is loaded in the constructor for the current
        /// language and applied to each label whose Tag holds that code.
        /// </summary>
        private Dictionary<int, string> m_dictOptionSedexBez;
        /// <summary>
        /// Set by OnFormClosed. Status callbacks that arrive after closing then stop posting UI
        /// updates to the form.
        /// </summary>
        private bool m_bFormClosed = false;

        // Value is true if Sedex adapter program is running
        private bool m_bSedexAdapterOnline = false;

        // Value is true if Sedex webservice is running
        private bool m_bSedexWebServiceOnline = false;

        /// <summary>
        /// Created on first use by UpdateSedexServiceStatus and reused for later status queries
        /// from the same dialog.
        /// </summary>
        private SedexSettingsTester m_sedexSettingsTester;
        public bool ForceAutoupdate { get => m_bForceAutoupdate; }

        /// <summary>
        /// Must be set before the dialog is shown. OptionDlg_Load reads it once, after all pages
        /// are filled.
        /// </summary>
        public StartRegister SelectTab
        {
            get { return m_eStartRegister; }
            set { m_eStartRegister = value; }
        }

        public OptionDlg()
        {
            // Must run first, because every following line touches controls that
            // InitializeComponent creates.
            InitializeComponent();

            textBoxBackupErinnerungTage.AllowSeparator = false;

            // PGM and Data are base folders. The reset buttons and RestoreWrongPathsAndFiles
            // append fixed subpaths to them, e.g. PGM plus "\Impex\Key\rsapub.key" for the export
            // public key.
            m_dicOptionValues.Add("PGM", Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyAllgemein, "PGM"));
            m_dicOptionValues.Add("Data", Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "Data"));
            // Most options are first added with a placeholder and then overwritten through the
            // indexer. Add throws on a repeated key, while the indexer inserts or replaces; the
            // proxy keys further down are stored through the indexer alone.
            m_dicOptionValues.Add("Action", 0);
            m_dicOptionValues.Add("ExpPubKey", string.Empty);
            m_dicOptionValues.Add("ExpFilePath", string.Empty);
            // Action selects the export mode. LoadExportPage treats any value except 1 as e-mail,
            // so a missing entry, read as 0, ticks the e-mail box.
            m_dicOptionValues["Action"] = Concevis.Windows.CConfigurationManager.ReadConfigInt(ConfigProgram, m_sRegKeyAllgemein, "Action", 0);
            m_dicOptionValues["ExpPubKey"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyAllgemein, "ExpPubKey");
            m_dicOptionValues["ExpFilePath"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "ExpFilePath");

            m_dicOptionValues.Add("BkUpPubKey", string.Empty);
            m_dicOptionValues.Add("BkUpPriKey", string.Empty);
            m_dicOptionValues.Add("BkUpFilePath", string.Empty);
            m_dicOptionValues["BkUpPubKey"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "BkUpPubKey");
            m_dicOptionValues["BkUpPriKey"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "BkUpPriKey");
            m_dicOptionValues["BkUpFilePath"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "BkUpFilePath");

            m_dicOptionValues.Add("Formulare", string.Empty);

            m_dicOptionValues.Add("Language", string.Empty);
            // Language is stored as the numeric language id and defaults to German.
            // LoadKantonaleAuswahlPage subtracts one from it to get the list index.
            m_dicOptionValues["Language"] = Concevis.Windows.CConfigurationManager.ReadConfigInt(ConfigProgram, m_sRegKeyUser, "Language", (int)SpracheIdValue.__Enum.Deutsch);

            m_dicOptionValues.Add("KantonaleAuswahl", string.Empty);
            // The regional choice is stored as the displayed item text, not as an index. It is
            // later matched against the combo box items by string equality.
            m_dicOptionValues["KantonaleAuswahl"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "KantonaleAuswahl", "Standard");

            m_dicOptionValues.Add("BackUpReminder", string.Empty);
            // Kept as one comma-joined string. When no entry exists, the three-part default above
            // is used.
            m_dicOptionValues["BackupReminder"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "BackupReminder", m_sDefaultBackupReminder);

            m_dicOptionValues.Add("UpiBenutzer", string.Empty);
            m_dicOptionValues.Add("UpiPasswort", string.Empty);

            m_dicOptionValues["UpiBenutzer"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "UpiBenutzer");
            // The UPI password stays encrypted in the store and in this cache. LoadUPIPage
            // decrypts it only for display.
            m_dicOptionValues["UpiPasswort"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "UpiPasswort");

            m_dicOptionValues.Add("DossierSpeichernNachfrage", 1);
            // Stored as 1 or 0 and defaults to 1, so the save confirmation stays on unless the
            // user turns it off.
            m_dicOptionValues["DossierSpeichernNachfrage"] = Concevis.Windows.CConfigurationManager.ReadConfigInt(ConfigProgram, m_sRegKeyAllgemein, "DossierSpeichernNachfrage", 1);

            m_dicOptionValues.Add("BoardAktiv", 0);
            // The placeholder is 0 but the read default is 1, so a missing entry shows the board
            // check box ticked.
            m_dicOptionValues["BoardAktiv"] = Concevis.Windows.CConfigurationManager.ReadConfigInt(ConfigProgram, m_sRegKeyUser, "BoardAktiv", 1);

            // LoadAutoupdatePage checks the same feature flag again whenever the tab is selected.
            // When the flag is off, it shows a message instead of reading parameters.
            if (!RegistryHelper.IsRegistryFeatureAutoupdateEnabled())
            {
                tabPageAutoupdate.Enabled = false;
            }

            //Sedex
            InitSedexTab();

            // Proxy
            m_dicOptionValues["ProxyBenutzer"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "ProxyBenutzer");
            m_dicOptionValues["ProxyPasswort"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "ProxyPasswort");
            // The store holds 1 or 0, but the cache holds a bool. Any stored number other than 1
            // becomes false.
            m_dicOptionValues["ProxySmartCard"] = Concevis.Windows.CConfigurationManager.ReadConfigInt(ConfigProgram, m_sRegKeyUser, "ProxySmartCard", 0) == 1;
            m_dicOptionValues["ProxyUrl"] = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "ProxyUrl");
            // Defaults to 8080 when missing. SaveProxyPage falls back to the same port when the
            // text box holds no valid number.
            m_dicOptionValues["ProxyPort"] = Concevis.Windows.CConfigurationManager.ReadConfigInt(ConfigProgram, m_sRegKeyUser, "ProxyPort", 8080);
        }

        #region Seiten laden und speichern 

        /// <summary>
        /// Shows the e-mail address from the database in a read-only box. An Action other than 1
        /// ticks e-mail and disables the save path. The tick can raise
        /// checkBoxEmail_CheckedChanged, which sets the same Enabled state and re-stores Action as
        /// 0.
        /// </summary>
        private void LoadExportPage()
        {
            textBoxEmail.Text = BoFachstelle.GetEmailFachstelle(Program.s_dbObjectFactory);
            textBoxPublicKeyExport.Text = (string)m_dicOptionValues["ExpPubKey"];
            textBoxSpeichernUnterExport.Text = (string)m_dicOptionValues["ExpFilePath"];
            if ((int)m_dicOptionValues["Action"] != 1)
            {
                checkBoxEmail.Checked = true;
                textBoxSpeichernUnterExport.Enabled = false;
            }
            else
            {
                checkBoxEmail.Checked = false;
            }
        }

        /// <summary>
        /// Shows the cached backup key and target paths unchanged. They are checked only on save,
        /// in CheckPathValues.
        /// </summary>
        private void LoadBackupPage()
        {
            textBoxPublicKeyBackup.Text = (string)m_dicOptionValues["BkUpPubKey"];
            textBoxPrivateKeyBackup.Text = (string)m_dicOptionValues["BkUpPriKey"];
            textBoxSpeichernUnterBackup.Text = (string)m_dicOptionValues["BkUpFilePath"];
        }

        private void LoadFormularPage()
        {
            // "Formulare\deutsch", "Formulare\français"

            string sFormularPath = string.Empty;
            // An empty stored path falls back to PGM plus "\Formular\", followed by "français"
            // when the program language is French and "deutsch" otherwise. For example, PGM
            // "C:\App" with German gives "C:\App\Formular\deutsch".
            sFormularPath = Concevis.Windows.CConfigurationManager.ReadConfigString(ConfigProgram, m_sRegKeyUser, "Formulare");
            if (sFormularPath == string.Empty)
            {
                sFormularPath = m_dicOptionValues["PGM"] + @"\Formular\";
                sFormularPath += (int)Program.s_SpracheId.Value == (int)SpracheIdValue.__Enum.Französisch ? "français" : "deutsch";
            }
            m_dicOptionValues["Formulare"] = sFormularPath;

            textBoxFormularPfad.Text = (string)m_dicOptionValues["Formulare"];

            // Writes the resolved path straight back, so a computed default is stored even if the
            // dialog is later cancelled.
            SaveFormularPage();
        }

        private void LoadKantonaleAuswahlPage()
        {
            // In the Dalrivik version both lists contain a single fixed item, so the stored language
            // and regional selection are not applied.
            if (AdministrationService.IsDalrivikVersion())
            {
                comboBoxSprache.Items.Add(Resources.IDS_FRANZOESISCH);
                comboBoxSprache.SelectedIndex = 0;

                comboBoxKantonaleAuswahl.Items.Add(Resources.IDS_KANTONALE_AUSWAHL_DALRIVIK);
                comboBoxKantonaleAuswahl.SelectedIndex = 0;
            }
            else
            {
                comboBoxSprache.Items.Add(Resources.IDS_DEUTSCH);
                comboBoxSprache.Items.Add(Resources.IDS_FRANZOESISCH);
                // Treats the stored id minus one as the item index: id 1 selects German (added
                // first) and id 2 French. Id 0 gives -1 and leaves nothing selected. An id above 2
                // is outside the two items, and the SelectedIndex setter throws
                // ArgumentOutOfRangeException.
                comboBoxSprache.SelectedIndex = ((int)m_dicOptionValues["Language"]) - 1;

                comboBoxKantonaleAuswahl.Items.Add(Resources.IDS_KANTONALE_AUSWAHL_STANDARD);
                comboBoxKantonaleAuswahl.Items.Add(Resources.IDS_KANTONALE_AUSWAHL_ZH);
                // If the stored text matches no item, nothing is selected.
                // SaveKantonaleAuswahlPage would then store an empty string.
                comboBoxKantonaleAuswahl.SelectedItem = (string)m_dicOptionValues["KantonaleAuswahl"];
            }
        }

        private void LoadBackupErinnerungPage()
        {
            // The default string splits into three parts: "1" ticks the box, "0" becomes the day
            // count, and the third part is copied as the date text. A stored string with any other
            // number of parts leaves the page as the designer set it.
            var spliteValues = ((string)m_dicOptionValues["BackupReminder"]).Split(',');
            if (spliteValues.Count() == 3)
            {
                checkBoxBackupErinnerung.Checked = spliteValues[0] == "1";
                try
                {
                    // A day count that is not a whole number is dropped by the empty catch,
                    // leaving the day box as it was. The flag and the date are still applied.
                    int x = Convert.ToInt32(spliteValues[1]);
                    textBoxBackupErinnerungTage.Text = x.ToString();
                }
                catch
                {
                }
                textBoxLetztesBackupDatum.Text = spliteValues[2];
            }
        }

        /// <summary>
        /// Runs on every selection of the autoupdate tab, so the message or the library
        /// initialisation repeats each time the user returns to the tab.
        /// </summary>
        private void LoadAutoupdatePage()
        {
            if (!RegistryHelper.IsRegistryFeatureAutoupdateEnabled())
            {
                MessageBox.Show(Resources.IDS_AUTOUPDATE_OPTIONEN_DEAKTIVIERT, Resources.IDS_APP_NAME);
                return;
            }
            InitAutoupdate();
        }

        private void LoadUPIPage()
        {
            textBoxUPIUser.Text = (string)m_dicOptionValues["UpiBenutzer"];
            var password = (string)m_dicOptionValues["UpiPasswort"];
            // Only a non-empty stored value is decrypted. An empty one leaves the password box
            // blank.
            if (password.Length > 0)
            {
                var dePassword = AESHelper.DecryptString(password);
                textBoxUPIPasswort.Text = dePassword;
            }
        }

        /// <summary>
        /// Both options are stored as 1 or 0. Any other stored number shows the box unticked.
        /// </summary>
        private void LoadBenutzeroptionenPage()
        {
            checkBoxSpeichernNachfrage.Checked = ((int)m_dicOptionValues["DossierSpeichernNachfrage"])== 1;
            checkBoxBoardAnzeigen.Checked = ((int)m_dicOptionValues["BoardAktiv"]) == 1;
        }

        #region Proxy Einstellungen

        /// <summary>
        /// Reverses SaveProxyPage. The password is decrypted for display only when one is stored,
        /// and the cached int port is shown as text.
        /// </summary>
        private void LoadProxyPage()
        {
            // ProxyBenutzer
            textBoxProxyUser.Text = (string)m_dicOptionValues["ProxyBenutzer"];

            // ProxyPasswort
            var password = (string)m_dicOptionValues["ProxyPasswort"];
            if (password.Length > 0)
            {
                textBoxProxyPassword.Text = AESHelper.DecryptString(password);
            }

            // ProxySmartCard
            checkBoxProxySmartCard.Checked = (bool)m_dicOptionValues["ProxySmartCard"];

            // ProxyUrl
            textBoxProxyUrl.Text = (string)m_dicOptionValues["ProxyUrl"];

            // ProxyPort
            textBoxProxyPort.Text = ((int)m_dicOptionValues["ProxyPort"]).ToString();
        }

        #endregion Proxy Einstellungen

        /// <summary>
        /// Reads the parameters whenever the library initialises. The save and force buttons are
        /// enabled only when autoupdate is active and the users registry key exists. In every other
        /// case the message of the first failing check is shown and both buttons are disabled.
        /// </summary>
        private void InitAutoupdate()
        {
            // Buttons for autoupdate default setting = disabled
            bool bAutoupdateParamAvailable = false;
            string sErrMsg = string.Empty;

            // Init Autoupdate
            EVSARAAutoupdateLib objEVSARAAutoupdateLib = new EVSARAAutoupdateLib();
            if (objEVSARAAutoupdateLib.InitApplication())
            {
                DoParameterAuslesen(objEVSARAAutoupdateLib);

                if (objEVSARAAutoupdateLib.IsAutoupdateAktiv())
                {
                    if (objEVSARAAutoupdateLib.ExistsUsersRegistryKey())
                    {
                        bAutoupdateParamAvailable = true;
                    }
                    else
                    {
                        sErrMsg = Resources.IDS_AUTOUPDATE_HKEY_USERS_NICHT_VORHANDEN;
                    }
                }
                else
                {
                    sErrMsg = Resources.IDS_AUTOUPDATE_AUTOUPDATE_AKTIV_NICHT_1;
                }
            }
            else
            {
                // When initialisation itself fails, the library's last error becomes the message.
                sErrMsg = objEVSARAAutoupdateLib.LastError;
            }

            if (!bAutoupdateParamAvailable)
            {
                MessageBox.Show(sErrMsg, Resources.IDS_APP_NAME);
            }
            buttonParameterSpeichern.Enabled = bAutoupdateParamAvailable;
            buttonAutoupdateForcieren.Enabled = bAutoupdateParamAvailable;
        }

        /// <summary>
        /// Fills the sedex tab from the default profile held by Program, the same object that
        /// StoreSedexSettings later updates in place. Numbers and URIs are shown through ToString,
        /// and folders as their stored text.
        /// </summary>
        private void LoadSedexPage()
        {
            SedexSettings settings = Program.s_SedexProfile.DefaultSedexProfile;

            // Common
            textBoxSedexCommonSenderId.Text = settings.Common.SenderId.ToString();
            textBoxSedexCommonMessageIdPrefix.Text = settings.Common.MessageIdPrefix.ToString();
            textBoxSedexCommonRetryLimit.Text = settings.Common.RetryLimit.ToString();
            textBoxSedexCommonRetryDelay.Text = settings.Common.RetryDelay.ToString();
            textBoxSedexCommonMonitoringUrl.Text = settings.Common.MonitoringUrl.ToString();

            // Synchron
            checkBoxSedexSyncActive.Checked = settings.Sync.Active == 1;
            textBoxSedexSyncUrlBase.Text = settings.Sync.UrlBase.ToString();
            textBoxSedexSyncMessageType.Text = settings.Sync.MessageType.ToString();
            textBoxSedexSyncResponseTimeout.Text = settings.Sync.ResponseTimeout.ToString();
            textBoxSedexSyncTimeoutTest.Text = settings.Sync.ResponseTimeoutTest.ToString();

            // Asynchron
            checkBoxSedexAsyncActive.Checked = settings.Async.Active == 1;
            textBoxSedexAsyncRecipientId.Text = settings.Async.RecipientId.ToString();
            textBoxSedexAsyncMessageType.Text = settings.Async.MessageType.ToString();
            textBoxSedexAsyncHome.Text = settings.Async.Home;
            textBoxSedexAsyncOutbox.Text = settings.Async.Outbox;
            textBoxSedexAsyncInbox.Text = settings.Async.Inbox;
            textBoxSedexAsyncReceipt.Text = settings.Async.Receipt;
            textBoxSedexAsyncResponseTimeout.Text = settings.Async.ResponseTimeout.ToString();
            // A stored async test timeout of 0 is shown as 180. The field therefore never starts
            // empty, and its text always parses in ValidateSedexAsyncSettingsTest.
            textBoxSedexAsyncTimeoutTest.Text = settings.Async.ResponseTimeoutTest == 0 ? "180" : settings.Async.ResponseTimeoutTest.ToString();
            checkBoxSedexAsyncBackupExecute.Checked = settings.Async.ExecuteBackup == 1;
        }

        /// <summary>
        /// Runs from the constructor, before Load, so every tagged label already carries its
        /// database text when the page is first shown.
        /// </summary>
        private void InitSedexTab()
        {
            // Hole die Bezeichnungen für die Sedex Einstellungen
            SedexRepository repo = new SedexRepository(Program.s_dbObjectFactory);
            // Label texts are chosen by the current program language id.
            m_dictOptionSedexBez = repo.GetSedexOptionBez((int)Program.s_SpracheId.Value);

            // Setze die Beschriftungen
            SetSedexLabelText(tabPageSedex.Controls);
        }

        /// <summary>
        /// Walks the whole control tree below the given collection and recurses into every control,
        /// so labels inside group boxes and panels are reached. A label is renamed only when its
        /// Tag parses as an integer and that code is in the dictionary. For example,
        /// labelAsyncInbox with Tag "15" takes the text stored under 15, while label36 with Tag ""
        /// keeps its designer text.
        /// </summary>
        private void SetSedexLabelText(Control.ControlCollection controlCollection)
        {
            foreach (Control control in controlCollection)
            {
                if (control is Label labelControl)
                {
                    if (labelControl.Tag != null && int.TryParse(labelControl.Tag.ToString(), out int nFieldCode))
                    {
                        if (m_dictOptionSedexBez.ContainsKey(nFieldCode))
                        {
                            labelControl.Text = m_dictOptionSedexBez[nFieldCode];
                        }
                    }
                }
                // Recursion also runs for the label branch; it simply finds no children there.
                SetSedexLabelText(control.Controls);
            }
        }

        /// <summary>
        /// Fills every page from the cache in a fixed order. The autoupdate page is left out and
        /// loaded only when its tab is selected. LoadFormularPage is the only loader here that also
        /// writes to the store.
        /// </summary>
        private void LoadPages()
        {
            LoadExportPage();
            LoadBackupPage();
            LoadFormularPage();
            LoadKantonaleAuswahlPage();
            LoadBackupErinnerungPage();
            LoadUPIPage();
            LoadBenutzeroptionenPage();
            LoadSedexPage();
            LoadProxyPage();
        }

        /// <summary>
        /// Action 0 means e-mail and 1 means save to file, matching checkBoxEmail_CheckedChanged.
        /// Action and the public key go to the general subkey, and the file path goes to the user
        /// subkey.
        /// </summary>
        private void SaveExportPage()
        {
            if (checkBoxEmail.Checked)
            {
                m_dicOptionValues["Action"] = 0;
            }
            else
            {
                m_dicOptionValues["Action"] = 1;
            }
            m_dicOptionValues["ExpPubKey"] = textBoxPublicKeyExport.Text;
            m_dicOptionValues["ExpFilePath"] = textBoxSpeichernUnterExport.Text;

            Concevis.Windows.CConfigurationManager.WriteConfigInt(ConfigProgram, m_sRegKeyAllgemein, "Action", (int)m_dicOptionValues["Action"]);
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyAllgemein, "ExpPubKey", (string)m_dicOptionValues["ExpPubKey"]);
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "ExpFilePath", (string)m_dicOptionValues["ExpFilePath"]);
        }

        /// <summary>
        /// Copies the text boxes to the cache and the store without further checks. SavePages has
        /// already run CheckPathValues, and possibly RestoreWrongPathsAndFiles, before this call.
        /// </summary>
        private void SaveBackupPage()
        {
            m_dicOptionValues["BkUpPubKey"] = textBoxPublicKeyBackup.Text;
            m_dicOptionValues["BkUpPriKey"] = textBoxPrivateKeyBackup.Text;
            m_dicOptionValues["BkUpFilePath"] = textBoxSpeichernUnterBackup.Text;

            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "BkUpPubKey", (string)m_dicOptionValues["BkUpPubKey"]);
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "BkUpPriKey", (string)m_dicOptionValues["BkUpPriKey"]);
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "BkUpFilePath", (string)m_dicOptionValues["BkUpFilePath"]);
        }

        private void SaveFormularPage()
        {
            m_dicOptionValues["Formulare"] = textBoxFormularPfad.Text;
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "Formulare", (string)m_dicOptionValues["Formulare"]);
        }

        /// <summary>
        /// Maps the selected display text back to a language id by comparing it with resource
        /// strings. If nothing matches, e.g. when no item is selected, Language keeps its previous
        /// cached value and that value is written again.
        /// </summary>
        private void SaveKantonaleAuswahlPage()
        {
            var selectedItem = comboBoxSprache.SelectedItem as string;
            if (selectedItem == Resources.IDS_DEUTSCH)
            {
                m_dicOptionValues["Language"] = (int)SpracheIdValue.__Enum.Deutsch;
            }
            else if (selectedItem == Resources.IDS_FRANZOESISCH)
            {
                m_dicOptionValues["Language"] = (int)SpracheIdValue.__Enum.Französisch;
            }
            else if (selectedItem == Resources.IDS_ITALIENISCH)
            {
                m_dicOptionValues["Language"] = (int)SpracheIdValue.__Enum.Italienisch;
            }
            m_dicOptionValues["KantonaleAuswahl"] = comboBoxKantonaleAuswahl.SelectedItem;

            Concevis.Windows.CConfigurationManager.WriteConfigInt(ConfigProgram, m_sRegKeyUser, "Language", (int)m_dicOptionValues["Language"]);
            // Casting a null SelectedItem gives null, so the ?? stores an empty string when no
            // region is selected.
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "KantonaleAuswahl", (string)m_dicOptionValues["KantonaleAuswahl"] ?? "");
        }

        /// <summary>
        /// Builds the same three-part string that LoadBackupErinnerungPage parses. A ticked box,
        /// days "7" and date text D give "1,7,D". The date box is read-only, so the last-backup
        /// text passes through unchanged.
        /// </summary>
        private void SaveBackupErinnerungPage()
        {
            string sSave = string.Empty;
            if (checkBoxBackupErinnerung.Checked)
            {
                sSave = "1,";
            }
            else
            {
                sSave = "0,";
            }
            sSave += textBoxBackupErinnerungTage.Text;
            sSave += ",";
            sSave += textBoxLetztesBackupDatum.Text;
            m_dicOptionValues["BackupReminder"] = sSave;
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "BackupReminder", (string)m_dicOptionValues["BackupReminder"]);
        }

        /// <summary>
        /// Encrypts the password before caching and storing it, so the cache keeps the encrypted
        /// form it had after the constructor. An empty password is encrypted as well.
        /// </summary>
        private void SaveUPIPage()
        {
            m_dicOptionValues["UpiBenutzer"] = textBoxUPIUser.Text;
            m_dicOptionValues["UpiPasswort"] = AESHelper.EncryptString(textBoxUPIPasswort.Text);

            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "UpiBenutzer", (string)m_dicOptionValues["UpiBenutzer"]);
            Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "UpiPasswort", (string)m_dicOptionValues["UpiPasswort"]);
        }

        private void SaveBenutzeroptionenPage()
        {
            if (checkBoxSpeichernNachfrage.Checked)
            {
                m_dicOptionValues["DossierSpeichernNachfrage"] = 1;
            }
            else
            {
                m_dicOptionValues["DossierSpeichernNachfrage"] = 0;
            }

            Concevis.Windows.CConfigurationManager.WriteConfigInt(ConfigProgram, m_sRegKeyAllgemein, "DossierSpeichernNachfrage", (int)m_dicOptionValues["DossierSpeichernNachfrage"]);

                      
            if (checkBoxBoardAnzeigen.Checked)
            {
                m_dicOptionValues["BoardAktiv"] = 1;
            }
            else
            {
                m_dicOptionValues["BoardAktiv"] = 0;
            }

            Concevis.Windows.CConfigurationManager.WriteConfigInt(ConfigProgram, m_sRegKeyUser, "BoardAktiv", (int)m_dicOptionValues["BoardAktiv"]);
        }

        #region Proxy Einstellungen
        /// <summary>
        /// Sichern der Proxy-Settings.
        /// </summary>
        /// <returns></returns>
        private bool SaveProxyPage()
        {
            // Returns false and stores nothing when a non-blank proxy URL fails the connection
            // test. With a blank URL it always saves and returns true.
            bool bRetV = true;
            // Clears the red marking left by an earlier failed attempt.
            textBoxProxyUrl.ForeColor = Color.Black;

            // Ermittle den Portwert
            int nPort = 0;
            // Text that is not an int, e.g. "" or "80a", falls back to 8080. That port is then
            // also cached and stored.
            if (!Int32.TryParse(textBoxProxyPort.Text, out nPort))
            {
                nPort = 8080;
            }

            try
            {
                // A blank URL skips the connection test and saves the remaining values as they
                // are.
                if (!String.IsNullOrWhiteSpace(textBoxProxyUrl.Text))
                {
                    // WebProxy builds a URI from host and port. Host text that cannot form one
                    // throws and ends in the catch below, just like an unreachable proxy.
                    System.Net.IWebProxy Proxy = new System.Net.WebProxy(textBoxProxyUrl.Text, nPort);

                    if (!String.IsNullOrWhiteSpace(textBoxProxyUser.Text))
                    {
                        // Credentials are attached only when a user name is entered. The password
                        // is passed encrypted, with the smart-card flag as 1 or 0.
                        ProxyHelper.SetProxyCredentials(textBoxProxyUser.Text, AESHelper.EncryptString(textBoxProxyPassword.Text), checkBoxProxySmartCard.Checked ? 1 : 0, ref Proxy);
                    }
                    // Sends one request through the proxy to the address configured under
                    // CheckInternetConnection in the application settings. Any failure, such as an
                    // unreachable proxy or refused credentials, throws and skips all the saving
                    // below.
                    var request = System.Net.WebRequest.Create(ConfigurationManager.AppSettings["CheckInternetConnection"]);
                    request.Proxy = Proxy;
                    // Only reaching this point matters; Close releases the response without
                    // reading it.
                    request.GetResponse().Close();
                }
                // Werte in Options-Array sichern
                m_dicOptionValues["ProxyBenutzer"] = textBoxProxyUser.Text;
                // The password is cached and stored encrypted, like the UPI password.
                m_dicOptionValues["ProxyPasswort"] = AESHelper.EncryptString(textBoxProxyPassword.Text);
                m_dicOptionValues["ProxySmartCard"] = checkBoxProxySmartCard.Checked;
                m_dicOptionValues["ProxyUrl"] = textBoxProxyUrl.Text;
                m_dicOptionValues["ProxyPort"] = nPort;

                // Schreiben in die Registry
                Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "ProxyBenutzer", (string)m_dicOptionValues["ProxyBenutzer"]);
                Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "ProxyPasswort", (string)m_dicOptionValues["ProxyPasswort"]);
                Concevis.Windows.CConfigurationManager.WriteConfigInt(ConfigProgram, m_sRegKeyUser, "ProxySmartCard", (bool)m_dicOptionValues["ProxySmartCard"] ? 1 : 0);
                Concevis.Windows.CConfigurationManager.WriteConfigString(ConfigProgram, m_sRegKeyUser, "ProxyUrl", (string)m_dicOptionValues["ProxyUrl"]);
                Concevis.Windows.CConfigurationManager.WriteConfigInt(ConfigProgram, m_sRegKeyUser, "ProxyPort", (int)m_dicOptionValues["ProxyPort"]);
            }
            catch
            {
                bRetV = false;
                textBoxProxyUrl.ForeColor = Color.Red;
                MessageBox.Show(Resources.IDS_OPTION_PROXY_URL_ERROR, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bRetV;
        }

        #endregion Proxy Einstellungen

        #region Sedex Einstellungen

        /// <summary>
        /// Liest einen Ganzzahlwert aus der TextBox. Ein ungültiger Wert wird rot markiert.
        /// </summary>
        /// <returns>true, wenn der Wert gültig ist.</returns>
        private bool GetIntValue(ref int nValue, TextBox textBox, bool bCanBeNull = true)
        {
            bool bRetV = false;
            // Clears the red background from an earlier validation before testing again.
            textBox.BackColor = SystemColors.Window;

            // With bCanBeNull, an empty box counts as valid and nValue is left untouched. Every
            // caller here passes false, so empty text goes on to TryParse and fails.
            if (bCanBeNull && String.IsNullOrEmpty(textBox.Text))
            {
                return true;
            }

            // Example: "42" sets nValue to 42 and returns true. "4 2" or "" turns the box red,
            // returns false, and TryParse leaves nValue at 0.
            if (Int32.TryParse(textBox.Text, out nValue))
            {
                bRetV = true;
            }
            else
            {
                textBox.BackColor = Color.Red;
            }

            return bRetV;
        }

        private bool ValidateSedexSettings()
        {
            // Uses & instead of && so all three groups run and every invalid field is marked, not
            // only the fields of the first failing group.
            return ValidateSedexCommonSettings() & ValidateSedexAsyncSettings() & ValidateSedexSyncSettings();
        }

        private bool ValidateSedexCommonSettings()
        {
            bool bRetV = true;
            int nValue = 0;

            // Each &= still runs its check after an earlier failure, so all fields get marked. The
            // sender id is not checked here; only the URL and the three numbers must be valid.
            bRetV &= ControlExtensions.ValidateUrl(textBoxSedexCommonMonitoringUrl);
            bRetV &= GetIntValue(ref nValue, textBoxSedexCommonMessageIdPrefix, false);
            bRetV &= GetIntValue(ref nValue, textBoxSedexCommonRetryLimit, false);
            bRetV &= GetIntValue(ref nValue, textBoxSedexCommonRetryDelay, false);

            return bRetV;
        }

        private bool ValidateSedexAsyncSettings()
        {
            bool bRetV = true;
            int nValue = 0;

            bRetV &= GetIntValue(ref nValue, textBoxSedexAsyncMessageType, false);

            // Verzeichnisse müssen existieren, sofern angegeben
            textBoxSedexAsyncHome.ForeColor = Color.Black;
            // Folder fields are optional here. A blank one passes, while non-blank text must name
            // an existing folder or its text turns red. The number fields mark their background
            // instead.
            if (!String.IsNullOrWhiteSpace(textBoxSedexAsyncHome.Text) && !Directory.Exists(textBoxSedexAsyncHome.Text))
            {
                textBoxSedexAsyncHome.ForeColor = Color.Red;
                bRetV = false;
            }

            textBoxSedexAsyncOutbox.ForeColor = Color.Black;
            if (!String.IsNullOrWhiteSpace(textBoxSedexAsyncOutbox.Text) && !Directory.Exists(textBoxSedexAsyncOutbox.Text))
            {
                textBoxSedexAsyncOutbox.ForeColor = Color.Red;
                bRetV = false;
            }

            textBoxSedexAsyncInbox.ForeColor = Color.Black;
            if (!String.IsNullOrWhiteSpace(textBoxSedexAsyncInbox.Text) && !Directory.Exists(textBoxSedexAsyncInbox.Text))
            {
                textBoxSedexAsyncInbox.ForeColor = Color.Red;
                bRetV = false;
            }

            textBoxSedexAsyncReceipt.ForeColor = Color.Black;
            if (!String.IsNullOrWhiteSpace(textBoxSedexAsyncReceipt.Text) && !Directory.Exists(textBoxSedexAsyncReceipt.Text))
            {
                textBoxSedexAsyncReceipt.ForeColor = Color.Red;
                bRetV = false;
            }

            // Both timeouts must be whole numbers. An empty box fails because bCanBeNull is false.
            bRetV &= GetIntValue(ref nValue, textBoxSedexAsyncResponseTimeout, false);
            bRetV &= GetIntValue(ref nValue, textBoxSedexAsyncTimeoutTest, false);

            return bRetV;
        }

        /// <summary>
        /// Prüft die Eingaben, welche für den asynchronen Test benötigt werden.
        /// </summary>
        private bool ValidateSedexAsyncSettingsTest(ref string sErrorMsg)
        {
            // Stricter than ValidateSedexAsyncSettings. Sender id, prefix and recipient must be
            // filled, the numbers must parse, and the outbox and receipt folders must be given and
            // exist. Each failure appends one line to sErrorMsg, so all problems show together in
            // one message; inbox and home are not required for the test.
            bool bRetV = true;
            int nValue = 0;

            // A false result from ValidateIsEmpty is reported as a missing required value, using
            // the label text as the field name.
            if (!ControlExtensions.ValidateIsEmpty(textBoxSedexCommonSenderId))
            {
                bRetV = false;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelCommonSenderId.Text) + Environment.NewLine;
            }

            if (!ControlExtensions.ValidateIsEmpty(textBoxSedexCommonMessageIdPrefix))
            {
                bRetV = false;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelCommonMessageIdPrefix.Text) + Environment.NewLine;
            }

            if (!GetIntValue(ref nValue, textBoxSedexCommonRetryLimit, false))
            {
                bRetV = false;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelCommonRetryLimit.Text) + Environment.NewLine;
            }

            if (!GetIntValue(ref nValue, textBoxSedexCommonRetryDelay, false))
            {
                bRetV = false;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelCommonRetryDelay.Text) + Environment.NewLine;
            }

            if (!GetIntValue(ref nValue, textBoxSedexAsyncMessageType, false))
            {
                bRetV = false;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelAsyncMessageType.Text) + Environment.NewLine;
            }

            textBoxSedexAsyncOutbox.BackColor = SystemColors.Window;
            // Unlike the save check, a blank folder fails here, and the background turns red
            // instead of the text.
            if (String.IsNullOrWhiteSpace(textBoxSedexAsyncOutbox.Text) || !Directory.Exists(textBoxSedexAsyncOutbox.Text))
            {
                textBoxSedexAsyncOutbox.BackColor = Color.Red;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_PATH_ERROR_FMT, labelAsyncOutbox.Text) + Environment.NewLine;
                bRetV = false;
            }

            textBoxSedexAsyncReceipt.BackColor = SystemColors.Window;
            if (String.IsNullOrWhiteSpace(textBoxSedexAsyncReceipt.Text) || !Directory.Exists(textBoxSedexAsyncReceipt.Text))
            {
                textBoxSedexAsyncReceipt.BackColor = Color.Red;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_PATH_ERROR_FMT, labelAsyncReceipt.Text) + Environment.NewLine;
                bRetV = false;
            }

            if (!ControlExtensions.ValidateIsEmpty(textBoxSedexAsyncRecipientId))
            {
                bRetV = false;
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelAsyncRecipientId.Text) + Environment.NewLine;
            }

            // The test timeout has no tagged label of its own in this check, so a fixed caption
            // names it in the message.
            if (!GetIntValue(ref nValue, textBoxSedexAsyncTimeoutTest, false))
            {
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, "Timeout (Sek.)") + Environment.NewLine;
                bRetV = false;
            }

            return bRetV;
        }

        private bool ValidateSedexSyncSettings()
        {
            bool bRetV = true;
            int nValue = 0;

            bRetV &= ControlExtensions.ValidateUrl(textBoxSedexSyncUrlBase);
            bRetV &= GetIntValue(ref nValue, textBoxSedexSyncMessageType, false);
            bRetV &= GetIntValue(ref nValue, textBoxSedexSyncResponseTimeout, false);
            bRetV &= GetIntValue(ref nValue, textBoxSedexSyncTimeoutTest, false);

            return bRetV;
        }

        /// <summary>
        /// Prüft die Eingaben, welche für den synchronen Test benötigt werden.
        /// </summary>
        private bool ValidateSedexSyncSettingsTest(ref string sErrorMsg)
        {
            // Both URLs must be valid, and the message type and test timeout must parse. The
            // regular response timeout is not checked for the test.
            bool bRetV = true;
            int nValue = 0;

            if (!ControlExtensions.ValidateUrl(textBoxSedexSyncUrlBase))
            {
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTIONS_URL_ERROR_FMT, labelSyncUrlBase.Text) + Environment.NewLine;
                bRetV = false;
            }

            if (!ControlExtensions.ValidateUrl(textBoxSedexCommonMonitoringUrl))
            {
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTIONS_URL_ERROR_FMT, labelCommonMonitoringUrl.Text) + Environment.NewLine;
                bRetV = false;
            }

            if (!GetIntValue(ref nValue, textBoxSedexSyncMessageType, false))
            {
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, labelSyncMessageType.Text) + Environment.NewLine;
                bRetV = false;
            }

            if (!GetIntValue(ref nValue, textBoxSedexSyncTimeoutTest, false))
            {
                sErrorMsg += String.Format(Resources.IDS_SEDEX_OPTION_REQURED_FMT, "Timeout (Sek.)") + Environment.NewLine;
                bRetV = false;
            }

            return bRetV;
        }

        /// <summary>
        /// Builds a new settings object instead of touching the stored profile, so a test never
        /// changes saved values. new Uri throws for invalid text, so ValidateSedexSyncSettingsTest
        /// must pass first, as TestSyncUT ensures. Every field not set here keeps the default of a
        /// new SedexSettings.
        /// </summary>
        private SedexSettings GetSedexSettingsSyncTest()
        {
            int nValue = 0;
            SedexSettings settings = new SedexSettings();

            settings.Sync.UrlBase = new Uri(textBoxSedexSyncUrlBase.Text);
            settings.Async.Home = textBoxSedexAsyncHome.Text;
            settings.Common.MonitoringUrl = new Uri(textBoxSedexCommonMonitoringUrl.Text);
            if (GetIntValue(ref nValue, textBoxSedexSyncTimeoutTest, false))
            {
                settings.Sync.ResponseTimeoutTest = nValue;
            }

            return settings;
        }

        /// <summary>
        /// Also builds a fresh object, from the common and async fields only. A number that fails
        /// to parse leaves the object's default in place, and the home folder and sync values are
        /// not set.
        /// </summary>
        private SedexSettings GetSedexSettingsAsyncTest()
        {
            int nValue = 0;
            SedexSettings settings = new SedexSettings();

            settings.Common.SenderId = textBoxSedexCommonSenderId.Text;
            if (GetIntValue(ref nValue, textBoxSedexCommonMessageIdPrefix, false))
            {
                settings.Common.MessageIdPrefix = nValue;
            }
            // Beim Test keine Wiederholungen
            settings.Common.RetryLimit = 0;
            if (GetIntValue(ref nValue, textBoxSedexCommonRetryDelay, false))
            {
                settings.Common.RetryDelay = nValue;
            }

            settings.Async.RecipientId = textBoxSedexAsyncRecipientId.Text;
            if (GetIntValue(ref nValue, textBoxSedexAsyncMessageType, false))
            {
                settings.Async.MessageType = nValue;
            }
            settings.Async.Outbox = textBoxSedexAsyncOutbox.Text;
            settings.Async.Inbox = textBoxSedexAsyncInbox.Text;
            settings.Async.Receipt = textBoxSedexAsyncReceipt.Text;
            if (GetIntValue(ref nValue, textBoxSedexAsyncTimeoutTest, false))
            {
                settings.Async.ResponseTimeoutTest = nValue;
            }

            return settings;
        }

        /// <summary>
        /// Writes every field of the page into the given object in place. SavePages passes
        /// Program's default profile, so that shared object changes before the registry write. The
        /// Uri constructors throw on invalid text, so ValidateSedexSettings must pass first. Sender
        /// id, recipient and folder texts are copied without checks.
        /// </summary>
        private void StoreSedexSettings(SedexSettings settings)
        {
            int nValue = 0;

            // Common
            settings.Common.SenderId = textBoxSedexCommonSenderId.Text;
            // GetIntValue marks the box again as a side effect. A field that fails to parse keeps
            // the value the object already had.
            if (GetIntValue(ref nValue, textBoxSedexCommonMessageIdPrefix, false))
            {
                settings.Common.MessageIdPrefix = nValue;
            }
            if (GetIntValue(ref nValue, textBoxSedexCommonRetryLimit, false))
            {
                settings.Common.RetryLimit = nValue;
            }
            if (GetIntValue(ref nValue, textBoxSedexCommonRetryDelay, false))
            {
                settings.Common.RetryDelay = nValue;
            }
            // Validated by ControlExtensions.ValidateUrl before this call, so new Uri is expected
            // to succeed here.
            settings.Common.MonitoringUrl = new Uri(textBoxSedexCommonMonitoringUrl.Text);

            // Synchron
            settings.Sync.Active = checkBoxSedexSyncActive.Checked ? 1 : 0;
            settings.Sync.UrlBase = new Uri(textBoxSedexSyncUrlBase.Text);
            if (GetIntValue(ref nValue, textBoxSedexSyncMessageType, false))
            {
                settings.Sync.MessageType = nValue;
            }
            if (GetIntValue(ref nValue, textBoxSedexSyncResponseTimeout, false))
            {
                settings.Sync.ResponseTimeout = nValue;
            }
            if (GetIntValue(ref nValue, textBoxSedexSyncTimeoutTest, false))
            {
                settings.Sync.ResponseTimeoutTest = nValue;
            }

            // Asynchron
            settings.Async.Active = checkBoxSedexAsyncActive.Checked ? 1 : 0;
            settings.Async.RecipientId = textBoxSedexAsyncRecipientId.Text;
            if (GetIntValue(ref nValue, textBoxSedexAsyncMessageType, false))
            {
                settings.Async.MessageType = nValue;
            }
            settings.Async.Home = textBoxSedexAsyncHome.Text;
            settings.Async.Outbox = textBoxSedexAsyncOutbox.Text;
            settings.Async.Inbox = textBoxSedexAsyncInbox.Text;
            settings.Async.Receipt = textBoxSedexAsyncReceipt.Text;
            if (GetIntValue(ref nValue, textBoxSedexAsyncResponseTimeout, false))
            {
                settings.Async.ResponseTimeout = nValue;
            }
            if (GetIntValue(ref nValue, textBoxSedexAsyncTimeoutTest, false))
            {
                settings.Async.ResponseTimeoutTest = nValue;
            }
            settings.Async.ExecuteBackup = checkBoxSedexAsyncBackupExecute.Checked ? 1 : 0;
        }

        private bool ValidateAndSaveSedexPage()
        {
            // Trims the inputs of the whole tab before validating, so the checks and the stored
            // values see the same text.
            ControlExtensions.TrimTextInputs(tabPageSedex);

            bool bRetV = ValidateSedexSettings();
            if (bRetV)
            {
                StoreSedexSettings(Program.s_SedexProfile.DefaultSedexProfile);
                // Writes the updated default profile to the registry under the name "sedex".
                // Nothing is written when any check failed above.
                RegistryHelper.WriteSedexSettings("sedex", Program.s_SedexProfile.DefaultSedexProfile);
            }

            return bRetV;
        }

        #endregion Sedex Einstellungen

        /// <summary>
        /// Apply all values on all pages and saves it
        /// </summary>
        /// <returns></returns>
        private bool SavePages()
        {
            // Stays false unless the path check allows saving and both the proxy and the sedex
            // page succeed.
            bool bRetV = false;

            // Hier müssen alle Pages angehängt werden, wo Pfade zu verantworten sind. 
            ErrorContinueAction eErrorContinueAction = CheckPathValues();
            // CheckPathValues returns NoError without asking when every path is fine; otherwise
            // the user's choice decides. IgnoreValues saves the paths as typed, InitialValues
            // first resets the bad ones to defaults, and any other choice returns false with
            // nothing saved.
            if (eErrorContinueAction == ErrorContinueAction.NoError ||
                eErrorContinueAction == ErrorContinueAction.IgnoreValues ||
                eErrorContinueAction == ErrorContinueAction.InitialValues)
            {
                if (eErrorContinueAction == ErrorContinueAction.InitialValues)
                {
                    RestoreWrongPathsAndFiles();
                }

                // Sonst hier alle Pages sichern
                SaveExportPage();
                // The first seven pages are saved unconditionally and report no result. Only the
                // proxy and sedex pages can fail.
                SaveBackupPage();
                SaveFormularPage();
                SaveKantonaleAuswahlPage();
                SaveBackupErinnerungPage();
                SaveUPIPage();
                SaveBenutzeroptionenPage();
                // &= on bool evaluates both sides, so the sedex page is still validated and saved
                // when the proxy test failed. The combined result is still false in that case.
                var result = SaveProxyPage();
                result &= ValidateAndSaveSedexPage();

                // Ok
                bRetV = result;
            }

            return bRetV;
        }

        #endregion Seiten laden und speichern

        /// <summary>
        /// Apply ignores the result, and the dialog stays open either way. Failed pages have
        /// already shown their marking or message.
        /// </summary>
        private void buttonUebernehmen_Click(object sender, EventArgs e)
        {
            SavePages();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK closes only when every page saved. Otherwise the dialog stays open with the
            // failing fields marked.
            if (SavePages())
            {
                this.Close();
            }
        }

        private void OptionDlg_Load(object sender, EventArgs e)
        {
            // LoadPages must run before the tab is selected. Selecting the autoupdate or sedex tab
            // raises SelectedIndexChanged, whose handler reads filled controls such as the
            // monitoring URL. If SelectTab maps to index 0, the index does not change and no event
            // is raised.
            LoadPages();
            tabControl.SelectedIndex = (int)this.SelectTab;
        }

        /// <summary>
        /// Keeps the cached Action in step with the box immediately: ticked gives 0 and disables
        /// the save path, unticked gives 1 and enables it.
        /// </summary>
        private void checkBoxEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEmail.Checked)
            {
                textBoxSpeichernUnterExport.Enabled = false;
            }
            else
            {
                textBoxSpeichernUnterExport.Enabled = true;
            }
            m_dicOptionValues["Action"] = checkBoxEmail.Checked == true ? 0 : 1;
        }

        /// <summary>
        /// The filter limits the dialog to the expected key-file names. The chosen path only fills
        /// the text box; its existence is checked on save.
        /// </summary>
        private void buttonPublicKeyDirExport_Click(object sender, EventArgs e)
        {
            ShowFileDialog(textBoxPublicKeyExport,  "Export Public Key (rsa*pub.key)|rsa*pub.key");
        }

        private void buttonDateiSpeichernDirExport_Click(object sender, EventArgs e)
        {
            ShowFileDialog(textBoxSpeichernUnterExport, "Export (*.exp)|*.exp");
        }

        /// <summary>
        /// Resets the export page to defaults under the program and data folders and ticks e-mail.
        /// CheckPath then creates the Export folder if needed, so the default target passes the
        /// folder test in CheckPathValues.
        /// </summary>
        private void buttonWerteZuruecksetzenExport_Click(object sender, EventArgs e)
        {
            checkBoxEmail.Checked = true;
            m_dicOptionValues["ExpPubKey"] = m_dicOptionValues["PGM"] + @"\Impex\Key\rsapub.key";
            textBoxPublicKeyExport.Text = (string)m_dicOptionValues["ExpPubKey"];
            m_dicOptionValues["ExpFilePath"] = m_dicOptionValues["Data"] + @"\Export\export.exp";
            textBoxSpeichernUnterExport.Text = (string)m_dicOptionValues["ExpFilePath"];

            CheckPath((string)m_dicOptionValues["ExpFilePath"]);
        }

        private void buttonPublicKeyDirBackup_Click(object sender, EventArgs e)
        {
            ShowFileDialog(textBoxPublicKeyBackup, "Backup Public Key (rsa*bkup2pub.key)|rsa*bkup2pub.key");
        }

        private void buttonPrivateKeyBackup_Click(object sender, EventArgs e)
        {
            ShowFileDialog(textBoxPrivateKeyBackup, "Backup Private Key (rsa*bkup2pri.key)|rsa*bkup2pri.key");
        }

        private void buttonSpeichernDirBackup_Click(object sender, EventArgs e)
        {
            ShowFileDialog(textBoxSpeichernUnterBackup, "Backup (*.bk2up)|*.bk2up");
        }

        /// <summary>
        /// Same reset for backup. Both keys point into the program's key folder, and the target
        /// file goes into a Backup folder under Data, which CheckPath creates when missing.
        /// </summary>
        private void buttonWerteZuruecksetzenBackup_Click(object sender, EventArgs e)
        {
            m_dicOptionValues["BkUpPubKey"] = m_dicOptionValues["PGM"] + @"\Impex\Key\rsabkup2pub.key";
            textBoxPublicKeyBackup.Text = (string)m_dicOptionValues["BkUpPubKey"];
            m_dicOptionValues["BkUpPriKey"] = m_dicOptionValues["PGM"] + @"\Impex\Key\rsabkup2pri.key";
            textBoxPrivateKeyBackup.Text = (string)m_dicOptionValues["BkUpPriKey"];
            m_dicOptionValues["BkUpFilePath"] = m_dicOptionValues["Data"] + @"\Backup\evsara.bk2up";
            textBoxSpeichernUnterBackup.Text = (string)m_dicOptionValues["BkUpFilePath"];

            CheckPath((string)m_dicOptionValues["BkUpFilePath"]);
        }

        /// <summary>
        /// Reads the database version with a scalar query and passes it to the cleanup service,
        /// which reports success as a bool. The finally block restores the default cursor even when
        /// an exception is caught and shown as a plain message.
        /// </summary>
        private void buttonDatenbankBereinigen_Click(object sender, EventArgs e)
        {
            string sDbVersion = string.Empty;
            try
            {
                // Cursor auf Sanduhr wechseln
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                ICleanUpDatabaseService objCleanUpDBService = new CleanUpDatabaseService(Program.s_dbObjectFactory, true);
                // sDbVersion starts empty and is filled by reference. The same string is then
                // passed on to CleanUpData.
                CDbHelper.ExecuteScalar(Program.s_dbObjectFactory, SqlStatements.GetDbVersion(), ref sDbVersion);
                bool bIsCleaned = objCleanUpDBService.CleanUpData(false, sDbVersion);

                this.Cursor = Cursors.Default;
                if (bIsCleaned)
                {
                    MessageBox.Show(Properties.Resources.IDS_DB_BEREINIGUNG_ERFOLGREICH, Properties.Resources.IDS_HINWEIS, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.IDS_DB_BEREINIGUNG_FEHLER, Properties.Resources.IDS_HINWEIS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.IDS_APP_NAME);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void buttonFormularPfad_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryDialog(textBoxFormularPfad);
        }

        /// <summary>
        /// Shows and caches the registry default even when its folder is missing. The warning only
        /// informs, and CheckPathValues flags the path again on save.
        /// </summary>
        private void buttonWerteZuruecksetzenDrucken_Click(object sender, EventArgs e)
        {
            string sPath = RegistryHelper.ReadFormularePathDefault();
            textBoxFormularPfad.Text = sPath;
            m_dicOptionValues["Formulare"] = sPath;

            if (!Directory.Exists(textBoxFormularPfad.Text))
            {
                MessageBox.Show(Resources.IDS_UNGUELTIGER_INITIAL_PFAD);
            }
        }

        /// <summary>
        /// Applies the default reminder directly to the controls, without the integer check used
        /// when loading stored values.
        /// </summary>
        private void buttonBackupErinnerungWerteZuruecksetzen_Click(object sender, EventArgs e)
        {
            var spliteValues = m_sDefaultBackupReminder.Split(',');
            if (spliteValues.Count() == 3)
            {
                checkBoxBackupErinnerung.Checked = spliteValues[0] == "1";
                textBoxBackupErinnerungTage.Text = spliteValues[1];
                textBoxLetztesBackupDatum.Text = spliteValues[2];
            }
        }

        /// <summary>
        /// Creates its own library instance and reads the parameters again, independent of the one
        /// used in InitAutoupdate.
        /// </summary>
        private void buttonParameterAuslesen_Click(object sender, EventArgs e)
        {
            EVSARAAutoupdateLib objEVSARAAutoupdateLib = new EVSARAAutoupdateLib();
            if (objEVSARAAutoupdateLib.InitApplication())
            {
                DoParameterAuslesen(objEVSARAAutoupdateLib);
            }
            else
            {
                MessageBox.Show(objEVSARAAutoupdateLib.LastError, Resources.IDS_APP_NAME);
            }
        }

        /// <summary>
        /// Uses one library object for both kinds by switching Updateart before each read, first to
        /// the program and then to the database. A failed read for one kind shows its error and
        /// still continues with the other.
        /// </summary>
        private void DoParameterAuslesen(EVSARAAutoupdateLib autoupdateLib)
        {
            autoupdateLib.Updateart = eUpdateart.eProgramm;
            if (autoupdateLib.GetAutoupdateParameter())
            {
                checkBoxInstallAktivProgramm.Checked = autoupdateLib.InstallationAktiv;
                checkBoxAutoupdateProgramm.Checked = autoupdateLib.AutomatischerUpdate;
                checkBoxAutoInstallProgramm.Checked = autoupdateLib.AutomatischeInstallation;
                textBoxPeriodizitaetProgram.Text = autoupdateLib.Periodizitaet.ToString();
                textBoxDownloadVersionProgramm.Text = autoupdateLib.DownloadVersion;
                textBoxLetzterAutoupdateProgramm.Text = autoupdateLib.LetzterAutoupdate.ToShortDateString();
                textBoxInstallationAktivSeitProgramm.Text = autoupdateLib.InstallationAktivSeit.ToShortDateString();
                textBoxLetzterUpdateProgramm.Text = autoupdateLib.LetzterUpdate.ToShortDateString();
                // Status is shown as its number followed by the library's description of that
                // number.
                labelStatusProgramm.Text = autoupdateLib.Status.ToString() + " " + autoupdateLib.GetAutoupdateStatusDescription(autoupdateLib.Status);
                labelInstallierteVersionProgramm.Text = autoupdateLib.InstallVersion;
            }
            else
            {
                MessageBox.Show(autoupdateLib.LastError, Resources.IDS_AUTO_UPDATE_PRG_PARAMETER_FEHLER);
            }
            autoupdateLib.Updateart = eUpdateart.eData;
            if (autoupdateLib.GetAutoupdateParameter())
            {
                checkBoxInstallAktivDatenbank.Checked = autoupdateLib.InstallationAktiv;
                checkBoxAutoupdateDatenbank.Checked = autoupdateLib.AutomatischerUpdate;
                checkBoxAutoInstallDatenbank.Checked = autoupdateLib.AutomatischeInstallation;
                textBoxPeriodizitaetDatenbank.Text = autoupdateLib.Periodizitaet.ToString();
                textBoxDownloadVersionDatenbank.Text = autoupdateLib.DownloadVersion;
                textBoxLetzterUpdateDatenbank.Text = autoupdateLib.LetzterUpdate.ToShortDateString();
                textBoxInstallationAktivSeitDatenbank.Text = autoupdateLib.InstallationAktivSeit.ToShortDateString();
                textBoxLetzterAutoupdateDatenbank.Text = autoupdateLib.LetzterAutoupdate.ToShortDateString();
                labelStatusDatenbank.Text = autoupdateLib.Status.ToString() + " " + autoupdateLib.GetAutoupdateStatusDescription(autoupdateLib.Status);
                labelInstallierteVersionDatenbank.Text = autoupdateLib.InstallVersion;
            }
            else
            {
                MessageBox.Show(autoupdateLib.LastError, Resources.IDS_AUTO_UPDATE_DB_PARAMETER_FEHLER);
            }
        }

        private void buttonParameterSpeichern_Click(object sender, EventArgs e)
        {
            DoParameterSpeichern();
        }

        /// <summary>
        /// Returns true only when the library initialises and both writes succeed. For each kind it
        /// first reads the current parameters, so values not taken from the page keep their stored
        /// state, and then copies the page fields over.
        /// </summary>
        private bool DoParameterSpeichern()
        {
            bool bRetV = false;
            EVSARAAutoupdateLib objEVSARAAutoupdateLib = new EVSARAAutoupdateLib();
            if (objEVSARAAutoupdateLib.InitApplication())
            {
                bRetV = true;

                objEVSARAAutoupdateLib.Updateart = eUpdateart.eProgramm;
                // Switching Updateart and reading again loads the parameters of the selected kind
                // before the page values overwrite them.
                objEVSARAAutoupdateLib.GetAutoupdateParameter();
                objEVSARAAutoupdateLib.InstallationAktiv = checkBoxInstallAktivProgramm.Checked;
                objEVSARAAutoupdateLib.AutomatischerUpdate = checkBoxAutoupdateProgramm.Checked;
                objEVSARAAutoupdateLib.AutomatischeInstallation = checkBoxAutoInstallProgramm.Checked;
                // Convert.ToInt32 and Convert.ToDateTime throw FormatException for unreadable
                // text, e.g. an empty period box, and nothing here catches it. The dates were
                // written with ToShortDateString and are parsed back in the same current culture.
                objEVSARAAutoupdateLib.Periodizitaet = Convert.ToInt32(textBoxPeriodizitaetProgram.Text);
                objEVSARAAutoupdateLib.DownloadVersion = textBoxDownloadVersionProgramm.Text;
                objEVSARAAutoupdateLib.LetzterAutoupdate = Convert.ToDateTime(textBoxLetzterAutoupdateProgramm.Text);
                objEVSARAAutoupdateLib.InstallationAktivSeit = Convert.ToDateTime(textBoxInstallationAktivSeitProgramm.Text);
                objEVSARAAutoupdateLib.LetzterUpdate = Convert.ToDateTime(textBoxLetzterUpdateProgramm.Text);
                if (!objEVSARAAutoupdateLib.SetAutoupdateParameter())
                {
                    bRetV = false;
                    MessageBox.Show(Resources.IDS_AUTO_UPDATE_PRG_PARAMETER_FEHLER_SPEICHERN, Resources.IDS_AUTOUPDATE);
                }

                objEVSARAAutoupdateLib.Updateart = eUpdateart.eData;
                objEVSARAAutoupdateLib.GetAutoupdateParameter();
                objEVSARAAutoupdateLib.InstallationAktiv = checkBoxInstallAktivDatenbank.Checked;
                objEVSARAAutoupdateLib.AutomatischerUpdate = checkBoxAutoupdateDatenbank.Checked;
                objEVSARAAutoupdateLib.AutomatischeInstallation = checkBoxAutoInstallDatenbank.Checked;
                objEVSARAAutoupdateLib.Periodizitaet = Convert.ToInt32(textBoxPeriodizitaetDatenbank.Text);
                objEVSARAAutoupdateLib.DownloadVersion = textBoxDownloadVersionDatenbank.Text;
                objEVSARAAutoupdateLib.LetzterAutoupdate = Convert.ToDateTime(textBoxLetzterAutoupdateDatenbank.Text);
                objEVSARAAutoupdateLib.InstallationAktivSeit = Convert.ToDateTime(textBoxInstallationAktivSeitDatenbank.Text);
                objEVSARAAutoupdateLib.LetzterUpdate = Convert.ToDateTime(textBoxLetzterUpdateDatenbank.Text);
                if (!objEVSARAAutoupdateLib.SetAutoupdateParameter())
                {
                    bRetV = false;
                    MessageBox.Show(Resources.IDS_AUTO_UPDATE_DB_PARAMETER_FEHLER_SPEICHERN, Resources.IDS_AUTOUPDATE);
                }
            }
            else
            {
                MessageBox.Show(objEVSARAAutoupdateLib.LastError, Resources.IDS_AUTOUPDATE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bRetV;
        }

        /// <summary>
        /// Fills the given text box with a file chosen in an open-file dialog. Cancel leaves the
        /// text unchanged.
        /// </summary>
        private void ShowFileDialog( TextBox control, string sFilter)
        {
            string sInitialFile = control.Text;

            OpenFileDialog dlgFile = new OpenFileDialog();

            try
            {
                // Starts in the folder of the current text. GetDirectoryName throws for some
                // malformed paths, and the empty catch then keeps the dialog's default folder.
                dlgFile.InitialDirectory = Path.GetDirectoryName(sInitialFile);
            }
            catch { }

            // Turned off so that a file that does not exist yet can be chosen, as the save targets
            // require.
            dlgFile.CheckFileExists = false;
            dlgFile.Filter = sFilter;
            if (dlgFile.ShowDialog() == DialogResult.OK)
            {
                control.Text = dlgFile.FileName;
            }
        }

        /// <summary>
        /// Fills the given text box with a folder chosen in a folder dialog. Cancel leaves the text
        /// unchanged.
        /// </summary>
        private void ShowDirectoryDialog(TextBox control)
        {
            string sInitialFolder = control.Text;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Browsing starts at My Computer with the current text preselected.
            dlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
            dlg.SelectedPath = sInitialFolder;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                control.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Try to check file and directory values from Datenaustausch, Backup and Print.
        /// </summary>
        /// <returns></returns>
        private ErrorContinueAction CheckPathValues()
        {
            // Collects one message per bad entry. Key files must exist, save targets need a valid
            // path whose folder exists, and the form path must be an existing folder. Each message
            // is the resource format with the path appended, filled with the tab text and the
            // label text stripped of colons, so "Public Key:" becomes "Public Key".
            ErrorContinueAction eErrorContinueAction = ErrorContinueAction.NoError;

           
            // Small helpers so that each check below reads as a single test.
            Func<string, bool> IsDir = (x) => (Directory.Exists(x));
            Func<string, bool> IsFile = (x) => (File.Exists(x));

            var objWrongFileList = new ArrayList();

            //Datenaustausch
            if (!IsFile(textBoxPublicKeyExport.Text))
            {
                objWrongFileList.Add(String.Format(
                                        Resources.IDS_DATEIPFAD_PRUEFEN + " " + textBoxPublicKeyExport.Text,
                                        tabPageExport.Text,
                                        labelExportPublicKey.Text.Trim(':')));
            }

            // The tests are ordered so that Path.GetDirectoryName runs only for a non-empty, valid
            // path; || stops at the first failing test.
            if (textBoxSpeichernUnterExport.Text == String.Empty ||
                !FileHelper.IsFilePathValid(textBoxSpeichernUnterExport.Text) ||
                !IsDir(Path.GetDirectoryName(textBoxSpeichernUnterExport.Text)))
            {
                objWrongFileList.Add(String.Format(
                                        Resources.IDS_DATEIPFAD_PRUEFEN + " " + textBoxSpeichernUnterExport.Text,
                                        tabPageExport.Text,
                                        labelExportSpeichernUnter.Text.Trim(':')));
            }

            //Backup
            if (!IsFile(textBoxPublicKeyBackup.Text))
            {
                objWrongFileList.Add(String.Format(
                                        Resources.IDS_DATEIPFAD_PRUEFEN + " " + textBoxPublicKeyBackup.Text,
                                        tabPageBackup.Text,
                                        labelBackupPublicKey.Text.Trim(':')));

            }

            if (!IsFile(textBoxPrivateKeyBackup.Text))
            {
                objWrongFileList.Add(String.Format(
                                        Resources.IDS_DATEIPFAD_PRUEFEN + " " + textBoxPrivateKeyBackup.Text,
                                        tabPageBackup.Text,
                                        labelBackupPrivateKey.Text.Trim(':')));
            }

            // The backup target is accepted when it is a valid file path, checked first as for the
            // export, and its folder exists. The file does not need to exist yet.
            if (textBoxSpeichernUnterBackup.Text == String.Empty ||
                      !FileHelper.IsFilePathValid(textBoxSpeichernUnterBackup.Text) ||
                      !IsDir(Path.GetDirectoryName(textBoxSpeichernUnterBackup.Text)))
            {
                objWrongFileList.Add(String.Format(
                                        Resources.IDS_DATEIPFAD_PRUEFEN + " " + textBoxSpeichernUnterBackup.Text,
                                        tabPageBackup.Text,
                                        labelBackupDateiSpeichernUnter.Text.Trim(':')));
            }

            //Formulare
            if (!IsDir(textBoxFormularPfad.Text))
            {
                objWrongFileList.Add(String.Format(
                                        Resources.IDS_PFAD_PRUEFEN + " " + textBoxFormularPfad.Text,
                                        tabPageDrucken.Text,
                                        labelFormularPfad.Text.Trim(':')));
            }

            // Ask user to choice between deleting path or let path and ignore it until its fixed by the user
            if (objWrongFileList.Count > 0)
            {
                // When anything is wrong, the user chooses in a modal dialog, and its ErrorAction
                // becomes the result for SavePages. Without problems, NoError is returned and no
                // dialog appears.
                var dlgWrongFilePathChoice = new OptionFehlerhaftePfadeDlg(objWrongFileList);
                dlgWrongFilePathChoice.ShowDialog();

                return dlgWrongFilePathChoice.ErrorAction;
            }

            return eErrorContinueAction;
        }

        /// <summary>
        /// Repeats the path tests and resets each failing entry to its default under PGM or Data.
        /// It updates both the cache and the text box, so the Save methods that follow store the
        /// defaults. Missing folders for the save targets are created through CheckPath.
        /// </summary>
        private void RestoreWrongPathsAndFiles()
        {
            // GetDirectoryName is wrapped because it can throw for malformed text. Any exception
            // counts as a missing folder and triggers the reset.
            Func<string, bool> IsDirParent = (x) =>
            {
                try
                {
                    return (Directory.Exists(Path.GetDirectoryName(x)));
                }
                catch
                {
                    return false;
                }
            };
            Func<string, bool> IsFile = (x) => (File.Exists(x));

            // Key files fall back to the fixed key file names under PGM, the same ones the reset
            // buttons use.
            if (!IsFile(textBoxPublicKeyExport.Text))
            {
                m_dicOptionValues["ExpPubKey"] = m_dicOptionValues["PGM"] + @"\Impex\Key\rsapub.key";
                textBoxPublicKeyExport.Text = (string)m_dicOptionValues["ExpPubKey"];
            }

            if (!IsDirParent(textBoxSpeichernUnterExport.Text))
            {
                m_dicOptionValues["ExpFilePath"] = m_dicOptionValues["Data"] + @"\Export\export.exp";
                textBoxSpeichernUnterExport.Text = (string)m_dicOptionValues["ExpFilePath"];
                CheckPath((string)m_dicOptionValues["ExpFilePath"]);
            }

            if (!IsFile(textBoxPublicKeyBackup.Text))
            {
                m_dicOptionValues["BkUpPubKey"] = m_dicOptionValues["PGM"] + @"\Impex\Key\rsabkup2pub.key";
                textBoxPublicKeyBackup.Text = (string)m_dicOptionValues["BkUpPubKey"];
            }

            if (!IsFile(textBoxPrivateKeyBackup.Text))
            {
                m_dicOptionValues["BkUpPriKey"] = m_dicOptionValues["PGM"] + @"\Impex\Key\rsabkup2pri.key";
                textBoxPrivateKeyBackup.Text = (string)m_dicOptionValues["BkUpPriKey"];
            }

            if (!IsDirParent(textBoxSpeichernUnterBackup.Text))
            {
                m_dicOptionValues["BkUpFilePath"] = m_dicOptionValues["Data"] + @"\Backup\evsara.bk2up";
                textBoxSpeichernUnterBackup.Text = (string)m_dicOptionValues["BkUpFilePath"];
                CheckPath((string)m_dicOptionValues["BkUpFilePath"]);
            }

            if (!Directory.Exists(textBoxFormularPfad.Text))
            {
                // Same language-based default as in LoadFormularPage.
                m_dicOptionValues["Formulare"] = m_dicOptionValues["PGM"] + @"\Formular\" + ((int)Program.s_SpracheId.Value == (int)SpracheIdValue.__Enum.Französisch ? "français" : "deutsch");
                textBoxFormularPfad.Text = (string)m_dicOptionValues["Formulare"];
            }
        }

		/// <summary>
		/// Takes the folder that contains sPath and creates it when missing; for example,
		/// "...\Export\export.exp" creates "...\Export". Errors are swallowed, including a path
		/// without a parent, where GetParent returns null and FullName throws, so a reset never
		/// aborts.
		/// </summary>
		private void CheckPath(string sPath)
		{
			try
			{
				// Parent nehmen
				string sPathParent = Directory.GetParent(sPath).FullName;

				if (!Directory.Exists(sPathParent))
				{
					Directory.CreateDirectory(sPathParent);
				}
			}
			catch (Exception)
			{ /* Nur abfangen, damit es kein abbruch gibt */
			}
		}

        #region Sedex Optionen

        /// <summary>
        /// Disables input in the whole subtree: every text box and check box, and every button
        /// whose Name lacks "Check". buttonAdapterCheck and buttonWebserviceProxyCheck therefore
        /// stay usable, and labels and containers are left as they are.
        /// </summary>
        private void DisableSedexOptionTab(Control.ControlCollection controlCollection)
        {
            foreach (Control control in controlCollection)
            {
                if (control is TextBox || control is CheckBox)
                {
                    control.Enabled = false;
                }
                // The check relies on the control's Name, so renaming a button in the designer
                // changes whether it stays enabled.
                if (control is Button && !control.Name.Contains("Check"))
                {
                    control.Enabled = false;
                }

                DisableSedexOptionTab(control.Controls);
            }
        }

        /// <summary>
        /// Starts a status query for the monitoring URL in the text box, not the saved one. Results
        /// arrive through the callback below.
        /// </summary>
        private void UpdateSedexServiceStatus()
        {
            if (m_sedexSettingsTester == null)
            {
                m_sedexSettingsTester = new SedexSettingsTester((int)Program.s_SpracheId.Value);
            }

            // A negative status means off, zero or more means on. Adapter -1 with web proxy 0
            // shows the adapter red with async unticked, and the web service green.
            Action<int, int, string> actionCheckAdapter = (statusAdapter, statusWebProxy, sMessage) =>
            {
                // The UI work is posted with BeginInvoke, so the callback can come from any thread
                // and does not wait for the UI thread.
                void action()
                {
                    labelAdapterStatus.Text = statusAdapter < 0 ? Resources.IDS_OFF : Resources.IDS_ON;
                    labelAdapterStatus.ForeColor = statusAdapter < 0 ? Color.Red : Color.Green;

                    labelWebserviceProxyStatus.Text = statusWebProxy < 0 ? Resources.IDS_OFF : Resources.IDS_ON;
                    labelWebserviceProxyStatus.ForeColor = statusWebProxy < 0 ? Color.Red : Color.Green;
                    if (statusAdapter < 0)
                    {
                        // Unticking raises CheckedChanged, but those handlers react only to
                        // ticking, so no warning appears.
                        checkBoxSedexAsyncActive.Checked = false;
                    }
                    if (statusWebProxy < 0)
                    {
                        checkBoxSedexSyncActive.Checked = false;
                    }

                    labelStatusInternet.Text = sMessage;
                }
                // Skipped after the form has closed, because posting to a closed form's handle
                // would fail.
                if (!m_bFormClosed)
                {
                    this.BeginInvoke((MethodInvoker)action);
                }

                // The online flags are set even after closing. The CheckedChanged handlers for the
                // active boxes read them to refuse ticking an offline service.
                m_bSedexAdapterOnline = statusAdapter >= 0;
                m_bSedexWebServiceOnline = statusWebProxy >= 0;
            };

            m_sedexSettingsTester.GetStatus(textBoxSedexCommonMonitoringUrl.Text, actionCheckAdapter);
        }

        /// <summary>
        /// Runs Home\bin\sBatchFile with bin as working directory and returns without waiting for
        /// the process. A blank Home or a missing file shows an error instead.
        /// </summary>
        private void ExecuteSedexHomeBatch(string sBatchFile)
        {
            if (!String.IsNullOrWhiteSpace(textBoxSedexAsyncHome.Text))
            {
                // The batch name is joined below bin, e.g. "bin\sedex-client-start.bat".
                var path = System.IO.Path.Combine(textBoxSedexAsyncHome.Text, @"bin\" + sBatchFile);
                if (System.IO.File.Exists(path))
                {
                    var process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = path;
                    process.StartInfo.WorkingDirectory = System.IO.Path.Combine(textBoxSedexAsyncHome.Text, "bin");
                    process.Start();
                }
                else
                {
                    MessageBox.Show(String.Format(Properties.Resources.IDS_SEDEX_FILE_NOT_FOUND_FMT, sBatchFile, System.IO.Path.Combine(textBoxSedexAsyncHome.Text, "bin")), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(String.Format(Properties.Resources.IDS_SEDEX_OPTION_PATH_ERROR_FMT, "Home"), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Sedex Optionen

        #region Autoupdate Optionen

        /// <summary>
        /// Asks for confirmation and saves only the autoupdate parameters from this page; the other
        /// pages are not saved on this path.
        /// </summary>
        private void buttonAutoupdateForcieren_Click(object sender, EventArgs e)
        {
            string sQuestion = Properties.Resources.IDS_AUTOUPDATE_FORCE_AUTOUPDATE_QUESTION;
            string sMsg = Properties.Resources.IDS_AUTOUPDATE_FORCE_AUTOUPDATE_MSG;
            var answer = MessageBox.Show(sMsg + "\n" + sQuestion, Application.ProductName, MessageBoxButtons.YesNo);
            if (answer == DialogResult.Yes)
            {
                // The flag is set and the dialog closed only when saving succeeded. After a
                // failure the dialog stays open with the error shown by DoParameterSpeichern.
                if (DoParameterSpeichern())
                {
                    m_bForceAutoupdate = true;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Identifies the autoupdate tab by its index through StartRegister, and the sedex tab by
        /// reference.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == (int)StartRegister.Autoupdate)
            {
                LoadAutoupdatePage();
            }
            else
            if (tabControl.SelectedTab == this.tabPageSedex)
            {
                // Kontrolliere ob die Option für Sedex aktiviert ist
                string sMsg = String.Empty;
                // The feature flag is read again on every selection of the sedex tab. When
                // disabled, the inputs are disabled and a message is shown each time.
                if (!RegistryHelper.IsRegistryFeatureSedexOptionEnabled(ref sMsg))
                {
                    DisableSedexOptionTab(tabPageSedex.Controls);
                    if (sMsg == String.Empty)
                    {
                        sMsg = Properties.Resources.IDS_OPTION_SEDEX_DISABLED;
                    }
                    MessageBox.Show(sMsg, Properties.Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The status is refreshed only when a monitoring URL is entered, because the
                    // query needs it.
                    if (!String.IsNullOrWhiteSpace(this.textBoxSedexCommonMonitoringUrl.Text))
                    {
                        UpdateSedexServiceStatus();
                    }
                }
            }
        }

        #endregion Autoupdate Optionen

        #region UPI Optionen

        /// <summary>
        /// Checks the credentials typed on the page, not the saved ones, against the UPI service
        /// using the current sedex profile. Exceptions are shown as a message and leave the status
        /// label unchanged.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {

            try
            {
                var objUPIService = new UPIService(m_sRegKeyUser, Program.s_dbObjectFactory, Program.s_SedexProfile.CurrentSedexProfile);
                // Encrypted before Authenticate, matching the form in which the password is
                // stored.
                var encryptedPassword = AESHelper.EncryptString(textBoxUPIPasswort.Text);
                if (objUPIService.Authenticate(textBoxUPIUser.Text, encryptedPassword))
                {
                    lblUpiStatus.Text = Properties.Resources.IDS_UPI_CREDENTIALS_SUCCEEDED;
                    lblUpiStatus.ForeColor = Color.Green;
                }
                else
                {
                    lblUpiStatus.Text = Properties.Resources.IDS_UPI_CREDENTIALS_FAILED;
                    lblUpiStatus.ForeColor = Color.Red;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Properties.Resources.IDS_APP_NAME);
            }
        }

        #endregion UPI Optionen

        #region Nur Zahlen

        /// <summary>
        /// Handles KeyPress despite its name. It rejects typed characters that are neither digits
        /// nor control keys, so Backspace still works. Text set by code or pasted is not filtered
        /// here; GetIntValue rejects such values on save or test.
        /// </summary>
        private void textBoxNumberOnly_TextChanged(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        #endregion Nur Zahlen

        #region Selbsterklärend

        /// <summary>
        /// Each of these four buttons fills one async folder box. The folder is checked only when
        /// saving or testing.
        /// </summary>
        private void buttonPathSedexHome_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryDialog(textBoxSedexAsyncHome);
        }

        private void buttonPathSedexOutbox_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryDialog(textBoxSedexAsyncOutbox);
        }

        private void buttonPathSedexInbox_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryDialog(textBoxSedexAsyncInbox);
        }

        private void buttonPathSedexReceipt_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryDialog(textBoxSedexAsyncReceipt);
        }

        #endregion Selbsterklärend

        #region Service Active ndern

        /// <summary>
        /// Refuses ticking while the web service is known to be offline. The rule applies only
        /// while the sedex tab is shown, so values set by LoadPages during Load raise no message.
        /// </summary>
        private void checkBoxSedexSyncActive_CheckedChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == this.tabPageSedex)
            {
                // Setting Checked back to false re-enters this handler, which then does nothing,
                // so there is no loop.
                if (checkBoxSedexSyncActive.Checked && !m_bSedexWebServiceOnline)
                {
                    MessageBox.Show(Resources.IDS_SEDEX_WEBSERVICE_OFFLINE, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.checkBoxSedexSyncActive.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same rule for the adapter: ticking async while the adapter is offline is refused with a
        /// message.
        /// </summary>
        private void checkBoxSedexAsyncActive_CheckedChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == this.tabPageSedex)
            {
                if (checkBoxSedexAsyncActive.Checked && !m_bSedexAdapterOnline)
                {
                    MessageBox.Show(Resources.IDS_SEDEX_ADAPTER_OFFLINE, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.checkBoxSedexAsyncActive.Checked = false;
                }
            }
        }

        #endregion Service Active ndern

        #region Services Verbinden

        /// <summary>
        /// Disables its own button, OK, Cancel, Apply and the window's control box while the test
        /// dialog is awaited, so the options dialog cannot close mid-test. All of them are
        /// re-enabled afterwards.
        /// </summary>
        private async void buttonAdapterCheck_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.buttonAdapterCheck.Enabled = false;

            this.buttonAbbrechen.Enabled = false;
            this.buttonOk.Enabled = false;
            this.buttonUebernehmen.Enabled = false;

            this.ControlBox = false;

            // A test that did not run (invalid settings) or was cancelled leaves the previous status
            // shown.
            OpResult opResult = await TestAsyncUT();
            // On error the adapter is marked off and async is unticked. Any other result that is
            // not Canceled marks it on and sets the online flag.
            if (opResult.Result != eResult.Canceled)
            {
                this.labelAdapterStatus.Text = opResult.Result == eResult.Fehler_aufgetreten ? Properties.Resources.IDS_OFF : Properties.Resources.IDS_ON;
                this.labelAdapterStatus.ForeColor = opResult.Result == eResult.Fehler_aufgetreten ? Color.Red : Color.Green;

                if (opResult.Result == eResult.Fehler_aufgetreten)
                {
                    this.checkBoxSedexAsyncActive.Checked = false;
                    this.m_bSedexAdapterOnline = false;
                }
                else
                {
                    this.m_bSedexAdapterOnline = true;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonAdapterCheck.Enabled = true;

            this.buttonAbbrechen.Enabled = true;
            this.buttonOk.Enabled = true;
            this.buttonUebernehmen.Enabled = true;

            this.ControlBox = true;
        }

        /// <summary>
        /// Same pattern for the synchronous web service. On failure the test's error message also
        /// goes to labelStatusInternet, and on success that label is cleared.
        /// </summary>
        private async void buttonWebserviceProxyCheck_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.buttonWebserviceProxyCheck.Enabled = false;
            this.buttonAbbrechen.Enabled = false;
            this.buttonOk.Enabled = false;
            this.buttonUebernehmen.Enabled = false;

            this.ControlBox = false;

            OpResult opResult = await TestSyncUT();
            if (opResult.Result != eResult.Canceled)
            {
                this.labelWebserviceProxyStatus.Text = opResult.Result == eResult.Fehler_aufgetreten ? Properties.Resources.IDS_OFF : Properties.Resources.IDS_ON;
                this.labelWebserviceProxyStatus.ForeColor = opResult.Result == eResult.Fehler_aufgetreten ? Color.Red : Color.Green;

                if (opResult.Result == eResult.Fehler_aufgetreten)
                {
                    this.checkBoxSedexSyncActive.Checked = false;
                    this.m_bSedexWebServiceOnline = false;
                    // ErrorMessage comes from the synchronous tester through TestSyncUT.
                    this.labelStatusInternet.Text = opResult.ErrorMessage;
                }
                else
                {
                   this.m_bSedexWebServiceOnline = true;
                    this.labelStatusInternet.Text = string.Empty;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonWebserviceProxyCheck.Enabled = true;
            this.buttonAbbrechen.Enabled = true;
            this.buttonOk.Enabled = true;
            this.buttonUebernehmen.Enabled = true;

            this.ControlBox = true;
        }

        #endregion Services Verbinden

        #region Monitoring Url

        private void textBoxSedexCommonMonitoringUrl_Leave(object sender, EventArgs e)
        {
            if (this.textBoxSedexCommonMonitoringUrl.Text != Program.s_SedexProfile.DefaultSedexProfile.Common.MonitoringUrl.ToString())
            {
                this.UpdateSedexServiceStatus();
            }
        }

        #endregion Monitoring Url

        #region Client Start Stop

        /// <summary>
        /// Starts or stops the client through the matching batch file in Home\bin. When the
        /// monitoring URL is absolute and well formed and the Home folder exists, it also shows a
        /// waiting label and queries the status after a delay.
        /// </summary>
        private async Task StartStopSedexAsync(bool bStart)
        {
            bool bRetV = true;
            WaitingLabel waitingLabel = null;

            // bRetV only decides whether the status is watched afterwards; the batch call below
            // does not depend on it.
            if (!Uri.TryCreate(this.textBoxSedexCommonMonitoringUrl.Text, UriKind.Absolute, out Uri uri) || !uri.IsWellFormedOriginalString())
            {
                bRetV = false;
            }

            if (!Directory.Exists(this.textBoxSedexAsyncHome.Text))
            {
                bRetV = false;
            }

            SedexSettingsTester.GetAdapterVersionByFile(Program.s_SedexProfile.DefaultSedexProfile.Async.Home);
            // bStart selects the start or the stop batch file.
            string sBatchFile = bStart ? "sedex-client-start.bat" : "sedex-client-stop.bat";

            if (bStart)
            {
                ExecuteSedexHomeBatch(sBatchFile);
            }
            else
            {
                ExecuteSedexHomeBatch(sBatchFile);
            }

            if (bRetV)
            {
                // Invoke runs the busy-state changes on the UI thread; when called from the click
                // handler that is already the current thread. waitingLabel is assigned here and
                // read later by the callback.
                this.Invoke((MethodInvoker)(() =>
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.buttonAdapterCheck.Enabled = false;
                    this.buttonWebserviceProxyCheck.Enabled = false;
                    var sStatus = bStart ? Resources.IDS_SEDEX_ADAPTER_STARTING : Resources.IDS_SEDEX_ADAPTER_STOPPING;
                    this.labelSedexStartStopStatus.Text = "sedex-Client " + sStatus;
                    waitingLabel = new WaitingLabel(labelSedexStartStopStatus);
                }));

                SedexSettingsTester sedexTester = new SedexSettingsTester((int)Program.s_SpracheId.Value);

                // Funktion zur Rückmeldung wir der sedex Adapter hochgefahren ist.
                Action<int, int, string> actionCheckAdapter = (statusAdapter, statusWebProxy, sMessage) =>
                {
                    // The callback first disposes the waiting label. Each result then updates
                    // labels, flags and check boxes through Invoke, because GetStatus runs on a
                    // pool thread.
                    waitingLabel?.Dispose();

                    // Funktion zur Rückmeldung ob der WebProxy-Dienst läuft.
                    if (statusWebProxy < 0)
                    {
                        // Das Ergebnis kann nur aus einem anderem Thread bestätigt werden.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            this.labelWebserviceProxyStatus.Text = Properties.Resources.IDS_OFF;
                            this.labelWebserviceProxyStatus.ForeColor = Color.Red;
                            this.m_bSedexWebServiceOnline = false;
                            this.checkBoxSedexSyncActive.Checked = false;
                        }));
                    }
                    else
                    {
                        // Das Ergebnis kann nur aus einem anderem Thread bestätigt werden.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            this.labelWebserviceProxyStatus.Text = Properties.Resources.IDS_ON;
                            this.labelWebserviceProxyStatus.ForeColor = Color.Green;
                            this.m_bSedexWebServiceOnline = true;
                        }));
                    }

                    // Funktion zur Rückmeldung ob der Adapter-Dienst läuft.
                    if (statusAdapter < 0)
                    {
                        // Das Ergebnis kann nur aus einem anderem Thread bestätigt werden.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            this.labelAdapterStatus.Text = Properties.Resources.IDS_OFF;
                            this.labelAdapterStatus.ForeColor = Color.Red;
                            this.checkBoxSedexAsyncActive.Checked = false;
                            this.m_bSedexAdapterOnline = false;
                        }));
                    }
                    else
                    {
                        // Das Ergebnis kann nur aus einem anderem Thread bestätigt werden.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            this.labelAdapterStatus.Text = Properties.Resources.IDS_ON;
                            this.labelAdapterStatus.ForeColor = Color.Green;
                            this.m_bSedexAdapterOnline = true;
                        }));
                    }

                    // Last step of the callback: restores the cursor, re-enables both check
                    // buttons and clears the start/stop text.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.Cursor = Cursors.Default;
                        this.buttonAdapterCheck.Enabled = true;
                        this.buttonWebserviceProxyCheck.Enabled = true;
                        this.labelSedexStartStopStatus.Text = String.Empty;
                    }));
                };

                // Audruf der Funktion zum überprüfen der Online-Präsenz des sedex-client und des WebProxy-Dienstes.
                await Task.Delay(100000);
                // The delay above is 100000 ms, 100 seconds, awaited without blocking the UI.
                // GetStatus then runs on a thread-pool thread against the saved profile's
                // monitoring URL, not the text box.
                await Task.Run(() =>
                {
                    sedexTester.GetStatus(Program.s_SedexProfile.DefaultSedexProfile.Common.MonitoringUrl.ToString(), actionCheckAdapter);
                });
            }
        }

        /// <summary>
        /// Both buttons share StartStopSedexAsync and differ only in the flag.
        /// </summary>
        private async void buttonClientStart_Click(object sender, EventArgs e)
        {
            await StartStopSedexAsync(true);
        }

        private async void buttonClientStop_Click(object sender, EventArgs e)
        {
            await StartStopSedexAsync(false);
        }

        #endregion Client Start Stop

        #region Proxy Smartcard ndern

        /// <summary>
        /// Smart-card mode disables the user and password boxes. Their text remains and is still
        /// saved by SaveProxyPage.
        /// </summary>
        private void checkBoxProxySmartCard_CheckedChanged(object sender, EventArgs e)
        {
            textBoxProxyUser.Enabled = !checkBoxProxySmartCard.Checked;
            textBoxProxyPassword.Enabled = !checkBoxProxySmartCard.Checked;
        }

        #endregion Proxy Smartcard ndern

        #region Test Services

        /// <summary>
        /// Führt den asynchron Unit-Test durch.
        /// </summary>
        /// <returns>Das Ergebnis des Tests.</returns>
        private async Task<OpResult> TestAsyncUT()
        {
            // Result starts as Canceled, which is also what validation failures return. The worker
            // uses test-only settings with an empty dossier list and the current year. The
            // progress dialog's result becomes the outcome, and the worker's message id is
            // returned too.
            OpResult opResult = new OpResult()
            {
                Result = eResult.Canceled,
                MessageId = string.Empty
            };

            try
            {
                string sErrorMsg = string.Empty;
                if (ValidateSedexAsyncSettingsTest(ref sErrorMsg))
                {
                    SedexSettings settingsAsyncTest = this.GetSedexSettingsAsyncTest();
                    PlausexCentralExportAsynchronWorker worker = new PlausexCentralExportAsynchronWorker(
                        (int)Program.s_SpracheId.Value,
                        Program.s_dbObjectFactory,
                        Program.s_sProgramVersion,
                        settingsAsyncTest,
                        new PlausexCentralExportAsynchronTest(
                           settingsAsyncTest,
                           new PlausexCentralService(
                                                (int)Program.s_SpracheId.Value,
                                                Program.s_dbObjectFactory,
                                                Program.s_sProgramVersion,
                                                settingsAsyncTest,
                                                true)),
                        new SedexRepository(Program.s_dbObjectFactory).GetSedexStepsLabels((int)Program.s_SpracheId.Value, SedexStepTyp.AsynchronModus),
                        new List<ShDossierEx>(),
                        DateTime.Today.Year,
                        true);

                    var plausiDlg = new PlausexCentralProgressDialog(worker);
                    plausiDlg.Caption = Resources.IDS_CHECK_ASYNC_UT_CAPTION;
                    // Awaited, so the click handler resumes only after the progress dialog has
                    // closed.
                    await DialogExt.ShowDialogAsync(plausiDlg);
                    // The dialog's result decides whether the caller shows the adapter on or off.
                    opResult.Result = plausiDlg.Result;
                    opResult.MessageId = worker.MessageId;
                }
                else
                {
                    // Validation failures are listed in a single message. The result stays
                    // Canceled, so the caller leaves the status unchanged.
                    if (!string.IsNullOrWhiteSpace(sErrorMsg))
                    {
                        MessageBox.Show(sErrorMsg);
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from building the worker, is traced and reported as
                // an error, which turns the adapter status off.
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                opResult.Result = eResult.Fehler_aufgetreten;
            }
            return opResult;
        }

        /// <summary>
        /// Same flow for the synchronous web service: validate, build test settings, await the test
        /// dialog and return its result. Exceptions are traced and become an error.
        /// </summary>
        private async Task<OpResult> TestSyncUT()
        {
            OpResult opResult = new OpResult
            {
                Result = eResult.Canceled
            };
            try
            {
                string sErrorMsg = string.Empty;
                if (ValidateSedexSyncSettingsTest(ref sErrorMsg))
                {
                    var settingsTest = this.GetSedexSettingsSyncTest();

                    IPlausexCentralSynchronTest plausexCentralSynchronTest = new PlausexCentralSynchronTest(settingsTest);

                    var testDlg = new PlausexCentralSynchronTestDialog(settingsTest, plausexCentralSynchronTest);
                    await DialogExt.ShowDialogAsync(testDlg);
                    opResult.Result = testDlg.Result;
                    // Passed on so that the caller can show it in labelStatusInternet on failure.
                    opResult.ErrorMessage = plausexCentralSynchronTest.ErrorMessage;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sErrorMsg))
                    {
                        MessageBox.Show(sErrorMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                opResult.Result = eResult.Fehler_aufgetreten;
            }
            return opResult;
        }

        #endregion Test Services

        #region INTERNE METHODEN

        /// <summary>
        /// Marks the form closed so that status callbacks still pending in UpdateSedexServiceStatus
        /// stop posting to it.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            m_bFormClosed = true;
        }

        #endregion INTERNE METHODEN
    }
}
