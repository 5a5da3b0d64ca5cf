// Stand-in for the vendor framework Concevis (data-bound controls): CDbBaseControl, declared from its callers in src/.
using System.Windows.Forms;

namespace Concevis.Windows.Controls.Db
{
    public class CDbBaseControl : Control
    {
    }
}
