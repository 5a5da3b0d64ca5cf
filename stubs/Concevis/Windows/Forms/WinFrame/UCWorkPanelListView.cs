// Stand-in for the vendor framework Concevis (WinFrame shell): UCWorkPanelListView, a work panel showing one
// filterable CDbListView with a command tool strip, declared from its callers in src/.
using System;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCWorkPanelListView : UCWorkPanelBase
    {
        protected CDbListView listViewMainTopic;
        protected CHeaderBar headerBarMainTopic;
        protected ToolStrip toolStripCommands;

        protected string m_sTopicTable = string.Empty;
        protected string m_sTopicKeys = string.Empty;
        protected string m_sDefaultTables = string.Empty;
        protected string m_sDefaultWhereClause = string.Empty;
        protected string m_sFilterTables = string.Empty;
        protected string m_sFilterWhereClause = string.Empty;
        protected string m_sFilterLabel = string.Empty;
        protected string m_sTransferTables = string.Empty;
        protected string m_sTransferWhereClause = string.Empty;

        protected CFilterStack m_FilterStack;
        protected CSelectionManager m_SelectionManager;
        protected CSelectionManager m_TransferSelectionManager;

        public UCWorkPanelListView()
        {
            listViewMainTopic = new CDbListView();
            listViewMainTopic.Name = "listViewMainTopic";
            listViewMainTopic.Dock = DockStyle.Fill;
            listViewMainTopic.View = View.Details;

            headerBarMainTopic = new CHeaderBar();
            headerBarMainTopic.Name = "headerBarMainTopic";
            headerBarMainTopic.Dock = DockStyle.Top;

            toolStripCommands = new ToolStrip();
            toolStripCommands.Name = "toolStripCommands";
            toolStripCommands.Dock = DockStyle.Top;

            Controls.Add(listViewMainTopic);
            Controls.Add(headerBarMainTopic);
            Controls.Add(toolStripCommands);
        }

        public string TopicTable
        {
            get { return m_sTopicTable; }
            set { m_sTopicTable = value; }
        }

        public string TopicKeys
        {
            get { return m_sTopicKeys; }
            set { m_sTopicKeys = value; }
        }

        public CSelectionManager SelectionManager
        {
            get { return m_SelectionManager; }
        }

        public CDbKey[] GetSelectedKeys()
        {
            throw new NotImplementedException("UCWorkPanelListView.GetSelectedKeys");
        }

        protected void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            throw new NotImplementedException("UCWorkPanelListView.InitListViewColumns");
        }

        protected void InsertToolStripButton(int nIndex, string sCommandName, string sCommandTitle, Image image)
        {
            throw new NotImplementedException("UCWorkPanelListView.InsertToolStripButton");
        }

        protected ToolStripMenuItem AddContextMenuItem(string sCommandTitle, string sCommandName, Image image)
        {
            throw new NotImplementedException("UCWorkPanelListView.AddContextMenuItem");
        }

        protected void EnableContextMenuItemByKey(string sCommandName, bool bEnabled)
        {
            throw new NotImplementedException("UCWorkPanelListView.EnableContextMenuItemByKey");
        }

        protected void RemoveContextMenuItemByKey(string sCommandName)
        {
            throw new NotImplementedException("UCWorkPanelListView.RemoveContextMenuItemByKey");
        }

        protected void OnRefreshButton()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnRefreshButton");
        }

        protected void ApplyFilter(string sFilterTables, string sFilterWhereClause, string sFilterLabel)
        {
            throw new NotImplementedException("UCWorkPanelListView.ApplyFilter");
        }

        protected void ApplyFilterStack()
        {
            throw new NotImplementedException("UCWorkPanelListView.ApplyFilterStack");
        }

        protected void OnRefresh(string sTopicName)
        {
            throw new NotImplementedException("UCWorkPanelListView.OnRefresh");
        }

        protected void OnRefreshTopics(string sTopicName)
        {
            throw new NotImplementedException("UCWorkPanelListView.OnRefreshTopics");
        }

        protected virtual bool CanDoNew()
        {
            throw new NotImplementedException("UCWorkPanelListView.CanDoNew");
        }

        protected virtual bool CanDoEdit()
        {
            throw new NotImplementedException("UCWorkPanelListView.CanDoEdit");
        }

        protected virtual bool CanDoDelete()
        {
            throw new NotImplementedException("UCWorkPanelListView.CanDoDelete");
        }

        protected virtual void OnNew()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnNew");
        }

        protected virtual void OnEdit()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnEdit");
        }

        protected virtual bool OnDelete()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnDelete");
        }

        public virtual bool DeleteSelectedRows()
        {
            throw new NotImplementedException("UCWorkPanelListView.DeleteSelectedRows");
        }

        protected virtual void OnFilterSearch()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnFilterSearch");
        }

        protected virtual void OnLoginChanged()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnLoginChanged");
        }

        protected virtual void OnDbConnectionChanged()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnDbConnectionChanged");
        }

        protected virtual void OnToolStripCommand(string sCommandName)
        {
            throw new NotImplementedException("UCWorkPanelListView.OnToolStripCommand");
        }

        protected virtual void OnReceiveTransfer(CSelectionManager transferSelectionManager)
        {
            throw new NotImplementedException("UCWorkPanelListView.OnReceiveTransfer");
        }

        protected virtual void EnableButtons()
        {
            throw new NotImplementedException("UCWorkPanelListView.EnableButtons");
        }

        public virtual bool OnContextMenu()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnContextMenu");
        }

        public virtual void OnSelectionChanged()
        {
            throw new NotImplementedException("UCWorkPanelListView.OnSelectionChanged");
        }
    }
}
