using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Concevis.Diagnostics;
using EVSARA.Properties;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// Checks of the sedex adapter. Its monitoring URL answers a text of "name=value" lines:
    /// "adapter" (status of the adapter, negative = not running), "webproxy" (status of the web
    /// service proxy for the synchronous mode, negative = not running) and "version" (adapter
    /// version). The adapter's home folder holds bin\sedex-client-start.bat and
    /// sedex-client-stop.bat and its version in version.txt.
    /// </summary>
    public class SedexSettingsTester
    {
        private const string c_sVersionFile = "version.txt";

        private int m_nSpracheId;

        public SedexSettingsTester(int nSpracheId)
        {
            m_nSpracheId = nSpracheId;
        }

        /// <summary>
        /// Queries the monitoring URL on a worker thread and calls actionStatus from there with the
        /// adapter status, the web service proxy status (negative = offline, also when the URL does
        /// not answer) and a message naming what is offline, empty when both run.
        /// </summary>
        public void GetStatus(string sMonitoringUrl, Action<int, int, string> actionStatus)
        {
            Task.Run(() =>
            {
                int nStatusAdapter = -1;
                int nStatusWebProxy = -1;
                try
                {
                    Dictionary<string, string> values = QueryMonitoring(sMonitoringUrl, null, 0).GetAwaiter().GetResult();
                    nStatusAdapter = GetInt(values, "adapter");
                    nStatusWebProxy = GetInt(values, "webproxy");
                }
                catch (Exception ex)
                {
                    CTrace.TraceError("SedexSettingsTester.GetStatus " + sMonitoringUrl + ": " + ex.Message);
                }

                CultureInfo culture = GetCulture();
                List<string> messages = new List<string>();
                if (nStatusAdapter < 0)
                {
                    messages.Add(Resources.ResourceManager.GetString("IDS_SEDEX_ADAPTER_OFFLINE", culture));
                }
                if (nStatusWebProxy < 0)
                {
                    messages.Add(Resources.ResourceManager.GetString("IDS_SEDEX_WEBSERVICE_OFFLINE", culture));
                }
                actionStatus(nStatusAdapter, nStatusWebProxy, string.Join(Environment.NewLine, messages));
            });
        }

        /// <summary>
        /// Starts sHome\bin\sBatchFile in the bin folder; a missing file is reported.
        /// </summary>
        public static void StartSedexHomeBatch(string sHome, string sBatchFile)
        {
            string sBin = Path.Combine(sHome, "bin");
            string sPath = Path.Combine(sBin, sBatchFile);
            if (File.Exists(sPath))
            {
                Process process = new Process();
                process.StartInfo.FileName = sPath;
                process.StartInfo.WorkingDirectory = sBin;
                process.Start();
            }
            else
            {
                MessageBox.Show(string.Format(Resources.IDS_SEDEX_FILE_NOT_FOUND_FMT, sBatchFile, sBin), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The adapter version that the monitoring URL names, through the given proxy (null: none)
        /// and within nTimeout seconds (0: the default); if the URL does not answer with one, the
        /// version from the home folder.
        /// </summary>
        public static async Task<string> GetAdapterVersion(string sHome, string sMonitoringUrl, IWebProxy proxy, int nTimeout)
        {
            try
            {
                Dictionary<string, string> values = await QueryMonitoring(sMonitoringUrl, proxy, nTimeout).ConfigureAwait(false);
                string sVersion;
                if (values.TryGetValue("version", out sVersion) && sVersion != string.Empty)
                {
                    return sVersion;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceError("SedexSettingsTester.GetAdapterVersion " + sMonitoringUrl + ": " + ex.Message);
            }
            return GetAdapterVersionByFile(sHome);
        }

        /// <summary>
        /// The first line of version.txt in the adapter's home folder; empty without home or file.
        /// </summary>
        public static string GetAdapterVersionByFile(string sHome)
        {
            if (string.IsNullOrWhiteSpace(sHome))
            {
                return string.Empty;
            }
            string sPath = Path.Combine(sHome, c_sVersionFile);
            if (!File.Exists(sPath))
            {
                return string.Empty;
            }
            using (StreamReader reader = new StreamReader(sPath))
            {
                return (reader.ReadLine() ?? string.Empty).Trim();
            }
        }

        private static async Task<Dictionary<string, string>> QueryMonitoring(string sMonitoringUrl, IWebProxy proxy, int nTimeout)
        {
            HttpClientHandler handler = new HttpClientHandler();
            if (proxy != null)
            {
                handler.Proxy = proxy;
                handler.UseProxy = true;
            }
            using (HttpClient client = new HttpClient(handler))
            {
                if (nTimeout > 0)
                {
                    client.Timeout = TimeSpan.FromSeconds(nTimeout);
                }
                string sText = await client.GetStringAsync(sMonitoringUrl).ConfigureAwait(false);

                Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string sLine in sText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int nPos = sLine.IndexOf('=');
                    if (nPos > 0)
                    {
                        values[sLine.Substring(0, nPos).Trim()] = sLine.Substring(nPos + 1).Trim();
                    }
                }
                return values;
            }
        }

        private static int GetInt(Dictionary<string, string> values, string sName)
        {
            string sValue;
            int nValue;
            return values.TryGetValue(sName, out sValue) && int.TryParse(sValue, out nValue) ? nValue : -1;
        }

        private CultureInfo GetCulture()
        {
            switch (m_nSpracheId)
            {
                case 2:
                    return new CultureInfo("fr");
                case 3:
                    return new CultureInfo("it");
                default:
                    return new CultureInfo("de");
            }
        }
    }
}
