/*
 * A work panel lists address rows from the adresse table joined to their language-specific group
 * names, and hosts a dossiers sub-topic below the list. The constructor builds SQL table and
 * where-clause templates with #sprache_id# and #selektion_id# placeholders, and keeps copies of
 * the unrestricted clauses. OnInitialize, OnLoginChanged and OnFilterSearch turn those templates
 * into the active filter, appending an adresse.mut_usr restriction for users without the
 * Auswertung permission. Creating and deleting are disabled, editing opens AdresseDetailDlg, and
 * the search commands come in through OnWorkPanelCommand and OnToolStripCommand.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Concevis.Data.Common;
using Concevis.Windows.Forms;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Properties;
using EVSARA.Forms;

namespace EVSARA.WorkPanels
{
    public class UCWorkPanelAdressen : UCWorkPanelMainSubTopicView
    {

        /// <summary>
        /// Container that owns both image lists created in InitializeComponent, so that Dispose
        /// releases them together.
        /// </summary>
        IContainer components;
        ImageList imageListListView;
        ImageList imageListTab;

        #region Members

        /// <summary>
        /// Column layout handed to InitListViewColumns in OnInitialize; the order here sets the
        /// sub-item order that OnSetTitle reads by index.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors = {
            new CColumnDescriptorEx(Resources.IDS_ID, typeof(System.Int32), HorizontalAlignment.Right, false, "adresse.adresse_id", true), //Identification
            new CColumnDescriptorEx(Resources.IDS_STATUS, typeof(System.Drawing.Image), HorizontalAlignment.Left, false, "0 + 3", false), //Status
            new CColumnDescriptorEx(Resources.IDS_ID, typeof(System.Int32), HorizontalAlignment.Right, false, "adresse.adresse_id", false), //Id
            new CColumnDescriptorEx(Resources.IDS_NACHNAME, typeof(System.String), HorizontalAlignment.Left, false, "adresse.nachname", false), //Nachname
            new CColumnDescriptorEx(Resources.IDS_VORNAME, typeof(System.String), HorizontalAlignment.Left, false, "adresse.vorname", false), // Vorname
            new CColumnDescriptorEx(Resources.IDS_STRASSE, typeof(System.String), HorizontalAlignment.Left, false, "adresse.adresse1", false), // Strasse
            new CColumnDescriptorEx(Resources.IDS_NUMMER, typeof(System.String), HorizontalAlignment.Left, false, "adresse.adresse2", false), // Nummer
            new CColumnDescriptorEx(Resources.IDS_PLZ, typeof(System.String), HorizontalAlignment.Left, false, "adresse.plz", false), // PLZ
            new CColumnDescriptorEx(Resources.IDS_ORT, typeof(System.String), HorizontalAlignment.Left, false, "adresse.ort", false), // Ort
            new CColumnDescriptorEx(Resources.IDS_GRUPPE, typeof(System.String), HorizontalAlignment.Left, false, "v_adressgruppe_bez.bezeichnung", false) // Gruppe
        };

        // Where clauses as set in the constructor, before any user restriction is added.
        private string m_sBaseDefaultWhereClause;
        /// <summary>
        /// OnLoginChanged restores both clauses from these copies before appending a user
        /// restriction, so repeated logins never stack one restriction on another.
        /// </summary>
        private string m_sBaseTransferWhereClause;

        #endregion Members

        #region Constructors


        public UCWorkPanelAdressen()
        {
            InitializeComponent();

            TopicName = Resources.IDS_TOPIC_NAME_ADRESSEN;
            UserConfigKeyName = Program.s_sUserConfigKeyName;

            // The topic table and key are passed to the CFilterStack created in OnFilterSearch,
            // and the key also decides whether drill-down is offered there.
            TopicTable = "adresse";
            TopicKeys = "adresse.adresse_id";

            // Every address must have a matching group row, because this is an inner join; the
            // #sprache_id# condition in the where clause picks one language's group name per
            // address.
            m_sDefaultTables = "adresse JOIN v_adressgruppe_bez ON v_adressgruppe_bez.adressgruppe_id = adresse.adressgruppe_id";
            m_sDefaultWhereClause = "v_adressgruppe_bez.sprache_id = #sprache_id#";
            
            m_sTransferTables = m_sDefaultTables;
            // Transfer queries show only addresses whose id is stored under the given selection id
            // in the selektion table, on top of the language condition.
            m_sTransferWhereClause = m_sDefaultWhereClause + " AND adresse.adresse_id IN (SELECT id0 FROM selektion WHERE selektion_id = #selektion_id#)";
            m_sBaseDefaultWhereClause = m_sDefaultWhereClause;
            m_sBaseTransferWhereClause = m_sTransferWhereClause;

            CheckAdminPermissions();

            // The dossiers sub-topic is registered here; OnEdit later refreshes it by its
            // sub-topic name after a successful edit.
            AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_DOSSIERS, 0, new SubTopics.UCSubTopicViewDossiers(), Resources.IDS_TOPIC_NAME_DOSSIERS);

        }

        private void CheckAdminPermissions()
        {
        }

        #endregion Constructors

        private void InitNavigationPanelCommands()
        {
            // The navigation descriptor is looked up by TopicName, so TopicName must already be
            // set by the constructor.
            CNavigationDescriptor navigationDescriptor = ParentSplitContainer.NavigationPanel.GetNavigationDescriptor(TopicName);
            navigationDescriptor.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonClicked, Resources.IDS_COMMAND_NAME_FILTERSEARCH, Resources.IDS_COMMAND_TITLE_FILTERSEARCH, Resources.IMG_SEARCH16, CNavigationCommandDescriptor.NavigationButtonCommandType.Button));
            navigationDescriptor.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.Separator, null, null, null, CNavigationCommandDescriptor.NavigationButtonCommandType.Button));
        }

        private void InitToolbarCommands()
        {
            CNavigationDescriptor navigationDescriptor = ParentSplitContainer.NavigationPanel.GetNavigationDescriptor(TopicName);
            // The direct cast throws InvalidCastException if the descriptor's sub-navigation panel
            // is of any other type.
            UCSubNavigationPanelToolStrip subNavigationPanelToolStrip = (UCSubNavigationPanelToolStrip)navigationDescriptor.SubNavigationPanel;

            CNavigationCommandDescriptor navigationCommandDescriptor;

            // The filter-search command is found by name, so InitNavigationPanelCommands must have
            // added it first; OnInitialize calls them in that order.
            navigationCommandDescriptor = navigationDescriptor.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_FILTERSEARCH);
            navigationCommandDescriptor.Enabled = Program.s_UserPermissions.HasPermission(Services.Administration.Permission.Suche);

            subNavigationPanelToolStrip.InitToolbarCommands(navigationDescriptor);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            InitListViewColumns(m_ColumnDescriptors);

            // The search button is appended after all existing tool strip items; clicking it
            // reaches OnToolStripCommand, which calls DoSearch.
            InsertToolStripButton(toolStripCommands.Items.Count, Resources.IDS_COMMAND_NAME_SUCHEN, Resources.IDS_COMMAND_TITLE_SUCHEN, Resources.IMG_SEARCH16);

            InitNavigationPanelCommands();
            InitToolbarCommands();

            // The default filter is built only while no filter stack exists; once OnFilterSearch
            // has created one, the stack decides what the list shows.
            if (m_FilterStack == null)
            {
                // Only the language placeholder is replaced here; the table string contains no
                // placeholder, so the Replace on it leaves the string as it is.
                m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", SpracheId.Value.ToString());
                if (!Program.s_UserPermissions.HasPermission(Services.Administration.Permission.Auswertung))
                {
                    // Users without the Auswertung permission see only addresses whose mut_usr
                    // equals their own connected user number.
                    string sAdditionalWhere = string.Format("AND adresse.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
                    m_sFilterWhereClause += sAdditionalWhere;
                }
                m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", SpracheId.Value.ToString());
                m_sFilterLabel = string.Empty;
                
                OnRefreshButton();
            }
        }

        protected override bool CanDoNew()
        {
            // New addresses cannot be created from this panel, which is why OnNew has no body.
            return false;
        }

        protected override void OnNew()
        {
        }

        protected override bool CanDoEdit()
        {
            // Editing needs both the base conditions and the Suche permission, which is the same
            // permission that enables the filter-search command.
            bool bResult = base.CanDoEdit();

            if (bResult)
            {
                bResult = Program.s_UserPermissions.HasPermission(Services.Administration.Permission.Suche);
            }

            return bResult;
        }

        protected override void OnEdit()
        {
            if (CanDoEdit())
            {
                // Geänderte Spracheinstellungen setzen
                listViewMainTopic.DbTables = m_sDefaultTables;
                // The list view's query is reset to the default tables and clause, with the
                // language taken from Program.s_SpracheId, before the dialog is given the list
                // view to work with.
                listViewMainTopic.DbWhereClause = m_sDefaultWhereClause.Replace(("#sprache_id#"), Program.s_SpracheId.ToString());

                AdresseDetailDlg dlg = new AdresseDetailDlg();
                dlg.DbObjectFactory = DbObjectFactory;
                dlg.Operation = CDbDialog.DbOperation.Edit;
                dlg.DbListView = listViewMainTopic;

                // Only a confirmed dialog triggers a refresh of the dossiers and notes topics and
                // of the dossiers sub-topic, since an edited address can appear in all of them.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    OnRefreshTopics(Resources.IDS_TOPIC_NAME_DOSSIERS);
                    OnRefreshTopics(Resources.IDS_TOPIC_NAME_NOTIZEN);
                    OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_DOSSIERS);
                }
            }
        }

        protected override bool CanDoDelete()
        {
            // Deleting is never offered, whatever the selection or permissions.
            bool bResult = false;

            return bResult;
        }

        public override void OnSetTitle()
        {
            string sTitle = string.Empty;
            if (listViewMainTopic.FocusedItem != null)
            {
                ListViewItem item = listViewMainTopic.FocusedItem;
                // The title joins sub-items 2 and 3 with " , " and then trims the separator; with
                // both texts empty, " , " trims to "," and then to an empty title.
                sTitle = item.SubItems[2].Text + " , " + item.SubItems[3].Text;
                sTitle = sTitle.Trim();
                sTitle = sTitle.TrimStart(new char[] { ',' });
                sTitle = sTitle.TrimEnd(new char[] { ',' });

            }

            headerBarMainTopic.Text = sTitle;
        }

        public override bool OnContextMenu()
        {
            int nCount = listViewMainTopic.SelectedIndices.Count;
            return base.OnContextMenu();
        }

        public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            // Commands for other topics are ignored; the filter search returns at once, so it
            // never falls through to the login check.
            if (sTopicName == TopicName)
            {
                if (sCommandName == Resources.IDS_COMMAND_NAME_FILTERSEARCH)
                {
                    OnFilterSearch();
                    return;
                }
                if (sCommandName == Resources.IDS_COMMAND_NAME_LOGIN_CHANGED)
                {
                    OnLoginChanged();
                }
            }
        }

        protected override void OnLoginChanged()
        {
            // Both clauses return to their constructor values before the permission check, so a
            // user who has just gained Auswertung loses the previous user's restriction.
            m_sDefaultWhereClause = m_sBaseDefaultWhereClause;
            m_sTransferWhereClause = m_sBaseTransferWhereClause;
            if (!Program.s_UserPermissions.HasPermission(Services.Administration.Permission.Auswertung))
            {
                // Appended to the default and transfer clauses, which are first reset to their
                // constructor values so only the current user's restriction applies.
                string sAdditionalWhere = string.Format("AND adresse.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
                m_sDefaultWhereClause += sAdditionalWhere;
                m_sTransferWhereClause += sAdditionalWhere;
            }

            // The base handler runs after the clauses are rebuilt, so it already works with the
            // new user's restriction.
            base.OnLoginChanged();

            if (m_FilterStack == null)
            {
                // This rebuilds the filter in the same way as OnInitialize, starting from the
                // default clause that was just reset.
                m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", SpracheId.Value.ToString());
                if (!Program.s_UserPermissions.HasPermission(Services.Administration.Permission.Auswertung))
                {
                    string sAdditionalWhere = string.Format("AND adresse.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
                    m_sFilterWhereClause += sAdditionalWhere;
                }
                m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", SpracheId.Value.ToString());
                m_sFilterLabel = string.Empty;

                OnRefreshButton();
            }
        }

        protected override void OnToolStripCommand(string sCommandName)
        {
            if (sCommandName == Resources.IDS_COMMAND_NAME_SUCHEN)
            {
                DoSearch();
            }
        }

        public void DoSearch()
        {
            // An empty Message and the Ctrl+F key combination are passed to ProcessCmdKey, so the
            // search runs through whatever handles that shortcut, just as if the user had pressed
            // it.
            Message msg = new Message();

            Keys keyData = Keys.F | Keys.Control;

            this.ProcessCmdKey(ref msg, keyData);

            // Focus returns to the address list after the search.
            listViewMainTopic.Focus();
        }

        protected override void OnFilterSearch()
        {

            // The selection manager and the filter stack are created on first use and reused
            // afterwards; the stack's existence also stops OnInitialize and OnLoginChanged from
            // overwriting the filter.
            if (m_SelectionManager == null)
                m_SelectionManager = CSelectionManagerFactory.CreateSelectionManager(DbObjectFactory);

            if (m_FilterStack == null)
                m_FilterStack = new CFilterStack(TopicName, m_sTopicTable, m_sTopicKeys);

            FilterDlg dlg = new FilterDlg(DbObjectFactory, TopicName, ParentSplitContainer.UserConfigKeyName);
            dlg.Renderer = this.Renderer;
            dlg.SpracheId = this.SpracheId;

            // Drill-down is offered unless the database is Oracle with a composite key, meaning a
            // comma in m_sTopicKeys, and only when filter tables are set; for example, Oracle with
            // "adresse.adresse_id" still allows it.
            dlg.DrillDown = (DbObjectFactory.Database != CDbObjectFactory.DatabaseProduct.eOracle || !m_sTopicKeys.Contains(",")) && m_sFilterTables != string.Empty;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A new filter that is not a drill-down replaces the whole stack, and any transfer
                // selection is deleted and dropped with it.
                if (!dlg.DrillDown)
                {
                    m_FilterStack.ClearStack();
                    if (m_TransferSelectionManager != null)
                    {
                        m_TransferSelectionManager.Delete();
                        m_TransferSelectionManager = null;
                    }
                }

                string sWhere = dlg.GetFilter().SqlWhere;

                // The user restriction is added to the dialog's where clause before the filter is
                // pushed, so every stacked filter keeps it.
                if (!Program.s_UserPermissions.HasPermission(Services.Administration.Permission.Auswertung))
                {

                    string sAdditionalWhere = string.Empty;
                    sAdditionalWhere = string.Format("AND adresse.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
                    sWhere += sAdditionalWhere;
                }

                m_FilterStack.PushFilter(dlg.GetFilter().SqlFrom, sWhere, dlg.GetFilterInfo().FilterAnzeige);

                // Pushing alone does not change the list; ApplyFilterStack applies the stack to
                // the list.
                ApplyFilterStack();
            }
        }

        protected override void OnReceiveTransfer(CSelectionManager transferSelectionManager)
        {
            // The base class handles the transfer first, so the item count below reflects the rows
            // it has loaded.
            base.OnReceiveTransfer(transferSelectionManager);

            // Zeile auswählen wenn keine Zeile ausgewählt ist, nur eine Zeile auswählbar ist
            if (listViewMainTopic.Items.Count == 1 && listViewMainTopic.SelectedIndices.Count == 0)
                ((CListView)listViewMainTopic).SelectItem(0, true);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when InitializeComponent has run; disposing it
            // releases both image lists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWorkPanelAdressen));
            this.imageListListView = new System.Windows.Forms.ImageList(this.components);
            this.imageListTab = new System.Windows.Forms.ImageList(this.components);
            this.panelBkSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainSub)).BeginInit();
            this.splitContainerMainSub.Panel1.SuspendLayout();
            this.splitContainerMainSub.Panel2.SuspendLayout();
            this.splitContainerMainSub.SuspendLayout();
            this.panelBkMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListListView
            // 
            this.imageListListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListListView.ImageStream")));
            this.imageListListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListListView.Images.SetKeyName(0, "SortNone16.png");
            this.imageListListView.Images.SetKeyName(1, "SortUp16.png");
            this.imageListListView.Images.SetKeyName(2, "SortDown16.png");
            this.imageListListView.Images.SetKeyName(3, "Inactive16.png");
            this.imageListListView.Images.SetKeyName(4, "Active16.png");
            // 
            // imageListTab
            // 
            this.imageListTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTab.ImageStream")));
            this.imageListTab.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTab.Images.SetKeyName(0, "DOSSIER.ico");
            // 
            // UCWorkPanelAdressen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCWorkPanelAdressen";
            this.SuppressSubTopicRefreshOnBrowseDialogOpen = false;
            this.panelBkSub.ResumeLayout(false);
            this.splitContainerMainSub.Panel1.ResumeLayout(false);
            this.splitContainerMainSub.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainSub)).EndInit();
            this.splitContainerMainSub.ResumeLayout(false);
            this.panelBkMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }

}
