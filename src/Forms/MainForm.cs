/*
 * Serves as the application's main window. On load it builds the topic navigation and restores the
 * per-user window and splitter layout. It then requires a login, and exits if that fails. After
 * login it adds the topics that depend on permissions and runs the startup checks. Shared state
 * lives in Program's static fields: the database factory, language id, permissions and render
 * style. UpdateDbObjectReferences pushes the factory and language id into each work panel.
 * Re-login and option changes tear the navigation down and rebuild it in the same order as at
 * load, and closing writes the layout back under the same configuration keys that LoadSettings
 * reads.
 */
using System;
using System.Data.Common;
using System.Runtime.InteropServices;
using Concevis.Windows;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Windows.Forms.WinFrame.Reporting;
using EVSARA.Helpers;
using EVSARA.Properties;
using EVSARA.UIHelpers;
using EVSARA.WorkPanels;
using EVSARA.Services.Repository;
using EVSARA.Services.PlausexCentral;
using EVSARA.Tests;
using EVSARA.Controls;
using System.Windows.Forms;

namespace EVSARA.Forms
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Becomes true only at the end of a load that passed the login. Until then FormClosing
		/// skips the panel check and the exit prompt, so the Application.Exit after a failed login
		/// closes the form without asking or saving settings.
		/// </summary>
		private bool m_bInitialized;
		/// <summary>
		/// Set by DoOptions when the options dialog requests an auto-update. It makes FormClosing
		/// skip the Yes/No prompt, so the Close that follows goes through, with settings saved and
		/// the auto-update started.
		/// </summary>
		private bool m_bForceAutoupdate;
		/// <summary>
		/// Loaded in AddTestsPanel for admins only and handed to the tests work panel. It stays
		/// null for non-admins or when no test settings could be loaded.
		/// </summary>
		private TestSettings m_TestSettings;
		/// <summary>
		/// One instance for the form's whole life, handed to the split container in the
		/// constructor. Every topic descriptor is added to and removed from this object.
		/// </summary>
		private UCNavigationPanel m_NavigationPanel = new UCNavigationPanel();

		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		
		/// <summary>
		/// InitializeComponent must run first because it creates winFrameSplitContainer. The key
		/// name links the container's own saved settings to the same user configuration root that
		/// LoadSettings and SaveSettings use.
		/// </summary>
		public MainForm()
		{
			this.InitializeComponent();

			this.winFrameSplitContainer.NavigationPanel = this.m_NavigationPanel;
			this.winFrameSplitContainer.UserConfigKeyName = Program.s_sUserConfigKeyName;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The designer size becomes the smallest allowed size before LoadSettings restores the
			// saved size. A stored size below it is therefore limited by Windows Forms to this
			// minimum.
			MinimumSize = Size;
			// The topics are created before the login, so their work panels have no database
			// factory yet. UpdateDbObjectReferences hands it to them after a successful login.
			InitNavigation();
			LoadSettings();

			// These are static settings, so they apply to every CDbListView in the application,
			// not just to those on this form.
			CDbListView.MaxLines = Program.s_nMaxLines;
			CDbListView.MaxLinesAlgorithm = CDbListView.eMaxLinesAlgorithm.MaxDbRowsOrViewableItems;

			// Each pane of the main splitter keeps at least 200 pixels whatever splitter distance
			// was restored.
			this.winFrameSplitContainer.Panel1MinSize = 200;
			this.winFrameSplitContainer.Panel2MinSize = 200;

			// A cancelled or failed login ends the application. The return stops every later step,
			// and m_bInitialized stays false.
			if (!Program.DoLogin())
			{
				Application.Exit();
				return;
			}

			// The profile manager is stored globally for other code. Invalid async settings only
			// produce a warning, and startup continues.
			Program.s_SedexProfile = new SedexProfileManager();
			if (!Program.s_SedexProfile.TestAsyncSettings())
			{
				MessageBox.Show(Resources.IDS_INVALID_SEDEX_ASYNC_SETTINGS, Resources.IDS_SEDEX_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			IInfrastructureService infrastructureService = new InfrastructureService();
			infrastructureService.CheckInfrastructure();

			// The order matters here. The tests topic is added first, then the factory and
			// language id are handed to all existing panels, then the current panel (Dossiers,
			// selected in InitNavigation) is told that the login changed. The admin topic is added
			// only after that pass, so the pass does not include it.
			AddTestsPanel();
			UpdateDbObjectReferences();
			winFrameSplitContainer.OnWorkPanelCommand(winFrameSplitContainer.WorkPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
			AddAdminPanel();
			ShowDatabaseInfo();
			EnableCommands();
			// From here on, closing the window asks for confirmation and saves settings.
			m_bInitialized = true;
			DoBackupReminder();
			DoStammdatenUpdate();
			// Only an Active value of exactly 1 starts the check. The returned task is discarded,
			// so the load does not wait for it.
			if (Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1)
			{
				_ = StartSedexAsync();
			}
			// A new service is built on each load from the language id, the factory, the program
			// version and the default profile. It imports inbox files and then checks the outbox,
			// both on the UI thread before the form is shown.
			var plausexCentralService = new PlausexCentralService((int)Program.s_SpracheId.Value, Program.s_dbObjectFactory,
				Program.s_sProgramVersion, Program.s_SedexProfile.DefaultSedexProfile, false);
			plausexCentralService.ImportInboxFiles();
			plausexCentralService.CheckOutbox();
		}

		/// <summary>
		/// Closing after a successful start needs two things: the active work panel must agree to
		/// deactivate, and the user must confirm, unless a forced auto-update skips the prompt. If
		/// either check refuses, closing is cancelled. Settings are saved, and the auto-update is
		/// started outside the Dalrivik version, only on confirmed exit.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Before initialization nothing cancels the close, so the form simply closes.
			if (m_bInitialized)
			{
				if (winFrameSplitContainer.OnDeactivatingWorkPanel())
				{
					if (m_bForceAutoupdate || MessageBox.Show(Resources.IDS_EVSARA_EXIT, Resources.IDS_BESTAETIGUNG, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						SaveSettings();
						Program.SaveUserSettings();
						Program.SaveSozialleistungstraegerId();

						if (!Program.s_bIsDalrivikVersion)
							Program.StartAutoupdate();
					}
					else
					{
						e.Cancel = true;
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Adds the topics in a fixed order: Dossiers, an optional Board, Addresses, Pending items
		/// and Notes. Each descriptor gets a fresh work panel and toolstrip, so a rebuild after
		/// re-login or an options change replaces every panel instance. Dossiers is selected at the
		/// end.
		/// </summary>
		private void InitNavigation()
		{
			// Filled through the ref parameter by the registry helper when reading the board flag
			// fails.
			string error = string.Empty;

			// Dossiers
			CNavigationDescriptor ndDossiers = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_DOSSIERS, Resources.IDS_TOPIC_TITLE_DOSSIERS, Resources.IDS_TOPIC_TITLE_DOSSIERS, Resources.ICO_DOSSIER, new UCWorkPanelDossiers(), new UCSubNavigationPanelToolStrip());
			m_NavigationPanel.AddNavigationDescriptor(ndDossiers);

			// Pendenzenboard
			if (RegistryHelper.IsRegistryFeatureBoardEnabled(ref error))
			{
				// The Board topic exists only while the registry feature flag is on. DoOptions
				// compares this flag before and after the options dialog to decide whether to
				// rebuild.
				CNavigationDescriptor ndBoard = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_BOARD, Resources.IDS_TOPIC_TITLE_BOARD, Resources.IDS_TOPIC_TITLE_BOARD, Resources.ICO_BOARD, new UCWorkPanelBoard(), new UCSubNavigationPanelToolStrip());
				m_NavigationPanel.AddNavigationDescriptor(ndBoard);
			}
			else if (!string.IsNullOrWhiteSpace(error))
			{
				// A read error is only traced. The board is left out, and startup continues.
				Concevis.Diagnostics.CTrace.TraceError(error);
			}

			// Adressen
			CNavigationDescriptor ndAdressen = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_ADRESSEN, Resources.IDS_TOPIC_TITLE_ADRESSEN, Resources.IDS_TOPIC_TITLE_ADRESSEN, Resources.ICO_ADRESSE, new UCWorkPanelAdressen(), new UCSubNavigationPanelToolStrip());
			m_NavigationPanel.AddNavigationDescriptor(ndAdressen);

			// Pendenzen
			CNavigationDescriptor ndPendenzen = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_PENDENZEN, Resources.IDS_TOPIC_TITLE_PENDENZEN, Resources.IDS_TOPIC_TITLE_PENDENZEN, Resources.ICO_PENDENZ, new UCWorkPanelPendenzen(), new UCSubNavigationPanelToolStrip());
			m_NavigationPanel.AddNavigationDescriptor(ndPendenzen);

			// Notizen
			CNavigationDescriptor ndNotizen = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_NOTIZEN, Resources.IDS_TOPIC_TITLE_NOTIZEN, Resources.IDS_TOPIC_TITLE_NOTIZEN, Resources.ICO_NOTIZ, new UCWorkPanelNotizen(), new UCSubNavigationPanelToolStrip());
			m_NavigationPanel.AddNavigationDescriptor(ndNotizen);

			// Anzeige Dossiers
			m_NavigationPanel.SelectTopic(Resources.IDS_TOPIC_NAME_DOSSIERS);
		}

		/// <summary>
		/// Adds the Administration topic only for users with the IsAdmin permission. All eight
		/// commands are buttons that react only to a double click. Two of them are then enabled or
		/// disabled by finer permissions.
		/// </summary>
		private void AddAdminPanel()
		{
			if (Program.s_UserPermissions.HasPermission(EVSARA.Services.Administration.Permission.IsAdmin))
			{
				CNavigationDescriptor ndAdmin = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_ADMINISTRATION, Resources.IDS_TOPIC_TITLE_ADMINISTRATION, Resources.IDS_TOPIC_TITLE_ADMINISTRATION, Resources.ICO_ADMINISTRATION, new UCWorkPanelAdministration(), new UCSubNavigationPanelToolStrip());
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_USER_ADMINISTRATION, Resources.IDS_COMMAND_TITLE_USER_ADMINISTRATION, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_GEMEINDE_INSTITUTION_EINRICHTEN, Resources.IDS_COMMAND_TITLE_GEMEINDE_INSTITUTION_EINRICHTEN, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_ALTE_KLASSIERUNGEN_LOESCHEN, Resources.IDS_COMMAND_TITLE_ALTE_KLASSIERUNGEN_LOESCHEN, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_FS_EXPORT, Resources.IDS_COMMAND_TITLE_FS_EXPORT, Resources.IMG_EXPORT_FS, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_DOSSIER_FORMULAR_DESIGNER, Resources.IDS_COMMAND_TITLE_DOSSIER_FORMULAR_DESIGNER, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_DOSSIERS_ENTSPERREN, Resources.IDS_COMMAND_TITLE_DOSSIER_ENTSPERREN, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_DOSSIERS_BEARBEITET_ZURUECKSETZEN, Resources.IDS_COMMAND_TITLE_DOSSIERS_BEARBEITET_ZURUECKSETZEN, Resources.IMG_DOSSIER_BEARBEITET, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				ndAdmin.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_DOSSIERNUMMER_ZURUECKSETZEN, Resources.IDS_COMMAND_TITLE_DOSSIERNUMMER_ZURUECKSETZEN, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
				m_NavigationPanel.AddNavigationDescriptor(ndAdmin);

				if (Program.s_UserPermissions != null)
				{
					// The commands are found by their name strings, so these names must match the
					// ones passed to AddCommand above. FS export needs ExportAdmin, and the form
					// designer needs Program.IsAdmin().
					ndAdmin.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_FS_EXPORT).Enabled = Program.s_UserPermissions.HasPermission(EVSARA.Services.Administration.Permission.ExportAdmin);
					ndAdmin.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_DOSSIER_FORMULAR_DESIGNER).Enabled = Program.IsAdmin();
				}
				((UCNavigationPanel)this.winFrameSplitContainer.NavigationPanel).outlookBarNavigation.ExpandOutlookBar();
			}
		}

		/// <summary>
		/// Adds the Tests topic only for admins, and only when the loaded test settings mark this
		/// as a test system. A null result from LoadSettings means no topic.
		/// </summary>
		private void AddTestsPanel()
		{
			if (Program.s_UserPermissions.HasPermission(EVSARA.Services.Administration.Permission.IsAdmin))
			{
				m_TestSettings = TestSettings.LoadSettings();
				if (m_TestSettings != null && m_TestSettings.Testsystem)
				{
					CNavigationDescriptor ndTests = new CNavigationDescriptor(Resources.IDS_TOPIC_NAME_TESTS, Resources.IDS_TOPIC_TITLE_TESTS, Resources.IDS_TOPIC_TITLE_TESTS, Resources.ICO_ADMINISTRATION, new UCWorkPanelTests(m_TestSettings), new UCSubNavigationPanelToolStrip());
					ndTests.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_DO_ALLE_TESTS, Resources.IDS_COMMAND_TITLE_DO_ALLE_TESTS, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
					ndTests.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_DO_GEWAEHLTE_TESTS, Resources.IDS_COMMAND_TITLE_DO_GEWAEHLTE_TESTS, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
					// A separator entry carries no name, title or image, only its type.
					ndTests.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.Separator, null, null, null, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
					ndTests.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_OPEN_PROTOKOLLORDNER, Resources.IDS_COMMAND_TITLE_OPEN_PROTOKOLLORDNER, Resources.IMG_USER, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
					ndTests.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.ButtonCommand, Resources.IDS_COMMAND_NAME_EXPORT_PLAUSIMELDUNGEN, Resources.IDS_COMMAND_TITLE_EXPORT_PLAUSIMELDUNGEN, Resources.IMG_EXPORT, CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly));
					m_NavigationPanel.AddNavigationDescriptor(ndTests);
					((UCNavigationPanel)this.winFrameSplitContainer.NavigationPanel).outlookBarNavigation.ExpandOutlookBar();
				}
			}
		}

		/// <summary>
		/// Delegates to the navigation panel, which refreshes the topics for the given work panel
		/// name.
		/// </summary>
		public void RefreshWorkPanel(string sWorkPanelName)
		{
			this.m_NavigationPanel.OnRefreshTopics(sWorkPanelName);
		}

		/// <summary>
		/// Switches topics through the navigation panel. When the switch goes from Dossiers to
		/// Board, an export is started on the board panel with both flags false.
		/// </summary>
		public void SelectTopic(string sTopicName)
		{
			// The previous panel must be read before SelectTopic, because SelectTopic replaces
			// WorkPanel.
			UCWorkPanelBase prevWorkPanel = this.winFrameSplitContainer.WorkPanel;
			this.m_NavigationPanel.SelectTopic(sTopicName);

			UCWorkPanelBase actWorkPanel = this.winFrameSplitContainer.WorkPanel;
			if (prevWorkPanel.TopicName.Equals(Resources.IDS_TOPIC_NAME_DOSSIERS) && actWorkPanel.TopicName.Equals(Resources.IDS_TOPIC_NAME_BOARD))
			{
				((UCWorkPanelBoard)this.winFrameSplitContainer.WorkPanel).DoExportSedex(false, false);
			}
		}

		/// <summary>
		/// Reads every value from the key "&lt;user config key&gt;\MainForm". Each read falls back
		/// to the current value when the entry is missing, so a first start keeps the designer
		/// layout.
		/// </summary>
		private void LoadSettings()
		{
			string strUserConfigKeyName = Program.s_sUserConfigKeyName;

			// Form size, position, state
			this.Size = (System.Drawing.Size)CConfigurationManager.ReadConfigPoint(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "FormSize", (System.Drawing.Point)Size);
			// CheckPositionAndSize runs after size and location are restored and before the saved
			// window state is applied.
			this.Location = CConfigurationManager.ReadConfigPoint(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "FormPosition", Location);
			this.CheckPositionAndSize();
			this.WindowState = (FormWindowState)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "FormState", (int)FormWindowState.Normal);
			StartPosition = FormStartPosition.Manual;

			// Panel order (Navigation first / Nav) or WorkPanel first (WorkPanel)
			this.winFrameSplitContainer.PanelOrder = (CWinFrameSplitContainer.FramePanelOrder)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "PanelOrder", (int)this.winFrameSplitContainer.PanelOrder);
			// A check mark means the work panel comes first; no check mark means navigation first.
			this.toolStripMenuItemSwapPanelOrder.CheckState = this.winFrameSplitContainer.PanelOrder == CWinFrameSplitContainer.FramePanelOrder.WorkPanel ? CheckState.Checked : CheckState.Unchecked;

			// Splitter orientation (Horizontal/Vertical) and distance
			this.winFrameSplitContainer.Orientation = (Orientation)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "SplitterOrientation", (int)this.winFrameSplitContainer.Orientation);
			this.winFrameSplitContainer.SplitterDistance = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "SplitterDistance", this.winFrameSplitContainer.SplitterDistance);
			// A check mark means Horizontal orientation, matching the toggle in
			// toolStripMenuItemSwapOrientation_Click.
			this.toolStripMenuItemSwapOrientation.CheckState = this.winFrameSplitContainer.Orientation == Orientation.Horizontal ? CheckState.Checked : CheckState.Unchecked;

			// UI Renderer style
			this.winFrameSplitContainer.Renderer = (RenderStyle)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "RenderStyle", (int)this.winFrameSplitContainer.Renderer);
			// Only the item matching the stored renderer is checked. A stored value outside these
			// three leaves all three unchecked.
			this.toolStripMenuItemOffice2003.CheckState = this.winFrameSplitContainer.Renderer == RenderStyle.Office2003 ? CheckState.Checked : CheckState.Unchecked;
			this.toolStripMenuItemOffice2007.CheckState = this.winFrameSplitContainer.Renderer == RenderStyle.Office2007 ? CheckState.Checked : CheckState.Unchecked;
			this.toolStripMenuItemCustom.CheckState = this.winFrameSplitContainer.Renderer == RenderStyle.VisualStudio2012 ? CheckState.Checked : CheckState.Unchecked;

			// The default of 1 shows the toolbar on a first start. Any stored value other than 1
			// hides it, and SaveSettings writes 1 or 0 from the menu check state.
			bool bToolbar = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "Toolbar", 1) == 1;
			this.toolStripMenuItemToolbar.CheckState = bToolbar ? CheckState.Checked : CheckState.Unchecked;
			this.toolStripMain.Visible = bToolbar;

			bool bStatusbar = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "Statusbar", 1) == 1;
			this.toolStripMenuItemStatusbar.CheckState = bStatusbar ? CheckState.Checked : CheckState.Unchecked;
			this.statusStripMain.Visible = bStatusbar;

			// Splitter distance for current Work Panel
			int workPanelSplitterDistance = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "WorkPanelSplitterDistance", -1);
			if (workPanelSplitterDistance > 0)
				this.winFrameSplitContainer.SetProperty("WorkPanelSplitterDistance", workPanelSplitterDistance);
			this.winFrameSplitContainer.LoadSettings();

			// Wird für neue Fenster verwendet
			Program.s_RenderStyle = this.winFrameSplitContainer.Renderer;
		}

		/// <summary>
		/// Writes back the keys that LoadSettings reads. For the toolbar and status bar, the menu
		/// check states are the source, not the visibility of the strips.
		/// </summary>
		private void SaveSettings()
		{
			string strUserConfigKeyName = Program.s_sUserConfigKeyName;

			// Form size, position,- state
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "FormState", (int)this.WindowState);
			CConfigurationManager.WriteConfigPoint(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "FormPosition", this.Location);
			CConfigurationManager.WriteConfigPoint(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "FormSize", (System.Drawing.Point)this.Size);

			// Splitter distance and orientation
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "SplitterDistance", this.winFrameSplitContainer.SplitterDistance);
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "SplitterOrientation", (int)this.winFrameSplitContainer.Orientation);

			// Navigation first / Work Panel first
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "PanelOrder", (int)this.winFrameSplitContainer.PanelOrder);

			// UI Renderer style
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "RenderStyle", (int)this.winFrameSplitContainer.Renderer);

			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "Toolbar", this.toolStripMenuItemToolbar.CheckState == CheckState.Checked ? 1 : 0);
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "Statusbar", this.toolStripMenuItemStatusbar.CheckState == CheckState.Checked ? 1 : 0);

			// Splitter distance for current Work Panel
			int workPanelSplitterDistance = (int)this.winFrameSplitContainer.GetProperty("WorkPanelSplitterDistance", -1);
			if (workPanelSplitterDistance > 0)
				CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, strUserConfigKeyName + "\\" + this.Name, "WorkPanelSplitterDistance", workPanelSplitterDistance);

			this.winFrameSplitContainer.SaveSettings();
		}

		/// <summary>
		/// Logs in again as a different user. The active panel must agree to deactivate first. On
		/// success the navigation is rebuilt and every panel gets the new factory and permissions.
		/// If login fails, the old panel is reactivated and the previous session stays in effect.
		/// </summary>
		private void toolStripMenuItemLogin_Click(object sender, EventArgs e)
		{
			// Kept so that a failed login can reactivate the same panel. When the panel refuses to
			// deactivate, nothing happens at all.
			var actWorkPanel = winFrameSplitContainer.WorkPanel;
			if (actWorkPanel.OnDeactivatingWorkPanel())
			{
				if (Program.DoLogin())
				{
					IInfrastructureService infrastructureService = new InfrastructureService();
					infrastructureService.CheckInfrastructure();
					// After a successful login all topics are discarded and rebuilt as in
					// MainForm_Load. New panel instances then get the new factory and language id,
					// and the admin and tests topics reflect the new user's permissions.
					m_NavigationPanel.RemoveAllNavigationDescriptors();
					this.InitNavigation();
					this.AddTestsPanel();
					UpdateDbObjectReferences();
					ShowDatabaseInfo();
					winFrameSplitContainer.OnWorkPanelCommand(winFrameSplitContainer.WorkPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
					this.AddAdminPanel();
					this.EnableCommands();
				}
				else
				{
					actWorkPanel.OnActivateWorkPanel();
				}
			}
		}

		private void toolStripMenuItemChangePassword_Click(object sender, EventArgs e)
		{
			// Turns the connected user number into the user's name and then into the user record,
			// and opens the password dialog with the current factory. The confirmation message
			// appears only when the dialog returns OK.
			if ((new BenutzerPasswortAendernDlg(BoBenutzer.GetBenutzer(BoBenutzer.GetBenutzerBez((int)Program.s_dbConnectedBenutzerNr.Value, Program.s_dbObjectFactory), Program.s_dbObjectFactory)) { DbObjectFactory = Program.s_dbObjectFactory }).ShowDialog() == DialogResult.OK)
			{
				MessageBox.Show(Resources.IDS_PASSWORD_WAS_RESET, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			// Goes through MainForm_FormClosing, so the panel check and the exit prompt still
			// apply. The toolbar exit button uses this same handler.
			this.Close();
		}

		/// <summary>
		/// Shared by the menu item and the toolbar button.
		/// </summary>
		private void toolStripMenuItemOptions_Click(object sender, EventArgs e)
		{
			this.DoOptions();
		}

		private void toolStripMenuItemReports_Click(object sender, EventArgs e)
		{
			this.DoReports();
		}

		private void toolStripButtonSearch_Click(object sender, EventArgs e)
		{
			this.DoSearch();
		}

		/// <summary>
		/// The check mark and the orientation always change together: checked gives Horizontal,
		/// unchecked gives Vertical. The result is saved on exit by SaveSettings.
		/// </summary>
		private void toolStripMenuItemSwapOrientation_Click(object sender, EventArgs e)
		{
			if (this.toolStripMenuItemSwapOrientation.CheckState == CheckState.Checked)
			{
				this.toolStripMenuItemSwapOrientation.CheckState = CheckState.Unchecked;
				this.winFrameSplitContainer.Orientation = Orientation.Vertical;
			}
			else
			{
				this.toolStripMenuItemSwapOrientation.CheckState = CheckState.Checked;
				this.winFrameSplitContainer.Orientation = Orientation.Horizontal;
			}
		}

		/// <summary>
		/// Toggles between navigation first (Nav, unchecked) and work panel first (WorkPanel,
		/// checked).
		/// </summary>
		private void toolStripMenuItemSwapPanelOrder_Click(object sender, EventArgs e)
		{
			if (this.toolStripMenuItemSwapPanelOrder.CheckState == CheckState.Checked)
			{
				this.toolStripMenuItemSwapPanelOrder.CheckState = CheckState.Unchecked;
				this.winFrameSplitContainer.PanelOrder = CWinFrameSplitContainer.FramePanelOrder.Nav;
			}
			else
			{
				this.toolStripMenuItemSwapPanelOrder.CheckState = CheckState.Checked;
				this.winFrameSplitContainer.PanelOrder = CWinFrameSplitContainer.FramePanelOrder.WorkPanel;
			}
		}

    	/// <summary>
    	/// Sets the global first so that windows opened later use the new style. It then restyles
    	/// the container and keeps the three renderer items mutually exclusive.
    	/// </summary>
    	private void toolStripMenuItemOffice2003_Click(object sender, EventArgs e)
		{
			Program.s_RenderStyle = RenderStyle.Office2003;
			this.winFrameSplitContainer.Renderer = RenderStyle.Office2003;
			this.toolStripMenuItemOffice2003.CheckState = CheckState.Checked;
			this.toolStripMenuItemOffice2007.CheckState = CheckState.Unchecked;
			this.toolStripMenuItemCustom.CheckState = CheckState.Unchecked;
		}

		private void toolStripMenuItemOffice2007_Click(object sender, EventArgs e)
		{
            Program.s_RenderStyle = RenderStyle.Office2007;
			this.winFrameSplitContainer.Renderer = RenderStyle.Office2007;
			this.toolStripMenuItemOffice2003.CheckState = CheckState.Unchecked;
			this.toolStripMenuItemOffice2007.CheckState = CheckState.Checked;
			this.toolStripMenuItemCustom.CheckState = CheckState.Unchecked;
		}

		private void toolStripMenuItemCustom_Click(object sender, EventArgs e)
		{
            Program.s_RenderStyle = RenderStyle.VisualStudio2012;
            this.winFrameSplitContainer.Renderer = RenderStyle.VisualStudio2012;
			this.toolStripMenuItemOffice2003.CheckState = CheckState.Unchecked;
			this.toolStripMenuItemOffice2007.CheckState = CheckState.Unchecked;
			this.toolStripMenuItemCustom.CheckState = CheckState.Checked;
		}

		/// <summary>
		/// Only shows or hides the toolbar. The check state is what SaveSettings stores under
		/// "Toolbar".
		/// </summary>
		private void toolStripMenuItemToolbar_Click(object sender, EventArgs e)
		{
			if (this.toolStripMenuItemToolbar.CheckState == CheckState.Checked)
			{
				this.toolStripMenuItemToolbar.CheckState = CheckState.Unchecked;
				this.toolStripMain.Visible = false;
			}
			else
			{
				this.toolStripMenuItemToolbar.CheckState = CheckState.Checked;
				this.toolStripMain.Visible = true;
			}
		}

		private void toolStripMenuItemStatusbar_Click(object sender, EventArgs e)
		{
			if (this.toolStripMenuItemStatusbar.CheckState == CheckState.Checked)
			{
				this.toolStripMenuItemStatusbar.CheckState = CheckState.Unchecked;
				this.statusStripMain.Visible = false;
			}
			else
			{
				this.toolStripMenuItemStatusbar.CheckState = CheckState.Checked;
				this.statusStripMain.Visible = true;
			}
		}

		private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
		{
			this.DoAbout();
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DoHelp();
		}

        /// <summary>
        /// Reads the board feature flag before the options dialog and again afterwards. A change
        /// means the dialog switched the Board topic on or off.
        /// </summary>
        private void DoOptions()
        {
			string error = string.Empty;

            bool bFeatureBoardWasEnabled = RegistryHelper.IsRegistryFeatureBoardEnabled(ref error);
            
			OptionDlg dlg = new OptionDlg();
			dlg.ShowDialog();
			// The forced auto-update sets the flag first, so FormClosing closes without asking.
			if (dlg.ForceAutoupdate)
			{
				m_bForceAutoupdate = true;
				Close();
			}

			// When the board flag changed, the navigation is rebuilt so that the Board topic
			// appears or disappears. The current panel then gets the login-changed command and the
			// admin topic is added again, as after a login.
			if (bFeatureBoardWasEnabled != RegistryHelper.IsRegistryFeatureBoardEnabled(ref error))
			{
				m_NavigationPanel.RemoveAllNavigationDescriptors();
				InitNavigation();
				UpdateDbObjectReferences();
				winFrameSplitContainer.OnWorkPanelCommand(winFrameSplitContainer.WorkPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
				this.AddAdminPanel();
			}

			// After the options dialog, the sub-topic tabs of the Dossiers panel are refreshed.
			// The loop stops at the first matching descriptor.
			foreach(CNavigationDescriptor nd in m_NavigationPanel.NavigationDescriptors)
			{
				if (nd.TopicName == Resources.IDS_TOPIC_NAME_DOSSIERS && nd.WorkPanel is UCWorkPanelDossiers)
				{
					((UCWorkPanelDossiers)nd.WorkPanel).RefreshSubTopicTabs();
					break;
				}
			}
		}

		private void DoAbout()
		{
			var dlg = new AboutDlg();
			dlg.ShowDialog();
		}

		private void DoReports()
		{
			// The reports dialog gets the global user key, style, factory, language id and report
			// folder. Its report language cannot be changed.
			var dlg = new ReportsDlg() { UserConfigKeyName = Program.s_sUserConfigKeyName, Renderer = Program.s_RenderStyle, DbObjectFactory = Program.s_dbObjectFactory, SpracheId = Program.s_SpracheId, ReportFolder = Program.s_sReportFolder, BerichtspracheAenderbar = false, ShowIcon = false };
			dlg.ShowDialog();
		}

		/// <summary>
		/// Finds the active topic through the Tag of the selected navigation button. Only the
		/// Addresses, Dossiers, Notes and Pending panels have a search. For Board, Administration
		/// or Tests the button does nothing.
		/// </summary>
		private void DoSearch()
		{
			CNavigationDescriptor nd = (CNavigationDescriptor)((UCNavigationPanel)this.winFrameSplitContainer.NavigationPanel).outlookBarNavigation.SelectedButton.Tag;

			if (nd.WorkPanel is UCWorkPanelAdressen)
			{
				((UCWorkPanelAdressen)nd.WorkPanel).DoSearch();
			}
			else if (nd.WorkPanel is UCWorkPanelDossiers)
			{
				((UCWorkPanelDossiers)nd.WorkPanel).DoSearch();
			}
			else if (nd.WorkPanel is UCWorkPanelNotizen)
			{
				((UCWorkPanelNotizen)nd.WorkPanel).DoSearch();
			}
			else if (nd.WorkPanel is UCWorkPanelPendenzen)
			{
				((UCWorkPanelPendenzen)nd.WorkPanel).DoSearch();
			}
		}

		private void DoHelp()
		{
		}

		private void DoBackupReminder()
		{
			int? optBackupReminder = EVSARA.Services.Infrastructure.EVSARARegistryService
				.GetBackupReminderOption(Program.s_sUserConfigKeyName + "\\user");

			if (optBackupReminder == (int)EnumOptBackupReminder.Opt_BackupReminder_Enabled)
			{
				int? optBackupReminderIntervall = EVSARA.Services.Infrastructure.EVSARARegistryService
					.GetBackupReminderInterval(Program.s_sUserConfigKeyName + "\\user");

				if (optBackupReminderIntervall.HasValue)
				{
					DateTime? optLastUpdateDate = EVSARA.Services.Infrastructure.EVSARARegistryService
						.GetLastUpdateDate(Program.s_sUserConfigKeyName + "\\user");
					if (optLastUpdateDate.HasValue)
					{
						if ((optLastUpdateDate.Value.AddDays(optBackupReminderIntervall.Value) <= DateTime.Today))
						{
							DossierBackupDlg dlg = new DossierBackupDlg(isReminder: true);
							dlg.ShowDialog();
						}
					}
				}
			}
			
		}
		
		/// <summary>
		/// The adapter status can be queried only when the async home folder exists and the
		/// monitoring URL is well formed. With a valid home but a bad URL, the start batch is run
		/// directly. Without a home folder, nothing happens.
		/// </summary>
		private async System.Threading.Tasks.Task StartSedexAsync()
		{
			bool canTestSedexFunctions = true;
			if (!System.IO.Directory.Exists(Program.s_SedexProfile.DefaultSedexProfile.Async.Home) ||
				!Program.s_SedexProfile.DefaultSedexProfile.Common.MonitoringUrl.IsWellFormedOriginalString())
			{
				canTestSedexFunctions = false;
			}

			// Callback for GetStatus. Only a negative adapter status acts, starting the client
			// batch in the home folder; the proxy status and the message are ignored.
			void ActionCheckAdapter(int statusAdapter, int statusWebProxy, string sMessage)
			{
				// Sedex Homeverzeichnis korrekt konfiguriert, es läuft aber kein Adapter
				if (statusAdapter < 0)
				{
					SedexSettingsTester.StartSedexHomeBatch(
						Program.s_SedexProfile.DefaultSedexProfile.Async.Home, "sedex-client-start.bat");
				}
			}
			if (canTestSedexFunctions)
			{
				SedexSettingsTester sedexTester = new SedexSettingsTester((int)Program.s_SpracheId.Value);
				// The status query runs on a thread-pool thread so that the monitoring request
				// does not block the UI thread.
				await System.Threading.Tasks.Task.Run(() =>
					{
						sedexTester.GetStatus(Program.s_SedexProfile.DefaultSedexProfile.Common.MonitoringUrl.ToString(), ActionCheckAdapter);
					}
				);
			}
			else if (System.IO.Directory.Exists(Program.s_SedexProfile.DefaultSedexProfile.Async.Home))
			{
				SedexSettingsTester.StartSedexHomeBatch(Program.s_SedexProfile.DefaultSedexProfile.Async.Home, "sedex-client-start.bat");
			}
		}

		/// <summary>
		/// Uses reflection so that any work panel with a public DbObjectFactory or SpracheId
		/// property gets the current global values. Panels without one of these properties are
		/// skipped for that property. Only descriptors present at the time of the call are updated.
		/// </summary>
		private void UpdateDbObjectReferences()
		{
			foreach(CNavigationDescriptor nd in this.m_NavigationPanel.NavigationDescriptors)
			{
				UCWorkPanelBase wp = nd.WorkPanel;
				System.Reflection.PropertyInfo pi = wp.GetType().GetProperty("DbObjectFactory");
				if (pi != null)
					pi.SetValue(wp, Program.s_dbObjectFactory, null);
				pi = wp.GetType().GetProperty("SpracheId");
				if (pi != null)
					pi.SetValue(wp, Program.s_SpracheId, null);
			}
		}

		/// <summary>
		/// Without a factory both labels keep their previous text. Otherwise the connection string
		/// is parsed only for display.
		/// </summary>
		private void ShowDatabaseInfo()
		{
			string dbName = string.Empty;

			if((Program.s_dbObjectFactory != null))
			{
				DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
				csb.ConnectionString = Program.s_dbObjectFactory.ConnectionString;
				if (csb.ContainsKey("Data Source"))
				{
					dbName = (string)csb["Data Source"];
				}
				if (csb.ContainsKey("Initial Catalog"))
				{
					// The label is shown as "catalog@source", for example "EVSARA@server1". If
					// only one of the two keys is present, just that part appears, with a leading
					// "@" when only the source is missing.
					dbName = (string)csb["Initial Catalog"] + "@" + dbName;
				}

				this.toolStripStatusLabelDatabase.Text = dbName;
				// Shows the name of the connected user, looked up by user number through the
				// current factory.
				this.toolStripStatusLabelUser.Text = BoBenutzer.GetBenutzerBez((int)Program.s_dbConnectedBenutzerNr.Value, Program.s_dbObjectFactory);
			}
		}

		private void EnableCommands()
		{
		}

		/// <summary>
		/// Runs only when the master data web service is enabled and its wait time has expired.
		/// NoError opens the update dialog at once. TooEarly first asks with the dialog's error
		/// text and opens it only on Yes. Any other result does nothing.
		/// </summary>
		private void DoStammdatenUpdate()
		{
			if (RegistryHelper.IsStammdatenWebserviceEnabled() && RegistryHelper.IsStammdatenUpdateWaitTimeExpired())
			{
				var dlg = new Stammdatenaktualisierung();

				var ret = dlg.CanSynchronize;
				if (ret == EVSARA.Services.Stammdaten.eStammdatenSyncServiceCanUpdateResult.NoError)
				{
					dlg.ShowDialog();
				}
				else if ((ret == EVSARA.Services.Stammdaten.eStammdatenSyncServiceCanUpdateResult.TooEarly) && (MessageBox.Show(dlg.Error, Resources.IDS_APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
				{
					dlg.ShowDialog();
				}
				
			}
		}

		private void toolStripLeitfaden_Click(object sender, EventArgs e)
		{
			// Language id 1 gives "Leitfaden", 2 gives "Guide", 3 gives "Guida", and any other id
			// falls back to "Leitfaden". Id 2 therefore opens "<program
			// path>\Doc\Leitfaden\Guide.pdf".
			var nameStudie = Program.s_SpracheId.Value switch { 1 => "Leitfaden", 2 => "Guide", 3 => "Guida", _ => "Leitfaden" };

			var sFilename = nameStudie + ".pdf";

			var sPath = EVSARA.UIHelpers.RegistryHelper.ReadProgramPath() + "\\Doc\\Leitfaden\\";
			string sFileFullName = sPath + sFilename;

			// A missing file produces an error naming both the file and the folder, instead of a
			// failed Process.Start.
			if (!System.IO.File.Exists(sFileFullName))
			{
				MessageBox.Show(string.Format(Resources.IDS_FILE_NOT_FOUND_FMT, sFilename, sPath), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				System.Diagnostics.Process.Start(sFileFullName);
			}
		}

		private void ToolStripVariablenkatalog_Click(object sender, EventArgs e)
		{
			// Uses the same folder as the guide. Id 2 gives "Catalogue_des_variables.pdf", and
			// unknown ids fall back to the German file.
			var nameStudie = Program.s_SpracheId.Value switch { 1 => "Variablenkatalog", 2 => "Catalogue_des_variables", 3 => "Catalogo_delle_variabili", _ => "Variablenkatalog" };

			var sFilename = nameStudie + ".pdf";

			var sPath = EVSARA.UIHelpers.RegistryHelper.ReadProgramPath() + "\\Doc\\Leitfaden\\";
			string sFileFullName = sPath + sFilename;

			if (!System.IO.File.Exists(sFileFullName))
			{
				MessageBox.Show(string.Format(Resources.IDS_FILE_NOT_FOUND_FMT, sFilename, sPath), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				System.Diagnostics.Process.Start(sFileFullName);
			}
		}

		private void toolStripMenuItemBenutzerdokumentation_Click(object sender, EventArgs e)
		{
			// Only language id 2 gets "ManuelUtilisation.pdf". Every other id, including 3, opens
			// "Anwendungshandbuch.pdf" from the Anwendungshandbuch folder.
			var sFilename = ((int)Program.s_SpracheId.Value == 2 ? "ManuelUtilisation" : "Anwendungshandbuch") + ".pdf";

			var sPath = EVSARA.UIHelpers.RegistryHelper.ReadProgramPath() + "\\Doc\\Anwendungshandbuch\\";
			string sFileFullName = sPath + sFilename;

			if (!System.IO.File.Exists(sFileFullName))
			{
				MessageBox.Show(string.Format(Resources.IDS_FILE_NOT_FOUND_FMT, sFilename, sPath), Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				System.Diagnostics.Process.Start(sFileFullName);
			}
		}

		private void toolStripMenuItemFastViewer_Click(object sender, EventArgs e)
		{
			// Builds the path of FastClient.exe in the Wartung folder under the program path from
			// the registry.
			var sPath = EVSARA.UIHelpers.RegistryHelper.ReadProgramPath() + "\\Wartung\\FastClient.exe";
			System.Diagnostics.Process.Start(sPath);
		}
	}
}
