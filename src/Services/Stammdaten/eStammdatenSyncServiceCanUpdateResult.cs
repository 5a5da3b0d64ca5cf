/*
 * Update-check outcomes; the service's first answer line is parsed into these.
 */
namespace EVSARA.Services.Stammdaten
{
    public enum eStammdatenSyncServiceCanUpdateResult
    {
        NoError = 0,
        UpToDate = 1,
        TooEarly = 2,
        Error = 3
    }
}
