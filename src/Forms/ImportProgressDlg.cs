using System.Windows.Forms;
using EVSARA.Services.Impex;

namespace EVSARA.Forms
{
    public class ImportProgressDlg : Form
    {
        public ImportProgressDlg()
        {
        }

        public string ImportFileName { get; set; }

        public ImportStatus ImportStatus { get; set; }

        public string ImportVersion { get; set; }

        public string MinImportVersion { get; set; }

        public string ImportType { get; set; }

        public int DossierImportCount { get; set; }
    }
}
