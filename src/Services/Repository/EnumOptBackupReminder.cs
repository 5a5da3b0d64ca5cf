/*
 * Whether the backup reminder is off (0) or on (1).
 */
namespace EVSARA.Services.Repository
{
    public enum EnumOptBackupReminder
    {
        Opt_BackupReminder_Disabled = 0,
        Opt_BackupReminder_Enabled = 1
    }
}
