using System;
using System.Net;
using Concevis.Windows;
using EVSARA.Properties;
using EVSARA.Services.Utils;

namespace EVSARA.Services.Infrastructure.Helpers
{
    /// <summary>
    /// The proxy that the options dialog stores under K\user (ProxyUrl, ProxyPort, ProxyBenutzer,
    /// ProxyPasswort encrypted, ProxySmartCard).
    /// </summary>
    public static class ProxyHelper
    {
        /// <summary>
        /// Without a proxy URL the connection is direct: proxy stays null, the address empty, and
        /// the result is true. With a URL the proxy is built with its credentials and its address
        /// returned. Settings from which no proxy can be built give false and the error text in
        /// sProxyAddress.
        /// </summary>
        public static bool GetProxySettings(ref IWebProxy proxy, ref string sProxyAddress)
        {
            string sKeyUser = Program.s_sUserConfigKeyName + "\\user";
            string sUrl = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, sKeyUser, "ProxyUrl");
            if (string.IsNullOrWhiteSpace(sUrl))
            {
                proxy = null;
                sProxyAddress = string.Empty;
                return true;
            }

            try
            {
                int nPort = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, sKeyUser, "ProxyPort", 8080);
                WebProxy webProxy = new WebProxy(sUrl, nPort);
                IWebProxy newProxy = webProxy;

                string sUser = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, sKeyUser, "ProxyBenutzer");
                int nSmartCard = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, sKeyUser, "ProxySmartCard", 0);
                if (!string.IsNullOrWhiteSpace(sUser) || nSmartCard == 1)
                {
                    SetProxyCredentials(sUser, CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, sKeyUser, "ProxyPasswort"), nSmartCard, ref newProxy);
                }

                proxy = newProxy;
                sProxyAddress = webProxy.Address.ToString();
                return true;
            }
            catch (Exception ex)
            {
                sProxyAddress = Resources.IDS_OPTION_PROXY_URL_ERROR + Environment.NewLine + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// With the smart card the proxy gets the logged-on Windows user's credentials; otherwise the
        /// user and the decrypted password.
        /// </summary>
        public static void SetProxyCredentials(string sUser, string sEncryptedPassword, int nSmartCard, ref IWebProxy proxy)
        {
            if (nSmartCard == 1)
            {
                proxy.Credentials = CredentialCache.DefaultCredentials;
            }
            else
            {
                string sPassword = string.IsNullOrEmpty(sEncryptedPassword) ? string.Empty : AESHelper.DecryptString(sEncryptedPassword);
                proxy.Credentials = new NetworkCredential(sUser, sPassword);
            }
        }
    }
}
