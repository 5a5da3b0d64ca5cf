// Stand-in for the vendor framework Concevis (WinFrame shell): UCSubTopicView, a sub-topic tab listing rows related to
// the selection of its main topic, declared from its callers in src/.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCSubTopicView : UserControl
    {
        protected CDbListView listViewSubTopic;
        protected UCWorkPanelMainSubTopicView m_MainTopic;

        public UCSubTopicView()
        {
            listViewSubTopic = new CDbListView();
            listViewSubTopic.Name = "listViewSubTopic";
            listViewSubTopic.Dock = DockStyle.Fill;
            listViewSubTopic.View = View.Details;
            Controls.Add(listViewSubTopic);
        }

        public string TopicName { get; set; }

        public string TopicTable { get; set; }

        public string TopicKeys { get; set; }

        public string TransferMainTopicName { get; set; }

        public string UserConfigKeyName { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbObjectFactory DbObjectFactory { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UCWorkPanelMainSubTopicView MainTopic
        {
            get { return m_MainTopic; }
            set { m_MainTopic = value; }
        }

        protected void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            throw new NotImplementedException("UCSubTopicView.InitListViewColumns");
        }

        protected void RemoveContextMenuItemByKey(string sCommandName)
        {
            throw new NotImplementedException("UCSubTopicView.RemoveContextMenuItemByKey");
        }

        protected void OnRefreshTopics(string sTopicName)
        {
            throw new NotImplementedException("UCSubTopicView.OnRefreshTopics");
        }

        public void LoadSettings(string sUserConfigKeyName)
        {
            throw new NotImplementedException("UCSubTopicView.LoadSettings");
        }

        public void SaveSettings(string sUserConfigKeyName)
        {
            throw new NotImplementedException("UCSubTopicView.SaveSettings");
        }

        protected virtual void OnInitialize()
        {
            throw new NotImplementedException("UCSubTopicView.OnInitialize");
        }

        public virtual void OnRefresh()
        {
            throw new NotImplementedException("UCSubTopicView.OnRefresh");
        }

        protected virtual bool CanDoNew()
        {
            throw new NotImplementedException("UCSubTopicView.CanDoNew");
        }

        protected virtual bool CanDoEdit()
        {
            throw new NotImplementedException("UCSubTopicView.CanDoEdit");
        }

        protected virtual bool CanDoDelete()
        {
            throw new NotImplementedException("UCSubTopicView.CanDoDelete");
        }

        protected virtual bool CanDoTransfer()
        {
            throw new NotImplementedException("UCSubTopicView.CanDoTransfer");
        }

        protected virtual void OnNew()
        {
            throw new NotImplementedException("UCSubTopicView.OnNew");
        }

        protected virtual void OnEdit()
        {
            throw new NotImplementedException("UCSubTopicView.OnEdit");
        }

        protected virtual bool OnDelete()
        {
            throw new NotImplementedException("UCSubTopicView.OnDelete");
        }

        protected virtual void OnTransfer()
        {
            throw new NotImplementedException("UCSubTopicView.OnTransfer");
        }

        public virtual bool OnContextMenu()
        {
            throw new NotImplementedException("UCSubTopicView.OnContextMenu");
        }

        protected virtual void OnContextMenuCommand(string sCommandName)
        {
            throw new NotImplementedException("UCSubTopicView.OnContextMenuCommand");
        }
    }
}
