// Stand-in for the vendor framework Concevis (data-bound controls): MonthCalendarDlg, the date picker of the date
// controls, declared from its callers in src/.
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class MonthCalendarDlg : Form
    {
        public MonthCalendarDlg()
        {
            SelectedDate = new CDbValueDateTime();
        }

        public CDbValueDateTime SelectedDate { get; private set; }
    }
}
