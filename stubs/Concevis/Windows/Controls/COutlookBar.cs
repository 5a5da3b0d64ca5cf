// Stand-in for the vendor framework Concevis (controls): COutlookBar and COutlookBarButton, the navigation bar of
// UCNavigationPanel, declared from its callers in src/.
using System;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class COutlookBar : Control
    {
        public COutlookBarButton SelectedButton { get; set; }

        public void ExpandOutlookBar()
        {
            throw new NotImplementedException("COutlookBar.ExpandOutlookBar");
        }
    }

    public class COutlookBarButton
    {
        public object Tag { get; set; }
    }
}
