/*
 * Two cleanup calls, each taking an import flag and returning a bool.
 */
namespace EVSARA.Services.Interfaces
{
    public interface ICleanUpDatabaseService
    {
        bool CleanUpData(bool bImport, string sDbVersion);

        bool CleanUpDossiernummern(bool bImport);
    }
}
