// Stand-in for the vendor framework Concevis (WinFrame shell): UCSubTopicView, a sub-topic tab listing rows related to
// the selection of its main topic (filled by the sub-topic's OnRefresh), with a context menu (New, Edit, Delete,
// transfer of the selected rows to the topic TransferMainTopicName) and its column layout under a registry key.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCSubTopicView : UserControl
    {
        protected CDbListView listViewSubTopic;
        protected UCWorkPanelMainSubTopicView m_MainTopic;
        protected ContextMenuStrip contextMenuStripSubTopic;

        private bool m_bInitialized;

        public UCSubTopicView()
        {
            listViewSubTopic = new CDbListView();
            listViewSubTopic.Name = "listViewSubTopic";
            listViewSubTopic.Dock = DockStyle.Fill;
            listViewSubTopic.View = View.Details;
            listViewSubTopic.EnableSorting = true;
            listViewSubTopic.DoubleClick += (sender, e) => DoEdit();

            contextMenuStripSubTopic = new ContextMenuStrip();
            contextMenuStripSubTopic.Name = "contextMenuStripSubTopic";
            contextMenuStripSubTopic.Items.Add(MenuItem("toolStripMenuItemNew", "Neu", (sender, e) => DoNew()));
            contextMenuStripSubTopic.Items.Add(MenuItem("toolStripMenuItemEdit", "Bearbeiten", (sender, e) => DoEdit()));
            contextMenuStripSubTopic.Items.Add(MenuItem("toolStripMenuItemDelete", "Löschen", (sender, e) => DoDelete()));
            contextMenuStripSubTopic.Items.Add(new ToolStripSeparator() { Name = "toolStripSeparator4" });
            contextMenuStripSubTopic.Items.Add(MenuItem("toolStripMenuItemTransfer", "Im Thema anzeigen", (sender, e) => DoTransfer()));
            contextMenuStripSubTopic.Items.Add(new ToolStripSeparator() { Name = "toolStripSeparatorCustom" });
            contextMenuStripSubTopic.Opening += (sender, e) => e.Cancel = !OnContextMenu();
            listViewSubTopic.ContextMenuStrip = contextMenuStripSubTopic;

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

        internal void InitializeSubTopic()
        {
            if (!m_bInitialized)
            {
                m_bInitialized = true;
                OnInitialize();
            }
        }

        protected void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            listViewSubTopic.InitListViewColumns(columnDescriptors);
        }

        protected void RemoveContextMenuItemByKey(string sCommandName)
        {
            foreach (ToolStripItem item in contextMenuStripSubTopic.Items.Find(sCommandName, false))
            {
                contextMenuStripSubTopic.Items.Remove(item);
            }
        }

        // reloads the lists of the topics and sub-topics of that name
        protected void OnRefreshTopics(string sTopicName)
        {
            if (m_MainTopic == null)
            {
                return;
            }
            if (m_MainTopic.ParentSplitContainer != null && m_MainTopic.ParentSplitContainer.NavigationPanel != null)
            {
                m_MainTopic.ParentSplitContainer.NavigationPanel.OnRefreshTopics(sTopicName);
            }
            else
            {
                m_MainTopic.RefreshTopic(sTopicName);
            }
        }

        public void LoadSettings(string sUserConfigKeyName)
        {
            listViewSubTopic.LoadSettings(sUserConfigKeyName + "\\" + TopicName);
        }

        public void SaveSettings(string sUserConfigKeyName)
        {
            if (listViewSubTopic.Columns.Count > 0)
            {
                listViewSubTopic.SaveSettings(sUserConfigKeyName + "\\" + TopicName);
            }
        }

        // the sub-topic's set-up (columns); runs once, when it is added to its main topic
        protected virtual void OnInitialize()
        {
        }

        // the sub-topic's list was (re)filled
        public virtual void OnRefresh()
        {
        }

        protected virtual bool CanDoNew()
        {
            return DbObjectFactory != null;
        }

        protected virtual bool CanDoEdit()
        {
            return DbObjectFactory != null && listViewSubTopic.SelectedItems.Count > 0;
        }

        protected virtual bool CanDoDelete()
        {
            return DbObjectFactory != null && listViewSubTopic.SelectedItems.Count > 0;
        }

        protected virtual bool CanDoTransfer()
        {
            return DbObjectFactory != null && !string.IsNullOrEmpty(TransferMainTopicName) && listViewSubTopic.SelectedItems.Count > 0;
        }

        // the sub-topic's own dialogs create and edit rows
        protected virtual void OnNew()
        {
        }

        protected virtual void OnEdit()
        {
        }

        // asks, then deletes the selected rows from TopicTable; true when they were deleted
        protected virtual bool OnDelete()
        {
            int nCount = listViewSubTopic.SelectedItems.Count;
            if (nCount == 0)
            {
                return false;
            }
            string sQuestion = nCount == 1 ? "Soll der ausgewählte Eintrag gelöscht werden?" : string.Format("Sollen die {0} ausgewählten Einträge gelöscht werden?", nCount);
            if (MessageBox.Show(this, sQuestion, "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            bool bResult = CDbRowDeleter.Delete(DbObjectFactory, TopicTable, listViewSubTopic.SelectedKeys, this);
            if (bResult)
            {
                foreach (ListViewItem item in listViewSubTopic.SelectedItems.Cast<ListViewItem>().ToList())
                {
                    listViewSubTopic.Items.Remove(item);
                }
            }
            return bResult;
        }

        // shows the selected rows in the topic TransferMainTopicName
        protected virtual void OnTransfer()
        {
            if (m_MainTopic == null || m_MainTopic.ParentSplitContainer == null || m_MainTopic.ParentSplitContainer.NavigationPanel == null)
            {
                return;
            }
            UCNavigationPanel navigationPanel = m_MainTopic.ParentSplitContainer.NavigationPanel;
            CNavigationDescriptor navigationDescriptor = navigationPanel.GetNavigationDescriptor(TransferMainTopicName);
            UCWorkPanelListView targetWorkPanel = navigationDescriptor == null ? null : navigationDescriptor.WorkPanel as UCWorkPanelListView;
            if (targetWorkPanel == null)
            {
                return;
            }
            CSelectionManager selectionManager = CSelectionManagerFactory.CreateSelectionManager(DbObjectFactory);
            selectionManager.SetSelection(listViewSubTopic.SelectedKeys);
            navigationPanel.SelectTopic(TransferMainTopicName);
            if (navigationPanel.SelectedNavigationDescriptor == navigationDescriptor)
            {
                targetWorkPanel.ReceiveTransfer(selectionManager);
            }
            else
            {
                selectionManager.Delete();
            }
        }

        // before the context menu opens; false: it stays closed
        public virtual bool OnContextMenu()
        {
            EnableItem("toolStripMenuItemNew", CanDoNew());
            EnableItem("toolStripMenuItemEdit", CanDoEdit());
            EnableItem("toolStripMenuItemDelete", CanDoDelete());
            EnableItem("toolStripMenuItemTransfer", CanDoTransfer());
            return true;
        }

        // an entry the sub-topic added to the context menu was clicked
        protected virtual void OnContextMenuCommand(string sCommandName)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                contextMenuStripSubTopic.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EnableItem(string sName, bool bEnabled)
        {
            foreach (ToolStripItem item in contextMenuStripSubTopic.Items.Find(sName, false))
            {
                item.Enabled = bEnabled;
            }
        }

        private void DoNew()
        {
            if (CanDoNew())
            {
                OnNew();
            }
        }

        private void DoEdit()
        {
            if (CanDoEdit())
            {
                OnEdit();
            }
        }

        private void DoDelete()
        {
            if (CanDoDelete())
            {
                OnDelete();
            }
        }

        private void DoTransfer()
        {
            if (CanDoTransfer())
            {
                OnTransfer();
            }
        }

        private static ToolStripMenuItem MenuItem(string sName, string sText, EventHandler onClick)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(sText);
            item.Name = sName;
            item.Click += onClick;
            return item;
        }
    }
}
