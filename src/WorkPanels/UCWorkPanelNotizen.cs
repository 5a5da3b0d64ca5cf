/*
 * Lists notes joined to their note type, last-changing user, dossier (version 0 only), dossier
 * address and address, with filtering, editing and deleting tied to user permissions. The
 * constructor sets the SQL pieces: default tables, a where clause carrying a #sprache_id#
 * placeholder, and a transfer clause that also reads a selection. OnInitialize builds the columns
 * and commands, derives the filter clause and refreshes. OnFilterSearch and OnLoginChanged then
 * rewrite the shared clause fields and m_FilterStack. Users without the tudo permission get an
 * "AND notiz.mut_usr = N " term added wherever a clause is built, so they only see notes they last
 * changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Forms;
using EVSARA.SubTopics;
using EVSARA.Services.Administration;
using Concevis.Windows.Controls.Db;
using System.Data.Common;
using EVSARA.Properties;
using System.Text.RegularExpressions;

namespace EVSARA.WorkPanels
{
	/// <summary>
	///     UCWorkPanelNotizen
	/// </summary>
	public class UCWorkPanelNotizen : UCWorkPanelMainSubTopicView
	{
		#region designer part

		private IContainer components;

		#endregion

    /// <summary>
    /// The first three descriptors carry dossier id, version and note id; the transfer where clause
    /// reads selektion.id0 as dossier id and id2 as note id, matching that order, so reordering
    /// them breaks transfers. "0 + 3" is an SQL expression, not a column.
    /// </summary>
    protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[] {
          new CColumnDescriptorEx(Properties.Resources.IDS_ID               , typeof(int)     , HorizontalAlignment.Right, false, "notiz.sh_dossier_id"      , true)
        , new CColumnDescriptorEx(Properties.Resources.IDS_ID               , typeof(int)     , HorizontalAlignment.Right, false, "notiz.version"            , true)
        , new CColumnDescriptorEx(Properties.Resources.IDS_ID               , typeof(int)     , HorizontalAlignment.Right, false, "notiz.notiz_id"           , true)
        , new CColumnDescriptorEx(Properties.Resources.IDS_STATUS           , typeof(Image)   , HorizontalAlignment.Left , false, "0 + 3"                    , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_ID               , typeof(int)     , HorizontalAlignment.Right, false, "notiz.notiz_id"           , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_DOSSIER_ID       , typeof(int)     , HorizontalAlignment.Right, false, "sh_dossier.sh_dossier_id" , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_BETREFF          , typeof(string)  , HorizontalAlignment.Left , false, "notiz.betreff"            , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_TYP              , typeof(string)  , HorizontalAlignment.Left , false, "v_notiztyp_bez.bezeichnung", false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_ERFASSUNGSDATUM  , typeof(DateTime), HorizontalAlignment.Left , false, "notiz.ins_dat"              , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_SOZIALARBEITER   , typeof(string)  , HorizontalAlignment.Left , false, "benutzer.benutzer_bez"     , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_DOSSIERNUMMER    , typeof(string)  , HorizontalAlignment.Left , false, "sh_dossier.dossiernummer"  , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_NACHNAME         , typeof(string)  , HorizontalAlignment.Left , false, "adresse.nachname"          , false)
        , new CColumnDescriptorEx(Properties.Resources.IDS_VORNAME          , typeof(string)  , HorizontalAlignment.Left , false, "adresse.vorname"           , false)
    };


    public UCWorkPanelNotizen()
		{
			// Runs before the base fields are set so the designer layout exists first.
			InitializeComponent();

			this.TopicName = Resources.IDS_TOPIC_NAME_NOTIZEN;
			this.TopicTable = "notiz";
			this.TopicKeys = "notiz.notiz_id";

			m_sDefaultTables = "notiz "
												+ "JOIN v_notiztyp_bez ON v_notiztyp_bez.notiztyp_id = notiz.notiztyp_id "
												+ "JOIN benutzer ON benutzer.benutzer_nr = notiz.mut_usr "
												+ " JOIN sh_dossier ON sh_dossier.sh_dossier_id = notiz.sh_dossier_id AND sh_dossier.version = notiz.version "
												+ " JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = notiz.sh_dossier_id AND sh_dossier_adresse.version = notiz.version "
												+ " JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id ";
			// #sprache_id# stays a placeholder here and is replaced only where a clause is copied
			// for use, so the stored default keeps working after a language change.
			m_sDefaultWhereClause = " sh_dossier.version = 0" +
															" AND v_notiztyp_bez.sprache_id = #sprache_id#";

			m_sTransferTables = m_sDefaultTables;
			// Builds on the default clause and adds the selection subqueries, so both clauses
			// share the same joins and language filter.
			m_sTransferWhereClause = m_sDefaultWhereClause +
				 " AND notiz.notiz_id IN (SELECT id2 FROM selektion WHERE selektion_id = #selektion_id#) " +
				 " AND notiz.sh_dossier_id IN (SELECT id0 FROM selektion WHERE selektion_id = #selektion_id#)" +
				 " AND sh_dossier.version = 0";

			// Registers the dossier list as sub topic at position 0.
			this.AddSubTopic(Properties.Resources.IDS_SUBTOPIC_TITLE_DOSSIERS,
												 0,
												 new UCSubTopicViewDossiers(),
												 Resources.IDS_TOPIC_NAME_DOSSIERS);
		}

		private void InitNavigationPanelCommands()
		{
			// The cast assumes the parent's navigation panel is a UCNavigationPanel and that
			// ParentSplitContainer is set, which holds once OnInitialize runs.
			CNavigationDescriptor navDesc = ((UCNavigationPanel)this.ParentSplitContainer.NavigationPanel).GetNavigationDescriptor(this.TopicName);

			// Suchen //
			navDesc.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.BUTTON,
																													Resources.IDS_COMMAND_NAME_FILTERSEARCH,
																													Resources.IDS_COMMAND_TITLE_FILTERSEARCH,
																													Resources.IMG_SEARCH16,
																													CNavigationCommandDescriptor.NavigationButtonCommandType.BUTTON_FILTERSEARCH));
			// Trennzeichen //
			navDesc.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.SEPARATOR));


			this.InitToolbarCommands();
		}

		private void InitToolbarCommands()
		{
		}

        protected override void OnInitialize()
        {
            base.OnInitialize();

            this.InitListViewColumns(m_ColumnDescriptors);

            this.InsertToolStripButton(toolStripCommands.Items.Count,
                                       Properties.Resources.IDS_COMMAND_NAME_SUCHEN,
                                       Properties.Resources.IDS_COMMAND_TITLE_SUCHEN,
                                       Properties.Resources.IMG_SEARCH16);

            this.InitNavigationPanelCommands();

            // A filter stack only exists after a filter search, so an existing stack is left as it
            // is and the initial load is skipped.
            if (m_FilterStack == null)
            {

                m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", base.SpracheId.Value.ToString());
                if (Program.s_UserPermissions.HasPermission(Permission.tudo) == false)
                {
                    // The trailing space is part of the pattern that OnLoginChanged's regex
                    // removes, so the format must stay exactly "AND notiz.mut_usr = N ".
                    string sWhere = string.Format("AND notiz.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
                    m_sFilterWhereClause += sWhere;
                }

                m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", base.SpracheId.Value.ToString());
                m_sFilterLabel = string.Empty;

                OnRefreshButton();
            }
        }

        protected override bool CanDoNew()
		{
			// Notes are never created from this panel.
			return false; 
		}

    protected override void OnNew()
		{
      // Only evaluates CanDoNew and ignores the result, so no dialog opens.
      CanDoNew();
		}

		protected override bool CanDoEdit()
		{
			// Editing needs both the base conditions and the t_notiz_a permission.
			bool bCanDo = base.CanDoEdit();
			if (bCanDo)
			{
				bCanDo = Program.s_UserPermissions.HasPermission(Permission.t_notiz_a);
			}

			return bCanDo;
		}

    protected override void OnEdit()
    {
      if (CanDoEdit())
      {
        // Resets the list view's source to the unfiltered default clause before the dialog gets
        // the list view. This uses Program.s_SpracheId rather than base.SpracheId.
        this.listViewMainTopic.DbTables = m_sDefaultTables;
				this.listViewMainTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
				// Button Edit wurde gedrückt.
				NotizDetailDlg dlg = new NotizDetailDlg();
				dlg.DbObjectFactory = base.DbObjectFactory;
				dlg.Operation = CDbDialog.DbOperation.UPDATE;
				dlg.DbListView = this.listViewMainTopic;
				if (dlg.ShowDialog() == DialogResult.Abort)
				{
					// Abort ist kein Abort, sondern nöthig, damit aktualisiert wird!
					// Die Notizen werden in den einzelnen Dossiers angezeigt, das 
					// Aktualisieren ActualTopic scheint hier nicht zu funktionieren
					this.OnRefresh(Properties.Resources.IDS_TOPIC_NAME_NOTIZEN);
				}
      }
    }

		protected override bool CanDoDelete()
		{
			// Deleting needs the base conditions plus the t_notiz_l permission.
			bool bCanDo = base.CanDoDelete();

			if (bCanDo)
			{
				bCanDo = Program.s_UserPermissions.HasPermission(Permission.t_notiz_l);
			}

			return bCanDo;
		}

		#region override XMainWorkPanel methods

		public override void OnSetTitle()
		{
			string itemKeyValue = string.Empty;
			if (listViewMainTopic.FocusedItem != null)
			{
				ListViewItem item = listViewMainTopic.FocusedItem;
				// Joins the second and third subitems and strips surrounding commas. With both
				// empty, " , " trims to "," and then to "". With only the first set, "abc , "
				// becomes "abc ," and then "abc " with its inner space left.
				itemKeyValue = item.SubItems[2].Text + " , " + item.SubItems[3].Text;
				itemKeyValue = itemKeyValue.Trim();
				char[] cTrimChars = { ',' };
				itemKeyValue = itemKeyValue.TrimStart(cTrimChars);
				itemKeyValue = itemKeyValue.TrimEnd(cTrimChars);
			}
			this.headerBarMainTopic.Text = itemKeyValue;
		}

		public override bool OnContextMenu()
		{
			int iCount = this.listViewMainTopic.SelectedIndices.Count;
			// The count read above is not used; the base result is returned unchanged.
			bool bRet = base.OnContextMenu();
			
			return bRet;
		}
		#endregion

		#region WorkPanel commands

		public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
		{
			// Commands for other topics and unknown command names are ignored.
			if (sTopicName == base.TopicName)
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
		/// Methode wird aufgerufen,  wenn der Benutzer geändert wurde
		/// </summary>
    protected override void OnLoginChanged()
    {
			// The pattern allows a minus sign and any digits, so a term for any earlier user
			// number is removed before a new one may be added.
			this.m_sDefaultWhereClause = Regex.Replace(this.m_sDefaultWhereClause, @"AND notiz\.mut_usr = -?\d+ ", string.Empty);
			this.m_sTransferWhereClause = Regex.Replace(this.m_sTransferWhereClause, @"AND notiz\.mut_usr = -?\d+ ", string.Empty);
			if(Program.s_UserPermissions.HasPermission(Permission.tudo)==false )
			{
				string sWhere = string.Empty;
				sWhere = string.Format("AND notiz.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
				// This appends to the default and transfer clauses themselves rather than to a
				// copy; any earlier "AND notiz.mut_usr = ..." term is removed first, so only the
				// current user's term stays in the stored clauses.
				this.m_sDefaultWhereClause += sWhere;
				this.m_sTransferWhereClause += sWhere;
			}

      base.OnLoginChanged();

      // As in OnInitialize, the filter clause is rebuilt only when no filter stack is active. It
      // now comes from the rewritten default clause, so the new user's term applies.
      if (m_FilterStack == null)
      {
        m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", base.SpracheId.Value.ToString());
        m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", base.SpracheId.Value.ToString());
        m_sFilterLabel = string.Empty;

        OnRefreshButton();
      }
    }

		#endregion

    protected override void OnToolStripCommand(string sCommandName)
    {
      if (sCommandName == Properties.Resources.IDS_COMMAND_NAME_SUCHEN)
      {
        DoSearch();
      }
		}

    public void DoSearch()
    {
      Message msg = new Message();
      Keys keyData = Keys.Control | Keys.F;
      this.ProcessCmdKey(ref msg, keyData);
      this.listViewMainTopic.Focus();
    }
    protected override void OnFilterSearch()
    {
      // The selection manager and filter stack are created lazily on the first filter search and
      // kept for later ones.
      if (m_SelectionManager == null)
      {
        m_SelectionManager = CSelectionManagerFactory.CreateSelectionManager(base.DbObjectFactory);
      }
      if (m_FilterStack == null)
      {
        m_FilterStack = new CFilterStack(base.TopicName, m_sTopicTable, m_sTopicKeys);
      }

      FilterDlg dlg = new FilterDlg(base.DbObjectFactory,
                                    base.TopicName,
                                    base.ParentSplitContainer.UserConfigKeyName);
      dlg.Renderer = base.Renderer;
      dlg.SpracheId = base.SpracheId;

      // Drill-down is turned off for Oracle when the topic key has several columns, or when no
      // filter tables are set; otherwise the dialog allows refining the current result.
      dlg.DrillDown = ((base.DbObjectFactory.Database == CDbObjectFactory.DatabaseProduct.ORACLE && this.m_sTopicKeys.Contains(",")) ||
        m_sFilterTables == string.Empty) ? false : true;

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        // A new, non-drill-down filter starts over: the stack is cleared and any received transfer
        // selection is deleted and dropped.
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
        // The dialog's where text gets the same user restriction as the default clause, so a
        // filter cannot widen the visible notes.
        if (Program.s_UserPermissions.HasPermission(Permission.tudo) == false)
        {
          string sUID = string.Empty;
          sUID = string.Format("AND notiz.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
          sWhere += sUID;
        }

        // The FROM part, the restricted WHERE part and the display label are pushed together;
        // ApplyFilterStack then loads the list from the stack.
        m_FilterStack.PushFilter(dlg.GetFilter().SqlFrom, sWhere, dlg.GetFilterInfo().FilterAnzeige);

        ApplyFilterStack();
      }
    }

		protected override bool OnDelete()
		{
			bool bRet = base.OnDelete();
			// The dossier topic is refreshed whatever the delete returned, since it shows notes
			// per dossier.
			this.OnRefreshTopics(Properties.Resources.IDS_TOPIC_NAME_DOSSIERS);
			return bRet;
		}

    protected override void OnReceiveTransfer(CSelectionManager transferSelectionManager)
    {
      base.OnReceiveTransfer(transferSelectionManager);
      // After a transfer, a single result row is selected automatically, but only when nothing is
      // selected yet.
      if (this.listViewMainTopic.Items.Count == 1 && this.listViewMainTopic.SelectedIndices.Count == 0)
      {
        this.listViewMainTopic.SelectItem(0, true);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class handles
			// the rest.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBkSub.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMainSub)).BeginInit();
			this.splitContainerMainSub.Panel1.SuspendLayout();
			this.splitContainerMainSub.Panel2.SuspendLayout();
			this.splitContainerMainSub.SuspendLayout();
			this.panelBkMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// UCWorkPanelNotizen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UCWorkPanelNotizen";
			this.SuppressSubTopicRefreshOnBrowseDialogOpen = false;
			this.panelBkSub.ResumeLayout(false);
			this.splitContainerMainSub.Panel1.ResumeLayout(false);
			this.splitContainerMainSub.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMainSub)).EndInit();
			this.splitContainerMainSub.ResumeLayout(false);
			this.panelBkMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
