/*
 * Checks for, starts and queries cancelling of a master-data update; problems return in sError.
 */
namespace EVSARA.Services.Stammdaten
{
    public interface IStammdatenSyncService
    {
        eStammdatenSyncServiceCanUpdateResult CanSynchronizeStammdaten(out string sError);

        bool SynchronizeStammdaten(out string sError);

        bool CanCancelSynchronization();
    }
}
