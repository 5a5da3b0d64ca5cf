/*
 * Lists pending items from the termin table in a database list panel, joining language-dependent
 * descriptions and limiting users without the ViewAll permission to their own rows. The
 * constructor sets a default table list and a where clause holding a #sprache_id# placeholder.
 * OnInitialize and OnLoginChanged turn these into the active filter and refresh, while
 * OnFilterSearch pushes dialog filters onto a filter stack. New and edit reset the list view's
 * query to the defaults before opening the detail dialog. The create, edit and delete permissions
 * are checked on top of the base checks.
 */
using EVSARA.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVSARA.Services.Administration;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Data.Common;
using Concevis.Windows.Forms;

namespace EVSARA.WorkPanels
{
    public class UCWorkPanelPendenzen : UCWorkPanelListView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the exact SQL fragment OnLoginChanged last appended to the default and transfer
        /// where clauses, so the next login change can strip it by text replacement. An empty value
        /// means nothing is appended.
        /// </summary>
        private string m_sUserConnector = string.Empty;

        /// <summary>
        /// The first status column reads a constant SQL expression rather than a table column, so
        /// it yields the same value on every row. The IDS_ID caption appears twice on
        /// termin.termin_id, and only the first has true as its last argument. The sender and
        /// recipient columns read benutzer1 and benutzer2, which the default tables join on ins_usr
        /// and mut_usr.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors =
        {
            new CColumnDescriptorEx(Properties.Resources.IDS_ID,                typeof(Int32),  HorizontalAlignment.Right,  false,  "termin.termin_id",                                   true),
            new CColumnDescriptorEx(Properties.Resources.IDS_STATUS,            typeof(Image),  HorizontalAlignment.Left,   false,  "0 + 3",                                               false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ID,                typeof(Int32),  HorizontalAlignment.Right,  false,  "termin.termin_id",                                   false),
            new CColumnDescriptorEx(Properties.Resources.IDS_FAELLIGKEIT,       typeof(String), HorizontalAlignment.Left,   false,  "termin.dat_faelligkeit",                               false),
            new CColumnDescriptorEx(Properties.Resources.IDS_STATUS,            typeof(String), HorizontalAlignment.Left,   false,  "v_terminstatus_bez.bezeichnung",                       false),
            new CColumnDescriptorEx(Properties.Resources.IDS_PRIORITAET,        typeof(String), HorizontalAlignment.Left,   false,  "v_terminprioritaet_bez.bezeichnung",                   false),
            new CColumnDescriptorEx(Properties.Resources.IDS_BETREFF,           typeof(String), HorizontalAlignment.Left,   false,  "termin.betreff",                                      false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ABSENDER,          typeof(String), HorizontalAlignment.Left,   false,  "benutzer1.benutzer_bez",                              false),
            new CColumnDescriptorEx(Properties.Resources.IDS_EMPFAENGER,        typeof(String), HorizontalAlignment.Left,   false,  "benutzer2.benutzer_bez",                              false),
            new CColumnDescriptorEx(Properties.Resources.IDS_PENDENZTYP,        typeof(String), HorizontalAlignment.Left,   false,  "v_pendenztyp_bez.bezeichnung",                        false),
        };
        
        
        public UCWorkPanelPendenzen()
        {
            InitializeComponent();

            TopicName = Properties.Resources.IDS_TOPIC_NAME_PENDENZEN;
            UserConfigKeyName = Program.s_sUserConfigKeyName;

            TopicTable = @"termin";
            TopicKeys = @"termin.termin_id";

            // The three description views are inner joins, so a termin without a matching type,
            // priority or status row is left out. The two benutzer joins are outer joins, so rows
            // whose ins_usr or mut_usr has no user still appear, with an empty sender or
            // recipient.
            m_sDefaultTables =
                @"termin " +
                @" JOIN v_pendenztyp_bez ON v_pendenztyp_bez.pendenztyp_id = termin.pendenztyp_id " +
                @" JOIN v_terminprioritaet_bez ON v_terminprioritaet_bez.terminprioritaet_id = termin.terminprioritaet_id " +
                @" JOIN v_terminstatus_bez ON v_terminstatus_bez.terminstatus_id = termin.terminstatus_id " +
                @" LEFT OUTER JOIN benutzer as benutzer1 ON benutzer1.benutzer_nr = termin.ins_usr " +
                @" LEFT OUTER JOIN benutzer as benutzer2 ON benutzer2.benutzer_nr = termin.mut_usr ";

            // The #sprache_id# placeholder must be replaced with a language id before the clause
            // reaches SQL. OnInitialize, OnLoginChanged, OnNew and OnEdit do this with Replace.
            // The trailing space lets an 'AND ...' fragment be appended directly.
            m_sDefaultWhereClause =
                @"v_pendenztyp_bez.sprache_id = #sprache_id# AND v_terminprioritaet_bez.sprache_id = #sprache_id# AND v_terminstatus_bez.sprache_id = #sprache_id# ";
        }


