/*
 * Lists board entries whose board_art_id is 2, with a board-dossiers subtopic beneath, and offers
 * filter search and an export dialog but no creating or editing. The constructor sets up SQL with
 * a #sprache_id# placeholder. OnInitialize fills in the current language and does the first
 * refresh, unless a filter stack already exists. The query returns image indices for the
 * latest-response and stage-status values that match the image list built in InitializeComponent.
 * Navigation-panel commands come back through OnWorkPanelCommand, and a finished export refreshes
 * the list through a callback.
 */
using Concevis.Windows.Controls;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.SubTopics;
using EVSARA.UIHelpers;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System;
using EVSARA.Forms;
using EVSARA.Entities;
using Concevis.Windows.Controls.Db;
using EVSARA.Properties;
using Concevis.Windows.Forms.Db;
using Concevis.Diagnostics;

namespace EVSARA.WorkPanels
{
	public class UCWorkPanelBoard : UCWorkPanelMainSubTopicView
	{
		/// <summary>
		/// Image index and list-view sub-item positions; the literals 1, 4 and 6 read from SubItems
		/// and the columns 7 to 9 resized below use these same values.
		/// </summary>
		private const int m_cLatestResponseImageIndex = 3;
		private const int m_cExportDatumColumnIndex = 1;
		private const int m_cExportIdColumnIndex = 4;
		private const int m_cErhebungsperiodeColumnIndex = 6;
		private const int m_cStatusColumnIndex = 7;
		private const int m_cRueckmeldungColumnIndex = 8;
		private const int m_cHandlungsanweisungColumnIndex = 9;
		private IContainer components;
		private ImageList imageListListView;
		/// <summary>
		/// Column layout for InitListViewColumns; each field name must match an alias selected in
		/// m_sDefaultTables, or that column has no data source.
		/// </summary>
		protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[]{
			new CColumnDescriptorEx(Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "board_id", true),
			new CColumnDescriptorEx(Resources.IDS_NEUESTE_RUECKMELDUNG, typeof(Image), HorizontalAlignment.Left, false, "isLatest", false),
			new CColumnDescriptorEx(Resources.IDS_DATUM, typeof(DateTime), HorizontalAlignment.Right, true, "datum", false, 50),
			new CColumnDescriptorEx(Resources.IDS_ZEIT, typeof(string), HorizontalAlignment.Left, false, "zeit", false, 50),
			new CColumnDescriptorEx(Resources.IDS_ART, typeof(string), HorizontalAlignment.Left, false, "art", false, 70),
			new CColumnDescriptorEx(Resources.IDS_EXPORT_ID, typeof(string), HorizontalAlignment.Left, true, "export_id", false, 120),
			new CColumnDescriptorEx(Resources.IDS_PLAUSIVERSION, typeof(string), HorizontalAlignment.Left, true, "plausiversion", false, 70),
			new CColumnDescriptorEx(Resources.IDS_ERHEBUNGSPERIODE, typeof(int), HorizontalAlignment.Left, true, "ep", false, 50),
			new CColumnDescriptorEx(Resources.IDS_STATUS, typeof(string), HorizontalAlignment.Left, true, "status", false, -2),
			new CColumnDescriptorEx(Resources.IDS_RUECKMELDUNG, typeof(string), HorizontalAlignment.Left, false, "rueckmeldung", false, -2),
			new CColumnDescriptorEx(Resources.IDS_HANDLUNGSANWEISUNG, typeof(string), HorizontalAlignment.Left, false, "handlungsanweisung ", false, 128)
		};

