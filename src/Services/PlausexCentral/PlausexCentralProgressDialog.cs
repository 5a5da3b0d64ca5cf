using System.Windows.Forms;

namespace EVSARA.Services.PlausexCentral
{
    public class PlausexCentralProgressDialog : Form
    {
        private PlausexCentralExportAsynchronWorker m_worker;

        public PlausexCentralProgressDialog(PlausexCentralExportAsynchronWorker worker)
        {
            m_worker = worker;
        }

        public string Caption { get; set; }

        public eResult Result { get; set; }
    }
}