        protected override void OnInitialize()
        {
            base.OnInitialize();

            InitListViewColumns(m_ColumnDescriptors);

            // Inserting at Items.Count appends the search button after the existing toolbar items.
            // OnToolStripCommand routes its command name to DoSearch.
            InsertToolStripButton(toolStripCommands.Items.Count,
                Properties.Resources.IDS_COMMAND_NAME_SUCHEN,
                Properties.Resources.IDS_COMMAND_TITLE_SUCHEN,
                Properties.Resources.IMG_SEARCH16);


            InitNavigationPanelCommands();


            // The initial filter is built only while no filter stack exists; once OnFilterSearch
            // has created one, this step and its refresh are skipped. Example: language 1 and user
            // 42 without ViewAll give '... sprache_id = 1 AND termin.mut_usr = 42 '. The condition
            // goes into the filter clause only, so m_sUserConnector stays empty.
            if (m_FilterStack == null)
            {
                m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", SpracheId.Value.ToString());

                if (!Program.s_UserPermissions.HasPermission(Permission.ViewAll))
                {
                    string sSqlConnector = string.Format("AND termin.mut_usr = {0} ", Program.s_dbConnectedBenutzerNr.Value);
                    m_sFilterWhereClause += sSqlConnector;
                }

                m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", SpracheId.Value.ToString());
                m_sFilterLabel = string.Empty;

                OnRefreshButton();
            }
        }

        /// <summary>
        /// Each CanDo override asks the base first and consults the permission only when the base
        /// allows the action, so both must agree.
        /// </summary>
        protected override bool CanDoNew()
        {
            bool result = base.CanDoNew();
            if (result)
            {
                result = Program.s_UserPermissions.HasPermission(Permission.CreatePendenz);
            }
            return result;
        }

        protected override bool CanDoEdit()
        {
            bool result = base.CanDoEdit();
            if (result)
            {
                result = Program.s_UserPermissions.HasPermission(Permission.EditPendenz);
            }
            return result;
        }

        protected override bool CanDoDelete()
        {
            bool result = base.CanDoDelete();
            if (result)
            {
                result = Program.s_UserPermissions.HasPermission(Permission.DeletePendenz);
            }
            return result;
        }

        private void InitNavigationPanelCommands()
        {
            // The parent's navigation panel is cast to UCNavigationPanel, and a different panel
            // type throws an InvalidCastException here.
            CNavigationDescriptor navigationDescriptor =
                ((UCNavigationPanel)ParentSplitContainer.NavigationPanel).GetNavigationDescriptor(TopicName);

            // Registers a filter-search button and a separator for this topic. OnWorkPanelCommand
            // maps the IDS_COMMAND_NAME_FILTERSEARCH name used here to OnFilterSearch.
            navigationDescriptor.AddCommand(
                new CNavigationCommandDescriptor(
                CNavigationCommandDescriptor.NavigationCommandType.ToolStripButton,
                Properties.Resources.IDS_COMMAND_NAME_FILTERSEARCH,
                Properties.Resources.IDS_COMMAND_TITLE_FILTERSEARCH,
                Properties.Resources.IMG_SEARCH16,
                CNavigationCommandDescriptor.NavigationButtonCommandType.Filter));

            navigationDescriptor.AddCommand(
                new CNavigationCommandDescriptor(
                CNavigationCommandDescriptor.NavigationCommandType.Separator,
                null, null, null,
                CNavigationCommandDescriptor.NavigationButtonCommandType.Filter));

            
            InitToolbarCommands();
        }

