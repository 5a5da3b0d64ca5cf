// Stand-in for the vendor framework Concevis (WinFrame shell): UCSubNavigationPanelToolStrip, the command tool strip of
// a topic, declared from its callers in src/.
using System;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCSubNavigationPanelToolStrip : UserControl
    {
        public void InitToolbarCommands(CNavigationDescriptor navigationDescriptor)
        {
            throw new NotImplementedException("UCSubNavigationPanelToolStrip.InitToolbarCommands");
        }
    }
}
