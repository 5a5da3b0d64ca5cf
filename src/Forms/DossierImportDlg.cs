/*
 * Lets the user pick a backup file, runs the import through ImportProgressDlg and turns its
 * outcome into status text. The constructor fills the path box from the user registry key, and
 * buttonPfad_Click replaces it through a file dialog. buttonImportieren_Click stores the path back
 * and shows the progress dialog modally. It then reads ImportStatus and the dialog result to
 * append messages and set the text colour; only after a successful, uncancelled import does it run
 * the database clean-up. Once an import attempt completes, the import button is disabled and the
 * cancel button becomes a finish button that returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using System.IO;

using Concevis.Diagnostics;
using Concevis.Data.Common;
using Concevis.Windows;
using Concevis.Windows.Controls;
using Concevis.Windows.Forms;

using UPIQuery;

using EVSARA.Entities.Model;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Impex;

namespace EVSARA.Forms
{
    public partial class DossierImportDlg : Form
    {
        /// <summary>
        /// Registry subkey under the program's user configuration key. Together with
        /// m_sRegKeyBackup it names the value holding the last chosen backup path, which is read in
        /// the constructor and written again on import.
        /// </summary>
        string m_sRegKeyUser = Program.s_sUserConfigKeyName + @"\user";
        string m_sRegKeyBackup = "BkUpFilePath";

        public DossierImportDlg()
        {
            InitializeComponent();

            // zuletzt benutztes Backup ermitteln und in Textfeld eintragen
            textBoxPfad.Text = EVSARARegistryService.GetValue(m_sRegKeyUser, m_sRegKeyBackup);
        }

        private void buttonPfad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.CheckFileExists = true;

            dlg.Filter = "Backup (*.bk2up)|*.bk2up";

            try
            {
                // An empty box leaves the dialog's default folder. A path that
                // Path.GetDirectoryName rejects is traced by the catch below, and the dialog still
                // opens without an initial folder.
                if (textBoxPfad.Text.Length > 0)
                    dlg.InitialDirectory = Path.GetDirectoryName(textBoxPfad.Text);
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
            }

            // Cancelling the file dialog keeps the previous path in the box.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxPfad.Text = dlg.FileName;
            }
        }

        private void buttonImportieren_Click(object sender, EventArgs e)
        {
            try
            {
                // gewähltes Backup in Registry sichern
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.User, m_sRegKeyUser, m_sRegKeyBackup, textBoxPfad.Text);

                // Progress anzeigen
                EVSARA.Forms.ImportProgressDlg importProgressDlg = new EVSARA.Forms.ImportProgressDlg();


                // The file name in the header comes from the progress dialog itself, read before
                // ShowDialog, not from textBoxPfad.
                string sFile = importProgressDlg.ImportFileName;

                string sText = "";
                sText += "--------------------------------------------------------------------------------------\r\n";
                sText += Properties.Resources.IDS_DATEI + ": \r\n'" + sFile + "'\r\n";
                sText += "--------------------------------------------------------------------------------------\r\n";
                // The header is shown before the modal import starts. sText keeps growing
                // afterwards and is written to the box again once every outcome has been appended.
                textBoxStatus.Text = sText;

                // Blocks until the progress dialog closes. Both its DialogResult and its
                // ImportStatus are checked below, because a Cancel result blocks the clean-up even
                // when the status reports success.
                DialogResult dialogResult = importProgressDlg.ShowDialog();

                // Meldungen
                // gibt es in Datenbank keine anderen Dossiers, die dem Import entsprechen würden, so ist ein Löschen 
                // von möglichen Dubletten nicht vonnöten. Die Dossiernummern der importierten Dossiers könnten aber für andere Jahre verwendet werden.
                if (importProgressDlg.ImportStatus == Services.Impex.ImportStatus.ABORTED_INCONSISTENT_DATA)
                {
                    sText += "\r\n";
                    sText += Properties.Resources.IDS_IMPORT_ALLE_DOSSIERS_GLEICH;
                    sText += "\r\n";
                    textBoxStatus.ForeColor = Color.Red;
                }

                // bei Import ohne Fehler und Abort muss optimiert werden
                if (importProgressDlg.ImportStatus == Services.Impex.ImportStatus.IMPORT_SUCCESSFULLY &&
                    dialogResult != System.Windows.Forms.DialogResult.Cancel)
                {
                    // Builds a new clean-up service on the shared object factory. With the check
                    // box (checked by default) it re-sorts the dossiers of the imported version;
                    // otherwise it only cleans up dossier numbers.
                    ICleanUpDatabaseService cleanUpService = new CleanUpDatabaseService(Program.s_dbObjectFactory, false);

                    // use import optimization if selected
                    if (checkBoxImportoptimierung.Checked)
                    {
                        // resort Dossiers of imported Dataversion
                        cleanUpService.CleanUpData(true, importProgressDlg.ImportVersion);
                    }
                    else
                    {
                        // only clean up of dossiernumbers
                        cleanUpService.CleanUpDossiernummern(true);
                    }

                    sText += "\r\n";
                    // The resource string receives DossierImportCount as its only format argument.
                    sText += String.Format(Properties.Resources.IDS_IMPORT_DOSSIERS_ERFOLGREICH, importProgressDlg.DossierImportCount);
                    sText += "\r\n";
                    textBoxStatus.ForeColor = Color.Black;
                }

                // keine Daten inportiert, da Exportokument vom falschen Typ
                if (importProgressDlg.ImportStatus == Services.Impex.ImportStatus.ABORTED_BY_WRONG_EXPORTTYP)
                {
                    sText += "\r\n";

                    // The format receives the export type read from the file, so the message can
                    // show which type was found.
                    sText += String.Format(Properties.Resources.IDS_IMPORT_DOSSIERS_FALSCHER_EXPORTTYP_FMT, importProgressDlg.ImportType);

                    sText += "\r\n";
                    textBoxStatus.ForeColor = Color.Red;
                }

                // keine Daten inportiert, da Exportokument stammt aus einem älteren Prog-Stand
                if (importProgressDlg.ImportStatus == Services.Impex.ImportStatus.ABORTED_BY_WRONG_EXPORTVERSION)
                {
                    sText += "\r\n";

                    // Arguments are the file's version and the minimum version the import accepts,
                    // in that order.
                    sText += String.Format(Properties.Resources.IDS_IMPORT_DOSSIERS_FALSCHE_EXPORTVERSION_FMT,
                        importProgressDlg.ImportVersion, importProgressDlg.MinImportVersion);

                    sText += "\r\n";
                    textBoxStatus.ForeColor = Color.Red;
                }

                // Meldung, falls Abort-Status
                if (dialogResult == System.Windows.Forms.DialogResult.Cancel || importProgressDlg.ImportStatus == Services.Impex.ImportStatus.ABORTED_BY_ERROR)
                {
                    // The outcome checks are independent, and each appends its own line. A later
                    // match overwrites the colour set earlier. For example, a Cancel result with
                    // status IMPORT_SUCCESSFULLY skips the success block and ends here in red with
                    // the not-successful message.
                    sText += "\r\n";
                    sText += Properties.Resources.IDS_IMPORT_DOSSIERS_NICHT_ERFOLGREICH;
                    sText += "\r\n";
                    textBoxStatus.ForeColor = Color.Red;
                }

                // Replaces the header-only text set before the import with the full accumulated
                // text.
                textBoxStatus.Text = sText;
                // From here the dialog can only be closed. The cancel button is relabelled and now
                // returns OK, and the import button is disabled, so one dialog instance completes
                // at most one import attempt.
                buttonAbbrechen.Text = Properties.Resources.IDS_BEENDEN;
                buttonAbbrechen.DialogResult = DialogResult.OK;
                buttonImportieren.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the clean-up, is only traced. The buttons keep
                // their state, so the import can be started again, and the status box shows
                // whatever was last written.
                CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
            }

        }
    }
}
