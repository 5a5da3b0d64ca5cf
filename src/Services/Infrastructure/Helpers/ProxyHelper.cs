using System;
using System.Net;

namespace EVSARA.Services.Infrastructure.Helpers
{
    public static class ProxyHelper
    {
        public static bool GetProxySettings(ref IWebProxy proxy, ref string sProxyAddress)
        {
            throw new NotImplementedException("ProxyHelper.GetProxySettings");
        }

        public static void SetProxyCredentials(string sUser, string sEncryptedPassword, int nSmartCard, ref IWebProxy proxy)
        {
            throw new NotImplementedException("ProxyHelper.SetProxyCredentials");
        }
    }
}
