/*
 * Implemented by RegistryActions; the nullable result lets the date be absent.
 */
using System;

namespace EVSARA.Services.Interfaces
{
    public interface IRegistryActions
    {
        DateTime? GetLastUpdateDate(string sUserConfigKeyName);
    }
}
