// Stand-in for the vendor framework Concevis (WinFrame shell): UCNavigationPanel, the topic bar of the main window: a
// header with the selected topic's title, that topic's sub-navigation panel (its commands) and the outlook bar with one
// button per topic; selecting a topic shows its work panel in the parent CWinFrameSplitContainer.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCNavigationPanel : UserControl
    {
        public COutlookBar outlookBarNavigation;
        protected CHeaderBar headerBarNavigation;
        protected Panel panelSubNavigation;

        private CWinFrameSplitContainer m_ParentSplitContainer;
        private RenderStyle m_eRenderer = RenderStyle.Professional;

        public UCNavigationPanel()
        {
            outlookBarNavigation = new COutlookBar();
            outlookBarNavigation.Name = "outlookBarNavigation";
            outlookBarNavigation.Dock = DockStyle.Bottom;
            outlookBarNavigation.Height = 0;
            outlookBarNavigation.ButtonClicked += (sender, e) => SelectTopic(((CNavigationDescriptor)e.Button.Tag).TopicName);

            headerBarNavigation = new CHeaderBar();
            headerBarNavigation.Name = "headerBarNavigation";
            headerBarNavigation.Dock = DockStyle.Top;
            headerBarNavigation.BorderSides = AnchorStyles.Bottom;

            panelSubNavigation = new Panel();
            panelSubNavigation.Name = "panelSubNavigation";
            panelSubNavigation.Dock = DockStyle.Fill;

            Controls.Add(panelSubNavigation);
            Controls.Add(headerBarNavigation);
            Controls.Add(outlookBarNavigation);

            NavigationDescriptors = new List<CNavigationDescriptor>();
        }

        public List<CNavigationDescriptor> NavigationDescriptors { get; private set; }

        public CWinFrameSplitContainer ParentSplitContainer
        {
            get { return m_ParentSplitContainer; }
            internal set
            {
                m_ParentSplitContainer = value;
                foreach (CNavigationDescriptor navigationDescriptor in NavigationDescriptors)
                {
                    navigationDescriptor.WorkPanel.ParentSplitContainer = value;
                }
            }
        }

        public RenderStyle Renderer
        {
            get { return m_eRenderer; }
            set
            {
                m_eRenderer = value;
                outlookBarNavigation.Renderer = value;
                headerBarNavigation.Renderer = value;
                foreach (CNavigationDescriptor navigationDescriptor in NavigationDescriptors)
                {
                    ApplyRenderer(navigationDescriptor);
                }
            }
        }

        // the descriptor of the topic shown now (null before the first selection)
        public CNavigationDescriptor SelectedNavigationDescriptor { get; private set; }

        public void AddNavigationDescriptor(CNavigationDescriptor navigationDescriptor)
        {
            navigationDescriptor.NavigationPanel = this;
            navigationDescriptor.WorkPanel.ParentSplitContainer = m_ParentSplitContainer;
            NavigationDescriptors.Add(navigationDescriptor);
            ApplyRenderer(navigationDescriptor);

            COutlookBarButton button = new COutlookBarButton(navigationDescriptor.TopicTitle, navigationDescriptor.Icon == null ? null : navigationDescriptor.Icon.ToBitmap());
            button.ToolTipText = navigationDescriptor.TopicToolTip;
            button.Tag = navigationDescriptor;
            outlookBarNavigation.AddButton(button);
            outlookBarNavigation.ExpandOutlookBar();
        }

        public CNavigationDescriptor GetNavigationDescriptor(string sTopicName)
        {
            return NavigationDescriptors.FirstOrDefault(nd => nd.TopicName == sTopicName);
        }

        // removes every topic; their work panels and sub-navigation panels are disposed
        public void RemoveAllNavigationDescriptors()
        {
            if (m_ParentSplitContainer != null)
            {
                m_ParentSplitContainer.WorkPanel = null;
            }
            panelSubNavigation.Controls.Clear();
            headerBarNavigation.Text = string.Empty;
            outlookBarNavigation.RemoveAllButtons();
            foreach (CNavigationDescriptor navigationDescriptor in NavigationDescriptors)
            {
                navigationDescriptor.WorkPanel.Dispose();
                if (navigationDescriptor.SubNavigationPanel != null)
                {
                    navigationDescriptor.SubNavigationPanel.Dispose();
                }
            }
            NavigationDescriptors.Clear();
            SelectedNavigationDescriptor = null;
        }

        // shows the topic's work panel (after the shown one agreed to go) with its sub-navigation panel
        public void SelectTopic(string sTopicName)
        {
            CNavigationDescriptor navigationDescriptor = GetNavigationDescriptor(sTopicName);
            if (navigationDescriptor == null || navigationDescriptor == SelectedNavigationDescriptor)
            {
                return;
            }
            if (SelectedNavigationDescriptor != null && !SelectedNavigationDescriptor.WorkPanel.OnDeactivatingWorkPanel())
            {
                return;
            }
            SelectedNavigationDescriptor = navigationDescriptor;
            outlookBarNavigation.SelectedButton = outlookBarNavigation.Buttons.First(b => b.Tag == navigationDescriptor);
            headerBarNavigation.Text = navigationDescriptor.TopicTitle;

            panelSubNavigation.Controls.Clear();
            if (m_ParentSplitContainer != null)
            {
                m_ParentSplitContainer.WorkPanel = navigationDescriptor.WorkPanel;
            }
            navigationDescriptor.WorkPanel.OnActivateWorkPanel();

            // after the activation, which may add the topic's commands
            UCSubNavigationPanelToolStrip subNavigationPanelToolStrip = navigationDescriptor.SubNavigationPanel as UCSubNavigationPanelToolStrip;
            if (subNavigationPanelToolStrip != null)
            {
                subNavigationPanelToolStrip.InitToolbarCommands(navigationDescriptor);
            }
            if (navigationDescriptor.SubNavigationPanel != null)
            {
                navigationDescriptor.SubNavigationPanel.Dock = DockStyle.Fill;
                panelSubNavigation.Controls.Add(navigationDescriptor.SubNavigationPanel);
            }
        }

        // reloads the lists of the topics and sub-topics of that name
        public void OnRefreshTopics(string sTopicName)
        {
            foreach (CNavigationDescriptor navigationDescriptor in NavigationDescriptors)
            {
                navigationDescriptor.WorkPanel.RefreshTopic(sTopicName);
            }
        }

        private void ApplyRenderer(CNavigationDescriptor navigationDescriptor)
        {
            navigationDescriptor.WorkPanel.Renderer = m_eRenderer;
            UCSubNavigationPanelToolStrip subNavigationPanelToolStrip = navigationDescriptor.SubNavigationPanel as UCSubNavigationPanelToolStrip;
            if (subNavigationPanelToolStrip != null)
            {
                subNavigationPanelToolStrip.Renderer = m_eRenderer;
            }
        }
    }
}
