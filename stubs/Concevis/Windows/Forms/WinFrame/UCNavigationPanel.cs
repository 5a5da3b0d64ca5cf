// Stand-in for the vendor framework Concevis (WinFrame shell): UCNavigationPanel, the topic bar of the main window,
// declared from its callers in src/.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCNavigationPanel : UserControl
    {
        public COutlookBar outlookBarNavigation;

        public UCNavigationPanel()
        {
            outlookBarNavigation = new COutlookBar();
            outlookBarNavigation.Name = "outlookBarNavigation";
            outlookBarNavigation.Dock = DockStyle.Fill;
            Controls.Add(outlookBarNavigation);

            NavigationDescriptors = new List<CNavigationDescriptor>();
        }

        public List<CNavigationDescriptor> NavigationDescriptors { get; private set; }

        public void AddNavigationDescriptor(CNavigationDescriptor navigationDescriptor)
        {
            throw new NotImplementedException("UCNavigationPanel.AddNavigationDescriptor");
        }

        public CNavigationDescriptor GetNavigationDescriptor(string sTopicName)
        {
            throw new NotImplementedException("UCNavigationPanel.GetNavigationDescriptor");
        }

        public void RemoveAllNavigationDescriptors()
        {
            throw new NotImplementedException("UCNavigationPanel.RemoveAllNavigationDescriptors");
        }

        public void SelectTopic(string sTopicName)
        {
            throw new NotImplementedException("UCNavigationPanel.SelectTopic");
        }

        public void OnRefreshTopics(string sTopicName)
        {
            throw new NotImplementedException("UCNavigationPanel.OnRefreshTopics");
        }
    }
}
