/*
 * Collects the client's user, carrier, version and Sedex settings into an Infrastructure record
 * and submits it through the autoupdate web service, returning that service's string answer.
 */
using System.Configuration;
using System.Threading.Tasks;

namespace EVSARA.Helpers
{
    public class InfrastructureService : IInfrastructureService
    {
        public async Task<string> CheckInfrastructure()
        {
            // The address comes from the AutoUpdateWebServiceUri app setting; if the setting is
            // missing, the Uri constructor throws on null.
            var osavs = new Services.Autoupdate.AutoupdateService(new System.Uri(ConfigurationManager.AppSettings["AutoUpdateWebServiceUri"]));

            System.Net.IWebProxy proxyInformation = null;
            string proxyAdress = string.Empty;
            // The helper's boolean result is not checked; whatever proxy it fills in is passed on
            // to the adapter version query.
            Services.Infrastructure.Helpers.ProxyHelper.GetProxySettings(ref proxyInformation, ref proxyAdress);

            // The adapter version is awaited inside the initializer, so the record exists only
            // after that query finishes; all other values are copied from Program's static state.
            var infrastructure = new Entities.Model.Infrastructure
            {
                BenutzerId = (int)Program.s_dbConnectedBenutzerNr.Value,
                SozialleistungstraegerId = Program.s_nSozialleistungstraegerId,

                ProgramVersion = Program.s_sProgramVersion,
                DatabaseVersion = Program.s_sDatabaseVersion,
                FFSVersion = Program.s_sFFSVersion,

                SedexAsyncHome = Program.s_SedexProfile.DefaultSedexProfile.Async.Home,
                SedexAsyncInbox = Program.s_SedexProfile.DefaultSedexProfile.Async.Inbox,
                SedexAsyncOutbox = Program.s_SedexProfile.DefaultSedexProfile.Async.Outbox,
                SedexAsyncReceipt = Program.s_SedexProfile.DefaultSedexProfile.Async.Receipt,
                SedexSyncBaseUrl = Program.s_SedexProfile.DefaultSedexProfile.Sync.UrlBase.ToString(),
                SedexAdapterVersion = await Services.PlausexCentral.SedexSettingsTester.GetAdapterVersion(Program.s_SedexProfile.DefaultSedexProfile.Async.Home, Program.s_SedexProfile.DefaultSedexProfile.Common.MonitoringUrl.ToString(), proxyInformation, Program.s_SedexProfile.DefaultSedexProfile.Sync.ResponseTimeoutTest)
            };

            // The database object factory travels with the record to the service call.
            return await osavs.CheckInfrastrukturDataAsync(infrastructure, Program.s_dbObjectFactory);
        }
    }
}
