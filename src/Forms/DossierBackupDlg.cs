/*
 * Runs the dossier backup from a dialog whose title, reminder text and height depend on the view
 * model's reminder flag. The path comes from the registry at load and can be chosen with a save
 * dialog. It is written back to the registry before each attempt. DoBackup exports each action
 * into the zip and finishes it, and the dialog closes with OK only when this succeeds; after a
 * failure it stays open for another try.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Concevis.Diagnostics;
using EVSARA.Factories;
using EVSARA.Properties;
using EVSARA.Services.Impex;
using EVSARA.Services.Impex.Transformation;
using EVSARA.Services.Infrastructure;
using EVSARA.UIHelpers;
using EVSARA.ViewModels;

namespace EVSARA.Forms
{
    /// <summary>
    /// Backup of the dossiers into the backup file. Opened from the Dossiers topic, and at start by
    /// the backup reminder (isReminder), which then shows the reminder text above the date of the
    /// last backup.
    /// </summary>
    public partial class DossierBackupDlg : Form
    {
        private bool m_bIsReminder;
        private IDossierBackupViewModel m_viewModel;

        public DossierBackupDlg(bool isReminder)
        {
            m_bIsReminder = isReminder;

            InitializeComponent();

            // The flag is handed on to the view model; Load reads it back from there through
            // StartFromReminder.
            m_viewModel = ViewModelFactory.GetInstance<IDossierBackupViewModel>(isReminder);
        }

        private void DossierBackupDlg_Load(object sender, EventArgs e)
        {
            if (m_viewModel.StartFromReminder)
            {
                this.Text = Resources.IDS_BACKUP_ERINNERUNG;
                labelErinnerung.Text = Resources.IDS_BACKUP_ERSTELLEN_ERINNERUNG;
            }
            else
            {
                this.Text = Resources.IDS_COMMAND_TITLE_BACKUP;
                labelErinnerung.Visible = false;
                // Without the reminder text the other controls move up into its place.
                int nHeight = labelLetztesBackup.Top - labelErinnerung.Top;
                foreach (Control control in this.Controls)
                {
                    if (control != labelErinnerung)
                    {
                        control.Top -= nHeight;
                    }
                }
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - nHeight);
            }

            m_viewModel.SetLastBackupText(textBoxLetztesBackup, labelBackupStatus);

            // The path saved by the last backup attempt is read into the view model and shown, so
            // it is offered again.
            m_viewModel.BackupPath = RegistryHelper.ReadBackupFilePath();
            textBoxPfad.Text = m_viewModel.BackupPath;
        }

        private void buttonPfad_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.DefaultExt = "bk2up";
            dlg.Filter = "Backup|*.bk2up";
            try
            {
                // An empty box leaves the dialog's defaults. Path methods throw on characters not
                // valid in a path; the catch traces this, and the dialog still opens without a
                // preset.
                if (textBoxPfad.Text.Length > 0)
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(textBoxPfad.Text);
                    dlg.FileName = Path.GetFileName(textBoxPfad.Text);
                }
            }
            catch (Exception ex)
            {
                //ignore
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxPfad.Text = dlg.FileName;
            }
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            m_viewModel.BackupPath = textBoxPfad.Text;
            // Stored before the backup runs, so the path is kept even when the backup then fails.
            EVSARARegistryService.SetValue(Program.s_sUserConfigKeyName + @"\user", "BkUpFilePath", m_viewModel.BackupPath);

            if (DoBackup())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes the backup file (each table of the backup specification as XML into the zip, encrypted with the
        /// backup's public key) and stores its date as the last backup; a failure is shown and gives false.
        /// </summary>
        private bool DoBackup()
        {
            bool bOk = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                ExportService exportService = new ExportService(Program.s_dbObjectFactory, Program.s_sUserConfigKeyName, eExportTyp.TESTFALLANALYSE, (int)Program.s_SpracheId.Value);
                XmlNodeList aktionList;
                bOk = exportService.Init(out aktionList, m_viewModel.BackupPath);
                // bOk in the loop condition stops at the first failed action. Each action gives
                // the xml file name, the xsl file and the sql, which are joined to the paths by
                // plain concatenation with no separator added.
                for (int i = 0; bOk && i < aktionList.Count; i++)
                {
                    XmlNode aktion = aktionList[i];
                    string sXmlFile = exportService.BackupPath + aktion.Attributes.GetNamedItem("xmlfile").InnerText;
                    bOk = exportService.Backup(sXmlFile, exportService.SpecificationPath + aktion.Attributes.GetNamedItem("xslfile").InnerText, aktion.Attributes.GetNamedItem("sql").InnerText);
                    if (bOk)
                    {
                        exportService.AddToZip(sXmlFile);
                        // Each XML file is deleted once it has been added to the zip.
                        File.Delete(sXmlFile);
                    }
                }
                // DoFinish and the new last-backup date, today's date without time, follow only
                // when every action succeeded, so a failed run leaves the recorded date unchanged.
                if (bOk)
                {
                    exportService.DoFinish();
                    EVSARARegistryService.SetLastUpdateDate(Program.s_sUserConfigKeyName + @"\user", DateTime.Today);
                }
            }
            catch (Exception ex)
            {
                bOk = false;
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
            // Reached after success and after the catch alike, so the cursor is reset before any
            // message is shown.
            Cursor = Cursors.Default;
            if (!bOk)
            {
                MessageBox.Show(this, string.Format(Resources.IDS_BACKUP_FEHLER_FMT, m_viewModel.BackupPath), Resources.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bOk;
        }
    }
}
