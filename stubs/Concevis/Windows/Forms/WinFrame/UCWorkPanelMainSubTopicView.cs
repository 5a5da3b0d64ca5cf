// Stand-in for the vendor framework Concevis (WinFrame shell): UCWorkPanelMainSubTopicView, a list work panel with
// sub-topic tabs (UCSubTopicView) below the main list, declared from its callers in src/.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCWorkPanelMainSubTopicView : UCWorkPanelListView
    {
        protected SplitContainer splitContainerMainSub;
        protected Panel panelBkMain;
        protected Panel panelBkSub;
        protected TabControl tabControlSubTopics;

        protected List<UCSubTopicView> m_SubTopicList = new List<UCSubTopicView>();

        public UCWorkPanelMainSubTopicView()
        {
            splitContainerMainSub = new SplitContainer();
            panelBkMain = new Panel();
            panelBkSub = new Panel();
            tabControlSubTopics = new TabControl();

            splitContainerMainSub.Name = "splitContainerMainSub";
            splitContainerMainSub.Dock = DockStyle.Fill;
            splitContainerMainSub.Orientation = Orientation.Horizontal;

            panelBkMain.Name = "panelBkMain";
            panelBkMain.Dock = DockStyle.Fill;
            panelBkMain.Controls.Add(listViewMainTopic);
            panelBkMain.Controls.Add(headerBarMainTopic);
            panelBkMain.Controls.Add(toolStripCommands);

            tabControlSubTopics.Name = "tabControlSubTopics";
            tabControlSubTopics.Dock = DockStyle.Fill;

            panelBkSub.Name = "panelBkSub";
            panelBkSub.Dock = DockStyle.Fill;
            panelBkSub.Controls.Add(tabControlSubTopics);

            splitContainerMainSub.Panel1.Controls.Add(panelBkMain);
            splitContainerMainSub.Panel2.Controls.Add(panelBkSub);
            Controls.Add(splitContainerMainSub);
        }

        public bool SuppressSubTopicRefreshOnBrowseDialogOpen { get; set; }

        protected void AddSubTopic(string sTitle, int nImageIndex, UCSubTopicView subTopicView)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.AddSubTopic");
        }

        protected void AddSubTopic(string sTitle, int nImageIndex, UCSubTopicView subTopicView, string sTransferTopicName)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.AddSubTopic");
        }

        protected void AddSubTopic(string sTitle, int nImageIndex, UCSubTopicView subTopicView, string sTransferTopicName, int nPosition)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.AddSubTopic");
        }

        protected void RemoveSubTopic(string sTopicName)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.RemoveSubTopic");
        }

        protected UCSubTopicView GetCurrentSubTopic(TabPage tabPage)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.GetCurrentSubTopic");
        }

        protected void SelectSubTopic(string sSubTopicName)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.SelectSubTopic");
        }

        protected void OnSubTopicRefresh(string sSubTopicName)
        {
            throw new NotImplementedException("UCWorkPanelMainSubTopicView.OnSubTopicRefresh");
        }
    }
}
