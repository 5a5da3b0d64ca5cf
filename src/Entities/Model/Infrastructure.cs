/*
 * Holds a benutzer id, a sozialleistungstraeger id, program, database and FFS version strings, and
 * Sedex async folders, sync base URL and adapter version; it has no logic.
 */
namespace EVSARA.Entities.Model
{
    public class Infrastructure
    {
        public int BenutzerId { get; set; }
        public int SozialleistungstraegerId { get; set; }
        public string ProgramVersion { get; set; }
        public string DatabaseVersion { get; set; }
        public string FFSVersion { get; set; }
        public string SedexAsyncHome { get; set; }
        public string SedexAsyncInbox { get; set; }
        public string SedexAsyncOutbox { get; set; }
        public string SedexAsyncReceipt { get; set; }
        public string SedexSyncBaseUrl { get; set; }
        public string SedexAdapterVersion { get; set; }
    }
}
