// Stand-in for the vendor framework Concevis (WinFrame shell): UCWorkPanelListView, a work panel showing one CDbListView
// of its topic (filled from the filter tables and where clause), a header bar and a command tool strip (New, Edit,
// Delete, Refresh and the topic's own buttons), a context menu, stacked filters and received transfers.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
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
        protected ToolStripButton toolStripButtonNew;
        protected ToolStripButton toolStripButtonEdit;
        protected ToolStripButton toolStripButtonDelete;
        protected ToolStripButton toolStripButtonRefresh;
        protected ContextMenuStrip contextMenuStripMainTopic;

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

        private bool m_bSelectionChanged;
        private string m_sSettingsKeyName;
        private string m_sSearchText = string.Empty;

        public UCWorkPanelListView()
        {
            listViewMainTopic = new CDbListView();
            listViewMainTopic.Name = "listViewMainTopic";
            listViewMainTopic.Dock = DockStyle.Fill;
            listViewMainTopic.View = View.Details;
            listViewMainTopic.EnableSorting = true;
            listViewMainTopic.SelectedIndexChanged += (sender, e) => m_bSelectionChanged = true;
            listViewMainTopic.DoubleClick += (sender, e) => DoEdit();
            listViewMainTopic.KeyDown += ListViewMainTopic_KeyDown;

            headerBarMainTopic = new CHeaderBar();
            headerBarMainTopic.Name = "headerBarMainTopic";
            headerBarMainTopic.Dock = DockStyle.Top;

            toolStripButtonNew = new ToolStripButton("Neu") { Name = "toolStripButtonNew" };
            toolStripButtonNew.Click += (sender, e) => DoNew();
            toolStripButtonEdit = new ToolStripButton("Bearbeiten") { Name = "toolStripButtonEdit" };
            toolStripButtonEdit.Click += (sender, e) => DoEdit();
            toolStripButtonDelete = new ToolStripButton("Löschen") { Name = "toolStripButtonDelete" };
            toolStripButtonDelete.Click += (sender, e) => DoDelete();
            toolStripButtonRefresh = new ToolStripButton("Aktualisieren") { Name = "toolStripButtonRefresh" };
            toolStripButtonRefresh.Click += (sender, e) => OnRefreshButton();

            toolStripCommands = new ToolStrip();
            toolStripCommands.Name = "toolStripCommands";
            toolStripCommands.Dock = DockStyle.Top;
            toolStripCommands.GripStyle = ToolStripGripStyle.Hidden;
            toolStripCommands.Items.Add(toolStripButtonNew);
            toolStripCommands.Items.Add(toolStripButtonEdit);
            toolStripCommands.Items.Add(toolStripButtonDelete);
            toolStripCommands.Items.Add(new ToolStripSeparator() { Name = "toolStripSeparatorCommands" });
            toolStripCommands.Items.Add(toolStripButtonRefresh);
            toolStripCommands.Items.Add(new ToolStripSeparator() { Name = "toolStripSeparatorCustomCommands" });

            contextMenuStripMainTopic = new ContextMenuStrip();
            contextMenuStripMainTopic.Name = "contextMenuStripMainTopic";
            contextMenuStripMainTopic.Items.Add(MenuItem("toolStripMenuItemNew", "Neu", (sender, e) => DoNew()));
            contextMenuStripMainTopic.Items.Add(MenuItem("toolStripMenuItemEdit", "Bearbeiten", (sender, e) => DoEdit()));
            contextMenuStripMainTopic.Items.Add(MenuItem("toolStripMenuItemDelete", "Löschen", (sender, e) => DoDelete()));
            contextMenuStripMainTopic.Items.Add(new ToolStripSeparator() { Name = "toolStripSeparator3" });
            contextMenuStripMainTopic.Items.Add(MenuItem("toolStripMenuItemRefresh", "Aktualisieren", (sender, e) => OnRefreshButton()));
            contextMenuStripMainTopic.Items.Add(new ToolStripSeparator() { Name = "toolStripSeparatorCustom" });
            contextMenuStripMainTopic.Opening += (sender, e) => e.Cancel = !OnContextMenu();
            listViewMainTopic.ContextMenuStrip = contextMenuStripMainTopic;

            Controls.Add(listViewMainTopic);
            Controls.Add(headerBarMainTopic);
            Controls.Add(toolStripCommands);

            Application.Idle += Application_Idle;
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
            return listViewMainTopic.SelectedKeys;
        }

        protected void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            listViewMainTopic.InitListViewColumns(columnDescriptors);
        }

        protected void InsertToolStripButton(int nIndex, string sCommandName, string sCommandTitle, Image image)
        {
            ToolStripButton button = new ToolStripButton(sCommandTitle, image);
            button.Name = sCommandName;
            button.ToolTipText = sCommandTitle;
            button.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            button.Click += (sender, e) => OnToolStripCommand(sCommandName);
            toolStripCommands.Items.Insert(Math.Min(nIndex, toolStripCommands.Items.Count), button);
        }

        // an entry of the list's context menu; its click is a command of this topic (OnWorkPanelCommand)
        protected ToolStripMenuItem AddContextMenuItem(string sCommandTitle, string sCommandName, Image image)
        {
            ToolStripMenuItem item = MenuItem(sCommandName, sCommandTitle, (sender, e) => OnWorkPanelCommand(TopicName, sCommandName));
            item.Image = image;
            contextMenuStripMainTopic.Items.Add(item);
            return item;
        }

        protected void EnableContextMenuItemByKey(string sCommandName, bool bEnabled)
        {
            foreach (ToolStripItem item in contextMenuStripMainTopic.Items.Find(sCommandName, false))
            {
                item.Enabled = bEnabled;
            }
        }

        protected void RemoveContextMenuItemByKey(string sCommandName)
        {
            foreach (ToolStripItem item in contextMenuStripMainTopic.Items.Find(sCommandName, false))
            {
                contextMenuStripMainTopic.Items.Remove(item);
            }
        }

        // fills the list with the current filter (tables, where clause); the selected rows stay selected
        protected void OnRefreshButton()
        {
            string[] saSelectedKeys = listViewMainTopic.SelectedKeys.Select(k => k.ToString()).ToArray();
            listViewMainTopic.DbTables = m_sFilterTables;
            listViewMainTopic.DbWhereClause = m_sFilterWhereClause;
            listViewMainTopic.FillData(DbObjectFactory);
            if (saSelectedKeys.Length > 0)
            {
                listViewMainTopic.BeginUpdate();
                foreach (ListViewItem item in listViewMainTopic.Items)
                {
                    item.Selected = saSelectedKeys.Contains(item.Tag.ToString());
                }
                listViewMainTopic.EndUpdate();
            }
            m_bSelectionChanged = true;
            EnableButtons();
            OnSetTitle();
        }

        // a filter of its own (tables and where clause) in place of the stacked filters
        protected void ApplyFilter(string sFilterTables, string sFilterWhereClause, string sFilterLabel)
        {
            m_sFilterTables = sFilterTables;
            m_sFilterWhereClause = sFilterWhereClause;
            m_sFilterLabel = sFilterLabel;
            OnRefreshButton();
        }

        // the default rows narrowed by every filter of the stack
        protected void ApplyFilterStack()
        {
            string sSpracheId = SpracheIdText();
            string sDefaultWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", sSpracheId);
            string sStackWhereClause = m_FilterStack == null ? string.Empty : m_FilterStack.GetFilterWhereClause().Replace("#sprache_id#", sSpracheId);
            m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", sSpracheId);
            m_sFilterWhereClause = string.IsNullOrWhiteSpace(sStackWhereClause) ? sDefaultWhereClause
                : string.IsNullOrWhiteSpace(sDefaultWhereClause) ? sStackWhereClause
                : "(" + sDefaultWhereClause + ") AND " + sStackWhereClause;
            m_sFilterLabel = m_FilterStack == null ? string.Empty : m_FilterStack.GetFilterLabel();
            OnRefreshButton();
        }

        // reloads this list when sTopicName is (a prefix of) its topic's name, else the topics of that name
        protected void OnRefresh(string sTopicName)
        {
            if (TopicName != null && sTopicName != null && TopicName.StartsWith(sTopicName, StringComparison.Ordinal))
            {
                OnRefreshButton();
            }
            else
            {
                OnRefreshTopics(sTopicName);
            }
        }

        // reloads the lists of the topics and sub-topics of that name, in every work panel
        protected void OnRefreshTopics(string sTopicName)
        {
            if (ParentSplitContainer != null && ParentSplitContainer.NavigationPanel != null)
            {
                ParentSplitContainer.NavigationPanel.OnRefreshTopics(sTopicName);
            }
            else
            {
                RefreshTopic(sTopicName);
            }
        }

        public override void RefreshTopic(string sTopicName)
        {
            if (IsInitialized && DbObjectFactory != null && sTopicName == TopicName)
            {
                OnRefreshButton();
            }
        }

        protected virtual bool CanDoNew()
        {
            return DbObjectFactory != null;
        }

        protected virtual bool CanDoEdit()
        {
            return DbObjectFactory != null && listViewMainTopic.SelectedItems.Count > 0;
        }

        protected virtual bool CanDoDelete()
        {
            return DbObjectFactory != null && listViewMainTopic.SelectedItems.Count > 0;
        }

        // the topic's own dialogs create and edit rows; the list itself has none
        protected virtual void OnNew()
        {
        }

        protected virtual void OnEdit()
        {
        }

        // asks, then deletes the selected rows (DeleteSelectedRows); true when they were deleted
        protected virtual bool OnDelete()
        {
            int nCount = listViewMainTopic.SelectedItems.Count;
            if (nCount == 0)
            {
                return false;
            }
            string sQuestion = nCount == 1 ? "Soll der ausgewählte Eintrag gelöscht werden?" : string.Format("Sollen die {0} ausgewählten Einträge gelöscht werden?", nCount);
            if (MessageBox.Show(this, sQuestion, "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            return DeleteSelectedRows();
        }

        // deletes the selected rows from the topic's table in one transaction
        public virtual bool DeleteSelectedRows()
        {
            return CDbRowDeleter.Delete(DbObjectFactory, m_sTopicTable, listViewMainTopic.SelectedKeys, this);
        }

        // the filter search: a stored filter of the topic (FilterDlg) on the filter stack; without drill-down it
        // replaces the filters and the received transfer
        protected virtual void OnFilterSearch()
        {
            if (m_FilterStack == null)
            {
                m_FilterStack = new CFilterStack(TopicName, m_sTopicTable, m_sTopicKeys);
            }
            using (FilterDlg filterDlg = new FilterDlg(DbObjectFactory, TopicName, ParentSplitContainer == null ? string.Empty : ParentSplitContainer.UserConfigKeyName))
            {
                filterDlg.Renderer = Renderer;
                filterDlg.SpracheId = SpracheId;
                filterDlg.DrillDown = m_FilterStack.Count > 0;
                if (filterDlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (!filterDlg.DrillDown)
                {
                    m_FilterStack.ClearStack();
                    if (m_TransferSelectionManager != null)
                    {
                        m_TransferSelectionManager.Delete();
                        m_TransferSelectionManager = null;
                    }
                }
                m_FilterStack.PushFilter(filterDlg.GetFilter().SqlFrom, filterDlg.GetFilter().SqlWhere, filterDlg.GetFilterInfo().FilterAnzeige);
            }
            ApplyFilterStack();
        }

        // another user logged in: the commands' states follow the new rights
        protected virtual void OnLoginChanged()
        {
            EnableButtons();
        }

        // the rows shown came from the former connection
        protected virtual void OnDbConnectionChanged()
        {
            listViewMainTopic.Items.Clear();
            m_SelectionManager = null;
            m_TransferSelectionManager = null;
        }

        protected override void OnDbObjectFactoryChanged()
        {
            base.OnDbObjectFactoryChanged();
            OnDbConnectionChanged();
        }

        // a button inserted with InsertToolStripButton was clicked
        protected virtual void OnToolStripCommand(string sCommandName)
        {
        }

        // shows the rows another topic transferred (m_sTransferTables / m_sTransferWhereClause on #selektion_id#)
        protected virtual void OnReceiveTransfer(CSelectionManager transferSelectionManager)
        {
            if (m_TransferSelectionManager != null && m_TransferSelectionManager != transferSelectionManager)
            {
                m_TransferSelectionManager.Delete();
            }
            m_TransferSelectionManager = transferSelectionManager;
            if (m_FilterStack != null)
            {
                m_FilterStack.ClearStack();
            }
            string sSpracheId = SpracheIdText();
            m_sFilterTables = m_sTransferTables.Replace("#sprache_id#", sSpracheId);
            m_sFilterWhereClause = m_sTransferWhereClause.Replace("#sprache_id#", sSpracheId).Replace("#selektion_id#", Convert.ToString(transferSelectionManager.GetSelectionId()));
            m_sFilterLabel = "Übernahme";
            listViewMainTopic.SelectedItems.Clear();
            OnRefreshButton();
        }

        internal void ReceiveTransfer(CSelectionManager transferSelectionManager)
        {
            OnReceiveTransfer(transferSelectionManager);
        }

        protected virtual void EnableButtons()
        {
            toolStripButtonNew.Enabled = CanDoNew();
            toolStripButtonEdit.Enabled = CanDoEdit();
            toolStripButtonDelete.Enabled = CanDoDelete();
        }

        // before the context menu opens; false: it stays closed
        public virtual bool OnContextMenu()
        {
            EnableContextMenuItemByKey("toolStripMenuItemNew", CanDoNew());
            EnableContextMenuItemByKey("toolStripMenuItemEdit", CanDoEdit());
            EnableContextMenuItemByKey("toolStripMenuItemDelete", CanDoDelete());
            return true;
        }

        // the list's selection changed (processed when the application is idle)
        public virtual void OnSelectionChanged()
        {
            EnableButtons();
            OnSetTitle();
        }

        // the header shows the filter in force
        public override void OnSetTitle()
        {
            headerBarMainTopic.Text = m_sFilterLabel;
        }

        public override void LoadSettings(string sUserConfigKeyName)
        {
            m_sSettingsKeyName = sUserConfigKeyName;
            listViewMainTopic.LoadSettings(sUserConfigKeyName + "\\" + TopicName);
        }

        public override void SaveSettings(string sUserConfigKeyName)
        {
            if (IsInitialized)
            {
                listViewMainTopic.SaveSettings(sUserConfigKeyName + "\\" + TopicName);
            }
        }

        protected override void OnRendererChanged()
        {
            base.OnRendererChanged();
            toolStripCommands.Renderer = CRenderStyleHelper.GetToolStripRenderer(Renderer);
            contextMenuStripMainTopic.Renderer = CRenderStyleHelper.GetToolStripRenderer(Renderer);
            headerBarMainTopic.Renderer = Renderer;
        }

        // Ctrl+F: finds the next row that contains a text
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.F))
            {
                FindInList();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.Idle -= Application_Idle;
                contextMenuStripMainTopic.Dispose();
            }
            base.Dispose(disposing);
        }

        protected string SpracheIdText()
        {
            return SpracheId == null || SpracheId.Value == null ? CDbListView.SpracheId.ToString() : SpracheId.Value.ToString();
        }

        private void FindInList()
        {
            string sText = CFindDialog.Ask(this, m_sSearchText);
            if (string.IsNullOrEmpty(sText))
            {
                return;
            }
            m_sSearchText = sText;
            int nStart = listViewMainTopic.FocusedItem == null ? 0 : listViewMainTopic.FocusedItem.Index + 1;
            for (int n = 0; n < listViewMainTopic.Items.Count; n++)
            {
                ListViewItem item = listViewMainTopic.Items[(nStart + n) % listViewMainTopic.Items.Count];
                if (item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.IndexOf(sText, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    listViewMainTopic.SelectItem(item.Index, true);
                    return;
                }
            }
            MessageBox.Show(this, string.Format("\"{0}\" wurde nicht gefunden.", sText), "Suchen", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            if (m_bSelectionChanged)
            {
                m_bSelectionChanged = false;
                OnSelectionChanged();
            }
        }

        private void ListViewMainTopic_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DoEdit();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DoDelete();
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
            if (CanDoDelete() && OnDelete())
            {
                OnRefreshButton();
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

    // deletes rows by their keys in one transaction; a row that can't be deleted rolls all back and is reported
    internal static class CDbRowDeleter
    {
        public static bool Delete(CDbObjectFactory dbObjectFactory, string sTableName, CDbKey[] dbKeys, IWin32Window owner)
        {
            using (DbConnection connection = dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    foreach (CDbKey dbKey in dbKeys)
                    {
                        CDbRow dbRow = new CDbRow(sTableName, dbKey, dbObjectFactory);
                        if (!dbRow.DeleteDb(transaction))
                        {
                            transaction.Rollback();
                            MessageBox.Show(owner, dbRow.LastErrorMessage, "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    transaction.Commit();
                    return true;
                }
            }
        }
    }

    // asks for the text to find
    internal class CFindDialog : Form
    {
        private readonly TextBox m_TextBox;

        private CFindDialog(string sText)
        {
            Text = "Suchen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
            Label label = new Label() { Text = "Suchen nach:", Location = new Point(10, 12), AutoSize = true };
            m_TextBox = new TextBox() { Text = sText, Location = new Point(100, 9), Width = 210 };
            Button buttonOk = new Button() { Text = "Weitersuchen", DialogResult = DialogResult.OK, Location = new Point(130, 45), Width = 90 };
            Button buttonCancel = new Button() { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(225, 45), Width = 85 };
            Controls.AddRange(new Control[] { label, m_TextBox, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public static string Ask(IWin32Window owner, string sText)
        {
            using (CFindDialog dlg = new CFindDialog(sText))
            {
                return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.m_TextBox.Text : null;
            }
        }
    }
}
