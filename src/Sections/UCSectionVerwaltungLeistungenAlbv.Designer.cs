namespace EVSARA.Sections
{
    partial class UCSectionVerwaltungLeistungenAlbv
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSection = new System.Windows.Forms.Label();
            this.labelDossierAbgeschlossen = new System.Windows.Forms.Label();
            this.textBoxErhebungsjahr = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelErhebungsjahr = new System.Windows.Forms.Label();
            this.labelAntragstellendePerson = new System.Windows.Forms.Label();
            this.labelKeineLeistung = new System.Windows.Forms.Label();
            this.labelAntragsart = new System.Windows.Forms.Label();
            this.labelZugesprocheneLeistung = new System.Windows.Forms.Label();
            this.labelDatumErsteZahlung = new System.Windows.Forms.Label();
            this.labelGesamterAuszahlungsbetrag = new System.Windows.Forms.Label();
            this.labelDatumLetzteZahlung = new System.Windows.Forms.Label();
            this.labelBezugStichtag = new System.Windows.Forms.Label();
            this.flowLayouUePersonAlbv = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxBezugStichtag = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.dateControlDatumLetzteZahlung = new EVSARA.DbControls.CDbFormattedDateControl();
            this.textBoxBetragGesamterAuszahlungsbetrag = new EVSARA.DbControls.CDbNumericTextBox();
            this.dateControlDatumErsteZahlung = new EVSARA.DbControls.CDbFormattedDateControl();
            this.textBoxBetragZugesprochen = new EVSARA.DbControls.CDbNumericTextBox();
            this.comboBoxAntragsart = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.checkBoxKeineLeistung = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.dateControlDossierAbgeschlossen = new EVSARA.DbControls.CDbFormattedDateControl();
            this.SuspendLayout();
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(932, 18);
            this.labelSection.TabIndex = 178;
            this.labelSection.Tag = "LABEL_VERWALTUNG_LEISTUNGEN_ALBV";
            this.labelSection.Text = "Verwaltung Leistungen ALBV";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDossierAbgeschlossen
            // 
            this.labelDossierAbgeschlossen.AutoSize = true;
            this.labelDossierAbgeschlossen.Location = new System.Drawing.Point(15, 47);
            this.labelDossierAbgeschlossen.Name = "labelDossierAbgeschlossen";
            this.labelDossierAbgeschlossen.Size = new System.Drawing.Size(172, 13);
            this.labelDossierAbgeschlossen.TabIndex = 179;
            this.labelDossierAbgeschlossen.Tag = "V16.05";
            this.labelDossierAbgeschlossen.Text = "Dossier abgeschlossen am (mm.jjjj):";
            // 
            // textBoxErhebungsjahr
            // 
            this.textBoxErhebungsjahr.AllowSeparator = false;
            this.textBoxErhebungsjahr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxErhebungsjahr.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxErhebungsjahr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxErhebungsjahr.Location = new System.Drawing.Point(200, 75);
            this.textBoxErhebungsjahr.MaxLength = 4;
            this.textBoxErhebungsjahr.MaxValue = null;
            this.textBoxErhebungsjahr.MinLength = 4;
            this.textBoxErhebungsjahr.MinValue = 1753;
            this.textBoxErhebungsjahr.Name = "textBoxErhebungsjahr";
            this.textBoxErhebungsjahr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxErhebungsjahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxErhebungsjahr.Size = new System.Drawing.Size(120, 20);
            this.textBoxErhebungsjahr.TabIndex = 1;
            this.textBoxErhebungsjahr.Tag = "V01.01;j";
            this.textBoxErhebungsjahr.Leave += new System.EventHandler(this.textBoxErhebungsjahr_Leave);
            // 
            // labelErhebungsjahr
            // 
            this.labelErhebungsjahr.AutoSize = true;
            this.labelErhebungsjahr.Location = new System.Drawing.Point(15, 78);
            this.labelErhebungsjahr.Name = "labelErhebungsjahr";
            this.labelErhebungsjahr.Size = new System.Drawing.Size(78, 13);
            this.labelErhebungsjahr.TabIndex = 181;
            this.labelErhebungsjahr.Tag = "V01.01;j";
            this.labelErhebungsjahr.Text = "Erhebungsjahr:";
            // 
            // labelAntragstellendePerson
            // 
            this.labelAntragstellendePerson.Location = new System.Drawing.Point(19, 148);
            this.labelAntragstellendePerson.Name = "labelAntragstellendePerson";
            this.labelAntragstellendePerson.Size = new System.Drawing.Size(153, 26);
            this.labelAntragstellendePerson.TabIndex = 183;
            this.labelAntragstellendePerson.Tag = "LABEL_ANTRAGSTELLENDE_PERSON";
            this.labelAntragstellendePerson.Text = "Antragstellende Person";
            // 
            // labelKeineLeistung
            // 
            this.labelKeineLeistung.Location = new System.Drawing.Point(148, 115);
            this.labelKeineLeistung.Name = "labelKeineLeistung";
            this.labelKeineLeistung.Size = new System.Drawing.Size(56, 27);
            this.labelKeineLeistung.TabIndex = 184;
            this.labelKeineLeistung.Tag = "LABEL_KEINE_LEISTUNG";
            this.labelKeineLeistung.Text = "Keine Leistung:";
            // 
            // labelAntragsart
            // 
            this.labelAntragsart.AutoSize = true;
            this.labelAntragsart.Location = new System.Drawing.Point(200, 129);
            this.labelAntragsart.Name = "labelAntragsart";
            this.labelAntragsart.Size = new System.Drawing.Size(58, 13);
            this.labelAntragsart.TabIndex = 185;
            this.labelAntragsart.Tag = "V40.0.1";
            this.labelAntragsart.Text = "Antragsart:";
            // 
            // labelZugesprocheneLeistung
            // 
            this.labelZugesprocheneLeistung.Location = new System.Drawing.Point(480, 47);
            this.labelZugesprocheneLeistung.Name = "labelZugesprocheneLeistung";
            this.labelZugesprocheneLeistung.Size = new System.Drawing.Size(90, 98);
            this.labelZugesprocheneLeistung.TabIndex = 186;
            this.labelZugesprocheneLeistung.Tag = "V40.0.11";
            this.labelZugesprocheneLeistung.Text = "Zugesprochene Leistung:";
            this.labelZugesprocheneLeistung.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDatumErsteZahlung
            // 
            this.labelDatumErsteZahlung.Location = new System.Drawing.Point(580, 47);
            this.labelDatumErsteZahlung.Name = "labelDatumErsteZahlung";
            this.labelDatumErsteZahlung.Size = new System.Drawing.Size(70, 97);
            this.labelDatumErsteZahlung.TabIndex = 187;
            this.labelDatumErsteZahlung.Tag = "V40.0.12";
            this.labelDatumErsteZahlung.Text = "Datum erste Zahlung (mm.jjjj):";
            this.labelDatumErsteZahlung.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelGesamterAuszahlungsbetrag
            // 
            this.labelGesamterAuszahlungsbetrag.Location = new System.Drawing.Point(672, 47);
            this.labelGesamterAuszahlungsbetrag.Name = "labelGesamterAuszahlungsbetrag";
            this.labelGesamterAuszahlungsbetrag.Size = new System.Drawing.Size(100, 97);
            this.labelGesamterAuszahlungsbetrag.TabIndex = 224;
            this.labelGesamterAuszahlungsbetrag.Tag = "V40.0.13";
            this.labelGesamterAuszahlungsbetrag.Text = "Gesamter Auszahlungsbetrag seit Jahresbeginn:";
            this.labelGesamterAuszahlungsbetrag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDatumLetzteZahlung
            // 
            this.labelDatumLetzteZahlung.Location = new System.Drawing.Point(872, 47);
            this.labelDatumLetzteZahlung.Name = "labelDatumLetzteZahlung";
            this.labelDatumLetzteZahlung.Size = new System.Drawing.Size(75, 97);
            this.labelDatumLetzteZahlung.TabIndex = 226;
            this.labelDatumLetzteZahlung.Tag = "V40.0.15";
            this.labelDatumLetzteZahlung.Text = "Datum letzte Zahlung (mm.jjjj):";
            this.labelDatumLetzteZahlung.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelBezugStichtag
            // 
            this.labelBezugStichtag.Location = new System.Drawing.Point(782, 47);
            this.labelBezugStichtag.Name = "labelBezugStichtag";
            this.labelBezugStichtag.Size = new System.Drawing.Size(80, 97);
            this.labelBezugStichtag.TabIndex = 228;
            this.labelBezugStichtag.Tag = "V40.0.14";
            this.labelBezugStichtag.Text = "Hat die Person für den Monat Dezember eine Zahlung erhalten:";
            this.labelBezugStichtag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // flowLayouUePersonAlbv
            // 
            this.flowLayouUePersonAlbv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayouUePersonAlbv.AutoScroll = true;
            this.flowLayouUePersonAlbv.Location = new System.Drawing.Point(15, 174);
            this.flowLayouUePersonAlbv.Name = "flowLayouUePersonAlbv";
            this.flowLayouUePersonAlbv.Size = new System.Drawing.Size(944, 313);
            this.flowLayouUePersonAlbv.TabIndex = 230;
            // 
            // comboBoxBezugStichtag
            // 
            this.comboBoxBezugStichtag.AllowDelete = true;
            this.comboBoxBezugStichtag.AllowMouseWheelScrolling = false;
            this.comboBoxBezugStichtag.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxBezugStichtag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBezugStichtag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBezugStichtag.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxBezugStichtag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxBezugStichtag.FormattingEnabled = true;
            this.comboBoxBezugStichtag.HasDefaultFilterValue = false;
            this.comboBoxBezugStichtag.Location = new System.Drawing.Point(782, 149);
            this.comboBoxBezugStichtag.Name = "comboBoxBezugStichtag";
            this.comboBoxBezugStichtag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxBezugStichtag.Size = new System.Drawing.Size(80, 21);
            this.comboBoxBezugStichtag.TabIndex = 7;
            this.comboBoxBezugStichtag.Tag = "V40.0.14";
            this.comboBoxBezugStichtag.SelectedIndexChanged += new System.EventHandler(this.comboBoxBezugStichtag_SelectedIndexChanged);
            // 
            // dateControlDatumLetzteZahlung
            // 
            this.dateControlDatumLetzteZahlung.Day = 0;
            this.dateControlDatumLetzteZahlung.Format = "dd.MM.yyyy";
            this.dateControlDatumLetzteZahlung.Location = new System.Drawing.Point(872, 149);
            this.dateControlDatumLetzteZahlung.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlDatumLetzteZahlung.Month = 0;
            this.dateControlDatumLetzteZahlung.Name = "dateControlDatumLetzteZahlung";
            this.dateControlDatumLetzteZahlung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlDatumLetzteZahlung.ReadOnly = false;
            this.dateControlDatumLetzteZahlung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlDatumLetzteZahlung.ShowEditorButtonTabStop = false;
            this.dateControlDatumLetzteZahlung.Size = new System.Drawing.Size(82, 20);
            this.dateControlDatumLetzteZahlung.TabIndex = 8;
            this.dateControlDatumLetzteZahlung.Tag = "V40.0.15";
            this.dateControlDatumLetzteZahlung.Year = 0;
            // 
            // textBoxBetragGesamterAuszahlungsbetrag
            // 
            this.textBoxBetragGesamterAuszahlungsbetrag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragGesamterAuszahlungsbetrag.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragGesamterAuszahlungsbetrag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragGesamterAuszahlungsbetrag.Location = new System.Drawing.Point(672, 149);
            this.textBoxBetragGesamterAuszahlungsbetrag.MaxValue = null;
            this.textBoxBetragGesamterAuszahlungsbetrag.MinLength = 0;
            this.textBoxBetragGesamterAuszahlungsbetrag.MinValue = null;
            this.textBoxBetragGesamterAuszahlungsbetrag.Name = "textBoxBetragGesamterAuszahlungsbetrag";
            this.textBoxBetragGesamterAuszahlungsbetrag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragGesamterAuszahlungsbetrag.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragGesamterAuszahlungsbetrag.Size = new System.Drawing.Size(100, 20);
            this.textBoxBetragGesamterAuszahlungsbetrag.TabIndex = 6;
            this.textBoxBetragGesamterAuszahlungsbetrag.Tag = "V40.0.13";
            this.textBoxBetragGesamterAuszahlungsbetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dateControlDatumErsteZahlung
            // 
            this.dateControlDatumErsteZahlung.Day = 0;
            this.dateControlDatumErsteZahlung.Format = "dd.MM.yyyy";
            this.dateControlDatumErsteZahlung.Location = new System.Drawing.Point(580, 149);
            this.dateControlDatumErsteZahlung.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlDatumErsteZahlung.Month = 0;
            this.dateControlDatumErsteZahlung.Name = "dateControlDatumErsteZahlung";
            this.dateControlDatumErsteZahlung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlDatumErsteZahlung.ReadOnly = false;
            this.dateControlDatumErsteZahlung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlDatumErsteZahlung.ShowEditorButtonTabStop = false;
            this.dateControlDatumErsteZahlung.Size = new System.Drawing.Size(82, 20);
            this.dateControlDatumErsteZahlung.TabIndex = 5;
            this.dateControlDatumErsteZahlung.Tag = "V40.0.12";
            this.dateControlDatumErsteZahlung.Year = 0;
            this.dateControlDatumErsteZahlung.Leave += new System.EventHandler(this.dateControlDatumErsteZahlung_Leave);
            // 
            // textBoxBetragZugesprochen
            // 
            this.textBoxBetragZugesprochen.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragZugesprochen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragZugesprochen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragZugesprochen.Location = new System.Drawing.Point(480, 149);
            this.textBoxBetragZugesprochen.MaxValue = null;
            this.textBoxBetragZugesprochen.MinLength = 0;
            this.textBoxBetragZugesprochen.MinValue = null;
            this.textBoxBetragZugesprochen.Name = "textBoxBetragZugesprochen";
            this.textBoxBetragZugesprochen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragZugesprochen.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragZugesprochen.Size = new System.Drawing.Size(90, 20);
            this.textBoxBetragZugesprochen.TabIndex = 4;
            this.textBoxBetragZugesprochen.Tag = "V40.0.11";
            this.textBoxBetragZugesprochen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxAntragsart
            // 
            this.comboBoxAntragsart.AllowDelete = true;
            this.comboBoxAntragsart.AllowMouseWheelScrolling = false;
            this.comboBoxAntragsart.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragsart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragsart.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragsart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragsart.FormattingEnabled = true;
            this.comboBoxAntragsart.HasDefaultFilterValue = false;
            this.comboBoxAntragsart.Location = new System.Drawing.Point(200, 148);
            this.comboBoxAntragsart.Name = "comboBoxAntragsart";
            this.comboBoxAntragsart.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragsart.Size = new System.Drawing.Size(270, 21);
            this.comboBoxAntragsart.TabIndex = 3;
            this.comboBoxAntragsart.Tag = "V40.0.1";
            // 
            // checkBoxKeineLeistung
            // 
            this.checkBoxKeineLeistung.Location = new System.Drawing.Point(178, 151);
            this.checkBoxKeineLeistung.Name = "checkBoxKeineLeistung";
            this.checkBoxKeineLeistung.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeineLeistung.TabIndex = 2;
            this.checkBoxKeineLeistung.Tag = "V99.06;chk";
            this.checkBoxKeineLeistung.UseVisualStyleBackColor = true;
            this.checkBoxKeineLeistung.CheckedChanged += new System.EventHandler(this.OnKeineLeistungChanged);
            // 
            // dateControlDossierAbgeschlossen
            // 
            this.dateControlDossierAbgeschlossen.BackColor = System.Drawing.Color.Cyan;
            this.dateControlDossierAbgeschlossen.Day = 0;
            this.dateControlDossierAbgeschlossen.Location = new System.Drawing.Point(200, 40);
            this.dateControlDossierAbgeschlossen.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlDossierAbgeschlossen.Month = 0;
            this.dateControlDossierAbgeschlossen.Name = "dateControlDossierAbgeschlossen";
            this.dateControlDossierAbgeschlossen.NormalBackColor = System.Drawing.Color.Cyan;
            this.dateControlDossierAbgeschlossen.ReadOnly = true;
            this.dateControlDossierAbgeschlossen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.dateControlDossierAbgeschlossen.ShowEditorButtonTabStop = false;
            this.dateControlDossierAbgeschlossen.Size = new System.Drawing.Size(120, 20);
            this.dateControlDossierAbgeschlossen.TabIndex = 0;
            this.dateControlDossierAbgeschlossen.Tag = "V16.05";
            this.dateControlDossierAbgeschlossen.Year = 0;
            // 
            // UCSectionVerwaltungLeistungenAlbv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateControlDossierAbgeschlossen);
            this.Controls.Add(this.comboBoxBezugStichtag);
            this.Controls.Add(this.dateControlDatumLetzteZahlung);
            this.Controls.Add(this.textBoxBetragGesamterAuszahlungsbetrag);
            this.Controls.Add(this.dateControlDatumErsteZahlung);
            this.Controls.Add(this.textBoxBetragZugesprochen);
            this.Controls.Add(this.comboBoxAntragsart);
            this.Controls.Add(this.checkBoxKeineLeistung);
            this.Controls.Add(this.flowLayouUePersonAlbv);
            this.Controls.Add(this.labelBezugStichtag);
            this.Controls.Add(this.labelDatumLetzteZahlung);
            this.Controls.Add(this.labelGesamterAuszahlungsbetrag);
            this.Controls.Add(this.labelDatumErsteZahlung);
            this.Controls.Add(this.labelZugesprocheneLeistung);
            this.Controls.Add(this.labelAntragsart);
            this.Controls.Add(this.labelKeineLeistung);
            this.Controls.Add(this.labelAntragstellendePerson);
            this.Controls.Add(this.textBoxErhebungsjahr);
            this.Controls.Add(this.labelErhebungsjahr);
            this.Controls.Add(this.labelDossierAbgeschlossen);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionVerwaltungLeistungenAlbv";
            this.Size = new System.Drawing.Size(963, 505);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.Label labelDossierAbgeschlossen;
        private DbControls.CDbNumericTextBox textBoxErhebungsjahr;
        private System.Windows.Forms.Label labelErhebungsjahr;
        private System.Windows.Forms.Label labelAntragstellendePerson;
        private System.Windows.Forms.Label labelKeineLeistung;
        private System.Windows.Forms.Label labelAntragsart;
        private System.Windows.Forms.Label labelZugesprocheneLeistung;
        private System.Windows.Forms.Label labelDatumErsteZahlung;
        private System.Windows.Forms.Label labelGesamterAuszahlungsbetrag;
        private System.Windows.Forms.Label labelDatumLetzteZahlung;
        private System.Windows.Forms.Label labelBezugStichtag;
        private System.Windows.Forms.FlowLayoutPanel flowLayouUePersonAlbv;
        private DbControls.CDbEvsaraComboBox comboBoxBezugStichtag;
        private DbControls.CDbFormattedDateControl dateControlDatumLetzteZahlung;
        private DbControls.CDbNumericTextBox textBoxBetragGesamterAuszahlungsbetrag;
        private DbControls.CDbFormattedDateControl dateControlDatumErsteZahlung;
        private DbControls.CDbNumericTextBox textBoxBetragZugesprochen;
        private DbControls.CDbEvsaraComboBox comboBoxAntragsart;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxKeineLeistung;
        private DbControls.CDbFormattedDateControl dateControlDossierAbgeschlossen;
    }
}
