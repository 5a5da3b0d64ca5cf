using System;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Infrastructure
{
    /// <summary>
    /// Registry access for the view models, so that they can be given another source in tests.
    /// </summary>
    public class RegistryActions : IRegistryActions
    {
        public DateTime? GetLastUpdateDate(string sUserConfigKeyName)
        {
            return EVSARARegistryService.GetLastUpdateDate(sUserConfigKeyName);
        }
    }
}
