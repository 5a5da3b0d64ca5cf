// Stand-in for the vendor framework Concevis (WinFrame shell): CNavigationDescriptor, a topic of the navigation panel:
// its name, title, tool tip and icon (its outlook-bar button), its work panel, its sub-navigation panel and commands.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CNavigationDescriptor
    {
        private readonly string m_sTopicTitle;
        private readonly string m_sTopicToolTip;
        private readonly Icon m_Icon;
        private readonly List<CNavigationCommandDescriptor> m_Commands = new List<CNavigationCommandDescriptor>();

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

        public string TopicTitle
        {
            get { return m_sTopicTitle; }
        }

        public string TopicToolTip
        {
            get { return m_sTopicToolTip; }
        }

        public Icon Icon
        {
            get { return m_Icon; }
        }

        public UCWorkPanelBase WorkPanel { get; set; }

        public Control SubNavigationPanel { get; set; }

        public IList<CNavigationCommandDescriptor> Commands
        {
            get { return m_Commands.AsReadOnly(); }
        }

        // the navigation panel that shows this topic
        internal UCNavigationPanel NavigationPanel { get; set; }

        public void AddCommand(CNavigationCommandDescriptor commandDescriptor)
        {
            m_Commands.Add(commandDescriptor);
        }

        // null when the topic has no command of that name
        public CNavigationCommandDescriptor GetNavigationCommandDescriptor(string sCommandName)
        {
            return m_Commands.FirstOrDefault(c => c.CommandType != CNavigationCommandDescriptor.NavigationCommandType.Separator && c.CommandName == sCommandName);
        }
    }
}
