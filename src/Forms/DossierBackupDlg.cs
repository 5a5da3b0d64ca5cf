using System;
using System.IO;
using System.Windows.Forms;
using Concevis.Diagnostics;
using EVSARA.Factories;
using EVSARA.Properties;
using EVSARA.Services.Infrastructure;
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

            m_viewModel.BackupPath = EVSARARegistryService.GetValue(Program.s_sUserConfigKeyName + @"\user", "BkUpFilePath");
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
            EVSARARegistryService.SetValue(Program.s_sUserConfigKeyName + @"\user", "BkUpFilePath", m_viewModel.BackupPath);

            DoBackup();

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes the backup file and stores its date as the last backup.
        /// </summary>
        private void DoBackup()
        {
            throw new NotImplementedException("DossierBackupDlg.DoBackup");
        }
    }
}
