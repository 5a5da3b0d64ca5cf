/*
 * Numbers the export types; TESTFALLANALYSE's name plus ".xml" is the backup specification file.
 */
namespace EVSARA.Services.Impex
{
    public enum eExportTyp
    {
        GERICHTS_XML = 1,
        TESTFALLANALYSE = 2
    }
}
