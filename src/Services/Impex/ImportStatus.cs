/*
 * Import outcome; zero means success, and each other value names why it stopped.
 */
namespace EVSARA.Services.Impex
{
    public enum ImportStatus
    {
        IMPORT_SUCCESSFULLY = 0,
        ABORTED_BY_ERROR = 1,
        ABORTED_BY_WRONG_EXPORTTYP = 2,
        ABORTED_BY_WRONG_EXPORTVERSION = 3,
        ABORTED_INCONSISTENT_DATA = 4
    }
}
