// Stand-in for the vendor framework Concevis (controls): CDropDownButton, declared from its callers in src/.
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CDropDownButton : Button
    {
    }
}
