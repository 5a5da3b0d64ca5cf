// Stand-in for the vendor framework Concevis (forms diagnostics): CDbFormsErrorDlg, the error dialog, declared from its
// callers in src/.
using System.Windows.Forms;

namespace Concevis.Windows.Forms.Diagnostics
{
    public class CDbFormsErrorDlg : Form
    {
        public static string DatabaseVersion { get; set; }
    }
}
