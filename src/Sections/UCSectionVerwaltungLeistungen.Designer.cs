using System;

namespace EVSARA.Sections
{
    partial class UCSectionVerwaltungLeistungen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonTotalUebertragen = new System.Windows.Forms.Button();
            this.buttonBetraegeLoeschen = new System.Windows.Forms.Button();
            this.textBoxTotal = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.textBoxDezember = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelDezember = new System.Windows.Forms.Label();
            this.textBoxNovember = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelNovember = new System.Windows.Forms.Label();
            this.textBoxOktober = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelOktober = new System.Windows.Forms.Label();
            this.textBoxSeptember = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelSeptember = new System.Windows.Forms.Label();
            this.textBoxAugust = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelAugust = new System.Windows.Forms.Label();
            this.textBoxJuli = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelJuli = new System.Windows.Forms.Label();
            this.textBoxJuni = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelJuni = new System.Windows.Forms.Label();
            this.textBoxMai = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelMai = new System.Windows.Forms.Label();
            this.textBoxApril = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelApril = new System.Windows.Forms.Label();
            this.textBoxMaerz = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelMaerz = new System.Windows.Forms.Label();
            this.textBoxFebruar = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelFebruar = new System.Windows.Forms.Label();
            this.textBoxJanuar = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelJanuar = new System.Windows.Forms.Label();
            this.labelMonateHeader = new System.Windows.Forms.Label();
            this.dateControlShDossierDatAbgeschlossen = new EVSARA.DbControls.CDbFormattedDateControl();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxShDossierBeendigungsgrundId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dateControlShDossierDatLetzteZahlung = new EVSARA.DbControls.CDbFormattedDateControl();
            this.comboBoxShDossierBUeberbrueckung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxShDossierBBezugStichtag = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxShDossierBetragTotAuszKrankheit = new EVSARA.DbControls.CDbNumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxShDossierBetragTotAuszahlungen = new EVSARA.DbControls.CDbNumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonAnfangszustandKlassieren = new System.Windows.Forms.Button();
            this.textBoxShDossierJahr = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxShDossierBetragZugesprochen = new EVSARA.DbControls.CDbNumericTextBox();
            this.dateControlShDossierDatErsteAuszahlung = new EVSARA.DbControls.CDbFormattedDateControl();
            this.textBoxShDossierDauerUnterstuetzungMt = new EVSARA.DbControls.CDbNumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxShDossierBFrueherUnterstuetzt = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxShDossierAntragsartId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.tableLayoutPanelMonate = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelAuszahlung = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMonate.SuspendLayout();
            this.tableLayoutPanelAuszahlung.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTotalUebertragen
            // 
            this.buttonTotalUebertragen.Location = new System.Drawing.Point(391, 486);
            this.buttonTotalUebertragen.Name = "buttonTotalUebertragen";
            this.buttonTotalUebertragen.Size = new System.Drawing.Size(252, 23);
            this.buttonTotalUebertragen.TabIndex = 21;
            this.buttonTotalUebertragen.Tag = "BUTTON_TOTAL_UEBERTRAGEN";
            this.buttonTotalUebertragen.Text = "Total übertragen in Gesamter Auszahlungsbetrag";
            this.buttonTotalUebertragen.UseVisualStyleBackColor = true;
            this.buttonTotalUebertragen.Click += new System.EventHandler(this.buttonTotalUebertragen_Click);
            // 
            // buttonBetraegeLoeschen
            // 
            this.buttonBetraegeLoeschen.Location = new System.Drawing.Point(488, 459);
            this.buttonBetraegeLoeschen.Name = "buttonBetraegeLoeschen";
            this.buttonBetraegeLoeschen.Size = new System.Drawing.Size(155, 23);
            this.buttonBetraegeLoeschen.TabIndex = 20;
            this.buttonBetraegeLoeschen.TabStop = false;
            this.buttonBetraegeLoeschen.Tag = "BUTTON_BETRAEGE_LOESCHEN";
            this.buttonBetraegeLoeschen.Text = "Beträge löschen";
            this.buttonBetraegeLoeschen.UseVisualStyleBackColor = true;
            this.buttonBetraegeLoeschen.Click += new System.EventHandler(this.buttonBetraegeLoeschen_Click);
            // 
            // textBoxTotal
            // 
            this.textBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxTotal.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotal.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTotal.Location = new System.Drawing.Point(73, 318);
            this.textBoxTotal.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxTotal.MaxValue = null;
            this.textBoxTotal.MinLength = 0;
            this.textBoxTotal.MinValue = null;
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotal.ReadOnly = true;
            this.textBoxTotal.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotal.Size = new System.Drawing.Size(80, 20);
            this.textBoxTotal.TabIndex = 19;
            this.textBoxTotal.TabStop = false;
            this.textBoxTotal.Tag = "V99.13";
            this.textBoxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTotal.Location = new System.Drawing.Point(0, 312);
            this.labelTotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(73, 33);
            this.labelTotal.TabIndex = 272;
            this.labelTotal.Tag = "V99.13";
            this.labelTotal.Text = "Total:";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDezember
            // 
            this.textBoxDezember.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxDezember.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDezember.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxDezember.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxDezember.Location = new System.Drawing.Point(73, 289);
            this.textBoxDezember.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxDezember.MaxValue = null;
            this.textBoxDezember.MinLength = 0;
            this.textBoxDezember.MinValue = null;
            this.textBoxDezember.Name = "textBoxDezember";
            this.textBoxDezember.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxDezember.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxDezember.Size = new System.Drawing.Size(80, 20);
            this.textBoxDezember.TabIndex = 18;
            this.textBoxDezember.Tag = "V15.22";
            this.textBoxDezember.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDezember.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelDezember
            // 
            this.labelDezember.AutoSize = true;
            this.labelDezember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDezember.Location = new System.Drawing.Point(0, 286);
            this.labelDezember.Margin = new System.Windows.Forms.Padding(0);
            this.labelDezember.Name = "labelDezember";
            this.labelDezember.Size = new System.Drawing.Size(73, 26);
            this.labelDezember.TabIndex = 270;
            this.labelDezember.Tag = "V15.22";
            this.labelDezember.Text = "Dezember:";
            this.labelDezember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNovember
            // 
            this.textBoxNovember.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxNovember.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNovember.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxNovember.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNovember.Location = new System.Drawing.Point(73, 263);
            this.textBoxNovember.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxNovember.MaxValue = null;
            this.textBoxNovember.MinLength = 0;
            this.textBoxNovember.MinValue = null;
            this.textBoxNovember.Name = "textBoxNovember";
            this.textBoxNovember.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxNovember.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxNovember.Size = new System.Drawing.Size(80, 20);
            this.textBoxNovember.TabIndex = 17;
            this.textBoxNovember.Tag = "V15.21";
            this.textBoxNovember.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNovember.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelNovember
            // 
            this.labelNovember.AutoSize = true;
            this.labelNovember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNovember.Location = new System.Drawing.Point(0, 260);
            this.labelNovember.Margin = new System.Windows.Forms.Padding(0);
            this.labelNovember.Name = "labelNovember";
            this.labelNovember.Size = new System.Drawing.Size(73, 26);
            this.labelNovember.TabIndex = 268;
            this.labelNovember.Tag = "V15.21";
            this.labelNovember.Text = "November:";
            this.labelNovember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOktober
            // 
            this.textBoxOktober.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxOktober.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxOktober.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxOktober.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxOktober.Location = new System.Drawing.Point(73, 237);
            this.textBoxOktober.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxOktober.MaxValue = null;
            this.textBoxOktober.MinLength = 0;
            this.textBoxOktober.MinValue = null;
            this.textBoxOktober.Name = "textBoxOktober";
            this.textBoxOktober.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxOktober.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxOktober.Size = new System.Drawing.Size(80, 20);
            this.textBoxOktober.TabIndex = 16;
            this.textBoxOktober.Tag = "V15.20";
            this.textBoxOktober.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxOktober.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelOktober
            // 
            this.labelOktober.AutoSize = true;
            this.labelOktober.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOktober.Location = new System.Drawing.Point(0, 234);
            this.labelOktober.Margin = new System.Windows.Forms.Padding(0);
            this.labelOktober.Name = "labelOktober";
            this.labelOktober.Size = new System.Drawing.Size(73, 26);
            this.labelOktober.TabIndex = 266;
            this.labelOktober.Tag = "V15.20";
            this.labelOktober.Text = "Oktober:";
            this.labelOktober.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSeptember
            // 
            this.textBoxSeptember.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxSeptember.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSeptember.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSeptember.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSeptember.Location = new System.Drawing.Point(73, 211);
            this.textBoxSeptember.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSeptember.MaxValue = null;
            this.textBoxSeptember.MinLength = 0;
            this.textBoxSeptember.MinValue = null;
            this.textBoxSeptember.Name = "textBoxSeptember";
            this.textBoxSeptember.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxSeptember.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxSeptember.Size = new System.Drawing.Size(80, 20);
            this.textBoxSeptember.TabIndex = 15;
            this.textBoxSeptember.Tag = "V15.19";
            this.textBoxSeptember.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSeptember.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelSeptember
            // 
            this.labelSeptember.AutoSize = true;
            this.labelSeptember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeptember.Location = new System.Drawing.Point(0, 208);
            this.labelSeptember.Margin = new System.Windows.Forms.Padding(0);
            this.labelSeptember.Name = "labelSeptember";
            this.labelSeptember.Size = new System.Drawing.Size(73, 26);
            this.labelSeptember.TabIndex = 264;
            this.labelSeptember.Tag = "V15.19";
            this.labelSeptember.Text = "September:";
            this.labelSeptember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAugust
            // 
            this.textBoxAugust.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxAugust.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAugust.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAugust.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAugust.Location = new System.Drawing.Point(73, 185);
            this.textBoxAugust.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxAugust.MaxValue = null;
            this.textBoxAugust.MinLength = 0;
            this.textBoxAugust.MinValue = null;
            this.textBoxAugust.Name = "textBoxAugust";
            this.textBoxAugust.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAugust.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAugust.Size = new System.Drawing.Size(80, 20);
            this.textBoxAugust.TabIndex = 14;
            this.textBoxAugust.Tag = "V15.18";
            this.textBoxAugust.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAugust.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelAugust
            // 
            this.labelAugust.AutoSize = true;
            this.labelAugust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAugust.Location = new System.Drawing.Point(0, 182);
            this.labelAugust.Margin = new System.Windows.Forms.Padding(0);
            this.labelAugust.Name = "labelAugust";
            this.labelAugust.Size = new System.Drawing.Size(73, 26);
            this.labelAugust.TabIndex = 262;
            this.labelAugust.Tag = "V15.18";
            this.labelAugust.Text = "August:";
            this.labelAugust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxJuli
            // 
            this.textBoxJuli.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxJuli.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJuli.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxJuli.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxJuli.Location = new System.Drawing.Point(73, 159);
            this.textBoxJuli.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxJuli.MaxValue = null;
            this.textBoxJuli.MinLength = 0;
            this.textBoxJuli.MinValue = null;
            this.textBoxJuli.Name = "textBoxJuli";
            this.textBoxJuli.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxJuli.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxJuli.Size = new System.Drawing.Size(80, 20);
            this.textBoxJuli.TabIndex = 13;
            this.textBoxJuli.Tag = "V15.17";
            this.textBoxJuli.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxJuli.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelJuli
            // 
            this.labelJuli.AutoSize = true;
            this.labelJuli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJuli.Location = new System.Drawing.Point(0, 156);
            this.labelJuli.Margin = new System.Windows.Forms.Padding(0);
            this.labelJuli.Name = "labelJuli";
            this.labelJuli.Size = new System.Drawing.Size(73, 26);
            this.labelJuli.TabIndex = 260;
            this.labelJuli.Tag = "V15.17";
            this.labelJuli.Text = "Juli:";
            this.labelJuli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxJuni
            // 
            this.textBoxJuni.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxJuni.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJuni.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxJuni.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxJuni.Location = new System.Drawing.Point(73, 133);
            this.textBoxJuni.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxJuni.MaxValue = null;
            this.textBoxJuni.MinLength = 0;
            this.textBoxJuni.MinValue = null;
            this.textBoxJuni.Name = "textBoxJuni";
            this.textBoxJuni.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxJuni.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxJuni.Size = new System.Drawing.Size(80, 20);
            this.textBoxJuni.TabIndex = 12;
            this.textBoxJuni.Tag = "V15.16";
            this.textBoxJuni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxJuni.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelJuni
            // 
            this.labelJuni.AutoSize = true;
            this.labelJuni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJuni.Location = new System.Drawing.Point(0, 130);
            this.labelJuni.Margin = new System.Windows.Forms.Padding(0);
            this.labelJuni.Name = "labelJuni";
            this.labelJuni.Size = new System.Drawing.Size(73, 26);
            this.labelJuni.TabIndex = 258;
            this.labelJuni.Tag = "V15.16";
            this.labelJuni.Text = "Juni:";
            this.labelJuni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMai
            // 
            this.textBoxMai.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxMai.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMai.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxMai.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxMai.Location = new System.Drawing.Point(73, 107);
            this.textBoxMai.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxMai.MaxValue = null;
            this.textBoxMai.MinLength = 0;
            this.textBoxMai.MinValue = null;
            this.textBoxMai.Name = "textBoxMai";
            this.textBoxMai.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxMai.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxMai.Size = new System.Drawing.Size(80, 20);
            this.textBoxMai.TabIndex = 11;
            this.textBoxMai.Tag = "V15.15";
            this.textBoxMai.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMai.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelMai
            // 
            this.labelMai.AutoSize = true;
            this.labelMai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMai.Location = new System.Drawing.Point(0, 104);
            this.labelMai.Margin = new System.Windows.Forms.Padding(0);
            this.labelMai.Name = "labelMai";
            this.labelMai.Size = new System.Drawing.Size(73, 26);
            this.labelMai.TabIndex = 256;
            this.labelMai.Tag = "V15.15";
            this.labelMai.Text = "Mai:";
            this.labelMai.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxApril
            // 
            this.textBoxApril.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxApril.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxApril.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxApril.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxApril.Location = new System.Drawing.Point(73, 81);
            this.textBoxApril.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxApril.MaxValue = null;
            this.textBoxApril.MinLength = 0;
            this.textBoxApril.MinValue = null;
            this.textBoxApril.Name = "textBoxApril";
            this.textBoxApril.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxApril.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxApril.Size = new System.Drawing.Size(80, 20);
            this.textBoxApril.TabIndex = 10;
            this.textBoxApril.Tag = "V15.14";
            this.textBoxApril.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxApril.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelApril
            // 
            this.labelApril.AutoSize = true;
            this.labelApril.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApril.Location = new System.Drawing.Point(0, 78);
            this.labelApril.Margin = new System.Windows.Forms.Padding(0);
            this.labelApril.Name = "labelApril";
            this.labelApril.Size = new System.Drawing.Size(73, 26);
            this.labelApril.TabIndex = 254;
            this.labelApril.Tag = "V15.14";
            this.labelApril.Text = "April:";
            this.labelApril.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMaerz
            // 
            this.textBoxMaerz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxMaerz.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMaerz.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxMaerz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxMaerz.Location = new System.Drawing.Point(73, 55);
            this.textBoxMaerz.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxMaerz.MaxValue = null;
            this.textBoxMaerz.MinLength = 0;
            this.textBoxMaerz.MinValue = null;
            this.textBoxMaerz.Name = "textBoxMaerz";
            this.textBoxMaerz.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxMaerz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxMaerz.Size = new System.Drawing.Size(80, 20);
            this.textBoxMaerz.TabIndex = 9;
            this.textBoxMaerz.Tag = "V15.13";
            this.textBoxMaerz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMaerz.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelMaerz
            // 
            this.labelMaerz.AutoSize = true;
            this.labelMaerz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMaerz.Location = new System.Drawing.Point(0, 52);
            this.labelMaerz.Margin = new System.Windows.Forms.Padding(0);
            this.labelMaerz.Name = "labelMaerz";
            this.labelMaerz.Size = new System.Drawing.Size(73, 26);
            this.labelMaerz.TabIndex = 252;
            this.labelMaerz.Tag = "V15.13";
            this.labelMaerz.Text = "März:";
            this.labelMaerz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFebruar
            // 
            this.textBoxFebruar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxFebruar.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxFebruar.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxFebruar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxFebruar.Location = new System.Drawing.Point(73, 29);
            this.textBoxFebruar.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxFebruar.MaxValue = null;
            this.textBoxFebruar.MinLength = 0;
            this.textBoxFebruar.MinValue = null;
            this.textBoxFebruar.Name = "textBoxFebruar";
            this.textBoxFebruar.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxFebruar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxFebruar.Size = new System.Drawing.Size(80, 20);
            this.textBoxFebruar.TabIndex = 8;
            this.textBoxFebruar.Tag = "V15.12";
            this.textBoxFebruar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFebruar.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelFebruar
            // 
            this.labelFebruar.AutoSize = true;
            this.labelFebruar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFebruar.Location = new System.Drawing.Point(0, 26);
            this.labelFebruar.Margin = new System.Windows.Forms.Padding(0);
            this.labelFebruar.Name = "labelFebruar";
            this.labelFebruar.Size = new System.Drawing.Size(73, 26);
            this.labelFebruar.TabIndex = 250;
            this.labelFebruar.Tag = "V15.12";
            this.labelFebruar.Text = "Februar:";
            this.labelFebruar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxJanuar
            // 
            this.textBoxJanuar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxJanuar.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJanuar.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxJanuar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxJanuar.Location = new System.Drawing.Point(73, 3);
            this.textBoxJanuar.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxJanuar.MaxValue = null;
            this.textBoxJanuar.MinLength = 0;
            this.textBoxJanuar.MinValue = null;
            this.textBoxJanuar.Name = "textBoxJanuar";
            this.textBoxJanuar.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxJanuar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxJanuar.Size = new System.Drawing.Size(80, 20);
            this.textBoxJanuar.TabIndex = 7;
            this.textBoxJanuar.Tag = "V15.11";
            this.textBoxJanuar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxJanuar.TextChanged += new System.EventHandler(this.OnMonatsBeitragChanged);
            // 
            // labelJanuar
            // 
            this.labelJanuar.AutoSize = true;
            this.labelJanuar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJanuar.Location = new System.Drawing.Point(0, 0);
            this.labelJanuar.Margin = new System.Windows.Forms.Padding(0);
            this.labelJanuar.Name = "labelJanuar";
            this.labelJanuar.Size = new System.Drawing.Size(73, 26);
            this.labelJanuar.TabIndex = 248;
            this.labelJanuar.Tag = "V15.11";
            this.labelJanuar.Text = "Januar:";
            this.labelJanuar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMonateHeader
            // 
            this.labelMonateHeader.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelMonateHeader.ForeColor = System.Drawing.Color.White;
            this.labelMonateHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMonateHeader.Location = new System.Drawing.Point(486, 86);
            this.labelMonateHeader.Name = "labelMonateHeader";
            this.labelMonateHeader.Size = new System.Drawing.Size(156, 18);
            this.labelMonateHeader.TabIndex = 247;
            this.labelMonateHeader.Tag = "LABEL_MONATLICHE_ZAHLUNGEN";
            this.labelMonateHeader.Text = "Monatliche Zahlungen";
            this.labelMonateHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateControlShDossierDatAbgeschlossen
            // 
            this.dateControlShDossierDatAbgeschlossen.BackColor = System.Drawing.Color.Cyan;
            this.dateControlShDossierDatAbgeschlossen.Day = 0;
            this.dateControlShDossierDatAbgeschlossen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dateControlShDossierDatAbgeschlossen.Location = new System.Drawing.Point(391, 460);
            this.dateControlShDossierDatAbgeschlossen.Month = 0;
            this.dateControlShDossierDatAbgeschlossen.Name = "dateControlShDossierDatAbgeschlossen";
            this.dateControlShDossierDatAbgeschlossen.NormalBackColor = System.Drawing.Color.Cyan;
            this.dateControlShDossierDatAbgeschlossen.ReadOnly = true;
            this.dateControlShDossierDatAbgeschlossen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.dateControlShDossierDatAbgeschlossen.ShowEditorButtonTabStop = false;
            this.dateControlShDossierDatAbgeschlossen.Size = new System.Drawing.Size(80, 20);
            this.dateControlShDossierDatAbgeschlossen.TabIndex = 28;
            this.dateControlShDossierDatAbgeschlossen.TabStop = false;
            this.dateControlShDossierDatAbgeschlossen.Tag = "V16.05";
            this.dateControlShDossierDatAbgeschlossen.Year = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 461);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(172, 13);
            this.label16.TabIndex = 245;
            this.label16.Tag = "V16.05";
            this.label16.Text = "Dossier abgeschlossen am (mm.jjjj):";
            // 
            // comboBoxShDossierBeendigungsgrundId
            // 
            this.comboBoxShDossierBeendigungsgrundId.AllowDelete = true;
            this.comboBoxShDossierBeendigungsgrundId.AllowMouseWheelScrolling = false;
            this.comboBoxShDossierBeendigungsgrundId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBeendigungsgrundId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxShDossierBeendigungsgrundId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShDossierBeendigungsgrundId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxShDossierBeendigungsgrundId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxShDossierBeendigungsgrundId.FormattingEnabled = true;
            this.comboBoxShDossierBeendigungsgrundId.HasDefaultFilterValue = false;
            this.comboBoxShDossierBeendigungsgrundId.Location = new System.Drawing.Point(12, 432);
            this.comboBoxShDossierBeendigungsgrundId.Name = "comboBoxShDossierBeendigungsgrundId";
            this.comboBoxShDossierBeendigungsgrundId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBeendigungsgrundId.Size = new System.Drawing.Size(459, 21);
            this.comboBoxShDossierBeendigungsgrundId.TabIndex = 27;
            this.comboBoxShDossierBeendigungsgrundId.Tag = "V16.04";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 414);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(287, 13);
            this.label15.TabIndex = 243;
            this.label15.Tag = "V16.04";
            this.label15.Text = "Hauptgrund für die Beendigung der Unterstützungszahlung:";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Location = new System.Drawing.Point(12, 387);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(459, 18);
            this.label14.TabIndex = 242;
            this.label14.Tag = "LABEL_NUR_WENN_AUSZAHLUNG_LAENGER_ALS_6_MONATE";
            this.label14.Text = "Nur wenn letzte Auszahlung länger als 6 Monate zurückliegt: ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateControlShDossierDatLetzteZahlung
            // 
            this.dateControlShDossierDatLetzteZahlung.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.dateControlShDossierDatLetzteZahlung.Day = 0;
            this.dateControlShDossierDatLetzteZahlung.Format = "dd.MM.yyyy";
            this.dateControlShDossierDatLetzteZahlung.Location = new System.Drawing.Point(379, 88);
            this.dateControlShDossierDatLetzteZahlung.Margin = new System.Windows.Forms.Padding(0);
            this.dateControlShDossierDatLetzteZahlung.Month = 0;
            this.dateControlShDossierDatLetzteZahlung.Name = "dateControlShDossierDatLetzteZahlung";
            this.dateControlShDossierDatLetzteZahlung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlShDossierDatLetzteZahlung.ReadOnly = false;
            this.dateControlShDossierDatLetzteZahlung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlShDossierDatLetzteZahlung.ShowEditorButtonTabStop = false;
            this.dateControlShDossierDatLetzteZahlung.Size = new System.Drawing.Size(80, 20);
            this.dateControlShDossierDatLetzteZahlung.TabIndex = 25;
            this.dateControlShDossierDatLetzteZahlung.Tag = "V16.02";
            this.dateControlShDossierDatLetzteZahlung.Year = 0;
            this.dateControlShDossierDatLetzteZahlung.TextChanged += new System.EventHandler(this.dateControlShDossierDatLetzteZahlung_TextChanged);
            // 
            // comboBoxShDossierBUeberbrueckung
            // 
            this.comboBoxShDossierBUeberbrueckung.AllowDelete = true;
            this.comboBoxShDossierBUeberbrueckung.AllowMouseWheelScrolling = false;
            this.comboBoxShDossierBUeberbrueckung.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.comboBoxShDossierBUeberbrueckung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBUeberbrueckung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxShDossierBUeberbrueckung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShDossierBUeberbrueckung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxShDossierBUeberbrueckung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxShDossierBUeberbrueckung.FormattingEnabled = true;
            this.comboBoxShDossierBUeberbrueckung.HasDefaultFilterValue = false;
            this.comboBoxShDossierBUeberbrueckung.Location = new System.Drawing.Point(379, 116);
            this.comboBoxShDossierBUeberbrueckung.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxShDossierBUeberbrueckung.Name = "comboBoxShDossierBUeberbrueckung";
            this.comboBoxShDossierBUeberbrueckung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBUeberbrueckung.Size = new System.Drawing.Size(80, 21);
            this.comboBoxShDossierBUeberbrueckung.TabIndex = 26;
            this.comboBoxShDossierBUeberbrueckung.Tag = "V16.03";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(0, 112);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(379, 29);
            this.label13.TabIndex = 240;
            this.label13.Tag = "V16.03";
            this.label13.Text = "Auszahlungsbeträge als Überbrückung vorrangiger Leistungen gewährt:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(0, 84);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(379, 28);
            this.label12.TabIndex = 238;
            this.label12.Tag = "V16.02";
            this.label12.Text = "Datum der letzten Auszahlung (mm.jjjj):";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxShDossierBBezugStichtag
            // 
            this.comboBoxShDossierBBezugStichtag.AllowDelete = true;
            this.comboBoxShDossierBBezugStichtag.AllowMouseWheelScrolling = false;
            this.comboBoxShDossierBBezugStichtag.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.comboBoxShDossierBBezugStichtag.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBBezugStichtag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxShDossierBBezugStichtag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShDossierBBezugStichtag.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxShDossierBBezugStichtag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxShDossierBBezugStichtag.FormattingEnabled = true;
            this.comboBoxShDossierBBezugStichtag.HasDefaultFilterValue = false;
            this.comboBoxShDossierBBezugStichtag.Location = new System.Drawing.Point(379, 59);
            this.comboBoxShDossierBBezugStichtag.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxShDossierBBezugStichtag.Name = "comboBoxShDossierBBezugStichtag";
            this.comboBoxShDossierBBezugStichtag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBBezugStichtag.Size = new System.Drawing.Size(80, 21);
            this.comboBoxShDossierBBezugStichtag.TabIndex = 24;
            this.comboBoxShDossierBBezugStichtag.Tag = "V16.01";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(0, 56);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(379, 28);
            this.label11.TabIndex = 236;
            this.label11.Tag = "V16.01";
            this.label11.Text = "Hat die UE für den Monat Dezember eine Zahlung erhalten:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxShDossierBetragTotAuszKrankheit
            // 
            this.textBoxShDossierBetragTotAuszKrankheit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxShDossierBetragTotAuszKrankheit.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierBetragTotAuszKrankheit.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShDossierBetragTotAuszKrankheit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShDossierBetragTotAuszKrankheit.Location = new System.Drawing.Point(379, 32);
            this.textBoxShDossierBetragTotAuszKrankheit.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxShDossierBetragTotAuszKrankheit.MaxValue = null;
            this.textBoxShDossierBetragTotAuszKrankheit.MinLength = 0;
            this.textBoxShDossierBetragTotAuszKrankheit.MinValue = null;
            this.textBoxShDossierBetragTotAuszKrankheit.Name = "textBoxShDossierBetragTotAuszKrankheit";
            this.textBoxShDossierBetragTotAuszKrankheit.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierBetragTotAuszKrankheit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShDossierBetragTotAuszKrankheit.Size = new System.Drawing.Size(80, 20);
            this.textBoxShDossierBetragTotAuszKrankheit.TabIndex = 23;
            this.textBoxShDossierBetragTotAuszKrankheit.Tag = "V15.09";
            this.textBoxShDossierBetragTotAuszKrankheit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(0, 28);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(379, 28);
            this.label10.TabIndex = 233;
            this.label10.Tag = "V15.09";
            this.label10.Text = "Gesamter Auszahlungsbetrag seit Jahresbeginn Krankheitskosten:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxShDossierBetragTotAuszahlungen
            // 
            this.textBoxShDossierBetragTotAuszahlungen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.textBoxShDossierBetragTotAuszahlungen.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierBetragTotAuszahlungen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShDossierBetragTotAuszahlungen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShDossierBetragTotAuszahlungen.Location = new System.Drawing.Point(379, 4);
            this.textBoxShDossierBetragTotAuszahlungen.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxShDossierBetragTotAuszahlungen.MaxValue = null;
            this.textBoxShDossierBetragTotAuszahlungen.MinLength = 0;
            this.textBoxShDossierBetragTotAuszahlungen.MinValue = null;
            this.textBoxShDossierBetragTotAuszahlungen.Name = "textBoxShDossierBetragTotAuszahlungen";
            this.textBoxShDossierBetragTotAuszahlungen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierBetragTotAuszahlungen.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShDossierBetragTotAuszahlungen.Size = new System.Drawing.Size(80, 20);
            this.textBoxShDossierBetragTotAuszahlungen.TabIndex = 22;
            this.textBoxShDossierBetragTotAuszahlungen.Tag = "V15.08";
            this.textBoxShDossierBetragTotAuszahlungen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(379, 28);
            this.label9.TabIndex = 231;
            this.label9.Tag = "V15.08";
            this.label9.Text = "Gesamter Auszahlungsbetrag seit Jahresbeginn:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(12, 221);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(459, 18);
            this.label8.TabIndex = 230;
            this.label8.Tag = "LABEL_AM_STICHTAG_ZU_BEANTWORTEN";
            this.label8.Text = "Am Stichtag oder bei Abschluss des Dossiers zu beantworten";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAnfangszustandKlassieren
            // 
            this.buttonAnfangszustandKlassieren.Location = new System.Drawing.Point(300, 190);
            this.buttonAnfangszustandKlassieren.Name = "buttonAnfangszustandKlassieren";
            this.buttonAnfangszustandKlassieren.Size = new System.Drawing.Size(171, 23);
            this.buttonAnfangszustandKlassieren.TabIndex = 6;
            this.buttonAnfangszustandKlassieren.Tag = "BUTTON_ANFANGSZUSTAND_JETZT_KLASSIEREN";
            this.buttonAnfangszustandKlassieren.Text = "Anfangszustand jetzt klassieren";
            this.buttonAnfangszustandKlassieren.UseVisualStyleBackColor = true;
            this.buttonAnfangszustandKlassieren.Click += new System.EventHandler(this.buttonAnfangszustandKlassieren_Click);
            // 
            // textBoxShDossierJahr
            // 
            this.textBoxShDossierJahr.AllowSeparator = false;
            this.textBoxShDossierJahr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierJahr.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShDossierJahr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShDossierJahr.Location = new System.Drawing.Point(391, 164);
            this.textBoxShDossierJahr.MaxLength = 4;
            this.textBoxShDossierJahr.MaxValue = null;
            this.textBoxShDossierJahr.MinLength = 4;
            this.textBoxShDossierJahr.MinValue = 1753;
            this.textBoxShDossierJahr.Name = "textBoxShDossierJahr";
            this.textBoxShDossierJahr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShDossierJahr.Size = new System.Drawing.Size(80, 20);
            this.textBoxShDossierJahr.TabIndex = 5;
            this.textBoxShDossierJahr.Tag = "V01.01;j";
            this.textBoxShDossierJahr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShDossierJahr.Leave += new System.EventHandler(this.textBoxShDossierJahr_Leave);
            // 
            // textBoxShDossierBetragZugesprochen
            // 
            this.textBoxShDossierBetragZugesprochen.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierBetragZugesprochen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShDossierBetragZugesprochen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShDossierBetragZugesprochen.Location = new System.Drawing.Point(391, 112);
            this.textBoxShDossierBetragZugesprochen.MaxValue = null;
            this.textBoxShDossierBetragZugesprochen.MinLength = 0;
            this.textBoxShDossierBetragZugesprochen.MinValue = null;
            this.textBoxShDossierBetragZugesprochen.Name = "textBoxShDossierBetragZugesprochen";
            this.textBoxShDossierBetragZugesprochen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierBetragZugesprochen.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShDossierBetragZugesprochen.Size = new System.Drawing.Size(80, 20);
            this.textBoxShDossierBetragZugesprochen.TabIndex = 3;
            this.textBoxShDossierBetragZugesprochen.Tag = "V15.052";
            this.textBoxShDossierBetragZugesprochen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShDossierBetragZugesprochen.TextChanged += new System.EventHandler(this.textBoxShDossierBetragZugesprochen_TextChanged);
            // 
            // dateControlShDossierDatErsteAuszahlung
            // 
            this.dateControlShDossierDatErsteAuszahlung.Day = 0;
            this.dateControlShDossierDatErsteAuszahlung.Format = "dd.MM.yyyy";
            this.dateControlShDossierDatErsteAuszahlung.Location = new System.Drawing.Point(391, 138);
            this.dateControlShDossierDatErsteAuszahlung.Month = 0;
            this.dateControlShDossierDatErsteAuszahlung.Name = "dateControlShDossierDatErsteAuszahlung";
            this.dateControlShDossierDatErsteAuszahlung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlShDossierDatErsteAuszahlung.ReadOnly = false;
            this.dateControlShDossierDatErsteAuszahlung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlShDossierDatErsteAuszahlung.ShowEditorButtonTabStop = false;
            this.dateControlShDossierDatErsteAuszahlung.Size = new System.Drawing.Size(80, 20);
            this.dateControlShDossierDatErsteAuszahlung.TabIndex = 4;
            this.dateControlShDossierDatErsteAuszahlung.Tag = "V15.06";
            this.dateControlShDossierDatErsteAuszahlung.Year = 0;
            this.dateControlShDossierDatErsteAuszahlung.Leave += new System.EventHandler(this.dateControlShDossierDatErsteAuszahlung_Leave);
            // 
            // textBoxShDossierDauerUnterstuetzungMt
            // 
            this.textBoxShDossierDauerUnterstuetzungMt.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierDauerUnterstuetzungMt.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShDossierDauerUnterstuetzungMt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShDossierDauerUnterstuetzungMt.Location = new System.Drawing.Point(391, 86);
            this.textBoxShDossierDauerUnterstuetzungMt.MaxValue = null;
            this.textBoxShDossierDauerUnterstuetzungMt.MinLength = 0;
            this.textBoxShDossierDauerUnterstuetzungMt.MinValue = null;
            this.textBoxShDossierDauerUnterstuetzungMt.Name = "textBoxShDossierDauerUnterstuetzungMt";
            this.textBoxShDossierDauerUnterstuetzungMt.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShDossierDauerUnterstuetzungMt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShDossierDauerUnterstuetzungMt.Size = new System.Drawing.Size(80, 20);
            this.textBoxShDossierDauerUnterstuetzungMt.TabIndex = 2;
            this.textBoxShDossierDauerUnterstuetzungMt.Tag = "V15.03";
            this.textBoxShDossierDauerUnterstuetzungMt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 167);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 196;
            this.label7.Tag = "V01.01;j";
            this.label7.Text = "Erhebungsjahr:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(185, 13);
            this.label6.TabIndex = 195;
            this.label6.Tag = "V15.06";
            this.label6.Text = "Datum der ersten Auszahlung (mm.jjjj):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 194;
            this.label5.Tag = "V15.052";
            this.label5.Text = "Zugesprochene Leistung:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 13);
            this.label4.TabIndex = 193;
            this.label4.Tag = "V15.03";
            this.label4.Text = "Dauer der letzten Unterstützung:";
            // 
            // comboBoxShDossierBFrueherUnterstuetzt
            // 
            this.comboBoxShDossierBFrueherUnterstuetzt.AllowDelete = true;
            this.comboBoxShDossierBFrueherUnterstuetzt.AllowMouseWheelScrolling = false;
            this.comboBoxShDossierBFrueherUnterstuetzt.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBFrueherUnterstuetzt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxShDossierBFrueherUnterstuetzt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShDossierBFrueherUnterstuetzt.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxShDossierBFrueherUnterstuetzt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxShDossierBFrueherUnterstuetzt.FormattingEnabled = true;
            this.comboBoxShDossierBFrueherUnterstuetzt.HasDefaultFilterValue = false;
            this.comboBoxShDossierBFrueherUnterstuetzt.Location = new System.Drawing.Point(301, 60);
            this.comboBoxShDossierBFrueherUnterstuetzt.Name = "comboBoxShDossierBFrueherUnterstuetzt";
            this.comboBoxShDossierBFrueherUnterstuetzt.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierBFrueherUnterstuetzt.Size = new System.Drawing.Size(341, 21);
            this.comboBoxShDossierBFrueherUnterstuetzt.TabIndex = 1;
            this.comboBoxShDossierBFrueherUnterstuetzt.Tag = "V15.02";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 192;
            this.label1.Tag = "V15.02";
            this.label1.Text = "Frühere Unterstützung:";
            // 
            // comboBoxShDossierAntragsartId
            // 
            this.comboBoxShDossierAntragsartId.AllowDelete = true;
            this.comboBoxShDossierAntragsartId.AllowMouseWheelScrolling = false;
            this.comboBoxShDossierAntragsartId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierAntragsartId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxShDossierAntragsartId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShDossierAntragsartId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxShDossierAntragsartId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxShDossierAntragsartId.FormattingEnabled = true;
            this.comboBoxShDossierAntragsartId.HasDefaultFilterValue = false;
            this.comboBoxShDossierAntragsartId.Location = new System.Drawing.Point(301, 34);
            this.comboBoxShDossierAntragsartId.Name = "comboBoxShDossierAntragsartId";
            this.comboBoxShDossierAntragsartId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShDossierAntragsartId.Size = new System.Drawing.Size(341, 21);
            this.comboBoxShDossierAntragsartId.TabIndex = 0;
            this.comboBoxShDossierAntragsartId.Tag = "V15.01";
            this.comboBoxShDossierAntragsartId.SelectedIndexChanged += new System.EventHandler(this.comboBoxShDossierAntragsartId_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 190;
            this.label3.Tag = "V15.01";
            this.label3.Text = "Antrag:";
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 178;
            this.labelSection.Tag = "LABEL_VERWALTUNG_LEISTUNGEN";
            this.labelSection.Text = "Verwaltung Leistungen";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelMonate
            // 
            this.tableLayoutPanelMonate.ColumnCount = 2;
            this.tableLayoutPanelMonate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMonate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMonate.Controls.Add(this.labelJanuar, 0, 0);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxJanuar, 1, 0);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxFebruar, 1, 1);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxTotal, 1, 12);
            this.tableLayoutPanelMonate.Controls.Add(this.labelFebruar, 0, 1);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxDezember, 1, 11);
            this.tableLayoutPanelMonate.Controls.Add(this.labelTotal, 0, 12);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxNovember, 1, 10);
            this.tableLayoutPanelMonate.Controls.Add(this.labelMaerz, 0, 2);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxOktober, 1, 9);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxMaerz, 1, 2);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxSeptember, 1, 8);
            this.tableLayoutPanelMonate.Controls.Add(this.labelDezember, 0, 11);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxAugust, 1, 7);
            this.tableLayoutPanelMonate.Controls.Add(this.labelApril, 0, 3);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxJuli, 1, 6);
            this.tableLayoutPanelMonate.Controls.Add(this.labelMai, 0, 4);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxJuni, 1, 5);
            this.tableLayoutPanelMonate.Controls.Add(this.labelNovember, 0, 10);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxMai, 1, 4);
            this.tableLayoutPanelMonate.Controls.Add(this.labelJuni, 0, 5);
            this.tableLayoutPanelMonate.Controls.Add(this.textBoxApril, 1, 3);
            this.tableLayoutPanelMonate.Controls.Add(this.labelJuli, 0, 6);
            this.tableLayoutPanelMonate.Controls.Add(this.labelOktober, 0, 9);
            this.tableLayoutPanelMonate.Controls.Add(this.labelAugust, 0, 7);
            this.tableLayoutPanelMonate.Controls.Add(this.labelSeptember, 0, 8);
            this.tableLayoutPanelMonate.Location = new System.Drawing.Point(489, 108);
            this.tableLayoutPanelMonate.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMonate.Name = "tableLayoutPanelMonate";
            this.tableLayoutPanelMonate.RowCount = 13;
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692308F));
            this.tableLayoutPanelMonate.Size = new System.Drawing.Size(153, 345);
            this.tableLayoutPanelMonate.TabIndex = 7;
            // 
            // tableLayoutPanelAuszahlung
            // 
            this.tableLayoutPanelAuszahlung.ColumnCount = 2;
            this.tableLayoutPanelAuszahlung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAuszahlung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAuszahlung.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.label13, 0, 4);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.textBoxShDossierBetragTotAuszahlungen, 1, 0);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.textBoxShDossierBetragTotAuszKrankheit, 1, 1);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.comboBoxShDossierBBezugStichtag, 1, 2);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.dateControlShDossierDatLetzteZahlung, 1, 3);
            this.tableLayoutPanelAuszahlung.Controls.Add(this.comboBoxShDossierBUeberbrueckung, 1, 4);
            this.tableLayoutPanelAuszahlung.Location = new System.Drawing.Point(12, 242);
            this.tableLayoutPanelAuszahlung.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelAuszahlung.Name = "tableLayoutPanelAuszahlung";
            this.tableLayoutPanelAuszahlung.RowCount = 5;
            this.tableLayoutPanelAuszahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelAuszahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelAuszahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelAuszahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelAuszahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelAuszahlung.Size = new System.Drawing.Size(459, 141);
            this.tableLayoutPanelAuszahlung.TabIndex = 22;
            // 
            // UCSectionVerwaltungLeistungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelAuszahlung);
            this.Controls.Add(this.tableLayoutPanelMonate);
            this.Controls.Add(this.buttonTotalUebertragen);
            this.Controls.Add(this.buttonBetraegeLoeschen);
            this.Controls.Add(this.labelMonateHeader);
            this.Controls.Add(this.dateControlShDossierDatAbgeschlossen);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.comboBoxShDossierBeendigungsgrundId);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonAnfangszustandKlassieren);
            this.Controls.Add(this.textBoxShDossierJahr);
            this.Controls.Add(this.textBoxShDossierBetragZugesprochen);
            this.Controls.Add(this.dateControlShDossierDatErsteAuszahlung);
            this.Controls.Add(this.textBoxShDossierDauerUnterstuetzungMt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxShDossierBFrueherUnterstuetzt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxShDossierAntragsartId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionVerwaltungLeistungen";
            this.Size = new System.Drawing.Size(654, 521);
            this.tableLayoutPanelMonate.ResumeLayout(false);
            this.tableLayoutPanelMonate.PerformLayout();
            this.tableLayoutPanelAuszahlung.ResumeLayout(false);
            this.tableLayoutPanelAuszahlung.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSection;
        private DbControls.CDbEvsaraComboBox comboBoxShDossierAntragsartId;
        private System.Windows.Forms.Label label3;
        private DbControls.CDbEvsaraComboBox comboBoxShDossierBFrueherUnterstuetzt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DbControls.CDbNumericTextBox textBoxShDossierDauerUnterstuetzungMt;
        private DbControls.CDbFormattedDateControl dateControlShDossierDatErsteAuszahlung;
        private DbControls.CDbNumericTextBox textBoxShDossierBetragZugesprochen;
        private DbControls.CDbNumericTextBox textBoxShDossierJahr;
        private System.Windows.Forms.Button buttonAnfangszustandKlassieren;
        private System.Windows.Forms.Label label8;
        private DbControls.CDbNumericTextBox textBoxShDossierBetragTotAuszahlungen;
        private System.Windows.Forms.Label label9;
        private DbControls.CDbNumericTextBox textBoxShDossierBetragTotAuszKrankheit;
        private System.Windows.Forms.Label label10;
        private DbControls.CDbEvsaraComboBox comboBoxShDossierBBezugStichtag;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DbControls.CDbEvsaraComboBox comboBoxShDossierBUeberbrueckung;
        private System.Windows.Forms.Label label13;
        private DbControls.CDbFormattedDateControl dateControlShDossierDatLetzteZahlung;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private DbControls.CDbEvsaraComboBox comboBoxShDossierBeendigungsgrundId;
        private System.Windows.Forms.Label label16;
        private DbControls.CDbFormattedDateControl dateControlShDossierDatAbgeschlossen;
        private System.Windows.Forms.Label labelMonateHeader;
        private DbControls.CDbNumericTextBox textBoxMai;
        private System.Windows.Forms.Label labelMai;
        private DbControls.CDbNumericTextBox textBoxApril;
        private System.Windows.Forms.Label labelApril;
        private DbControls.CDbNumericTextBox textBoxMaerz;
        private System.Windows.Forms.Label labelMaerz;
        private DbControls.CDbNumericTextBox textBoxFebruar;
        private System.Windows.Forms.Label labelFebruar;
        private DbControls.CDbNumericTextBox textBoxJanuar;
        private System.Windows.Forms.Label labelJanuar;
        private DbControls.CDbNumericTextBox textBoxAugust;
        private System.Windows.Forms.Label labelAugust;
        private DbControls.CDbNumericTextBox textBoxJuli;
        private System.Windows.Forms.Label labelJuli;
        private DbControls.CDbNumericTextBox textBoxJuni;
        private System.Windows.Forms.Label labelJuni;
        private DbControls.CDbNumericTextBox textBoxDezember;
        private System.Windows.Forms.Label labelDezember;
        private DbControls.CDbNumericTextBox textBoxNovember;
        private System.Windows.Forms.Label labelNovember;
        private DbControls.CDbNumericTextBox textBoxOktober;
        private System.Windows.Forms.Label labelOktober;
        private DbControls.CDbNumericTextBox textBoxSeptember;
        private System.Windows.Forms.Label labelSeptember;
        private DbControls.CDbNumericTextBox textBoxTotal;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonBetraegeLoeschen;
        private System.Windows.Forms.Button buttonTotalUebertragen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMonate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAuszahlung;
    }
}
