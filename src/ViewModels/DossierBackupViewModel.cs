/*
 * Holds the settings of a backup dialog and fills its last-backup display from a date read through
 * the injected registry access.
 */
using System;
using System.Windows.Forms;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.ViewModels
{
    public class DossierBackupViewModel : IDossierBackupViewModel
    {
        private readonly string m_sUserConfigKeyName;
        private readonly IRegistryActions m_registry;
        
        public DossierBackupViewModel(string sUserConfigKeyName, bool bStartFromReminder, IRegistryActions  registry)
        {
            m_sUserConfigKeyName = sUserConfigKeyName;
            StartFromReminder = bStartFromReminder;
            m_registry = registry;
        }

        public bool StartFromReminder { get; set; }

        public string BackupPath { get; set; }

        public void SetLastBackupText(TextBox textBoxLastBackupText, Label labelBackupStatus)
        {
            DateTime? lastDateTime = m_registry.GetLastUpdateDate(m_sUserConfigKeyName);
            // A date is shown only when it is present and later than 1 January 1901. Null or an
            // earlier value, such as 1900-06-01, counts as no backup yet: the label gets the
            // not-yet-run text and the date box is hidden. When a date is shown, the label is left
            // unchanged.
            if (lastDateTime != null && lastDateTime > new DateTime(1901, 1, 1))
            {
                textBoxLastBackupText.Text = lastDateTime.Value.ToShortDateString();
            }
            else
            {
                labelBackupStatus.Text = Resources.IDS_BACKUP_ERINNERUNG_NOCH_KEINE_AUSFUEHRUNG;
                textBoxLastBackupText.Hide();
            }
        }
    }
}
