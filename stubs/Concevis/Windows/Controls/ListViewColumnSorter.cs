// Stand-in for the vendor framework Concevis (controls): ListViewColumnSorter, declared from its callers in src/.
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class ListViewColumnSorter
    {
        public SortOrder Order { get; set; }

        public int SortColumn { get; set; }
    }
}
