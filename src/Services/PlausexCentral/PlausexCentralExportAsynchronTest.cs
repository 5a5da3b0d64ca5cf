namespace EVSARA.Services.PlausexCentral
{
    public class PlausexCentralExportAsynchronTest
    {
        private SedexSettings m_sedexSettings;
        private PlausexCentralService m_plausexCentralService;

        public PlausexCentralExportAsynchronTest(SedexSettings sedexSettings, PlausexCentralService plausexCentralService)
        {
            m_sedexSettings = sedexSettings;
            m_plausexCentralService = plausexCentralService;
        }
    }
}
