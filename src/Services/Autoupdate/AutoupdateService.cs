using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Concevis.Data.Common;

namespace EVSARA.Services.Autoupdate
{
    /// <summary>
    /// Client of the autoupdate web service. The infrastructure report is posted as form fields to
    /// "CheckInfrastrukturData" below the service URI; the service's answer text is returned.
    /// </summary>
    public class AutoupdateService
    {
        private Uri m_webServiceUri;

        public AutoupdateService(Uri webServiceUri)
        {
            m_webServiceUri = webServiceUri;
        }

        /// <summary>
        /// Reports the installation's infrastructure, together with the database server and
        /// catalog of the given connection. A failed request throws into the returned task.
        /// </summary>
        public async Task<string> CheckInfrastrukturDataAsync(EVSARA.Entities.Model.Infrastructure infrastructure, CDbObjectFactory dbObjectFactory)
        {
            var values = new Dictionary<string, string>
            {
                { "BenutzerId", infrastructure.BenutzerId.ToString() },
                { "SozialleistungstraegerId", infrastructure.SozialleistungstraegerId.ToString() },
                { "ProgramVersion", infrastructure.ProgramVersion ?? string.Empty },
                { "DatabaseVersion", infrastructure.DatabaseVersion ?? string.Empty },
                { "FFSVersion", infrastructure.FFSVersion ?? string.Empty },
                { "DatabaseServer", dbObjectFactory.Datasource ?? string.Empty },
                { "DatabaseCatalog", dbObjectFactory.InitialCatalog ?? string.Empty },
                { "SedexAsyncHome", infrastructure.SedexAsyncHome ?? string.Empty },
                { "SedexAsyncInbox", infrastructure.SedexAsyncInbox ?? string.Empty },
                { "SedexAsyncOutbox", infrastructure.SedexAsyncOutbox ?? string.Empty },
                { "SedexAsyncReceipt", infrastructure.SedexAsyncReceipt ?? string.Empty },
                { "SedexSyncBaseUrl", infrastructure.SedexSyncBaseUrl ?? string.Empty },
                { "SedexAdapterVersion", infrastructure.SedexAdapterVersion ?? string.Empty }
            };

            using (var client = new HttpClient())
            using (var content = new FormUrlEncodedContent(values))
            {
                HttpResponseMessage response = await client.PostAsync(new Uri(m_webServiceUri, "CheckInfrastrukturData"), content).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }
    }
}
