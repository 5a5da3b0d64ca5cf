namespace EVSARA.Sections
{
    partial class UCSectionArbeitAusbildung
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxAntragstellerAbgebrAusbildungId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.comboBoxAntragstellerBAusbAbgebrochen = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerAusbildungId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelAntragstellerAktuellerBeruf = new System.Windows.Forms.Label();
            this.buttonAntragstellerAktuellerBeruf = new System.Windows.Forms.Button();
            this.checkBoxKeinAktuellerBeruf = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.textBoxAntragstellerAktuellerBerufId = new EVSARA.DbControls.CDbNumericTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labelAntragstellerErlernterBeruf = new System.Windows.Forms.Label();
            this.buttonAntragstellerErlernterBeruf = new System.Windows.Forms.Button();
            this.checkBoxKeinErlernterBeruf = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.textBoxAntragstellerErlernterBerufId = new EVSARA.DbControls.CDbNumericTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dateControlAntragstellerDatAusgesteuert = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.dateControlAntragstellerDatStempelbeginn = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.comboBoxAntragstellerAnzArbeitslos3j = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerBAusgesteuert = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerBrancheId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerTeilzeitGrund2Id = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerTeilzeitGrund1Id = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerBeschaeftigungsgradId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerBArbeitUnregelmaessig = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxAntragstellerArbeitszeitWoche = new EVSARA.DbControls.CDbNumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerErwerbsituationIndx4 = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.comboBoxAntragstellerErwerbsituationIndx3 = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.comboBoxAntragstellerErwerbsituationIndx2 = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.comboBoxAntragstellerErwerbsituationIndx1 = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxAntragstellerAbgebrAusbildungId
            // 
            this.comboBoxAntragstellerAbgebrAusbildungId.AllowDelete = true;
            this.comboBoxAntragstellerAbgebrAusbildungId.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerAbgebrAusbildungId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerAbgebrAusbildungId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerAbgebrAusbildungId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerAbgebrAusbildungId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerAbgebrAusbildungId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerAbgebrAusbildungId.FormattingEnabled = true;
            this.comboBoxAntragstellerAbgebrAusbildungId.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerAbgebrAusbildungId.Location = new System.Drawing.Point(316, 528);
            this.comboBoxAntragstellerAbgebrAusbildungId.Name = "comboBoxAntragstellerAbgebrAusbildungId";
            this.comboBoxAntragstellerAbgebrAusbildungId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerAbgebrAusbildungId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerAbgebrAusbildungId.TabIndex = 22;
            this.comboBoxAntragstellerAbgebrAusbildungId.Tag = "V07.15";
            // 
            // comboBoxAntragstellerBAusbAbgebrochen
            // 
            this.comboBoxAntragstellerBAusbAbgebrochen.AllowDelete = true;
            this.comboBoxAntragstellerBAusbAbgebrochen.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBAusbAbgebrochen.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBAusbAbgebrochen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBAusbAbgebrochen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBAusbAbgebrochen.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBAusbAbgebrochen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBAusbAbgebrochen.FormattingEnabled = true;
            this.comboBoxAntragstellerBAusbAbgebrochen.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerBAusbAbgebrochen.Location = new System.Drawing.Point(316, 502);
            this.comboBoxAntragstellerBAusbAbgebrochen.Name = "comboBoxAntragstellerBAusbAbgebrochen";
            this.comboBoxAntragstellerBAusbAbgebrochen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBAusbAbgebrochen.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBAusbAbgebrochen.TabIndex = 21;
            this.comboBoxAntragstellerBAusbAbgebrochen.Tag = "V07.14";
            this.comboBoxAntragstellerBAusbAbgebrochen.EnabledChanged += new System.EventHandler(this.comboBoxAntragstellerBAusbAbgebrochen_EnabledChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 531);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(166, 13);
            this.label15.TabIndex = 252;
            this.label15.Tag = "V07.15";
            this.label15.Text = "Letzte abgebrochene Ausbildung:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 505);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(244, 13);
            this.label17.TabIndex = 251;
            this.label17.Tag = "V07.14";
            this.label17.Text = "Eine Ausbildung vor dem Abschluss abgebrochen:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 479);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(185, 13);
            this.label18.TabIndex = 250;
            this.label18.Tag = "V07.13";
            this.label18.Text = "Höchste abgeschlossene Ausbildung:";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 453);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(272, 26);
            this.label19.TabIndex = 249;
            this.label19.Tag = "V07.12";
            this.label19.Text = "Wie oft in den letzten drei Jahren arbeitslos:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 427);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 13);
            this.label14.TabIndex = 248;
            this.label14.Tag = "V07.11";
            this.label14.Text = "Branche:";
            // 
            // comboBoxAntragstellerAusbildungId
            // 
            this.comboBoxAntragstellerAusbildungId.AllowDelete = true;
            this.comboBoxAntragstellerAusbildungId.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerAusbildungId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerAusbildungId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerAusbildungId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerAusbildungId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerAusbildungId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerAusbildungId.FormattingEnabled = true;
            this.comboBoxAntragstellerAusbildungId.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerAusbildungId.Location = new System.Drawing.Point(316, 476);
            this.comboBoxAntragstellerAusbildungId.Name = "comboBoxAntragstellerAusbildungId";
            this.comboBoxAntragstellerAusbildungId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerAusbildungId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerAusbildungId.TabIndex = 20;
            this.comboBoxAntragstellerAusbildungId.Tag = "V07.13";
            // 
            // labelAntragstellerAktuellerBeruf
            // 
            this.labelAntragstellerAktuellerBeruf.AutoSize = true;
            this.labelAntragstellerAktuellerBeruf.BackColor = System.Drawing.Color.Transparent;
            this.labelAntragstellerAktuellerBeruf.Location = new System.Drawing.Point(398, 375);
            this.labelAntragstellerAktuellerBeruf.Name = "labelAntragstellerAktuellerBeruf";
            this.labelAntragstellerAktuellerBeruf.Size = new System.Drawing.Size(89, 13);
            this.labelAntragstellerAktuellerBeruf.TabIndex = 246;
            this.labelAntragstellerAktuellerBeruf.Text = "Aktuelle Tätigkeit";
            // 
            // buttonAntragstellerAktuellerBeruf
            // 
            this.buttonAntragstellerAktuellerBeruf.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerAktuellerBeruf.Location = new System.Drawing.Point(288, 370);
            this.buttonAntragstellerAktuellerBeruf.Name = "buttonAntragstellerAktuellerBeruf";
            this.buttonAntragstellerAktuellerBeruf.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerAktuellerBeruf.TabIndex = 15;
            this.buttonAntragstellerAktuellerBeruf.UseVisualStyleBackColor = true;
            this.buttonAntragstellerAktuellerBeruf.Click += new System.EventHandler(this.buttonAntragstellerAktuellerBeruf_Click);
            this.buttonAntragstellerAktuellerBeruf.Enter += new System.EventHandler(this.buttonAntragstellerAktuellerBeruf_Enter);
            // 
            // checkBoxKeinAktuellerBeruf
            // 
            this.checkBoxKeinAktuellerBeruf.AutoSize = true;
            this.checkBoxKeinAktuellerBeruf.Location = new System.Drawing.Point(316, 398);
            this.checkBoxKeinAktuellerBeruf.Name = "checkBoxKeinAktuellerBeruf";
            this.checkBoxKeinAktuellerBeruf.Size = new System.Drawing.Size(53, 17);
            this.checkBoxKeinAktuellerBeruf.TabIndex = 17;
            this.checkBoxKeinAktuellerBeruf.Tag = "V07.10;chk";
            this.checkBoxKeinAktuellerBeruf.Text = "Keine";
            this.checkBoxKeinAktuellerBeruf.UseVisualStyleBackColor = true;
            this.checkBoxKeinAktuellerBeruf.CheckedChanged += new System.EventHandler(this.OnBerufCheckChanged);
            // 
            // textBoxAntragstellerAktuellerBerufId
            // 
            this.textBoxAntragstellerAktuellerBerufId.AllowSeparator = false;
            this.textBoxAntragstellerAktuellerBerufId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerAktuellerBerufId.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerAktuellerBerufId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerAktuellerBerufId.Location = new System.Drawing.Point(316, 372);
            this.textBoxAntragstellerAktuellerBerufId.MaxValue = null;
            this.textBoxAntragstellerAktuellerBerufId.MinLength = 0;
            this.textBoxAntragstellerAktuellerBerufId.MinValue = null;
            this.textBoxAntragstellerAktuellerBerufId.Name = "textBoxAntragstellerAktuellerBerufId";
            this.textBoxAntragstellerAktuellerBerufId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerAktuellerBerufId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerAktuellerBerufId.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerAktuellerBerufId.TabIndex = 16;
            this.textBoxAntragstellerAktuellerBerufId.Tag = "V07.10";
            this.textBoxAntragstellerAktuellerBerufId.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerAktuellerBerufId_EnabledChanged);
            this.textBoxAntragstellerAktuellerBerufId.TextChanged += new System.EventHandler(this.OnBerufTextChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(10, 375);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(272, 26);
            this.label13.TabIndex = 245;
            this.label13.Tag = "V07.10";
            this.label13.Text = "Letzte oder gegenwärtige berufliche Tätigkeit:";
            // 
            // labelAntragstellerErlernterBeruf
            // 
            this.labelAntragstellerErlernterBeruf.AutoSize = true;
            this.labelAntragstellerErlernterBeruf.BackColor = System.Drawing.Color.Transparent;
            this.labelAntragstellerErlernterBeruf.Location = new System.Drawing.Point(398, 323);
            this.labelAntragstellerErlernterBeruf.Name = "labelAntragstellerErlernterBeruf";
            this.labelAntragstellerErlernterBeruf.Size = new System.Drawing.Size(74, 13);
            this.labelAntragstellerErlernterBeruf.TabIndex = 241;
            this.labelAntragstellerErlernterBeruf.Text = "Erlernter Beruf";
            // 
            // buttonAntragstellerErlernterBeruf
            // 
            this.buttonAntragstellerErlernterBeruf.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerErlernterBeruf.Location = new System.Drawing.Point(288, 318);
            this.buttonAntragstellerErlernterBeruf.Name = "buttonAntragstellerErlernterBeruf";
            this.buttonAntragstellerErlernterBeruf.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerErlernterBeruf.TabIndex = 12;
            this.buttonAntragstellerErlernterBeruf.UseVisualStyleBackColor = true;
            this.buttonAntragstellerErlernterBeruf.Click += new System.EventHandler(this.buttonAntragstellerErlernterBeruf_Click);
            this.buttonAntragstellerErlernterBeruf.Enter += new System.EventHandler(this.buttonAntragstellerErlernterBeruf_Enter);
            // 
            // checkBoxKeinErlernterBeruf
            // 
            this.checkBoxKeinErlernterBeruf.AutoSize = true;
            this.checkBoxKeinErlernterBeruf.Location = new System.Drawing.Point(316, 346);
            this.checkBoxKeinErlernterBeruf.Name = "checkBoxKeinErlernterBeruf";
            this.checkBoxKeinErlernterBeruf.Size = new System.Drawing.Size(59, 17);
            this.checkBoxKeinErlernterBeruf.TabIndex = 14;
            this.checkBoxKeinErlernterBeruf.Tag = "V07.09;chk";
            this.checkBoxKeinErlernterBeruf.Text = "Keinen";
            this.checkBoxKeinErlernterBeruf.UseVisualStyleBackColor = true;
            this.checkBoxKeinErlernterBeruf.CheckedChanged += new System.EventHandler(this.OnBerufCheckChanged);
            // 
            // textBoxAntragstellerErlernterBerufId
            // 
            this.textBoxAntragstellerErlernterBerufId.AllowSeparator = false;
            this.textBoxAntragstellerErlernterBerufId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerErlernterBerufId.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerErlernterBerufId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerErlernterBerufId.Location = new System.Drawing.Point(316, 320);
            this.textBoxAntragstellerErlernterBerufId.MaxValue = null;
            this.textBoxAntragstellerErlernterBerufId.MinLength = 0;
            this.textBoxAntragstellerErlernterBerufId.MinValue = null;
            this.textBoxAntragstellerErlernterBerufId.Name = "textBoxAntragstellerErlernterBerufId";
            this.textBoxAntragstellerErlernterBerufId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerErlernterBerufId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerErlernterBerufId.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerErlernterBerufId.TabIndex = 13;
            this.textBoxAntragstellerErlernterBerufId.Tag = "V07.09";
            this.textBoxAntragstellerErlernterBerufId.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerErlernterBerufId_EnabledChanged);
            this.textBoxAntragstellerErlernterBerufId.TextChanged += new System.EventHandler(this.OnBerufTextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(10, 323);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 13);
            this.label16.TabIndex = 240;
            this.label16.Tag = "V07.09";
            this.label16.Text = "Erlernter Beruf:";
            // 
            // dateControlAntragstellerDatAusgesteuert
            // 
            this.dateControlAntragstellerDatAusgesteuert.Location = new System.Drawing.Point(316, 294);
            this.dateControlAntragstellerDatAusgesteuert.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlAntragstellerDatAusgesteuert.Name = "dateControlAntragstellerDatAusgesteuert";
            this.dateControlAntragstellerDatAusgesteuert.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlAntragstellerDatAusgesteuert.ReadOnly = false;
            this.dateControlAntragstellerDatAusgesteuert.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlAntragstellerDatAusgesteuert.Size = new System.Drawing.Size(326, 20);
            this.dateControlAntragstellerDatAusgesteuert.TabIndex = 11;
            this.dateControlAntragstellerDatAusgesteuert.Tag = "V07.08";
            // 
            // dateControlAntragstellerDatStempelbeginn
            // 
            this.dateControlAntragstellerDatStempelbeginn.Location = new System.Drawing.Point(316, 242);
            this.dateControlAntragstellerDatStempelbeginn.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlAntragstellerDatStempelbeginn.Name = "dateControlAntragstellerDatStempelbeginn";
            this.dateControlAntragstellerDatStempelbeginn.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlAntragstellerDatStempelbeginn.ReadOnly = false;
            this.dateControlAntragstellerDatStempelbeginn.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlAntragstellerDatStempelbeginn.Size = new System.Drawing.Size(326, 20);
            this.dateControlAntragstellerDatStempelbeginn.TabIndex = 9;
            this.dateControlAntragstellerDatStempelbeginn.Tag = "V07.06";
            // 
            // comboBoxAntragstellerAnzArbeitslos3j
            // 
            this.comboBoxAntragstellerAnzArbeitslos3j.AllowDelete = true;
            this.comboBoxAntragstellerAnzArbeitslos3j.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerAnzArbeitslos3j.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerAnzArbeitslos3j.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerAnzArbeitslos3j.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerAnzArbeitslos3j.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerAnzArbeitslos3j.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerAnzArbeitslos3j.FormattingEnabled = true;
            this.comboBoxAntragstellerAnzArbeitslos3j.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerAnzArbeitslos3j.Location = new System.Drawing.Point(316, 450);
            this.comboBoxAntragstellerAnzArbeitslos3j.Name = "comboBoxAntragstellerAnzArbeitslos3j";
            this.comboBoxAntragstellerAnzArbeitslos3j.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerAnzArbeitslos3j.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerAnzArbeitslos3j.TabIndex = 19;
            this.comboBoxAntragstellerAnzArbeitslos3j.Tag = "V07.12";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 297);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(136, 13);
            this.label11.TabIndex = 234;
            this.label11.Tag = "V07.08";
            this.label11.Text = "Ausgesteuert seit (tt.mm.jjjj):";
            // 
            // comboBoxAntragstellerBAusgesteuert
            // 
            this.comboBoxAntragstellerBAusgesteuert.AllowDelete = true;
            this.comboBoxAntragstellerBAusgesteuert.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBAusgesteuert.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBAusgesteuert.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBAusgesteuert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBAusgesteuert.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBAusgesteuert.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBAusgesteuert.FormattingEnabled = true;
            this.comboBoxAntragstellerBAusgesteuert.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerBAusgesteuert.Location = new System.Drawing.Point(316, 268);
            this.comboBoxAntragstellerBAusgesteuert.Name = "comboBoxAntragstellerBAusgesteuert";
            this.comboBoxAntragstellerBAusgesteuert.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBAusgesteuert.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBAusgesteuert.TabIndex = 10;
            this.comboBoxAntragstellerBAusgesteuert.Tag = "V07.07";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 271);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 13);
            this.label10.TabIndex = 232;
            this.label10.Tag = "V07.07";
            this.label10.Text = "Ausgesteuert:";
            // 
            // comboBoxAntragstellerBrancheId
            // 
            this.comboBoxAntragstellerBrancheId.AllowDelete = true;
            this.comboBoxAntragstellerBrancheId.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBrancheId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBrancheId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBrancheId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBrancheId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBrancheId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBrancheId.FormattingEnabled = true;
            this.comboBoxAntragstellerBrancheId.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerBrancheId.Location = new System.Drawing.Point(316, 424);
            this.comboBoxAntragstellerBrancheId.Name = "comboBoxAntragstellerBrancheId";
            this.comboBoxAntragstellerBrancheId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBrancheId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBrancheId.TabIndex = 18;
            this.comboBoxAntragstellerBrancheId.Tag = "V07.11";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 13);
            this.label8.TabIndex = 230;
            this.label8.Tag = "V07.06";
            this.label8.Text = "Stempelbeginn (tt.mm.jjjj):";
            // 
            // comboBoxAntragstellerTeilzeitGrund2Id
            // 
            this.comboBoxAntragstellerTeilzeitGrund2Id.AllowDelete = true;
            this.comboBoxAntragstellerTeilzeitGrund2Id.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerTeilzeitGrund2Id.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerTeilzeitGrund2Id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerTeilzeitGrund2Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerTeilzeitGrund2Id.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerTeilzeitGrund2Id.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerTeilzeitGrund2Id.FormattingEnabled = true;
            this.comboBoxAntragstellerTeilzeitGrund2Id.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerTeilzeitGrund2Id.Location = new System.Drawing.Point(316, 216);
            this.comboBoxAntragstellerTeilzeitGrund2Id.Name = "comboBoxAntragstellerTeilzeitGrund2Id";
            this.comboBoxAntragstellerTeilzeitGrund2Id.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerTeilzeitGrund2Id.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerTeilzeitGrund2Id.TabIndex = 8;
            this.comboBoxAntragstellerTeilzeitGrund2Id.Tag = "V07.05";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(133, 13);
            this.label7.TabIndex = 228;
            this.label7.Tag = "V07.05";
            this.label7.Text = "Weiterer Grund für Teilzeit:";
            // 
            // comboBoxAntragstellerTeilzeitGrund1Id
            // 
            this.comboBoxAntragstellerTeilzeitGrund1Id.AllowDelete = true;
            this.comboBoxAntragstellerTeilzeitGrund1Id.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerTeilzeitGrund1Id.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerTeilzeitGrund1Id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerTeilzeitGrund1Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerTeilzeitGrund1Id.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerTeilzeitGrund1Id.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerTeilzeitGrund1Id.FormattingEnabled = true;
            this.comboBoxAntragstellerTeilzeitGrund1Id.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerTeilzeitGrund1Id.Location = new System.Drawing.Point(316, 190);
            this.comboBoxAntragstellerTeilzeitGrund1Id.Name = "comboBoxAntragstellerTeilzeitGrund1Id";
            this.comboBoxAntragstellerTeilzeitGrund1Id.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerTeilzeitGrund1Id.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerTeilzeitGrund1Id.TabIndex = 7;
            this.comboBoxAntragstellerTeilzeitGrund1Id.Tag = "V07.04";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 226;
            this.label6.Tag = "V07.04";
            this.label6.Text = "Hauptgrund für Teilzeit:";
            // 
            // comboBoxAntragstellerBeschaeftigungsgradId
            // 
            this.comboBoxAntragstellerBeschaeftigungsgradId.AllowDelete = true;
            this.comboBoxAntragstellerBeschaeftigungsgradId.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBeschaeftigungsgradId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBeschaeftigungsgradId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBeschaeftigungsgradId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBeschaeftigungsgradId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBeschaeftigungsgradId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBeschaeftigungsgradId.FormattingEnabled = true;
            this.comboBoxAntragstellerBeschaeftigungsgradId.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerBeschaeftigungsgradId.Location = new System.Drawing.Point(316, 164);
            this.comboBoxAntragstellerBeschaeftigungsgradId.Name = "comboBoxAntragstellerBeschaeftigungsgradId";
            this.comboBoxAntragstellerBeschaeftigungsgradId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBeschaeftigungsgradId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBeschaeftigungsgradId.TabIndex = 6;
            this.comboBoxAntragstellerBeschaeftigungsgradId.Tag = "V07.03";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 224;
            this.label5.Tag = "V07.03";
            this.label5.Text = "Beschäftigungsgrad:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(404, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 13);
            this.label1.TabIndex = 222;
            this.label1.Tag = "V07.022";
            this.label1.Text = "Keine regelmassige Arbeitszeit:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxAntragstellerBArbeitUnregelmaessig
            // 
            this.comboBoxAntragstellerBArbeitUnregelmaessig.AllowDelete = false;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.FormattingEnabled = true;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.Location = new System.Drawing.Point(562, 138);
            this.comboBoxAntragstellerBArbeitUnregelmaessig.Name = "comboBoxAntragstellerBArbeitUnregelmaessig";
            this.comboBoxAntragstellerBArbeitUnregelmaessig.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.Size = new System.Drawing.Size(80, 21);
            this.comboBoxAntragstellerBArbeitUnregelmaessig.TabIndex = 5;
            this.comboBoxAntragstellerBArbeitUnregelmaessig.Tag = "V07.022";
            this.comboBoxAntragstellerBArbeitUnregelmaessig.EnabledChanged += new System.EventHandler(this.comboBoxAntragstellerBArbeitUnregelmaessig_EnabledChanged);
            // 
            // textBoxAntragstellerArbeitszeitWoche
            // 
            this.textBoxAntragstellerArbeitszeitWoche.AllowSeparator = false;
            this.textBoxAntragstellerArbeitszeitWoche.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerArbeitszeitWoche.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerArbeitszeitWoche.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerArbeitszeitWoche.Location = new System.Drawing.Point(316, 138);
            this.textBoxAntragstellerArbeitszeitWoche.MaxValue = null;
            this.textBoxAntragstellerArbeitszeitWoche.MinLength = 0;
            this.textBoxAntragstellerArbeitszeitWoche.MinValue = 0;
            this.textBoxAntragstellerArbeitszeitWoche.Name = "textBoxAntragstellerArbeitszeitWoche";
            this.textBoxAntragstellerArbeitszeitWoche.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerArbeitszeitWoche.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerArbeitszeitWoche.Size = new System.Drawing.Size(80, 20);
            this.textBoxAntragstellerArbeitszeitWoche.TabIndex = 4;
            this.textBoxAntragstellerArbeitszeitWoche.Tag = "V07.021";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 141);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(146, 13);
            this.label9.TabIndex = 220;
            this.label9.Tag = "V07.021";
            this.label9.Text = "Normalarbeitszeit pro Woche:";
            // 
            // comboBoxAntragstellerErwerbsituationIndx4
            // 
            this.comboBoxAntragstellerErwerbsituationIndx4.AllowDelete = true;
            this.comboBoxAntragstellerErwerbsituationIndx4.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerErwerbsituationIndx4.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerErwerbsituationIndx4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerErwerbsituationIndx4.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerErwerbsituationIndx4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerErwerbsituationIndx4.FormattingEnabled = true;
            this.comboBoxAntragstellerErwerbsituationIndx4.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerErwerbsituationIndx4.Location = new System.Drawing.Point(316, 112);
            this.comboBoxAntragstellerErwerbsituationIndx4.Name = "comboBoxAntragstellerErwerbsituationIndx4";
            this.comboBoxAntragstellerErwerbsituationIndx4.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx4.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerErwerbsituationIndx4.TabIndex = 3;
            this.comboBoxAntragstellerErwerbsituationIndx4.Tag = "V07.014";
            // 
            // comboBoxAntragstellerErwerbsituationIndx3
            // 
            this.comboBoxAntragstellerErwerbsituationIndx3.AllowDelete = true;
            this.comboBoxAntragstellerErwerbsituationIndx3.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerErwerbsituationIndx3.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerErwerbsituationIndx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerErwerbsituationIndx3.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerErwerbsituationIndx3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerErwerbsituationIndx3.FormattingEnabled = true;
            this.comboBoxAntragstellerErwerbsituationIndx3.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerErwerbsituationIndx3.Location = new System.Drawing.Point(316, 86);
            this.comboBoxAntragstellerErwerbsituationIndx3.Name = "comboBoxAntragstellerErwerbsituationIndx3";
            this.comboBoxAntragstellerErwerbsituationIndx3.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx3.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerErwerbsituationIndx3.TabIndex = 2;
            this.comboBoxAntragstellerErwerbsituationIndx3.Tag = "V07.013";
            // 
            // comboBoxAntragstellerErwerbsituationIndx2
            // 
            this.comboBoxAntragstellerErwerbsituationIndx2.AllowDelete = true;
            this.comboBoxAntragstellerErwerbsituationIndx2.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerErwerbsituationIndx2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerErwerbsituationIndx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerErwerbsituationIndx2.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerErwerbsituationIndx2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerErwerbsituationIndx2.FormattingEnabled = true;
            this.comboBoxAntragstellerErwerbsituationIndx2.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerErwerbsituationIndx2.Location = new System.Drawing.Point(316, 60);
            this.comboBoxAntragstellerErwerbsituationIndx2.Name = "comboBoxAntragstellerErwerbsituationIndx2";
            this.comboBoxAntragstellerErwerbsituationIndx2.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx2.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerErwerbsituationIndx2.TabIndex = 1;
            this.comboBoxAntragstellerErwerbsituationIndx2.Tag = "V07.012";
            // 
            // comboBoxAntragstellerErwerbsituationIndx1
            // 
            this.comboBoxAntragstellerErwerbsituationIndx1.AllowDelete = true;
            this.comboBoxAntragstellerErwerbsituationIndx1.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerErwerbsituationIndx1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerErwerbsituationIndx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerErwerbsituationIndx1.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerErwerbsituationIndx1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerErwerbsituationIndx1.FormattingEnabled = true;
            this.comboBoxAntragstellerErwerbsituationIndx1.HasDefaultFilterValue = false;
            this.comboBoxAntragstellerErwerbsituationIndx1.Location = new System.Drawing.Point(316, 34);
            this.comboBoxAntragstellerErwerbsituationIndx1.Name = "comboBoxAntragstellerErwerbsituationIndx1";
            this.comboBoxAntragstellerErwerbsituationIndx1.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerErwerbsituationIndx1.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerErwerbsituationIndx1.TabIndex = 0;
            this.comboBoxAntragstellerErwerbsituationIndx1.Tag = "V07.011";
            this.comboBoxAntragstellerErwerbsituationIndx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxAntragstellerErwerbsituationIndx1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 193;
            this.label3.Tag = "V07.011";
            this.label3.Text = "Erwerbsituation:";
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 177;
            this.labelSection.Tag = "LABEL_ARBEIT_UND_AUSBILDUNG";
            this.labelSection.Text = "Arbeit und Ausbildung";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 253;
            this.label2.Tag = "V07.012";
            this.label2.Text = "Erwerbsituation:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 254;
            this.label4.Tag = "V07.013";
            this.label4.Text = "Erwerbsituation:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 255;
            this.label12.Tag = "V07.014";
            this.label12.Text = "Erwerbsituation:";
            // 
            // UCSectionArbeitAusbildung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxAntragstellerAbgebrAusbildungId);
            this.Controls.Add(this.comboBoxAntragstellerBAusbAbgebrochen);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.comboBoxAntragstellerAusbildungId);
            this.Controls.Add(this.labelAntragstellerAktuellerBeruf);
            this.Controls.Add(this.buttonAntragstellerAktuellerBeruf);
            this.Controls.Add(this.checkBoxKeinAktuellerBeruf);
            this.Controls.Add(this.textBoxAntragstellerAktuellerBerufId);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.labelAntragstellerErlernterBeruf);
            this.Controls.Add(this.buttonAntragstellerErlernterBeruf);
            this.Controls.Add(this.checkBoxKeinErlernterBeruf);
            this.Controls.Add(this.textBoxAntragstellerErlernterBerufId);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dateControlAntragstellerDatAusgesteuert);
            this.Controls.Add(this.dateControlAntragstellerDatStempelbeginn);
            this.Controls.Add(this.comboBoxAntragstellerAnzArbeitslos3j);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.comboBoxAntragstellerBAusgesteuert);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboBoxAntragstellerBrancheId);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBoxAntragstellerTeilzeitGrund2Id);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxAntragstellerTeilzeitGrund1Id);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxAntragstellerBeschaeftigungsgradId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxAntragstellerBArbeitUnregelmaessig);
            this.Controls.Add(this.textBoxAntragstellerArbeitszeitWoche);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBoxAntragstellerErwerbsituationIndx4);
            this.Controls.Add(this.comboBoxAntragstellerErwerbsituationIndx3);
            this.Controls.Add(this.comboBoxAntragstellerErwerbsituationIndx2);
            this.Controls.Add(this.comboBoxAntragstellerErwerbsituationIndx1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSection);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCSectionArbeitAusbildung";
            this.Size = new System.Drawing.Size(654, 556);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSection;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerErwerbsituationIndx2;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerErwerbsituationIndx1;
        private System.Windows.Forms.Label label3;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerErwerbsituationIndx3;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerErwerbsituationIndx4;
        private DbControls.CDbNumericTextBox textBoxAntragstellerArbeitszeitWoche;
        private System.Windows.Forms.Label label9;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBArbeitUnregelmaessig;
        private System.Windows.Forms.Label label1;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBeschaeftigungsgradId;
        private System.Windows.Forms.Label label5;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerTeilzeitGrund1Id;
        private System.Windows.Forms.Label label6;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerTeilzeitGrund2Id;
        private System.Windows.Forms.Label label7;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBrancheId;
        private System.Windows.Forms.Label label8;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBAusgesteuert;
        private System.Windows.Forms.Label label10;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerAnzArbeitslos3j;
        private System.Windows.Forms.Label label11;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlAntragstellerDatStempelbeginn;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlAntragstellerDatAusgesteuert;
        private System.Windows.Forms.Label labelAntragstellerErlernterBeruf;
        private System.Windows.Forms.Button buttonAntragstellerErlernterBeruf;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxKeinErlernterBeruf;
        private DbControls.CDbNumericTextBox textBoxAntragstellerErlernterBerufId;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelAntragstellerAktuellerBeruf;
        private System.Windows.Forms.Button buttonAntragstellerAktuellerBeruf;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxKeinAktuellerBeruf;
        private DbControls.CDbNumericTextBox textBoxAntragstellerAktuellerBerufId;
        private System.Windows.Forms.Label label13;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerAusbildungId;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBAusbAbgebrochen;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerAbgebrAusbildungId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
    }
}
