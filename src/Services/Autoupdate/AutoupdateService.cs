using System;
using System.Threading.Tasks;
using Concevis.Data.Common;

namespace EVSARA.Services.Autoupdate
{
    public class AutoupdateService
    {
        private Uri m_webServiceUri;

        public AutoupdateService(Uri webServiceUri)
        {
            m_webServiceUri = webServiceUri;
        }

        public Task<string> CheckInfrastrukturDataAsync(EVSARA.Entities.Model.Infrastructure infrastructure, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("AutoupdateService.CheckInfrastrukturDataAsync");
        }
    }
}
