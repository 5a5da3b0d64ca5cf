using System;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Infrastructure
{
    public class RegistryActions : IRegistryActions
    {
        public DateTime? GetLastUpdateDate(string sUserConfigKeyName)
        {
            throw new NotImplementedException("RegistryActions.GetLastUpdateDate");
        }
    }
}
