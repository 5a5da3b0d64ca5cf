namespace EVSARA.Forms
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLogin;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangePassword;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTools;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReports;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAnsicht;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlacement;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSwapOrientation;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSwapPanelOrder;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRenderer;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOffice2003;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOffice2007;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCustom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolbar;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStatusbar;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLeitfaden;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUser;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDatabase;
		private System.Windows.Forms.StatusStrip statusStripMain;
		private System.Windows.Forms.ToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripButton toolStripButtonExit;
		private System.Windows.Forms.ToolStripButton toolStripButtonLogin;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonOptions;
		private System.Windows.Forms.ToolStripButton toolStripButtonReports;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
		private System.Windows.Forms.ToolStripButton toolStripButtonLeitfaden;
		private Concevis.Windows.Forms.WinFrame.CWinFrameSplitContainer winFrameSplitContainer;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBenutzerdokumentation;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFastViewer;
		private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
		private System.Windows.Forms.ToolStripButton toolStripButtonVariablenkatalog;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVariablenkatalog;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.winFrameSplitContainer = new Concevis.Windows.Forms.WinFrame.CWinFrameSplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemChangePassword = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemReports = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAnsicht = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPlacement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSwapOrientation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSwapPanelOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRenderer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOffice2003 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOffice2007 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCustom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemToolbar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemStatusbar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLeitfaden = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemVariablenkatalog = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBenutzerdokumentation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFastViewer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripStatusLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelDatabase = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStripMain = new System.Windows.Forms.StatusStrip();
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonLogin = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonReports = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonLeitfaden = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonVariablenkatalog = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.winFrameSplitContainer)).BeginInit();
			this.winFrameSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			this.statusStripMain.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// winFrameSplitContainer
			// 
			resources.ApplyResources(this.winFrameSplitContainer, "winFrameSplitContainer");
			this.winFrameSplitContainer.BorderColor = System.Drawing.Color.Gray;
			this.winFrameSplitContainer.Name = "winFrameSplitContainer";
			resources.ApplyResources(this.winFrameSplitContainer.Panel1, "winFrameSplitContainer.Panel1");
			resources.ApplyResources(this.winFrameSplitContainer.Panel2, "winFrameSplitContainer.Panel2");
			this.winFrameSplitContainer.Renderer = Concevis.Windows.Controls.RenderStyle.VisualStudio2012;
			this.winFrameSplitContainer.UserConfigKeyName = "";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.winFrameSplitContainer);
			this.splitContainer1.Panel2Collapsed = true;
			// 
			// menuStripMain
			// 
			resources.ApplyResources(this.menuStripMain, "menuStripMain");
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemFile,
			this.toolStripMenuItemTools,
			this.toolStripMenuItemAnsicht,
			this.toolStripMenuItemHelp});
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// toolStripMenuItemFile
			// 
			this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemLogin,
			this.toolStripMenuItemChangePassword,
			this.toolStripSeparator1,
			this.toolStripMenuItemExit});
			this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
			resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
			// 
			// toolStripMenuItemLogin
			// 
			resources.ApplyResources(this.toolStripMenuItemLogin, "toolStripMenuItemLogin");
			this.toolStripMenuItemLogin.Name = "toolStripMenuItemLogin";
			this.toolStripMenuItemLogin.Click += new System.EventHandler(this.toolStripMenuItemLogin_Click);
			// 
			// toolStripMenuItemChangePassword
			// 
			this.toolStripMenuItemChangePassword.Name = "toolStripMenuItemChangePassword";
			resources.ApplyResources(this.toolStripMenuItemChangePassword, "toolStripMenuItemChangePassword");
			this.toolStripMenuItemChangePassword.Click += new System.EventHandler(this.toolStripMenuItemChangePassword_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripMenuItemExit
			// 
			resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// toolStripMenuItemTools
			// 
			this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemOptions,
			this.toolStripSeparator4,
			this.toolStripMenuItemReports});
			this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
			resources.ApplyResources(this.toolStripMenuItemTools, "toolStripMenuItemTools");
			// 
			// toolStripMenuItemOptions
			// 
			resources.ApplyResources(this.toolStripMenuItemOptions, "toolStripMenuItemOptions");
			this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
			this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// toolStripMenuItemReports
			// 
			resources.ApplyResources(this.toolStripMenuItemReports, "toolStripMenuItemReports");
			this.toolStripMenuItemReports.Name = "toolStripMenuItemReports";
			this.toolStripMenuItemReports.Click += new System.EventHandler(this.toolStripMenuItemReports_Click);
			// 
			// toolStripMenuItemAnsicht
			// 
			this.toolStripMenuItemAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemPlacement,
			this.toolStripMenuItemRenderer,
			this.toolStripSeparator3,
			this.toolStripMenuItemToolbar,
			this.toolStripMenuItemStatusbar});
			this.toolStripMenuItemAnsicht.Name = "toolStripMenuItemAnsicht";
			resources.ApplyResources(this.toolStripMenuItemAnsicht, "toolStripMenuItemAnsicht");
			// 
			// toolStripMenuItemPlacement
			// 
			this.toolStripMenuItemPlacement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemSwapOrientation,
			this.toolStripMenuItemSwapPanelOrder});
			this.toolStripMenuItemPlacement.Name = "toolStripMenuItemPlacement";
			resources.ApplyResources(this.toolStripMenuItemPlacement, "toolStripMenuItemPlacement");
			// 
			// toolStripMenuItemSwapOrientation
			// 
			this.toolStripMenuItemSwapOrientation.Name = "toolStripMenuItemSwapOrientation";
			resources.ApplyResources(this.toolStripMenuItemSwapOrientation, "toolStripMenuItemSwapOrientation");
			this.toolStripMenuItemSwapOrientation.Click += new System.EventHandler(this.toolStripMenuItemSwapOrientation_Click);
			// 
			// toolStripMenuItemSwapPanelOrder
			// 
			this.toolStripMenuItemSwapPanelOrder.Name = "toolStripMenuItemSwapPanelOrder";
			resources.ApplyResources(this.toolStripMenuItemSwapPanelOrder, "toolStripMenuItemSwapPanelOrder");
			this.toolStripMenuItemSwapPanelOrder.Click += new System.EventHandler(this.toolStripMenuItemSwapPanelOrder_Click);
			// 
			// toolStripMenuItemRenderer
			// 
			this.toolStripMenuItemRenderer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemOffice2003,
			this.toolStripMenuItemOffice2007,
			this.toolStripMenuItemCustom});
			this.toolStripMenuItemRenderer.Name = "toolStripMenuItemRenderer";
			resources.ApplyResources(this.toolStripMenuItemRenderer, "toolStripMenuItemRenderer");
			// 
			// toolStripMenuItemOffice2003
			// 
			this.toolStripMenuItemOffice2003.Name = "toolStripMenuItemOffice2003";
			resources.ApplyResources(this.toolStripMenuItemOffice2003, "toolStripMenuItemOffice2003");
			this.toolStripMenuItemOffice2003.Click += new System.EventHandler(this.toolStripMenuItemOffice2003_Click);
			// 
			// toolStripMenuItemOffice2007
			// 
			this.toolStripMenuItemOffice2007.Name = "toolStripMenuItemOffice2007";
			resources.ApplyResources(this.toolStripMenuItemOffice2007, "toolStripMenuItemOffice2007");
			this.toolStripMenuItemOffice2007.Click += new System.EventHandler(this.toolStripMenuItemOffice2007_Click);
			// 
			// toolStripMenuItemCustom
			// 
			this.toolStripMenuItemCustom.Name = "toolStripMenuItemCustom";
			resources.ApplyResources(this.toolStripMenuItemCustom, "toolStripMenuItemCustom");
			this.toolStripMenuItemCustom.Click += new System.EventHandler(this.toolStripMenuItemCustom_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripMenuItemToolbar
			// 
			this.toolStripMenuItemToolbar.Checked = true;
			this.toolStripMenuItemToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemToolbar.Name = "toolStripMenuItemToolbar";
			resources.ApplyResources(this.toolStripMenuItemToolbar, "toolStripMenuItemToolbar");
			this.toolStripMenuItemToolbar.Click += new System.EventHandler(this.toolStripMenuItemToolbar_Click);
			// 
			// toolStripMenuItemStatusbar
			// 
			this.toolStripMenuItemStatusbar.Checked = true;
			this.toolStripMenuItemStatusbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemStatusbar.Name = "toolStripMenuItemStatusbar";
			resources.ApplyResources(this.toolStripMenuItemStatusbar, "toolStripMenuItemStatusbar");
			this.toolStripMenuItemStatusbar.Click += new System.EventHandler(this.toolStripMenuItemStatusbar_Click);
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemLeitfaden,
			this.toolStripMenuItemVariablenkatalog,
			this.toolStripMenuItemBenutzerdokumentation,
			this.toolStripMenuItemFastViewer,
			this.toolStripSeparator6,
			this.toolStripMenuItemAbout});
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
			// 
			// toolStripMenuItemLeitfaden
			// 
			resources.ApplyResources(this.toolStripMenuItemLeitfaden, "toolStripMenuItemLeitfaden");
			this.toolStripMenuItemLeitfaden.Name = "toolStripMenuItemLeitfaden";
			this.toolStripMenuItemLeitfaden.Click += new System.EventHandler(this.toolStripLeitfaden_Click);
			// 
			// toolStripMenuItemVariablenkatalog
			// 
			resources.ApplyResources(this.toolStripMenuItemVariablenkatalog, "toolStripMenuItemVariablenkatalog");
			this.toolStripMenuItemVariablenkatalog.Name = "toolStripMenuItemVariablenkatalog";
			this.toolStripMenuItemVariablenkatalog.Click += new System.EventHandler(this.ToolStripVariablenkatalog_Click);
			// 
			// toolStripMenuItemBenutzerdokumentation
			// 
			this.toolStripMenuItemBenutzerdokumentation.Name = "toolStripMenuItemBenutzerdokumentation";
			resources.ApplyResources(this.toolStripMenuItemBenutzerdokumentation, "toolStripMenuItemBenutzerdokumentation");
			this.toolStripMenuItemBenutzerdokumentation.Click += new System.EventHandler(this.toolStripMenuItemBenutzerdokumentation_Click);
			// 
			// toolStripMenuItemFastViewer
			// 
			this.toolStripMenuItemFastViewer.Name = "toolStripMenuItemFastViewer";
			resources.ApplyResources(this.toolStripMenuItemFastViewer, "toolStripMenuItemFastViewer");
			this.toolStripMenuItemFastViewer.Click += new System.EventHandler(this.toolStripMenuItemFastViewer_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripMenuItemAbout
			// 
			resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
			this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
			this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// toolStripStatusLabelUser
			// 
			this.toolStripStatusLabelUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
			resources.ApplyResources(this.toolStripStatusLabelUser, "toolStripStatusLabelUser");
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			// 
			// toolStripStatusLabelDatabase
			// 
			this.toolStripStatusLabelDatabase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabelDatabase.Name = "toolStripStatusLabelDatabase";
			resources.ApplyResources(this.toolStripStatusLabelDatabase, "toolStripStatusLabelDatabase");
			// 
			// statusStripMain
			// 
			resources.ApplyResources(this.statusStripMain, "statusStripMain");
			this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripStatusLabelUser,
			this.toolStripStatusLabel2,
			this.toolStripStatusLabelDatabase});
			this.statusStripMain.Name = "statusStripMain";
			// 
			// toolStripMain
			// 
			resources.ApplyResources(this.toolStripMain, "toolStripMain");
			this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonExit,
			this.toolStripButtonLogin,
			this.toolStripSeparator2,
			this.toolStripButtonOptions,
			this.toolStripButtonReports,
			this.toolStripButtonSearch,
			this.toolStripSeparator5,
			this.toolStripButtonLeitfaden,
			this.toolStripButtonVariablenkatalog,
			this.toolStripButtonAbout});
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// toolStripButtonExit
			// 
			resources.ApplyResources(this.toolStripButtonExit, "toolStripButtonExit");
			this.toolStripButtonExit.Name = "toolStripButtonExit";
			this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// toolStripButtonLogin
			// 
			resources.ApplyResources(this.toolStripButtonLogin, "toolStripButtonLogin");
			this.toolStripButtonLogin.Name = "toolStripButtonLogin";
			this.toolStripButtonLogin.Click += new System.EventHandler(this.toolStripMenuItemLogin_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripButtonOptions
			// 
			resources.ApplyResources(this.toolStripButtonOptions, "toolStripButtonOptions");
			this.toolStripButtonOptions.Name = "toolStripButtonOptions";
			this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
			// 
			// toolStripButtonReports
			// 
			resources.ApplyResources(this.toolStripButtonReports, "toolStripButtonReports");
			this.toolStripButtonReports.Name = "toolStripButtonReports";
			this.toolStripButtonReports.Click += new System.EventHandler(this.toolStripMenuItemReports_Click);
			// 
			// toolStripButtonSearch
			// 
			this.toolStripButtonSearch.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
			this.toolStripButtonSearch.Name = "toolStripButtonSearch";
			this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// toolStripButtonLeitfaden
			// 
			resources.ApplyResources(this.toolStripButtonLeitfaden, "toolStripButtonLeitfaden");
			this.toolStripButtonLeitfaden.Name = "toolStripButtonLeitfaden";
			this.toolStripButtonLeitfaden.Click += new System.EventHandler(this.toolStripLeitfaden_Click);
			// 
			// toolStripButtonVariablenkatalog
			// 
			resources.ApplyResources(this.toolStripButtonVariablenkatalog, "toolStripButtonVariablenkatalog");
			this.toolStripButtonVariablenkatalog.Name = "toolStripButtonVariablenkatalog";
			this.toolStripButtonVariablenkatalog.Click += new System.EventHandler(this.ToolStripVariablenkatalog_Click);
			// 
			// toolStripButtonAbout
			// 
			resources.ApplyResources(this.toolStripButtonAbout, "toolStripButtonAbout");
			this.toolStripButtonAbout.Name = "toolStripButtonAbout";
			this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStripMain);
			this.Controls.Add(this.menuStripMain);
			this.Controls.Add(this.statusStripMain);
			this.DoubleBuffered = true;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.winFrameSplitContainer)).EndInit();
			this.winFrameSplitContainer.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStripMain.ResumeLayout(false);
			this.statusStripMain.PerformLayout();
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
