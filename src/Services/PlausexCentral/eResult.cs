/*
 * Outcome codes with German and English aliases: 0 means success, 1 means error, 2 means canceled.
 */
namespace EVSARA.Services.PlausexCentral
{
    public enum eResult
    {
        Erfolgreich = 0,
        Success = Erfolgreich,
        Successful = Erfolgreich,
        Fehler_aufgetreten = 1,
        Error = Fehler_aufgetreten,
        Unsuccessful = Fehler_aufgetreten,
        Canceled = 2
    }
}