        private void InitToolbarCommands()
        {
        }


        #region CRUD im Sinne von WorkPanel

        protected override void OnNew()
        {
            if (CanDoNew())
            {
                // Before the dialog receives the list view, the list view's tables and where
                // clause are set back to the unfiltered defaults, with the language id filled in.
                // This replaces any filter clause the list view held.
                listViewMainTopic.DbTables = m_sDefaultTables;
                listViewMainTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                new PendenzDetailDlg { DbObjectFactory = DbObjectFactory, Operation = CDbDialog.DbOperation.New, DbListView = listViewMainTopic }.ShowDialog();
            }
        }

        protected override void OnEdit()
        {
            if (CanDoEdit())
            {
                listViewMainTopic.DbTables = m_sDefaultTables;
                listViewMainTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                // Only a dialog result of Abort triggers a refresh of the topic; any other result
                // leaves the list as it is.
                if (new PendenzDetailDlg { DbObjectFactory = DbObjectFactory, Operation = CDbDialog.DbOperation.Edit, DbListView = listViewMainTopic }.ShowDialog() == DialogResult.Abort)
                {
                    OnRefresh(Properties.Resources.IDS_TOPIC_NAME_PENDENZEN);  // Parameter bezeichnet einen Prefix des Namens der obersten Kontrolle
                }
            }
        }

        #endregion

        public override void OnSetTitle()
        {
            string sTitleName = string.Empty;
            if (base.listViewMainTopic.FocusedItem != null)
            {
                // Example: a sub-item text of ' ,abc, ' becomes ',abc,' after Trim and 'abc' once
                // commas are stripped from both ends. TrimStart and TrimEnd remove every leading
                // or trailing comma, not just one. With no focused item, the header is cleared.
                sTitleName = listViewMainTopic.FocusedItem.SubItems[5].Text;
                sTitleName = sTitleName.Trim();
                char[] trimChars = { ',' };
                sTitleName = sTitleName.TrimStart(trimChars);
                sTitleName = sTitleName.TrimEnd(trimChars);
            }
            headerBarMainTopic.Text = sTitleName;
        }

        public override bool OnContextMenu()
        {
            int nSelectedCount = listViewMainTopic.SelectedIndices.Count;
            
            return base.OnContextMenu();
        }


