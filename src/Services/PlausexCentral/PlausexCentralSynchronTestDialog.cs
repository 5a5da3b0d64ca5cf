using System.Windows.Forms;

namespace EVSARA.Services.PlausexCentral
{
    public class PlausexCentralSynchronTestDialog : Form
    {
        private SedexSettings m_sedexSettings;
        private IPlausexCentralSynchronTest m_synchronTest;

        public PlausexCentralSynchronTestDialog(SedexSettings sedexSettings, IPlausexCentralSynchronTest synchronTest)
        {
            m_sedexSettings = sedexSettings;
            m_synchronTest = synchronTest;
        }

        public eResult Result { get; set; }
    }
}