		public UCWorkPanelBoard()
		{
			InitializeComponent();
			base.TopicName = Resources.IDS_TOPIC_NAME_BOARD;
			base.TopicTable = "board";
			base.TopicKeys = "board.board_id";
			// Derived table yielding one row per board. isLatest is 3 when the board has any
			// sh_dossier_plausi_plausex rows, else -1. status_export is 5 when every etappe has
			// status 1, 7 when more than one has status 0, 6 when exactly one open etappe is phase
			// 3 etappe 6, else 7. Example: 4 etappen with 3 at status 1 and the open one at phase
			// 3, etappe 6, gives 6. A board with no etappen never gets 5, because the cnt1 > 0
			// filter makes that subquery NULL. etappen_status reads "total/done", e.g. "4/3".
			m_sDefaultTables = @"(
									SELECT DISTINCT board.board_id as board_id, 
									CASE WHEN(SELECT COUNT(*) FROM sh_dossier_plausi_plausex WHERE board_id = board_sh_dossier.board_id) > 0 THEN 3 ELSE - 1 END AS isLatest,  
									CASE WHEN(SELECT cnt_ok.cnt1 FROM (SELECT COUNT(*) as cnt1 FROM etappe WHERE etappe.board_id = board_sh_dossier.board_id AND etappe.etappe_status = 1) cnt_ok
									WHERE cnt1 > 0)  = (SELECT COUNT(*) FROM etappe WHERE etappe.board_id = board_sh_dossier.board_id) 
									THEN 5
									WHEN(SELECT COUNT(*) from etappe where etappe.board_id = board_sh_dossier.board_id AND etappe.etappe_status = 0) > 1
									THEN 7
									WHEN(SELECT COUNT(*) FROM etappe WHERE etappe.board_id = board_sh_dossier.board_id AND etappe.phase_nr = 3 AND etappe.etappe_nr = 6 AND etappe.etappe_status = 0) = 1
									THEN 6
									ELSE 7
									END as status_export ,  
									CAST((SELECT COUNT(*) FROM etappe WHERE etappe.board_id = board_sh_dossier.board_id) AS VARCHAR) +'/' + CAST((SELECT COUNT(*) FROM etappe WHERE etappe.board_id = board_sh_dossier.board_id AND etappe.etappe_status = 1) AS VARCHAR) as etappen_status , 
									CONVERT(DATE, board.export_date_time) as datum ,
									CONVERT(VARCHAR(8), CONVERT(TIME, board.export_date_time)) as zeit , 
									v_board_art_bez.bezeichnung as art , 
									board.export_id as export_id , 
									board.plausiversion as plausiversion , 
									YEAR(board.erhebungsperiode) as ep , 
									v_board_status_bez.bezeichnung as status , 
									board.rueckmeldung as rueckmeldung,
									board.board_art_id,
									v_board_status_bez.handlungsanweisung as handlungsanweisung
									FROM board
									LEFT OUTER JOIN board_sh_dossier ON board.board_id = board_sh_dossier.board_id
									LEFT OUTER JOIN v_board_art_bez ON v_board_art_bez.board_art_id = board.board_art_id AND v_board_art_bez.sprache_id = #sprache_id#
									LEFT OUTER JOIN v_board_status_bez ON v_board_status_bez.board_status_id = board.board_status_id AND v_board_status_bez.sprache_id = #sprache_id#    WHERE board.board_art_id = 2
									) board";
			// Repeats the inner filter on board_art_id for the outer query.
			m_sDefaultWhereClause = " board.board_art_id = 2 ";
			m_sTransferTables = m_sDefaultTables;
			// Transfers show only boards whose id appears in the selektion rows of the given
			// selection id.
			m_sTransferWhereClause = m_sDefaultWhereClause + " AND board.board_id IN (SELECT id0 FROM selektion WHERE selektion_id = #selektion_id#) ";
			AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_BOARD_DOSSIERS, 0, new UCSubTopicViewBoardDossiers());
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			InitListViewColumns(m_ColumnDescriptors);
			// Inserting at Count appends the search button after all existing toolbar items.
			InsertToolStripButton(toolStripCommands.Items.Count, Resources.IDS_COMMAND_NAME_SUCHEN, Resources.IDS_COMMAND_TITLE_SUCHEN, Resources.IMG_SEARCH16);
			InitNavigationPanelCommands();
			RemoveContextMenuItemByKey("toolStripSeparator3");
			RemoveContextMenuItemByKey("toolStripMenuItemStatus");
			RemoveContextMenuItemByKey("toolStripSeparatorCustom");
			// Only without a saved filter stack is the default filter built here; #sprache_id#
			// must be replaced before the SQL can run.
			if (m_FilterStack == null)
			{
				m_sFilterWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", SpracheId.Value.ToString());
				m_sFilterTables = m_sDefaultTables.Replace("#sprache_id#", SpracheId.Value.ToString());
				m_sFilterLabel = string.Empty;
				OnRefreshButton();
			}
		}

		public override void OnActivateWorkPanel()
		{
			base.OnActivateWorkPanel();
			// Refits the status, response and instruction columns to their header widths each time
			// the panel is shown.
			AutoResizeColumnWidth();
		}

		protected override bool CanDoNew()
		{
			return false;
		}

		protected override void OnNew()
		{
			// The result of CanDoNew is discarded, so nothing is created.
			CanDoNew();
		}

		protected override bool CanDoEdit()
		{
			// The base check runs, but the panel always reports editing as unavailable.
			base.CanDoEdit();
			return false;
		}

		protected override void OnEdit()
		{
			if (CanDoEdit())
			{
				// Opens the board dialog with the selected key's first database value, the export
				// id from sub-item 4 and the period from sub-item 6; Convert.ToInt32 throws if
				// that text is not a number.
				Board board = new Board((int)listViewMainTopic.SelectedKeys[0].GetDbValue(0).Value, listViewMainTopic.SelectedItems[0].SubItems[4].Text, Convert.ToInt32(listViewMainTopic.SelectedItems[0].SubItems[6].Text));
				DialogResult dialogResult = board.ShowDialog();
				// Any result other than Cancel refreshes the dossiers topic and this board's
				// dossier subtopic.
				if (DialogResult.Cancel != dialogResult)
				{
					OnRefreshTopics(Resources.IDS_TOPIC_NAME_DOSSIERS);
					OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_BOARD_DOSSIERS);
				}
			}
		}

		protected override bool CanDoDelete()
		{
			string sEmail = string.Empty;
			// Reads a number of days from the registry; the e-mail returned by reference is not
			// used here.
			int nFrist = RegistryHelper.GetFristInaktiveBoardEintraegeLoeschen(ref sEmail);
			// Deletion is allowed only if no selected row has image 3 or an export date newer than
			// nFrist days. Example: with nFrist 30, a row exported 10 days ago blocks deletion. An
			// empty selection allows it, and date text that DateTime.Parse cannot read throws.
			return listViewMainTopic.SelectedItems.OfType<ListViewItem>().Where((i) => i.ImageIndex == 3 || DateTime.Parse(i.SubItems[1].Text).AddDays(nFrist) > DateTime.Now).Count() == 0;
		}

		protected override void OnFilterSearch()
		{
			base.OnFilterSearch();
			AutoResizeColumnWidth();
		}

		public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
		{
			// Commands for other topics are ignored; the names match those registered in
			// InitNavigationPanelCommands.
			if (sTopicName == base.TopicName)
			{
				if (sCommandName == Resources.IDS_COMMAND_NAME_FILTERSEARCH)
				{
					OnFilterSearch();
					return;
				}
				if (sCommandName == Resources.IDS_COMMAND_NAME_EXPORT)
				{
					DoExportSedex(false, false);
				}
			}
		}

		public void DoExportSedex(bool bInstitutionen, bool bRekonstruktion)
		{
			try
			{
				// Runs when the dialog reports completion, reloading this topic so new export
				// state appears.
				Action onCompleted = delegate
				{
					OnRefresh(base.TopicName);
				};
				DossierExportSedexDlg dossierExportSedexDlg = new DossierExportSedexDlg(bInstitutionen, bRekonstruktion, onCompleted);
				dossierExportSedexDlg.ShowDialog();
			}
			catch (Exception e)
			{
				// Exceptions are traced with stack trace and message and not rethrown, so a failed
				// export leaves the panel as it was.
				CTrace.TraceException(e.StackTrace, e.Message, string.Empty);
			}
		}

		protected override void OnReceiveTransfer(CSelectionManager transferSelectionManager)
		{
			base.OnReceiveTransfer(transferSelectionManager);
			// A transfer that yields exactly one row with nothing selected selects that row
			// automatically.
			if (listViewMainTopic.Items.Count == 1 && listViewMainTopic.SelectedIndices.Count == 0)
			{
				listViewMainTopic.SelectItem(0, true);
			}
		}

		private void InitNavigationPanelCommands()
		{
			// Needs ParentSplitContainer to be set, which is why this is called from OnInitialize
			// rather than the constructor.
			CNavigationDescriptor navigationDescriptor = base.ParentSplitContainer.NavigationPanel.GetNavigationDescriptor(base.TopicName);
			navigationDescriptor.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.Button, Resources.IDS_COMMAND_NAME_FILTERSEARCH, Resources.IDS_COMMAND_TITLE_FILTERSEARCH, Resources.IMG_SEARCH16));
			navigationDescriptor.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.Separator));
			navigationDescriptor.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.Button, Resources.IDS_COMMAND_NAME_EXPORT, Resources.IDS_COMMAND_TITLE_EXPORT, Resources.IMG_EXPORT));
		}

		private void AutoResizeColumnWidth()
		{
			// Fixed column positions 7 to 9; reordering m_ColumnDescriptors would resize the wrong
			// columns.
			listViewMainTopic.AutoResizeColumn(7, ColumnHeaderAutoResizeStyle.HeaderSize);
			listViewMainTopic.AutoResizeColumn(8, ColumnHeaderAutoResizeStyle.HeaderSize);
			listViewMainTopic.AutoResizeColumn(9, ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		protected override void Dispose(bool disposing)
		{
			// Frees the image list container only on explicit disposal.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: the image list supplies sort icons 0 to 2, icons 3 and 4, and stage
		/// icons 5 to 7, so the numbers the SQL returns for isLatest and status_export index into
		/// this list.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UCWorkPanelBoard));
			imageListListView = new ImageList(components);
			panelBkSub.SuspendLayout();
			((ISupportInitialize)splitContainerMainSub).BeginInit();
			splitContainerMainSub.Panel1.SuspendLayout();
			splitContainerMainSub.Panel2.SuspendLayout();
			splitContainerMainSub.SuspendLayout();
			panelBkMain.SuspendLayout();
			SuspendLayout();
			// 
			// listViewMainTopic
			// 
			listViewMainTopic.SmallImageList = imageListListView;
			// 
			// imageListListView
			// 
			imageListListView.ImageStream = (ImageListStreamer)resources.GetObject("imageListListView.ImageStream");
			imageListListView.TransparentColor = Color.Transparent;
			imageListListView.Images.SetKeyName(0, "SortNone16.png");
			imageListListView.Images.SetKeyName(1, "SortUp16.png");
			imageListListView.Images.SetKeyName(2, "SortDown16.png");
			imageListListView.Images.SetKeyName(3, "Inactive16.png");
			imageListListView.Images.SetKeyName(4, "Active16.png");
			imageListListView.Images.SetKeyName(5, "EtappenOK.png");
			imageListListView.Images.SetKeyName(6, "EtappenWarning.png");
			imageListListView.Images.SetKeyName(7, "EtappenNOK.png");
			// 
			// UCWorkPanelBoard
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "UCWorkPanelBoard";
			panelBkSub.ResumeLayout(false);
			splitContainerMainSub.Panel1.ResumeLayout(false);
			splitContainerMainSub.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainerMainSub).EndInit();
			splitContainerMainSub.ResumeLayout(false);
			panelBkMain.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
