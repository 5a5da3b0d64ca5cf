// Stand-in for the vendor framework Concevis (WinFrame shell): CFadingForm, declared from its callers in src/.
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CFadingForm : Form
    {
    }
}
