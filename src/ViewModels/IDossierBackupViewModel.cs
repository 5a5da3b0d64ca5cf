/*
 * Contract for a dossier backup view model that keeps the backup path and reminder flag.
 */
using System.Windows.Forms;
namespace EVSARA.ViewModels
{
    public interface IDossierBackupViewModel
    {
        bool StartFromReminder { get; set; }
        string BackupPath { get; set; }
        /// <summary>
        /// Takes WinForms controls as arguments instead of returning the text.
        /// </summary>
        void SetLastBackupText(TextBox textBoxLastSetupText, Label labelBackupStatus);
    }
}
