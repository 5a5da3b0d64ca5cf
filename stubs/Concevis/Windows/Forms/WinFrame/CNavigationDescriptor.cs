// Stand-in for the vendor framework Concevis (WinFrame shell): CNavigationDescriptor, a topic of the navigation panel
// with its work panel and commands, declared from its callers in src/.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CNavigationDescriptor
    {
        private readonly string m_sTopicTitle;
        private readonly string m_sTopicToolTip;
        private readonly Icon m_Icon;

        public CNavigationDescriptor(string sTopicName, string sTopicTitle, string sTopicToolTip, Icon icon, UCWorkPanelBase workPanel, Control subNavigationPanel)
        {
            TopicName = sTopicName;
            m_sTopicTitle = sTopicTitle;
            m_sTopicToolTip = sTopicToolTip;
            m_Icon = icon;
            WorkPanel = workPanel;
            SubNavigationPanel = subNavigationPanel;
        }

        public string TopicName { get; set; }

        public UCWorkPanelBase WorkPanel { get; set; }

        public Control SubNavigationPanel { get; set; }

        public void AddCommand(CNavigationCommandDescriptor commandDescriptor)
        {
            throw new NotImplementedException("CNavigationDescriptor.AddCommand");
        }

        public CNavigationCommandDescriptor GetNavigationCommandDescriptor(string sCommandName)
        {
            throw new NotImplementedException("CNavigationDescriptor.GetNavigationCommandDescriptor");
        }
    }
}
