namespace EVSARA.Forms
{
    partial class OptionDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionDlg));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageExport = new System.Windows.Forms.TabPage();
            this.buttonWerteZuruecksetzenExport = new System.Windows.Forms.Button();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.checkBoxEmail = new System.Windows.Forms.CheckBox();
            this.buttonDateiSpeichernDirExport = new System.Windows.Forms.Button();
            this.buttonPublicKeyDirExport = new System.Windows.Forms.Button();
            this.textBoxSpeichernUnterExport = new System.Windows.Forms.TextBox();
            this.textBoxPublicKeyExport = new System.Windows.Forms.TextBox();
            this.labelExportSpeichernUnter = new System.Windows.Forms.Label();
            this.labelExportPublicKey = new System.Windows.Forms.Label();
            this.tabPageBackup = new System.Windows.Forms.TabPage();
            this.buttonDatenbankBereinigen = new System.Windows.Forms.Button();
            this.buttonWerteZuruecksetzenBackup = new System.Windows.Forms.Button();
            this.labelBackupDateiSpeichernUnter = new System.Windows.Forms.Label();
            this.textBoxSpeichernUnterBackup = new System.Windows.Forms.TextBox();
            this.buttonPrivateKeyBackup = new System.Windows.Forms.Button();
            this.textBoxPrivateKeyBackup = new System.Windows.Forms.TextBox();
            this.labelBackupPrivateKey = new System.Windows.Forms.Label();
            this.buttonSpeichernDirBackup = new System.Windows.Forms.Button();
            this.buttonPublicKeyDirBackup = new System.Windows.Forms.Button();
            this.textBoxPublicKeyBackup = new System.Windows.Forms.TextBox();
            this.labelBackupPublicKey = new System.Windows.Forms.Label();
            this.tabPageDrucken = new System.Windows.Forms.TabPage();
            this.buttonWerteZuruecksetzenDrucken = new System.Windows.Forms.Button();
            this.buttonFormularPfad = new System.Windows.Forms.Button();
            this.labelFormularPfad = new System.Windows.Forms.Label();
            this.textBoxFormularPfad = new System.Windows.Forms.TextBox();
            this.tabPageKantonaleAuswahl = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxKantonaleAuswahl = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxSprache = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageBackupErinnerung = new System.Windows.Forms.TabPage();
            this.buttonBackupErinnerungWerteZuruecksetzen = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxLetztesBackupDatum = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxBackupErinnerung = new System.Windows.Forms.CheckBox();
            this.tabPageAutoupdate = new System.Windows.Forms.TabPage();
            this.labelInstallierteVersionDatenbank = new System.Windows.Forms.Label();
            this.labelStatusDatenbank = new System.Windows.Forms.Label();
            this.buttonAutoupdateForcieren = new System.Windows.Forms.Button();
            this.buttonParameterSpeichern = new System.Windows.Forms.Button();
            this.buttonParameterAuslesen = new System.Windows.Forms.Button();
            this.checkBoxAutoInstallDatenbank = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoupdateDatenbank = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoInstallProgramm = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoupdateProgramm = new System.Windows.Forms.CheckBox();
            this.checkBoxInstallAktivDatenbank = new System.Windows.Forms.CheckBox();
            this.checkBoxInstallAktivProgramm = new System.Windows.Forms.CheckBox();
            this.labelInstallierteVersionProgramm = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelStatusProgramm = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxLetzterUpdateDatenbank = new System.Windows.Forms.TextBox();
            this.textBoxLetzterUpdateProgramm = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxInstallationAktivSeitDatenbank = new System.Windows.Forms.TextBox();
            this.textBoxInstallationAktivSeitProgramm = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxLetzterAutoupdateDatenbank = new System.Windows.Forms.TextBox();
            this.textBoxLetzterAutoupdateProgramm = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxDownloadVersionDatenbank = new System.Windows.Forms.TextBox();
            this.textBoxDownloadVersionProgramm = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxPeriodizitaetDatenbank = new System.Windows.Forms.TextBox();
            this.textBoxPeriodizitaetProgram = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPageUPI = new System.Windows.Forms.TabPage();
            this.lblUpiStatus = new System.Windows.Forms.Label();
            this.btnVerify = new System.Windows.Forms.Button();
            this.textBoxUPIPasswort = new System.Windows.Forms.TextBox();
            this.textBoxUPIUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxBoardAnzeigen = new System.Windows.Forms.CheckBox();
            this.checkBoxSpeichernNachfrage = new System.Windows.Forms.CheckBox();
            this.tabPageSedex = new System.Windows.Forms.TabPage();
            this.groupBoxClient = new System.Windows.Forms.GroupBox();
            this.labelSedexStartStopStatus = new System.Windows.Forms.Label();
            this.buttonClientStop = new System.Windows.Forms.Button();
            this.buttonClientStart = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBoxWebserviceProxy = new System.Windows.Forms.GroupBox();
            this.textBoxSedexSyncTimeoutTest = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.buttonWebserviceProxyCheck = new System.Windows.Forms.Button();
            this.labelWebserviceProxyStatus = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBoxAdapter = new System.Windows.Forms.GroupBox();
            this.textBoxSedexAsyncTimeoutTest = new System.Windows.Forms.TextBox();
            this.labelAsyncTestTimeout = new System.Windows.Forms.Label();
            this.buttonAdapterCheck = new System.Windows.Forms.Button();
            this.labelAdapterStatus = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelAsync = new System.Windows.Forms.Panel();
            this.checkBoxSedexAsyncBackupExecute = new System.Windows.Forms.CheckBox();
            this.labelBackupExecute = new System.Windows.Forms.Label();
            this.buttonPathSedexReceipt = new System.Windows.Forms.Button();
            this.buttonPathSedexInbox = new System.Windows.Forms.Button();
            this.buttonPathSedexOutbox = new System.Windows.Forms.Button();
            this.buttonPathSedexHome = new System.Windows.Forms.Button();
            this.checkBoxSedexAsyncActive = new System.Windows.Forms.CheckBox();
            this.textBoxSedexAsyncResponseTimeout = new System.Windows.Forms.TextBox();
            this.textBoxSedexAsyncHome = new System.Windows.Forms.TextBox();
            this.textBoxSedexAsyncMessageType = new System.Windows.Forms.TextBox();
            this.textBoxSedexAsyncRecipientId = new System.Windows.Forms.TextBox();
            this.textBoxSedexAsyncReceipt = new System.Windows.Forms.TextBox();
            this.textBoxSedexAsyncInbox = new System.Windows.Forms.TextBox();
            this.textBoxSedexAsyncOutbox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelAsyncActive = new System.Windows.Forms.Label();
            this.labelAsyncRecipientId = new System.Windows.Forms.Label();
            this.labelAsyncResponseTimeout = new System.Windows.Forms.Label();
            this.labelAsyncMessageType = new System.Windows.Forms.Label();
            this.labelAsyncHome = new System.Windows.Forms.Label();
            this.labelAsyncReceipt = new System.Windows.Forms.Label();
            this.labelAsyncOutbox = new System.Windows.Forms.Label();
            this.labelAsyncInbox = new System.Windows.Forms.Label();
            this.panelCommon = new System.Windows.Forms.Panel();
            this.textBoxSedexCommonMonitoringUrl = new System.Windows.Forms.TextBox();
            this.textBoxSedexCommonRetryDelay = new System.Windows.Forms.TextBox();
            this.textBoxSedexCommonRetryLimit = new System.Windows.Forms.TextBox();
            this.textBoxSedexCommonMessageIdPrefix = new System.Windows.Forms.TextBox();
            this.textBoxSedexCommonSenderId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelCommonSenderId = new System.Windows.Forms.Label();
            this.labelCommonMessageIdPrefix = new System.Windows.Forms.Label();
            this.labelCommonRetryLimit = new System.Windows.Forms.Label();
            this.labelCommonMonitoringUrl = new System.Windows.Forms.Label();
            this.labelCommonRetryDelay = new System.Windows.Forms.Label();
            this.panelSync = new System.Windows.Forms.Panel();
            this.checkBoxSedexSyncActive = new System.Windows.Forms.CheckBox();
            this.textBoxSedexSyncResponseTimeout = new System.Windows.Forms.TextBox();
            this.textBoxSedexSyncMessageType = new System.Windows.Forms.TextBox();
            this.textBoxSedexSyncUrlBase = new System.Windows.Forms.TextBox();
            this.labelSyncResponseTimeout = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelSyncActive = new System.Windows.Forms.Label();
            this.labelSyncUrlBase = new System.Windows.Forms.Label();
            this.labelSyncMessageType = new System.Windows.Forms.Label();
            this.tabPageProxy = new System.Windows.Forms.TabPage();
            this.textBoxProxyUrl = new System.Windows.Forms.TextBox();
            this.textBoxProxyPort = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.checkBoxProxySmartCard = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxProxyPassword = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxProxyUser = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.buttonUebernehmen = new System.Windows.Forms.Button();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelStatusInternet = new System.Windows.Forms.Label();
            this.textBoxBackupErinnerungTage = new EVSARA.DbControls.CDbNumericTextBox();
            this.tabControl.SuspendLayout();
            this.tabPageExport.SuspendLayout();
            this.tabPageBackup.SuspendLayout();
            this.tabPageDrucken.SuspendLayout();
            this.tabPageKantonaleAuswahl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageBackupErinnerung.SuspendLayout();
            this.tabPageAutoupdate.SuspendLayout();
            this.tabPageUPI.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPageSedex.SuspendLayout();
            this.groupBoxClient.SuspendLayout();
            this.groupBoxWebserviceProxy.SuspendLayout();
            this.groupBoxAdapter.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelAsync.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.panelSync.SuspendLayout();
            this.tabPageProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageExport);
            this.tabControl.Controls.Add(this.tabPageBackup);
            this.tabControl.Controls.Add(this.tabPageDrucken);
            this.tabControl.Controls.Add(this.tabPageKantonaleAuswahl);
            this.tabControl.Controls.Add(this.tabPageBackupErinnerung);
            this.tabControl.Controls.Add(this.tabPageAutoupdate);
            this.tabControl.Controls.Add(this.tabPageUPI);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPageSedex);
            this.tabControl.Controls.Add(this.tabPageProxy);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageExport
            // 
            this.tabPageExport.Controls.Add(this.buttonWerteZuruecksetzenExport);
            this.tabPageExport.Controls.Add(this.textBoxEmail);
            this.tabPageExport.Controls.Add(this.checkBoxEmail);
            this.tabPageExport.Controls.Add(this.buttonDateiSpeichernDirExport);
            this.tabPageExport.Controls.Add(this.buttonPublicKeyDirExport);
            this.tabPageExport.Controls.Add(this.textBoxSpeichernUnterExport);
            this.tabPageExport.Controls.Add(this.textBoxPublicKeyExport);
            this.tabPageExport.Controls.Add(this.labelExportSpeichernUnter);
            this.tabPageExport.Controls.Add(this.labelExportPublicKey);
            resources.ApplyResources(this.tabPageExport, "tabPageExport");
            this.tabPageExport.Name = "tabPageExport";
            this.tabPageExport.UseVisualStyleBackColor = true;
            // 
            // buttonWerteZuruecksetzenExport
            // 
            resources.ApplyResources(this.buttonWerteZuruecksetzenExport, "buttonWerteZuruecksetzenExport");
            this.buttonWerteZuruecksetzenExport.Name = "buttonWerteZuruecksetzenExport";
            this.buttonWerteZuruecksetzenExport.UseVisualStyleBackColor = true;
            this.buttonWerteZuruecksetzenExport.Click += new System.EventHandler(this.buttonWerteZuruecksetzenExport_Click);
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.ReadOnly = true;
            // 
            // checkBoxEmail
            // 
            resources.ApplyResources(this.checkBoxEmail, "checkBoxEmail");
            this.checkBoxEmail.Name = "checkBoxEmail";
            this.checkBoxEmail.UseVisualStyleBackColor = true;
            this.checkBoxEmail.CheckedChanged += new System.EventHandler(this.checkBoxEmail_CheckedChanged);
            // 
            // buttonDateiSpeichernDirExport
            // 
            resources.ApplyResources(this.buttonDateiSpeichernDirExport, "buttonDateiSpeichernDirExport");
            this.buttonDateiSpeichernDirExport.Name = "buttonDateiSpeichernDirExport";
            this.buttonDateiSpeichernDirExport.UseVisualStyleBackColor = true;
            this.buttonDateiSpeichernDirExport.Click += new System.EventHandler(this.buttonDateiSpeichernDirExport_Click);
            // 
            // buttonPublicKeyDirExport
            // 
            resources.ApplyResources(this.buttonPublicKeyDirExport, "buttonPublicKeyDirExport");
            this.buttonPublicKeyDirExport.Name = "buttonPublicKeyDirExport";
            this.buttonPublicKeyDirExport.UseVisualStyleBackColor = true;
            this.buttonPublicKeyDirExport.Click += new System.EventHandler(this.buttonPublicKeyDirExport_Click);
            // 
            // textBoxSpeichernUnterExport
            // 
            resources.ApplyResources(this.textBoxSpeichernUnterExport, "textBoxSpeichernUnterExport");
            this.textBoxSpeichernUnterExport.Name = "textBoxSpeichernUnterExport";
            // 
            // textBoxPublicKeyExport
            // 
            resources.ApplyResources(this.textBoxPublicKeyExport, "textBoxPublicKeyExport");
            this.textBoxPublicKeyExport.Name = "textBoxPublicKeyExport";
            // 
            // labelExportSpeichernUnter
            // 
            resources.ApplyResources(this.labelExportSpeichernUnter, "labelExportSpeichernUnter");
            this.labelExportSpeichernUnter.Name = "labelExportSpeichernUnter";
            // 
            // labelExportPublicKey
            // 
            resources.ApplyResources(this.labelExportPublicKey, "labelExportPublicKey");
            this.labelExportPublicKey.Name = "labelExportPublicKey";
            // 
            // tabPageBackup
            // 
            this.tabPageBackup.Controls.Add(this.buttonDatenbankBereinigen);
            this.tabPageBackup.Controls.Add(this.buttonWerteZuruecksetzenBackup);
            this.tabPageBackup.Controls.Add(this.labelBackupDateiSpeichernUnter);
            this.tabPageBackup.Controls.Add(this.textBoxSpeichernUnterBackup);
            this.tabPageBackup.Controls.Add(this.buttonPrivateKeyBackup);
            this.tabPageBackup.Controls.Add(this.textBoxPrivateKeyBackup);
            this.tabPageBackup.Controls.Add(this.labelBackupPrivateKey);
            this.tabPageBackup.Controls.Add(this.buttonSpeichernDirBackup);
            this.tabPageBackup.Controls.Add(this.buttonPublicKeyDirBackup);
            this.tabPageBackup.Controls.Add(this.textBoxPublicKeyBackup);
            this.tabPageBackup.Controls.Add(this.labelBackupPublicKey);
            resources.ApplyResources(this.tabPageBackup, "tabPageBackup");
            this.tabPageBackup.Name = "tabPageBackup";
            this.tabPageBackup.UseVisualStyleBackColor = true;
            // 
            // buttonDatenbankBereinigen
            // 
            resources.ApplyResources(this.buttonDatenbankBereinigen, "buttonDatenbankBereinigen");
            this.buttonDatenbankBereinigen.Name = "buttonDatenbankBereinigen";
            this.buttonDatenbankBereinigen.UseVisualStyleBackColor = true;
            this.buttonDatenbankBereinigen.Click += new System.EventHandler(this.buttonDatenbankBereinigen_Click);
            // 
            // buttonWerteZuruecksetzenBackup
            // 
            resources.ApplyResources(this.buttonWerteZuruecksetzenBackup, "buttonWerteZuruecksetzenBackup");
            this.buttonWerteZuruecksetzenBackup.Name = "buttonWerteZuruecksetzenBackup";
            this.buttonWerteZuruecksetzenBackup.UseVisualStyleBackColor = true;
            this.buttonWerteZuruecksetzenBackup.Click += new System.EventHandler(this.buttonWerteZuruecksetzenBackup_Click);
            // 
            // labelBackupDateiSpeichernUnter
            // 
            resources.ApplyResources(this.labelBackupDateiSpeichernUnter, "labelBackupDateiSpeichernUnter");
            this.labelBackupDateiSpeichernUnter.Name = "labelBackupDateiSpeichernUnter";
            // 
            // textBoxSpeichernUnterBackup
            // 
            resources.ApplyResources(this.textBoxSpeichernUnterBackup, "textBoxSpeichernUnterBackup");
            this.textBoxSpeichernUnterBackup.Name = "textBoxSpeichernUnterBackup";
            // 
            // buttonPrivateKeyBackup
            // 
            resources.ApplyResources(this.buttonPrivateKeyBackup, "buttonPrivateKeyBackup");
            this.buttonPrivateKeyBackup.Name = "buttonPrivateKeyBackup";
            this.buttonPrivateKeyBackup.UseVisualStyleBackColor = true;
            this.buttonPrivateKeyBackup.Click += new System.EventHandler(this.buttonPrivateKeyBackup_Click);
            // 
            // textBoxPrivateKeyBackup
            // 
            resources.ApplyResources(this.textBoxPrivateKeyBackup, "textBoxPrivateKeyBackup");
            this.textBoxPrivateKeyBackup.Name = "textBoxPrivateKeyBackup";
            // 
            // labelBackupPrivateKey
            // 
            resources.ApplyResources(this.labelBackupPrivateKey, "labelBackupPrivateKey");
            this.labelBackupPrivateKey.Name = "labelBackupPrivateKey";
            // 
            // buttonSpeichernDirBackup
            // 
            resources.ApplyResources(this.buttonSpeichernDirBackup, "buttonSpeichernDirBackup");
            this.buttonSpeichernDirBackup.Name = "buttonSpeichernDirBackup";
            this.buttonSpeichernDirBackup.UseVisualStyleBackColor = true;
            this.buttonSpeichernDirBackup.Click += new System.EventHandler(this.buttonSpeichernDirBackup_Click);
            // 
            // buttonPublicKeyDirBackup
            // 
            resources.ApplyResources(this.buttonPublicKeyDirBackup, "buttonPublicKeyDirBackup");
            this.buttonPublicKeyDirBackup.Name = "buttonPublicKeyDirBackup";
            this.buttonPublicKeyDirBackup.UseVisualStyleBackColor = true;
            this.buttonPublicKeyDirBackup.Click += new System.EventHandler(this.buttonPublicKeyDirBackup_Click);
            // 
            // textBoxPublicKeyBackup
            // 
            resources.ApplyResources(this.textBoxPublicKeyBackup, "textBoxPublicKeyBackup");
            this.textBoxPublicKeyBackup.Name = "textBoxPublicKeyBackup";
            // 
            // labelBackupPublicKey
            // 
            resources.ApplyResources(this.labelBackupPublicKey, "labelBackupPublicKey");
            this.labelBackupPublicKey.Name = "labelBackupPublicKey";
            // 
            // tabPageDrucken
            // 
            this.tabPageDrucken.Controls.Add(this.buttonWerteZuruecksetzenDrucken);
            this.tabPageDrucken.Controls.Add(this.buttonFormularPfad);
            this.tabPageDrucken.Controls.Add(this.labelFormularPfad);
            this.tabPageDrucken.Controls.Add(this.textBoxFormularPfad);
            resources.ApplyResources(this.tabPageDrucken, "tabPageDrucken");
            this.tabPageDrucken.Name = "tabPageDrucken";
            this.tabPageDrucken.UseVisualStyleBackColor = true;
            // 
            // buttonWerteZuruecksetzenDrucken
            // 
            resources.ApplyResources(this.buttonWerteZuruecksetzenDrucken, "buttonWerteZuruecksetzenDrucken");
            this.buttonWerteZuruecksetzenDrucken.Name = "buttonWerteZuruecksetzenDrucken";
            this.buttonWerteZuruecksetzenDrucken.UseVisualStyleBackColor = true;
            this.buttonWerteZuruecksetzenDrucken.Click += new System.EventHandler(this.buttonWerteZuruecksetzenDrucken_Click);
            // 
            // buttonFormularPfad
            // 
            resources.ApplyResources(this.buttonFormularPfad, "buttonFormularPfad");
            this.buttonFormularPfad.Name = "buttonFormularPfad";
            this.buttonFormularPfad.UseVisualStyleBackColor = true;
            this.buttonFormularPfad.Click += new System.EventHandler(this.buttonFormularPfad_Click);
            // 
            // labelFormularPfad
            // 
            resources.ApplyResources(this.labelFormularPfad, "labelFormularPfad");
            this.labelFormularPfad.Name = "labelFormularPfad";
            // 
            // textBoxFormularPfad
            // 
            resources.ApplyResources(this.textBoxFormularPfad, "textBoxFormularPfad");
            this.textBoxFormularPfad.Name = "textBoxFormularPfad";
            // 
            // tabPageKantonaleAuswahl
            // 
            this.tabPageKantonaleAuswahl.Controls.Add(this.panel1);
            this.tabPageKantonaleAuswahl.Controls.Add(this.comboBoxSprache);
            this.tabPageKantonaleAuswahl.Controls.Add(this.label8);
            this.tabPageKantonaleAuswahl.Controls.Add(this.label7);
            resources.ApplyResources(this.tabPageKantonaleAuswahl, "tabPageKantonaleAuswahl");
            this.tabPageKantonaleAuswahl.Name = "tabPageKantonaleAuswahl";
            this.tabPageKantonaleAuswahl.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.comboBoxKantonaleAuswahl);
            this.panel1.Controls.Add(this.label9);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label10.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // comboBoxKantonaleAuswahl
            // 
            this.comboBoxKantonaleAuswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKantonaleAuswahl.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxKantonaleAuswahl, "comboBoxKantonaleAuswahl");
            this.comboBoxKantonaleAuswahl.Name = "comboBoxKantonaleAuswahl";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // comboBoxSprache
            // 
            this.comboBoxSprache.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSprache.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSprache, "comboBoxSprache");
            this.comboBoxSprache.Name = "comboBoxSprache";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label7.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPageBackupErinnerung
            // 
            this.tabPageBackupErinnerung.Controls.Add(this.buttonBackupErinnerungWerteZuruecksetzen);
            this.tabPageBackupErinnerung.Controls.Add(this.label13);
            this.tabPageBackupErinnerung.Controls.Add(this.textBoxLetztesBackupDatum);
            this.tabPageBackupErinnerung.Controls.Add(this.label12);
            this.tabPageBackupErinnerung.Controls.Add(this.label11);
            this.tabPageBackupErinnerung.Controls.Add(this.checkBoxBackupErinnerung);
            this.tabPageBackupErinnerung.Controls.Add(this.textBoxBackupErinnerungTage);
            resources.ApplyResources(this.tabPageBackupErinnerung, "tabPageBackupErinnerung");
            this.tabPageBackupErinnerung.Name = "tabPageBackupErinnerung";
            this.tabPageBackupErinnerung.UseVisualStyleBackColor = true;
            // 
            // buttonBackupErinnerungWerteZuruecksetzen
            // 
            resources.ApplyResources(this.buttonBackupErinnerungWerteZuruecksetzen, "buttonBackupErinnerungWerteZuruecksetzen");
            this.buttonBackupErinnerungWerteZuruecksetzen.Name = "buttonBackupErinnerungWerteZuruecksetzen";
            this.buttonBackupErinnerungWerteZuruecksetzen.UseVisualStyleBackColor = true;
            this.buttonBackupErinnerungWerteZuruecksetzen.Click += new System.EventHandler(this.buttonBackupErinnerungWerteZuruecksetzen_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxLetztesBackupDatum
            // 
            resources.ApplyResources(this.textBoxLetztesBackupDatum, "textBoxLetztesBackupDatum");
            this.textBoxLetztesBackupDatum.Name = "textBoxLetztesBackupDatum";
            this.textBoxLetztesBackupDatum.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // checkBoxBackupErinnerung
            // 
            resources.ApplyResources(this.checkBoxBackupErinnerung, "checkBoxBackupErinnerung");
            this.checkBoxBackupErinnerung.Name = "checkBoxBackupErinnerung";
            this.checkBoxBackupErinnerung.UseVisualStyleBackColor = true;
            // 
            // tabPageAutoupdate
            // 
            this.tabPageAutoupdate.Controls.Add(this.labelInstallierteVersionDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.labelStatusDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.buttonAutoupdateForcieren);
            this.tabPageAutoupdate.Controls.Add(this.buttonParameterSpeichern);
            this.tabPageAutoupdate.Controls.Add(this.buttonParameterAuslesen);
            this.tabPageAutoupdate.Controls.Add(this.checkBoxAutoInstallDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.checkBoxAutoupdateDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.checkBoxAutoInstallProgramm);
            this.tabPageAutoupdate.Controls.Add(this.checkBoxAutoupdateProgramm);
            this.tabPageAutoupdate.Controls.Add(this.checkBoxInstallAktivDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.checkBoxInstallAktivProgramm);
            this.tabPageAutoupdate.Controls.Add(this.labelInstallierteVersionProgramm);
            this.tabPageAutoupdate.Controls.Add(this.label26);
            this.tabPageAutoupdate.Controls.Add(this.labelStatusProgramm);
            this.tabPageAutoupdate.Controls.Add(this.label24);
            this.tabPageAutoupdate.Controls.Add(this.textBoxLetzterUpdateDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.textBoxLetzterUpdateProgramm);
            this.tabPageAutoupdate.Controls.Add(this.label23);
            this.tabPageAutoupdate.Controls.Add(this.textBoxInstallationAktivSeitDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.textBoxInstallationAktivSeitProgramm);
            this.tabPageAutoupdate.Controls.Add(this.label22);
            this.tabPageAutoupdate.Controls.Add(this.textBoxLetzterAutoupdateDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.textBoxLetzterAutoupdateProgramm);
            this.tabPageAutoupdate.Controls.Add(this.label21);
            this.tabPageAutoupdate.Controls.Add(this.textBoxDownloadVersionDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.textBoxDownloadVersionProgramm);
            this.tabPageAutoupdate.Controls.Add(this.label20);
            this.tabPageAutoupdate.Controls.Add(this.textBoxPeriodizitaetDatenbank);
            this.tabPageAutoupdate.Controls.Add(this.textBoxPeriodizitaetProgram);
            this.tabPageAutoupdate.Controls.Add(this.label19);
            this.tabPageAutoupdate.Controls.Add(this.label18);
            this.tabPageAutoupdate.Controls.Add(this.label17);
            this.tabPageAutoupdate.Controls.Add(this.label16);
            this.tabPageAutoupdate.Controls.Add(this.label15);
            this.tabPageAutoupdate.Controls.Add(this.label14);
            resources.ApplyResources(this.tabPageAutoupdate, "tabPageAutoupdate");
            this.tabPageAutoupdate.Name = "tabPageAutoupdate";
            this.tabPageAutoupdate.UseVisualStyleBackColor = true;
            // 
            // labelInstallierteVersionDatenbank
            // 
            resources.ApplyResources(this.labelInstallierteVersionDatenbank, "labelInstallierteVersionDatenbank");
            this.labelInstallierteVersionDatenbank.Name = "labelInstallierteVersionDatenbank";
            // 
            // labelStatusDatenbank
            // 
            resources.ApplyResources(this.labelStatusDatenbank, "labelStatusDatenbank");
            this.labelStatusDatenbank.Name = "labelStatusDatenbank";
            // 
            // buttonAutoupdateForcieren
            // 
            resources.ApplyResources(this.buttonAutoupdateForcieren, "buttonAutoupdateForcieren");
            this.buttonAutoupdateForcieren.Name = "buttonAutoupdateForcieren";
            this.buttonAutoupdateForcieren.UseVisualStyleBackColor = true;
            this.buttonAutoupdateForcieren.Click += new System.EventHandler(this.buttonAutoupdateForcieren_Click);
            // 
            // buttonParameterSpeichern
            // 
            resources.ApplyResources(this.buttonParameterSpeichern, "buttonParameterSpeichern");
            this.buttonParameterSpeichern.Name = "buttonParameterSpeichern";
            this.buttonParameterSpeichern.UseVisualStyleBackColor = true;
            this.buttonParameterSpeichern.Click += new System.EventHandler(this.buttonParameterSpeichern_Click);
            // 
            // buttonParameterAuslesen
            // 
            resources.ApplyResources(this.buttonParameterAuslesen, "buttonParameterAuslesen");
            this.buttonParameterAuslesen.Name = "buttonParameterAuslesen";
            this.buttonParameterAuslesen.UseVisualStyleBackColor = true;
            this.buttonParameterAuslesen.Click += new System.EventHandler(this.buttonParameterAuslesen_Click);
            // 
            // checkBoxAutoInstallDatenbank
            // 
            resources.ApplyResources(this.checkBoxAutoInstallDatenbank, "checkBoxAutoInstallDatenbank");
            this.checkBoxAutoInstallDatenbank.Name = "checkBoxAutoInstallDatenbank";
            this.checkBoxAutoInstallDatenbank.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoupdateDatenbank
            // 
            resources.ApplyResources(this.checkBoxAutoupdateDatenbank, "checkBoxAutoupdateDatenbank");
            this.checkBoxAutoupdateDatenbank.Name = "checkBoxAutoupdateDatenbank";
            this.checkBoxAutoupdateDatenbank.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoInstallProgramm
            // 
            resources.ApplyResources(this.checkBoxAutoInstallProgramm, "checkBoxAutoInstallProgramm");
            this.checkBoxAutoInstallProgramm.Name = "checkBoxAutoInstallProgramm";
            this.checkBoxAutoInstallProgramm.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoupdateProgramm
            // 
            resources.ApplyResources(this.checkBoxAutoupdateProgramm, "checkBoxAutoupdateProgramm");
            this.checkBoxAutoupdateProgramm.Name = "checkBoxAutoupdateProgramm";
            this.checkBoxAutoupdateProgramm.UseVisualStyleBackColor = true;
            // 
            // checkBoxInstallAktivDatenbank
            // 
            resources.ApplyResources(this.checkBoxInstallAktivDatenbank, "checkBoxInstallAktivDatenbank");
            this.checkBoxInstallAktivDatenbank.Name = "checkBoxInstallAktivDatenbank";
            this.checkBoxInstallAktivDatenbank.UseVisualStyleBackColor = true;
            // 
            // checkBoxInstallAktivProgramm
            // 
            resources.ApplyResources(this.checkBoxInstallAktivProgramm, "checkBoxInstallAktivProgramm");
            this.checkBoxInstallAktivProgramm.Name = "checkBoxInstallAktivProgramm";
            this.checkBoxInstallAktivProgramm.UseVisualStyleBackColor = true;
            // 
            // labelInstallierteVersionProgramm
            // 
            resources.ApplyResources(this.labelInstallierteVersionProgramm, "labelInstallierteVersionProgramm");
            this.labelInstallierteVersionProgramm.Name = "labelInstallierteVersionProgramm";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // labelStatusProgramm
            // 
            resources.ApplyResources(this.labelStatusProgramm, "labelStatusProgramm");
            this.labelStatusProgramm.Name = "labelStatusProgramm";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // textBoxLetzterUpdateDatenbank
            // 
            resources.ApplyResources(this.textBoxLetzterUpdateDatenbank, "textBoxLetzterUpdateDatenbank");
            this.textBoxLetzterUpdateDatenbank.Name = "textBoxLetzterUpdateDatenbank";
            // 
            // textBoxLetzterUpdateProgramm
            // 
            resources.ApplyResources(this.textBoxLetzterUpdateProgramm, "textBoxLetzterUpdateProgramm");
            this.textBoxLetzterUpdateProgramm.Name = "textBoxLetzterUpdateProgramm";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // textBoxInstallationAktivSeitDatenbank
            // 
            resources.ApplyResources(this.textBoxInstallationAktivSeitDatenbank, "textBoxInstallationAktivSeitDatenbank");
            this.textBoxInstallationAktivSeitDatenbank.Name = "textBoxInstallationAktivSeitDatenbank";
            // 
            // textBoxInstallationAktivSeitProgramm
            // 
            resources.ApplyResources(this.textBoxInstallationAktivSeitProgramm, "textBoxInstallationAktivSeitProgramm");
            this.textBoxInstallationAktivSeitProgramm.Name = "textBoxInstallationAktivSeitProgramm";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // textBoxLetzterAutoupdateDatenbank
            // 
            resources.ApplyResources(this.textBoxLetzterAutoupdateDatenbank, "textBoxLetzterAutoupdateDatenbank");
            this.textBoxLetzterAutoupdateDatenbank.Name = "textBoxLetzterAutoupdateDatenbank";
            // 
            // textBoxLetzterAutoupdateProgramm
            // 
            resources.ApplyResources(this.textBoxLetzterAutoupdateProgramm, "textBoxLetzterAutoupdateProgramm");
            this.textBoxLetzterAutoupdateProgramm.Name = "textBoxLetzterAutoupdateProgramm";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // textBoxDownloadVersionDatenbank
            // 
            resources.ApplyResources(this.textBoxDownloadVersionDatenbank, "textBoxDownloadVersionDatenbank");
            this.textBoxDownloadVersionDatenbank.Name = "textBoxDownloadVersionDatenbank";
            // 
            // textBoxDownloadVersionProgramm
            // 
            resources.ApplyResources(this.textBoxDownloadVersionProgramm, "textBoxDownloadVersionProgramm");
            this.textBoxDownloadVersionProgramm.Name = "textBoxDownloadVersionProgramm";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textBoxPeriodizitaetDatenbank
            // 
            resources.ApplyResources(this.textBoxPeriodizitaetDatenbank, "textBoxPeriodizitaetDatenbank");
            this.textBoxPeriodizitaetDatenbank.Name = "textBoxPeriodizitaetDatenbank";
            // 
            // textBoxPeriodizitaetProgram
            // 
            resources.ApplyResources(this.textBoxPeriodizitaetProgram, "textBoxPeriodizitaetProgram");
            this.textBoxPeriodizitaetProgram.Name = "textBoxPeriodizitaetProgram";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tabPageUPI
            // 
            this.tabPageUPI.Controls.Add(this.lblUpiStatus);
            this.tabPageUPI.Controls.Add(this.btnVerify);
            this.tabPageUPI.Controls.Add(this.textBoxUPIPasswort);
            this.tabPageUPI.Controls.Add(this.textBoxUPIUser);
            this.tabPageUPI.Controls.Add(this.label2);
            this.tabPageUPI.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPageUPI, "tabPageUPI");
            this.tabPageUPI.Name = "tabPageUPI";
            this.tabPageUPI.UseVisualStyleBackColor = true;
            // 
            // lblUpiStatus
            // 
            resources.ApplyResources(this.lblUpiStatus, "lblUpiStatus");
            this.lblUpiStatus.Name = "lblUpiStatus";
            // 
            // btnVerify
            // 
            resources.ApplyResources(this.btnVerify, "btnVerify");
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // textBoxUPIPasswort
            // 
            resources.ApplyResources(this.textBoxUPIPasswort, "textBoxUPIPasswort");
            this.textBoxUPIPasswort.Name = "textBoxUPIPasswort";
            // 
            // textBoxUPIUser
            // 
            resources.ApplyResources(this.textBoxUPIUser, "textBoxUPIUser");
            this.textBoxUPIUser.Name = "textBoxUPIUser";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxBoardAnzeigen);
            this.tabPage1.Controls.Add(this.checkBoxSpeichernNachfrage);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBoxBoardAnzeigen
            // 
            resources.ApplyResources(this.checkBoxBoardAnzeigen, "checkBoxBoardAnzeigen");
            this.checkBoxBoardAnzeigen.Name = "checkBoxBoardAnzeigen";
            this.checkBoxBoardAnzeigen.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpeichernNachfrage
            // 
            resources.ApplyResources(this.checkBoxSpeichernNachfrage, "checkBoxSpeichernNachfrage");
            this.checkBoxSpeichernNachfrage.Name = "checkBoxSpeichernNachfrage";
            this.checkBoxSpeichernNachfrage.UseVisualStyleBackColor = true;
            // 
            // tabPageSedex
            // 
            this.tabPageSedex.Controls.Add(this.groupBox1);
            this.tabPageSedex.Controls.Add(this.groupBoxClient);
            this.tabPageSedex.Controls.Add(this.groupBoxWebserviceProxy);
            this.tabPageSedex.Controls.Add(this.groupBoxAdapter);
            this.tabPageSedex.Controls.Add(this.label25);
            this.tabPageSedex.Controls.Add(this.groupBoxSettings);
            resources.ApplyResources(this.tabPageSedex, "tabPageSedex");
            this.tabPageSedex.Name = "tabPageSedex";
            this.tabPageSedex.UseVisualStyleBackColor = true;
            // 
            // groupBoxClient
            // 
            this.groupBoxClient.Controls.Add(this.labelSedexStartStopStatus);
            this.groupBoxClient.Controls.Add(this.buttonClientStop);
            this.groupBoxClient.Controls.Add(this.buttonClientStart);
            this.groupBoxClient.Controls.Add(this.label33);
            resources.ApplyResources(this.groupBoxClient, "groupBoxClient");
            this.groupBoxClient.Name = "groupBoxClient";
            this.groupBoxClient.TabStop = false;
            // 
            // labelSedexStartStopStatus
            // 
            resources.ApplyResources(this.labelSedexStartStopStatus, "labelSedexStartStopStatus");
            this.labelSedexStartStopStatus.Name = "labelSedexStartStopStatus";
            // 
            // buttonClientStop
            // 
            resources.ApplyResources(this.buttonClientStop, "buttonClientStop");
            this.buttonClientStop.Name = "buttonClientStop";
            this.buttonClientStop.UseVisualStyleBackColor = true;
            this.buttonClientStop.Click += new System.EventHandler(this.buttonClientStop_Click);
            // 
            // buttonClientStart
            // 
            resources.ApplyResources(this.buttonClientStart, "buttonClientStart");
            this.buttonClientStart.Name = "buttonClientStart";
            this.buttonClientStart.UseVisualStyleBackColor = true;
            this.buttonClientStart.Click += new System.EventHandler(this.buttonClientStart_Click);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // groupBoxWebserviceProxy
            // 
            this.groupBoxWebserviceProxy.Controls.Add(this.textBoxSedexSyncTimeoutTest);
            this.groupBoxWebserviceProxy.Controls.Add(this.label36);
            this.groupBoxWebserviceProxy.Controls.Add(this.buttonWebserviceProxyCheck);
            this.groupBoxWebserviceProxy.Controls.Add(this.labelWebserviceProxyStatus);
            this.groupBoxWebserviceProxy.Controls.Add(this.label30);
            this.groupBoxWebserviceProxy.Controls.Add(this.label31);
            resources.ApplyResources(this.groupBoxWebserviceProxy, "groupBoxWebserviceProxy");
            this.groupBoxWebserviceProxy.Name = "groupBoxWebserviceProxy";
            this.groupBoxWebserviceProxy.TabStop = false;
            // 
            // textBoxSedexSyncTimeoutTest
            // 
            resources.ApplyResources(this.textBoxSedexSyncTimeoutTest, "textBoxSedexSyncTimeoutTest");
            this.textBoxSedexSyncTimeoutTest.Name = "textBoxSedexSyncTimeoutTest";
            this.textBoxSedexSyncTimeoutTest.Tag = "18";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            this.label36.Tag = "";
            // 
            // buttonWebserviceProxyCheck
            // 
            resources.ApplyResources(this.buttonWebserviceProxyCheck, "buttonWebserviceProxyCheck");
            this.buttonWebserviceProxyCheck.Name = "buttonWebserviceProxyCheck";
            this.buttonWebserviceProxyCheck.UseVisualStyleBackColor = true;
            this.buttonWebserviceProxyCheck.Click += new System.EventHandler(this.buttonWebserviceProxyCheck_Click);
            // 
            // labelWebserviceProxyStatus
            // 
            resources.ApplyResources(this.labelWebserviceProxyStatus, "labelWebserviceProxyStatus");
            this.labelWebserviceProxyStatus.ForeColor = System.Drawing.Color.Red;
            this.labelWebserviceProxyStatus.Name = "labelWebserviceProxyStatus";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // groupBoxAdapter
            // 
            this.groupBoxAdapter.Controls.Add(this.textBoxSedexAsyncTimeoutTest);
            this.groupBoxAdapter.Controls.Add(this.labelAsyncTestTimeout);
            this.groupBoxAdapter.Controls.Add(this.buttonAdapterCheck);
            this.groupBoxAdapter.Controls.Add(this.labelAdapterStatus);
            this.groupBoxAdapter.Controls.Add(this.label28);
            this.groupBoxAdapter.Controls.Add(this.label27);
            resources.ApplyResources(this.groupBoxAdapter, "groupBoxAdapter");
            this.groupBoxAdapter.Name = "groupBoxAdapter";
            this.groupBoxAdapter.TabStop = false;
            // 
            // textBoxSedexAsyncTimeoutTest
            // 
            resources.ApplyResources(this.textBoxSedexAsyncTimeoutTest, "textBoxSedexAsyncTimeoutTest");
            this.textBoxSedexAsyncTimeoutTest.Name = "textBoxSedexAsyncTimeoutTest";
            this.textBoxSedexAsyncTimeoutTest.Tag = "18";
            this.textBoxSedexAsyncTimeoutTest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // labelAsyncTestTimeout
            // 
            resources.ApplyResources(this.labelAsyncTestTimeout, "labelAsyncTestTimeout");
            this.labelAsyncTestTimeout.Name = "labelAsyncTestTimeout";
            this.labelAsyncTestTimeout.Tag = "";
            // 
            // buttonAdapterCheck
            // 
            resources.ApplyResources(this.buttonAdapterCheck, "buttonAdapterCheck");
            this.buttonAdapterCheck.Name = "buttonAdapterCheck";
            this.buttonAdapterCheck.UseVisualStyleBackColor = true;
            this.buttonAdapterCheck.Click += new System.EventHandler(this.buttonAdapterCheck_Click);
            // 
            // labelAdapterStatus
            // 
            resources.ApplyResources(this.labelAdapterStatus, "labelAdapterStatus");
            this.labelAdapterStatus.ForeColor = System.Drawing.Color.Red;
            this.labelAdapterStatus.Name = "labelAdapterStatus";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.panel2);
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelAsync);
            this.panel2.Controls.Add(this.panelCommon);
            this.panel2.Controls.Add(this.panelSync);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panelAsync
            // 
            this.panelAsync.Controls.Add(this.checkBoxSedexAsyncBackupExecute);
            this.panelAsync.Controls.Add(this.labelBackupExecute);
            this.panelAsync.Controls.Add(this.buttonPathSedexReceipt);
            this.panelAsync.Controls.Add(this.buttonPathSedexInbox);
            this.panelAsync.Controls.Add(this.buttonPathSedexOutbox);
            this.panelAsync.Controls.Add(this.buttonPathSedexHome);
            this.panelAsync.Controls.Add(this.checkBoxSedexAsyncActive);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncResponseTimeout);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncHome);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncMessageType);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncRecipientId);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncReceipt);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncInbox);
            this.panelAsync.Controls.Add(this.textBoxSedexAsyncOutbox);
            this.panelAsync.Controls.Add(this.label6);
            this.panelAsync.Controls.Add(this.labelAsyncActive);
            this.panelAsync.Controls.Add(this.labelAsyncRecipientId);
            this.panelAsync.Controls.Add(this.labelAsyncResponseTimeout);
            this.panelAsync.Controls.Add(this.labelAsyncMessageType);
            this.panelAsync.Controls.Add(this.labelAsyncHome);
            this.panelAsync.Controls.Add(this.labelAsyncReceipt);
            this.panelAsync.Controls.Add(this.labelAsyncOutbox);
            this.panelAsync.Controls.Add(this.labelAsyncInbox);
            resources.ApplyResources(this.panelAsync, "panelAsync");
            this.panelAsync.Name = "panelAsync";
            // 
            // checkBoxSedexAsyncBackupExecute
            // 
            resources.ApplyResources(this.checkBoxSedexAsyncBackupExecute, "checkBoxSedexAsyncBackupExecute");
            this.checkBoxSedexAsyncBackupExecute.Name = "checkBoxSedexAsyncBackupExecute";
            this.checkBoxSedexAsyncBackupExecute.Tag = "10";
            this.checkBoxSedexAsyncBackupExecute.UseVisualStyleBackColor = true;
            // 
            // labelBackupExecute
            // 
            resources.ApplyResources(this.labelBackupExecute, "labelBackupExecute");
            this.labelBackupExecute.Name = "labelBackupExecute";
            this.labelBackupExecute.Tag = "19";
            // 
            // buttonPathSedexReceipt
            // 
            resources.ApplyResources(this.buttonPathSedexReceipt, "buttonPathSedexReceipt");
            this.buttonPathSedexReceipt.Name = "buttonPathSedexReceipt";
            this.buttonPathSedexReceipt.UseVisualStyleBackColor = true;
            this.buttonPathSedexReceipt.Click += new System.EventHandler(this.buttonPathSedexReceipt_Click);
            // 
            // buttonPathSedexInbox
            // 
            resources.ApplyResources(this.buttonPathSedexInbox, "buttonPathSedexInbox");
            this.buttonPathSedexInbox.Name = "buttonPathSedexInbox";
            this.buttonPathSedexInbox.UseVisualStyleBackColor = true;
            this.buttonPathSedexInbox.Click += new System.EventHandler(this.buttonPathSedexInbox_Click);
            // 
            // buttonPathSedexOutbox
            // 
            resources.ApplyResources(this.buttonPathSedexOutbox, "buttonPathSedexOutbox");
            this.buttonPathSedexOutbox.Name = "buttonPathSedexOutbox";
            this.buttonPathSedexOutbox.UseVisualStyleBackColor = true;
            this.buttonPathSedexOutbox.Click += new System.EventHandler(this.buttonPathSedexOutbox_Click);
            // 
            // buttonPathSedexHome
            // 
            resources.ApplyResources(this.buttonPathSedexHome, "buttonPathSedexHome");
            this.buttonPathSedexHome.Name = "buttonPathSedexHome";
            this.buttonPathSedexHome.UseVisualStyleBackColor = true;
            this.buttonPathSedexHome.Click += new System.EventHandler(this.buttonPathSedexHome_Click);
            // 
            // checkBoxSedexAsyncActive
            // 
            resources.ApplyResources(this.checkBoxSedexAsyncActive, "checkBoxSedexAsyncActive");
            this.checkBoxSedexAsyncActive.Name = "checkBoxSedexAsyncActive";
            this.checkBoxSedexAsyncActive.Tag = "10";
            this.checkBoxSedexAsyncActive.UseVisualStyleBackColor = true;
            this.checkBoxSedexAsyncActive.CheckedChanged += new System.EventHandler(this.checkBoxSedexAsyncActive_CheckedChanged);
            // 
            // textBoxSedexAsyncResponseTimeout
            // 
            resources.ApplyResources(this.textBoxSedexAsyncResponseTimeout, "textBoxSedexAsyncResponseTimeout");
            this.textBoxSedexAsyncResponseTimeout.Name = "textBoxSedexAsyncResponseTimeout";
            this.textBoxSedexAsyncResponseTimeout.Tag = "18";
            this.textBoxSedexAsyncResponseTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexAsyncHome
            // 
            resources.ApplyResources(this.textBoxSedexAsyncHome, "textBoxSedexAsyncHome");
            this.textBoxSedexAsyncHome.Name = "textBoxSedexAsyncHome";
            this.textBoxSedexAsyncHome.Tag = "13";
            // 
            // textBoxSedexAsyncMessageType
            // 
            resources.ApplyResources(this.textBoxSedexAsyncMessageType, "textBoxSedexAsyncMessageType");
            this.textBoxSedexAsyncMessageType.Name = "textBoxSedexAsyncMessageType";
            this.textBoxSedexAsyncMessageType.Tag = "12";
            this.textBoxSedexAsyncMessageType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexAsyncRecipientId
            // 
            resources.ApplyResources(this.textBoxSedexAsyncRecipientId, "textBoxSedexAsyncRecipientId");
            this.textBoxSedexAsyncRecipientId.Name = "textBoxSedexAsyncRecipientId";
            this.textBoxSedexAsyncRecipientId.Tag = "11";
            // 
            // textBoxSedexAsyncReceipt
            // 
            resources.ApplyResources(this.textBoxSedexAsyncReceipt, "textBoxSedexAsyncReceipt");
            this.textBoxSedexAsyncReceipt.Name = "textBoxSedexAsyncReceipt";
            this.textBoxSedexAsyncReceipt.Tag = "16";
            // 
            // textBoxSedexAsyncInbox
            // 
            resources.ApplyResources(this.textBoxSedexAsyncInbox, "textBoxSedexAsyncInbox");
            this.textBoxSedexAsyncInbox.Name = "textBoxSedexAsyncInbox";
            this.textBoxSedexAsyncInbox.Tag = "15";
            // 
            // textBoxSedexAsyncOutbox
            // 
            resources.ApplyResources(this.textBoxSedexAsyncOutbox, "textBoxSedexAsyncOutbox");
            this.textBoxSedexAsyncOutbox.Name = "textBoxSedexAsyncOutbox";
            this.textBoxSedexAsyncOutbox.Tag = "14";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelAsyncActive
            // 
            resources.ApplyResources(this.labelAsyncActive, "labelAsyncActive");
            this.labelAsyncActive.Name = "labelAsyncActive";
            this.labelAsyncActive.Tag = "10";
            // 
            // labelAsyncRecipientId
            // 
            resources.ApplyResources(this.labelAsyncRecipientId, "labelAsyncRecipientId");
            this.labelAsyncRecipientId.Name = "labelAsyncRecipientId";
            this.labelAsyncRecipientId.Tag = "11";
            // 
            // labelAsyncResponseTimeout
            // 
            resources.ApplyResources(this.labelAsyncResponseTimeout, "labelAsyncResponseTimeout");
            this.labelAsyncResponseTimeout.Name = "labelAsyncResponseTimeout";
            this.labelAsyncResponseTimeout.Tag = "18";
            // 
            // labelAsyncMessageType
            // 
            resources.ApplyResources(this.labelAsyncMessageType, "labelAsyncMessageType");
            this.labelAsyncMessageType.Name = "labelAsyncMessageType";
            this.labelAsyncMessageType.Tag = "12";
            // 
            // labelAsyncHome
            // 
            resources.ApplyResources(this.labelAsyncHome, "labelAsyncHome");
            this.labelAsyncHome.Name = "labelAsyncHome";
            this.labelAsyncHome.Tag = "13";
            // 
            // labelAsyncReceipt
            // 
            resources.ApplyResources(this.labelAsyncReceipt, "labelAsyncReceipt");
            this.labelAsyncReceipt.Name = "labelAsyncReceipt";
            this.labelAsyncReceipt.Tag = "16";
            // 
            // labelAsyncOutbox
            // 
            resources.ApplyResources(this.labelAsyncOutbox, "labelAsyncOutbox");
            this.labelAsyncOutbox.Name = "labelAsyncOutbox";
            this.labelAsyncOutbox.Tag = "14";
            // 
            // labelAsyncInbox
            // 
            resources.ApplyResources(this.labelAsyncInbox, "labelAsyncInbox");
            this.labelAsyncInbox.Name = "labelAsyncInbox";
            this.labelAsyncInbox.Tag = "15";
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.textBoxSedexCommonMonitoringUrl);
            this.panelCommon.Controls.Add(this.textBoxSedexCommonRetryDelay);
            this.panelCommon.Controls.Add(this.textBoxSedexCommonRetryLimit);
            this.panelCommon.Controls.Add(this.textBoxSedexCommonMessageIdPrefix);
            this.panelCommon.Controls.Add(this.textBoxSedexCommonSenderId);
            this.panelCommon.Controls.Add(this.label3);
            this.panelCommon.Controls.Add(this.labelCommonSenderId);
            this.panelCommon.Controls.Add(this.labelCommonMessageIdPrefix);
            this.panelCommon.Controls.Add(this.labelCommonRetryLimit);
            this.panelCommon.Controls.Add(this.labelCommonMonitoringUrl);
            this.panelCommon.Controls.Add(this.labelCommonRetryDelay);
            resources.ApplyResources(this.panelCommon, "panelCommon");
            this.panelCommon.Name = "panelCommon";
            // 
            // textBoxSedexCommonMonitoringUrl
            // 
            resources.ApplyResources(this.textBoxSedexCommonMonitoringUrl, "textBoxSedexCommonMonitoringUrl");
            this.textBoxSedexCommonMonitoringUrl.Name = "textBoxSedexCommonMonitoringUrl";
            this.textBoxSedexCommonMonitoringUrl.Tag = "5";
            this.textBoxSedexCommonMonitoringUrl.Leave += new System.EventHandler(this.textBoxSedexCommonMonitoringUrl_Leave);
            // 
            // textBoxSedexCommonRetryDelay
            // 
            resources.ApplyResources(this.textBoxSedexCommonRetryDelay, "textBoxSedexCommonRetryDelay");
            this.textBoxSedexCommonRetryDelay.Name = "textBoxSedexCommonRetryDelay";
            this.textBoxSedexCommonRetryDelay.Tag = "4";
            this.textBoxSedexCommonRetryDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexCommonRetryLimit
            // 
            resources.ApplyResources(this.textBoxSedexCommonRetryLimit, "textBoxSedexCommonRetryLimit");
            this.textBoxSedexCommonRetryLimit.Name = "textBoxSedexCommonRetryLimit";
            this.textBoxSedexCommonRetryLimit.Tag = "3";
            this.textBoxSedexCommonRetryLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexCommonMessageIdPrefix
            // 
            resources.ApplyResources(this.textBoxSedexCommonMessageIdPrefix, "textBoxSedexCommonMessageIdPrefix");
            this.textBoxSedexCommonMessageIdPrefix.Name = "textBoxSedexCommonMessageIdPrefix";
            this.textBoxSedexCommonMessageIdPrefix.Tag = "2";
            this.textBoxSedexCommonMessageIdPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexCommonSenderId
            // 
            resources.ApplyResources(this.textBoxSedexCommonSenderId, "textBoxSedexCommonSenderId");
            this.textBoxSedexCommonSenderId.Name = "textBoxSedexCommonSenderId";
            this.textBoxSedexCommonSenderId.Tag = "1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelCommonSenderId
            // 
            resources.ApplyResources(this.labelCommonSenderId, "labelCommonSenderId");
            this.labelCommonSenderId.Name = "labelCommonSenderId";
            this.labelCommonSenderId.Tag = "1";
            // 
            // labelCommonMessageIdPrefix
            // 
            resources.ApplyResources(this.labelCommonMessageIdPrefix, "labelCommonMessageIdPrefix");
            this.labelCommonMessageIdPrefix.Name = "labelCommonMessageIdPrefix";
            this.labelCommonMessageIdPrefix.Tag = "2";
            // 
            // labelCommonRetryLimit
            // 
            resources.ApplyResources(this.labelCommonRetryLimit, "labelCommonRetryLimit");
            this.labelCommonRetryLimit.Name = "labelCommonRetryLimit";
            this.labelCommonRetryLimit.Tag = "3";
            // 
            // labelCommonMonitoringUrl
            // 
            resources.ApplyResources(this.labelCommonMonitoringUrl, "labelCommonMonitoringUrl");
            this.labelCommonMonitoringUrl.Name = "labelCommonMonitoringUrl";
            this.labelCommonMonitoringUrl.Tag = "5";
            // 
            // labelCommonRetryDelay
            // 
            resources.ApplyResources(this.labelCommonRetryDelay, "labelCommonRetryDelay");
            this.labelCommonRetryDelay.Name = "labelCommonRetryDelay";
            this.labelCommonRetryDelay.Tag = "4";
            // 
            // panelSync
            // 
            this.panelSync.Controls.Add(this.checkBoxSedexSyncActive);
            this.panelSync.Controls.Add(this.textBoxSedexSyncResponseTimeout);
            this.panelSync.Controls.Add(this.textBoxSedexSyncMessageType);
            this.panelSync.Controls.Add(this.textBoxSedexSyncUrlBase);
            this.panelSync.Controls.Add(this.labelSyncResponseTimeout);
            this.panelSync.Controls.Add(this.label4);
            this.panelSync.Controls.Add(this.labelSyncActive);
            this.panelSync.Controls.Add(this.labelSyncUrlBase);
            this.panelSync.Controls.Add(this.labelSyncMessageType);
            resources.ApplyResources(this.panelSync, "panelSync");
            this.panelSync.Name = "panelSync";
            // 
            // checkBoxSedexSyncActive
            // 
            resources.ApplyResources(this.checkBoxSedexSyncActive, "checkBoxSedexSyncActive");
            this.checkBoxSedexSyncActive.Name = "checkBoxSedexSyncActive";
            this.checkBoxSedexSyncActive.Tag = "6";
            this.checkBoxSedexSyncActive.UseVisualStyleBackColor = true;
            this.checkBoxSedexSyncActive.CheckedChanged += new System.EventHandler(this.checkBoxSedexSyncActive_CheckedChanged);
            // 
            // textBoxSedexSyncResponseTimeout
            // 
            resources.ApplyResources(this.textBoxSedexSyncResponseTimeout, "textBoxSedexSyncResponseTimeout");
            this.textBoxSedexSyncResponseTimeout.Name = "textBoxSedexSyncResponseTimeout";
            this.textBoxSedexSyncResponseTimeout.Tag = "9";
            this.textBoxSedexSyncResponseTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexSyncMessageType
            // 
            resources.ApplyResources(this.textBoxSedexSyncMessageType, "textBoxSedexSyncMessageType");
            this.textBoxSedexSyncMessageType.Name = "textBoxSedexSyncMessageType";
            this.textBoxSedexSyncMessageType.Tag = "8";
            this.textBoxSedexSyncMessageType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumberOnly_TextChanged);
            // 
            // textBoxSedexSyncUrlBase
            // 
            resources.ApplyResources(this.textBoxSedexSyncUrlBase, "textBoxSedexSyncUrlBase");
            this.textBoxSedexSyncUrlBase.Name = "textBoxSedexSyncUrlBase";
            this.textBoxSedexSyncUrlBase.Tag = "7";
            // 
            // labelSyncResponseTimeout
            // 
            resources.ApplyResources(this.labelSyncResponseTimeout, "labelSyncResponseTimeout");
            this.labelSyncResponseTimeout.Name = "labelSyncResponseTimeout";
            this.labelSyncResponseTimeout.Tag = "9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labelSyncActive
            // 
            resources.ApplyResources(this.labelSyncActive, "labelSyncActive");
            this.labelSyncActive.Name = "labelSyncActive";
            this.labelSyncActive.Tag = "6";
            // 
            // labelSyncUrlBase
            // 
            resources.ApplyResources(this.labelSyncUrlBase, "labelSyncUrlBase");
            this.labelSyncUrlBase.Name = "labelSyncUrlBase";
            this.labelSyncUrlBase.Tag = "7";
            // 
            // labelSyncMessageType
            // 
            resources.ApplyResources(this.labelSyncMessageType, "labelSyncMessageType");
            this.labelSyncMessageType.Name = "labelSyncMessageType";
            this.labelSyncMessageType.Tag = "8";
            // 
            // tabPageProxy
            // 
            this.tabPageProxy.Controls.Add(this.textBoxProxyUrl);
            this.tabPageProxy.Controls.Add(this.textBoxProxyPort);
            this.tabPageProxy.Controls.Add(this.label35);
            this.tabPageProxy.Controls.Add(this.label34);
            this.tabPageProxy.Controls.Add(this.checkBoxProxySmartCard);
            this.tabPageProxy.Controls.Add(this.label32);
            this.tabPageProxy.Controls.Add(this.textBoxProxyPassword);
            this.tabPageProxy.Controls.Add(this.label29);
            this.tabPageProxy.Controls.Add(this.textBoxProxyUser);
            resources.ApplyResources(this.tabPageProxy, "tabPageProxy");
            this.tabPageProxy.Name = "tabPageProxy";
            this.tabPageProxy.UseVisualStyleBackColor = true;
            // 
            // textBoxProxyUrl
            // 
            resources.ApplyResources(this.textBoxProxyUrl, "textBoxProxyUrl");
            this.textBoxProxyUrl.Name = "textBoxProxyUrl";
            // 
            // textBoxProxyPort
            // 
            resources.ApplyResources(this.textBoxProxyPort, "textBoxProxyPort");
            this.textBoxProxyPort.Name = "textBoxProxyPort";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // checkBoxProxySmartCard
            // 
            resources.ApplyResources(this.checkBoxProxySmartCard, "checkBoxProxySmartCard");
            this.checkBoxProxySmartCard.Name = "checkBoxProxySmartCard";
            this.checkBoxProxySmartCard.UseVisualStyleBackColor = true;
            this.checkBoxProxySmartCard.CheckedChanged += new System.EventHandler(this.checkBoxProxySmartCard_CheckedChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // textBoxProxyPassword
            // 
            resources.ApplyResources(this.textBoxProxyPassword, "textBoxProxyPassword");
            this.textBoxProxyPassword.Name = "textBoxProxyPassword";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // textBoxProxyUser
            // 
            resources.ApplyResources(this.textBoxProxyUser, "textBoxProxyUser");
            this.textBoxProxyUser.Name = "textBoxProxyUser";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonAbbrechen, "buttonAbbrechen");
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // buttonUebernehmen
            // 
            resources.ApplyResources(this.buttonUebernehmen, "buttonUebernehmen");
            this.buttonUebernehmen.Name = "buttonUebernehmen";
            this.buttonUebernehmen.UseVisualStyleBackColor = true;
            this.buttonUebernehmen.Click += new System.EventHandler(this.buttonUebernehmen_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelStatusInternet);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelStatusInternet
            // 
            resources.ApplyResources(this.labelStatusInternet, "labelStatusInternet");
            this.labelStatusInternet.Name = "labelStatusInternet";
            // 
            // textBoxBackupErinnerungTage
            // 
            this.textBoxBackupErinnerungTage.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBackupErinnerungTage.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBackupErinnerungTage.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBackupErinnerungTage, "textBoxBackupErinnerungTage");
            this.textBoxBackupErinnerungTage.MaxValue = null;
            this.textBoxBackupErinnerungTage.MinLength = 0;
            this.textBoxBackupErinnerungTage.MinValue = null;
            this.textBoxBackupErinnerungTage.Name = "textBoxBackupErinnerungTage";
            this.textBoxBackupErinnerungTage.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBackupErinnerungTage.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // OptionDlg
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAbbrechen;
            this.Controls.Add(this.buttonUebernehmen);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionDlg";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Load += new System.EventHandler(this.OptionDlg_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageExport.ResumeLayout(false);
            this.tabPageExport.PerformLayout();
            this.tabPageBackup.ResumeLayout(false);
            this.tabPageBackup.PerformLayout();
            this.tabPageDrucken.ResumeLayout(false);
            this.tabPageDrucken.PerformLayout();
            this.tabPageKantonaleAuswahl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPageBackupErinnerung.ResumeLayout(false);
            this.tabPageBackupErinnerung.PerformLayout();
            this.tabPageAutoupdate.ResumeLayout(false);
            this.tabPageAutoupdate.PerformLayout();
            this.tabPageUPI.ResumeLayout(false);
            this.tabPageUPI.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPageSedex.ResumeLayout(false);
            this.tabPageSedex.PerformLayout();
            this.groupBoxClient.ResumeLayout(false);
            this.groupBoxClient.PerformLayout();
            this.groupBoxWebserviceProxy.ResumeLayout(false);
            this.groupBoxWebserviceProxy.PerformLayout();
            this.groupBoxAdapter.ResumeLayout(false);
            this.groupBoxAdapter.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelAsync.ResumeLayout(false);
            this.panelAsync.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.panelSync.ResumeLayout(false);
            this.panelSync.PerformLayout();
            this.tabPageProxy.ResumeLayout(false);
            this.tabPageProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageExport;
        private System.Windows.Forms.Button buttonWerteZuruecksetzenExport;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.CheckBox checkBoxEmail;
        private System.Windows.Forms.Button buttonDateiSpeichernDirExport;
        private System.Windows.Forms.Button buttonPublicKeyDirExport;
        private System.Windows.Forms.TextBox textBoxSpeichernUnterExport;
        private System.Windows.Forms.TextBox textBoxPublicKeyExport;
        private System.Windows.Forms.Label labelExportSpeichernUnter;
        private System.Windows.Forms.Label labelExportPublicKey;
        private System.Windows.Forms.TabPage tabPageBackup;
        private System.Windows.Forms.TabPage tabPageDrucken;
        private System.Windows.Forms.TabPage tabPageKantonaleAuswahl;
        private System.Windows.Forms.TabPage tabPageBackupErinnerung;
        private System.Windows.Forms.TabPage tabPageAutoupdate;
        private System.Windows.Forms.TextBox textBoxPublicKeyBackup;
        private System.Windows.Forms.Label labelBackupPublicKey;
        private System.Windows.Forms.Button buttonSpeichernDirBackup;
        private System.Windows.Forms.Button buttonPublicKeyDirBackup;
        private System.Windows.Forms.Button buttonDatenbankBereinigen;
        private System.Windows.Forms.Button buttonWerteZuruecksetzenBackup;
        private System.Windows.Forms.Label labelBackupDateiSpeichernUnter;
        private System.Windows.Forms.TextBox textBoxSpeichernUnterBackup;
        private System.Windows.Forms.Button buttonPrivateKeyBackup;
        private System.Windows.Forms.TextBox textBoxPrivateKeyBackup;
        private System.Windows.Forms.Label labelBackupPrivateKey;
        private System.Windows.Forms.Button buttonWerteZuruecksetzenDrucken;
        private System.Windows.Forms.Button buttonFormularPfad;
        private System.Windows.Forms.Label labelFormularPfad;
        private System.Windows.Forms.TextBox textBoxFormularPfad;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Button buttonUebernehmen;
        private System.Windows.Forms.ComboBox comboBoxKantonaleAuswahl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxSprache;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonBackupErinnerungWerteZuruecksetzen;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxLetztesBackupDatum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private EVSARA.DbControls.CDbNumericTextBox textBoxBackupErinnerungTage;
        private System.Windows.Forms.CheckBox checkBoxBackupErinnerung;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button buttonAutoupdateForcieren;
        private System.Windows.Forms.Button buttonParameterSpeichern;
        private System.Windows.Forms.Button buttonParameterAuslesen;
        private System.Windows.Forms.CheckBox checkBoxAutoInstallDatenbank;
        private System.Windows.Forms.CheckBox checkBoxAutoupdateDatenbank;
        private System.Windows.Forms.CheckBox checkBoxAutoInstallProgramm;
        private System.Windows.Forms.CheckBox checkBoxAutoupdateProgramm;
        private System.Windows.Forms.CheckBox checkBoxInstallAktivDatenbank;
        private System.Windows.Forms.CheckBox checkBoxInstallAktivProgramm;
        private System.Windows.Forms.Label labelInstallierteVersionProgramm;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labelStatusProgramm;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxLetzterUpdateDatenbank;
        private System.Windows.Forms.TextBox textBoxLetzterUpdateProgramm;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxInstallationAktivSeitDatenbank;
        private System.Windows.Forms.TextBox textBoxInstallationAktivSeitProgramm;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxLetzterAutoupdateDatenbank;
        private System.Windows.Forms.TextBox textBoxLetzterAutoupdateProgramm;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxDownloadVersionDatenbank;
        private System.Windows.Forms.TextBox textBoxDownloadVersionProgramm;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxPeriodizitaetDatenbank;
        private System.Windows.Forms.TextBox textBoxPeriodizitaetProgram;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelStatusDatenbank;
        private System.Windows.Forms.Label labelInstallierteVersionDatenbank;
        private System.Windows.Forms.TabPage tabPageUPI;
        private System.Windows.Forms.TextBox textBoxUPIPasswort;
        private System.Windows.Forms.TextBox textBoxUPIUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUpiStatus;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox checkBoxSpeichernNachfrage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPageSedex;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelSyncResponseTimeout;
        private System.Windows.Forms.Label labelSyncMessageType;
        private System.Windows.Forms.Label labelSyncUrlBase;
        private System.Windows.Forms.Label labelSyncActive;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelCommonMonitoringUrl;
        private System.Windows.Forms.Label labelCommonRetryDelay;
        private System.Windows.Forms.Label labelCommonRetryLimit;
        private System.Windows.Forms.Label labelCommonMessageIdPrefix;
        private System.Windows.Forms.Label labelCommonSenderId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAsyncHome;
        private System.Windows.Forms.Label labelAsyncMessageType;
        private System.Windows.Forms.Label labelAsyncRecipientId;
        private System.Windows.Forms.Label labelAsyncActive;
        private System.Windows.Forms.Label labelAsyncReceipt;
        private System.Windows.Forms.Label labelAsyncInbox;
        private System.Windows.Forms.Label labelAsyncOutbox;
        private System.Windows.Forms.Label labelAsyncResponseTimeout;
        private System.Windows.Forms.Panel panelCommon;
        private System.Windows.Forms.TextBox textBoxSedexCommonMonitoringUrl;
        private System.Windows.Forms.TextBox textBoxSedexCommonRetryDelay;
        private System.Windows.Forms.TextBox textBoxSedexCommonRetryLimit;
        private System.Windows.Forms.TextBox textBoxSedexCommonMessageIdPrefix;
        private System.Windows.Forms.TextBox textBoxSedexCommonSenderId;
        private System.Windows.Forms.Panel panelAsync;
        private System.Windows.Forms.Panel panelSync;
        private System.Windows.Forms.TextBox textBoxSedexSyncResponseTimeout;
        private System.Windows.Forms.TextBox textBoxSedexSyncMessageType;
        private System.Windows.Forms.TextBox textBoxSedexSyncUrlBase;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBoxSedexAsyncResponseTimeout;
        private System.Windows.Forms.TextBox textBoxSedexAsyncHome;
        private System.Windows.Forms.TextBox textBoxSedexAsyncMessageType;
        private System.Windows.Forms.TextBox textBoxSedexAsyncRecipientId;
        private System.Windows.Forms.TextBox textBoxSedexAsyncReceipt;
        private System.Windows.Forms.TextBox textBoxSedexAsyncInbox;
        private System.Windows.Forms.TextBox textBoxSedexAsyncOutbox;
        private System.Windows.Forms.Button buttonPathSedexReceipt;
        private System.Windows.Forms.Button buttonPathSedexInbox;
        private System.Windows.Forms.Button buttonPathSedexOutbox;
        private System.Windows.Forms.Button buttonPathSedexHome;
        private System.Windows.Forms.CheckBox checkBoxSedexAsyncActive;
        private System.Windows.Forms.CheckBox checkBoxSedexSyncActive;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBoxAdapter;
        private System.Windows.Forms.Label labelAdapterStatus;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox groupBoxClient;
        private System.Windows.Forms.Button buttonClientStop;
        private System.Windows.Forms.Button buttonClientStart;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBoxWebserviceProxy;
        private System.Windows.Forms.Button buttonWebserviceProxyCheck;
        private System.Windows.Forms.Label labelWebserviceProxyStatus;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button buttonAdapterCheck;
        private System.Windows.Forms.TabPage tabPageProxy;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox checkBoxProxySmartCard;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxProxyPassword;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxProxyUser;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBoxProxyPort;
        private System.Windows.Forms.TextBox textBoxProxyUrl;
        private System.Windows.Forms.CheckBox checkBoxBoardAnzeigen;
        private System.Windows.Forms.TextBox textBoxSedexAsyncTimeoutTest;
        private System.Windows.Forms.Label labelAsyncTestTimeout;
        private System.Windows.Forms.TextBox textBoxSedexSyncTimeoutTest;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label labelSedexStartStopStatus;
        private System.Windows.Forms.CheckBox checkBoxSedexAsyncBackupExecute;
        private System.Windows.Forms.Label labelBackupExecute;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelStatusInternet;
    }
}
