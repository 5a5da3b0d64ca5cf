// Stand-in for the vendor framework Concevis (WinFrame shell): UCWorkPanelMainSubTopicView, a list work panel with
// sub-topic tabs (UCSubTopicView) below the main list; the selected main rows are kept in a CSelectionManager
// (selektion table) and the shown sub-topic lists the rows that belong to them.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCWorkPanelMainSubTopicView : UCWorkPanelListView
    {
        private const string c_sWorkPanelSplitterDistance = "WorkPanelSplitterDistance";

        protected SplitContainer splitContainerMainSub;
        protected Panel panelBkMain;
        protected Panel panelBkSub;
        protected TabControl tabControlSubTopics;

        protected List<UCSubTopicView> m_SubTopicList = new List<UCSubTopicView>();

        private string m_sSettingsKeyName;

        public UCWorkPanelMainSubTopicView()
        {
            splitContainerMainSub = new SplitContainer();
            panelBkMain = new Panel();
            panelBkSub = new Panel();
            tabControlSubTopics = new TabControl();

            splitContainerMainSub.Name = "splitContainerMainSub";
            splitContainerMainSub.Dock = DockStyle.Fill;
            splitContainerMainSub.Orientation = Orientation.Horizontal;
            splitContainerMainSub.SplitterMoved += SplitContainerMainSub_SplitterMoved;

            panelBkMain.Name = "panelBkMain";
            panelBkMain.Dock = DockStyle.Fill;
            panelBkMain.Controls.Add(listViewMainTopic);
            panelBkMain.Controls.Add(headerBarMainTopic);
            panelBkMain.Controls.Add(toolStripCommands);

            tabControlSubTopics.Name = "tabControlSubTopics";
            tabControlSubTopics.Dock = DockStyle.Fill;
            tabControlSubTopics.SelectedIndexChanged += (sender, e) => RefreshSubTopic(GetCurrentSubTopic(tabControlSubTopics.SelectedTab));

            panelBkSub.Name = "panelBkSub";
            panelBkSub.Dock = DockStyle.Fill;
            panelBkSub.Controls.Add(tabControlSubTopics);

            splitContainerMainSub.Panel1.Controls.Add(panelBkMain);
            splitContainerMainSub.Panel2.Controls.Add(panelBkSub);
            Controls.Add(splitContainerMainSub);
        }

        // kept for the browse dialogs of the topics; the sub-topics are refreshed when the main selection is processed
        public bool SuppressSubTopicRefreshOnBrowseDialogOpen { get; set; }

        protected void AddSubTopic(string sTitle, int nImageIndex, UCSubTopicView subTopicView)
        {
            AddSubTopic(sTitle, nImageIndex, subTopicView, null, -1);
        }

        protected void AddSubTopic(string sTitle, int nImageIndex, UCSubTopicView subTopicView, string sTransferTopicName)
        {
            AddSubTopic(sTitle, nImageIndex, subTopicView, sTransferTopicName, -1);
        }

        // adds a tab with the sub-topic at nPosition (-1: at the end)
        protected void AddSubTopic(string sTitle, int nImageIndex, UCSubTopicView subTopicView, string sTransferTopicName, int nPosition)
        {
            subTopicView.MainTopic = this;
            subTopicView.DbObjectFactory = DbObjectFactory;
            if (sTransferTopicName != null)
            {
                subTopicView.TransferMainTopicName = sTransferTopicName;
            }
            subTopicView.Dock = DockStyle.Fill;

            TabPage tabPage = new TabPage(sTitle);
            tabPage.Name = "tab" + subTopicView.TopicName;
            tabPage.ImageIndex = nImageIndex;
            tabPage.Controls.Add(subTopicView);

            subTopicView.InitializeSubTopic();
            if (m_sSettingsKeyName != null)
            {
                subTopicView.LoadSettings(m_sSettingsKeyName);
            }

            if (nPosition < 0 || nPosition >= m_SubTopicList.Count)
            {
                m_SubTopicList.Add(subTopicView);
                tabControlSubTopics.TabPages.Add(tabPage);
            }
            else
            {
                m_SubTopicList.Insert(nPosition, subTopicView);
                tabControlSubTopics.TabPages.Insert(nPosition, tabPage);
            }
        }

        protected void RemoveSubTopic(string sTopicName)
        {
            foreach (UCSubTopicView subTopicView in m_SubTopicList.Where(s => s.TopicName == sTopicName).ToList())
            {
                m_SubTopicList.Remove(subTopicView);
                TabPage tabPage = (TabPage)subTopicView.Parent;
                if (tabControlSubTopics.GetContainerControl() is ContainerControl container && tabPage.Contains(container.ActiveControl))
                {
                    // the active control leaves the page first: Mono's tab control would read its old selected index while removing it
                    container.ActiveControl = tabControlSubTopics;
                }
                tabControlSubTopics.TabPages.Remove(tabPage);
                tabPage.Dispose();
            }
        }

        // the sub-topic on a tab page (null: none)
        protected UCSubTopicView GetCurrentSubTopic(TabPage tabPage)
        {
            return tabPage == null ? null : m_SubTopicList.FirstOrDefault(s => s.Parent == tabPage);
        }

        protected void SelectSubTopic(string sSubTopicName)
        {
            UCSubTopicView subTopicView = m_SubTopicList.FirstOrDefault(s => s.TopicName == sSubTopicName);
            if (subTopicView != null)
            {
                tabControlSubTopics.SelectedTab = (TabPage)subTopicView.Parent;
            }
        }

        protected void OnSubTopicRefresh(string sSubTopicName)
        {
            foreach (UCSubTopicView subTopicView in m_SubTopicList.Where(s => s.TopicName == sSubTopicName).ToList())
            {
                RefreshSubTopic(subTopicView);
            }
        }

        public override void RefreshTopic(string sTopicName)
        {
            base.RefreshTopic(sTopicName);
            if (IsInitialized)
            {
                OnSubTopicRefresh(sTopicName);
            }
        }

        // keeps the selected rows in the selection manager and refreshes the shown sub-topic
        public override void OnSelectionChanged()
        {
            base.OnSelectionChanged();
            if (DbObjectFactory != null)
            {
                if (m_SelectionManager == null)
                {
                    m_SelectionManager = CSelectionManagerFactory.CreateSelectionManager(DbObjectFactory);
                }
                m_SelectionManager.SetSelection(GetSelectedKeys());
                RefreshSubTopic(GetCurrentSubTopic(tabControlSubTopics.SelectedTab));
            }
        }

        public override void OnActivateWorkPanel()
        {
            base.OnActivateWorkPanel();
            int nDistance = ParentSplitContainer == null ? -1 : (int)ParentSplitContainer.GetProperty(c_sWorkPanelSplitterDistance, -1);
            if (nDistance > 0 && nDistance < splitContainerMainSub.Height - splitContainerMainSub.Panel2MinSize)
            {
                splitContainerMainSub.SplitterDistance = nDistance;
            }
        }

        public override void LoadSettings(string sUserConfigKeyName)
        {
            base.LoadSettings(sUserConfigKeyName);
            m_sSettingsKeyName = sUserConfigKeyName;
            foreach (UCSubTopicView subTopicView in m_SubTopicList)
            {
                subTopicView.LoadSettings(sUserConfigKeyName);
            }
        }

        public override void SaveSettings(string sUserConfigKeyName)
        {
            base.SaveSettings(sUserConfigKeyName);
            foreach (UCSubTopicView subTopicView in m_SubTopicList)
            {
                subTopicView.SaveSettings(sUserConfigKeyName);
            }
        }

        protected override void OnDbObjectFactoryChanged()
        {
            foreach (UCSubTopicView subTopicView in m_SubTopicList)
            {
                subTopicView.DbObjectFactory = DbObjectFactory;
            }
            base.OnDbObjectFactoryChanged();
        }

        private void RefreshSubTopic(UCSubTopicView subTopicView)
        {
            if (subTopicView != null && IsInitialized && DbObjectFactory != null)
            {
                subTopicView.OnRefresh();
            }
        }

        private void SplitContainerMainSub_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (ParentSplitContainer != null && ParentSplitContainer.WorkPanel == this)
            {
                ParentSplitContainer.SetProperty(c_sWorkPanelSplitterDistance, splitContainerMainSub.SplitterDistance);
            }
        }
    }
}
