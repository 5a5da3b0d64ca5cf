using System;
using System.Net;
using System.Threading.Tasks;

namespace EVSARA.Services.PlausexCentral
{
    public class SedexSettingsTester
    {
        private int m_nSpracheId;

        public SedexSettingsTester(int nSpracheId)
        {
            m_nSpracheId = nSpracheId;
        }

        public void GetStatus(string sMonitoringUrl, Action<int, int, string> actionStatus)
        {
            throw new NotImplementedException("SedexSettingsTester.GetStatus");
        }

        public static void StartSedexHomeBatch(string sHome, string sBatchFile)
        {
            throw new NotImplementedException("SedexSettingsTester.StartSedexHomeBatch");
        }

        public static Task<string> GetAdapterVersion(string sHome, string sMonitoringUrl, IWebProxy proxy, int nTimeout)
        {
            throw new NotImplementedException("SedexSettingsTester.GetAdapterVersion");
        }

        public static string GetAdapterVersionByFile(string sHome)
        {
            throw new NotImplementedException("SedexSettingsTester.GetAdapterVersionByFile");
        }
    }
}
