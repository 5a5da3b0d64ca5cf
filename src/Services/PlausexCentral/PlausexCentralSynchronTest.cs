namespace EVSARA.Services.PlausexCentral
{
    public class PlausexCentralSynchronTest : IPlausexCentralSynchronTest
    {
        private SedexSettings m_sedexSettings;

        public PlausexCentralSynchronTest(SedexSettings sedexSettings)
        {
            m_sedexSettings = sedexSettings;
        }

        public string ErrorMessage { get; set; }
    }
}