        public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            // Commands for other topics, and other command names for this topic, are ignored.
            if (sTopicName == TopicName)
            {
                if (sCommandName == Properties.Resources.IDS_COMMAND_NAME_FILTERSEARCH)
                {
                    OnFilterSearch();
                }
                else if (sCommandName == Properties.Resources.IDS_COMMAND_NAME_LOGIN_CHANGED)
                {
                    OnLoginChanged();
                }
            }
        }

        /// <summary>
        /// The own-rows condition of the previous login is removed on every login change, and the
        /// condition for the new user is appended when that user lacks ViewAll.
        /// </summary>
        protected override void OnLoginChanged()
        {
            // The stored text is the exact fragment appended at the previous login, so Replace
            // removes it from both clauses and restores them to their state before that login.
            if (m_sUserConnector.Length > 0)
            {
                m_sDefaultWhereClause = m_sDefaultWhereClause.Replace(m_sUserConnector, string.Empty);
                m_sTransferWhereClause = m_sTransferWhereClause.Replace(m_sUserConnector, string.Empty);
                m_sUserConnector = string.Empty;
            }

            if (!Program.s_UserPermissions.HasPermission(Permission.ViewAll))
            {
                string sSqlConnector = string.Empty;

                // Example: user 42 yields 'AND termin.mut_usr = 42 '. A later login as a user with
                // ViewAll removes it and appends nothing.
                sSqlConnector = string.Format("AND termin.mut_usr = {0} ", Program.s_dbConnectedBenutzerNr.Value);

                m_sDefaultWhereClause += sSqlConnector;
                m_sTransferWhereClause += sSqlConnector;
                m_sUserConnector = sSqlConnector;
            }
            
            // The base handling runs only after both clauses carry the new user's condition.
            base.OnLoginChanged();

            // As in OnInitialize, the active filter is rebuilt from the defaults and refreshed
            // only when no filter stack exists; with a stack, the stacked filters stay in effect.
            if (m_FilterStack == null)
            {
                m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", SpracheId.Value.ToString());
                m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", SpracheId.Value.ToString());
                m_sFilterLabel = string.Empty;

                OnRefreshButton();
            }
        }

        protected override void OnToolStripCommand(string sCommandName)
        {
            if (sCommandName == Properties.Resources.IDS_COMMAND_NAME_SUCHEN)
            {
                DoSearch();
            }
        }

        public void DoSearch()
        {
            //Ctrl + F: Suche im Thema über Dialog
            Message msg = new Message();
            // Passes a Ctrl+F key combination with an empty Message to ProcessCmdKey, so the same
            // handling as the keyboard shortcut runs. Focus then returns to the list view.
            Keys keyCode = Keys.F | Keys.Control;
            ProcessCmdKey(ref msg, keyCode);

            // Cursor wieder direkt auf die List setzen
            this.listViewMainTopic.Focus();

        }

        protected override void OnFilterSearch()
        {
            // The filter stack is created on the first filter search. From then on, OnInitialize
            // and OnLoginChanged no longer rebuild the default filter.
            if (m_FilterStack == null)
            {
                m_FilterStack = new CFilterStack(TopicName, m_sTopicTable, m_sTopicKeys);
            }

            FilterDlg dlg = new FilterDlg(DbObjectFactory, TopicName, ParentSplitContainer.UserConfigKeyName);
            dlg.Renderer = Renderer;
            dlg.SpracheId = SpracheId;
            // Drill-down is offered unless the database is MySQL and the topic keys contain a
            // comma, and only while the active filter table list is not empty.
            dlg.DrillDown = (DbObjectFactory.Database != CDbObjectFactory.DatabaseProduct.mySQL || !m_sTopicKeys.Contains(",")) && 
                            m_sFilterTables != String.Empty;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Without drill-down, the new filter replaces the stack: existing filters are
                // cleared, and any transfer selection is deleted and dropped.
                if (!dlg.DrillDown)
                {
                    m_FilterStack.ClearStack();
                    if (m_TransferSelectionManager != null)
                    {
                        m_TransferSelectionManager.Delete();
                        m_TransferSelectionManager = null;
                    }
                }

                string sSqlConnector = dlg.GetFilter().SqlWhere;
                // A user without ViewAll gets an extra condition on the pushed filter that admits
                // rows they inserted or last changed, wider than the mut_usr-only condition of the
                // default clause. Example: user 42 adds 'AND (termin.ins_usr = 42 OR
                // termin.mut_usr = 42)'.
                if (!Program.s_UserPermissions.HasPermission(Permission.ViewAll))
                {
                    string sSqlConnector2 = string.Empty;
                    sSqlConnector2 = string.Format("AND (termin.ins_usr = {0} OR termin.mut_usr = {0})", Program.s_dbConnectedBenutzerNr.Value);
                    sSqlConnector += sSqlConnector2;
                }
                // The filter's FROM part, the combined WHERE and the display text are pushed as
                // one stack entry.
                m_FilterStack.PushFilter(dlg.GetFilter().SqlFrom, sSqlConnector, dlg.GetFilterInfo().FilterAnzeige);

                ApplyFilterStack();
            }
        }

        /// <summary>
        /// Disposes the container only when called with disposing true, then lets the base release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
